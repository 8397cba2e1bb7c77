namespace Selneza.FlexGrid.Note
{
    /// <summary>
    /// 메모 권한
    /// </summary>
    public enum NoteGrantType
    {
        View = 1,
        Edit = 2
    }
}
