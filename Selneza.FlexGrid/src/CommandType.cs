namespace Selneza.FlexGrid
{
    /// <summary>
    /// 셀 내용의 추가/삭제
    /// </summary>
    public enum CommandType
    {
        Add,
        Delete
    }
}
