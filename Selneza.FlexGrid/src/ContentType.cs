namespace Selneza.FlexGrid
{
    /// <summary>
    /// 셀 내용(메모, 체크펜) 종류
    /// </summary>
    public enum ContentType
    {
        Memo,
        CheckPen
    }
}
