namespace Selneza.FlexGrid
{
    /// <summary>
    /// 그리드 색상 테마
    /// </summary>
    public enum GridStyleEnum
    {
        None,
        Green,
        Blue,
        GrayBlue
    }
}
