namespace Selneza.FlexGrid.Note
{
    /// <summary>
    /// 메모 창 모드
    /// </summary>
    public enum NoteEditMode
    {
        View,
        Edit,
        List
    }
}
