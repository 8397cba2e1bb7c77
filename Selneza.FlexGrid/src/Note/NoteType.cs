namespace Selneza.FlexGrid.Note
{
    /// <summary>
    /// 메모 종류
    /// </summary>
    public enum NoteType
    {
        SimpleMemo,
        HistoryMemo
    }
}
