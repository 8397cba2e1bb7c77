namespace Selneza.FlexGrid
{
    /// <summary>
    /// 합계 행의 위치
    /// </summary>
    public enum SumPositionEnum
    {
        None,
        Top,
        Bottom
    }
}
