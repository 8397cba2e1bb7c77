namespace Selneza.FlexGrid
{
    /// <summary>
    /// 체크박스 컬럼의 값 형식 (Y_N: 체크 "Y", 해제 "N")
    /// </summary>
    public enum CheckTypeEnum
    {
        Y_N
    }
}
