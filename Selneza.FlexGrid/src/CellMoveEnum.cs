namespace Selneza.FlexGrid
{
    /// <summary>
    /// 편집 가능한 셀을 찾아 이동하는 방향
    /// </summary>
    public enum CellMoveEnum
    {
        MoveRight,
        MoveLeft,
        MoveRightLeft
    }
}
