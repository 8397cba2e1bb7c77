using System.Drawing;

namespace Selneza.FlexGrid.Note
{
    /// <summary>
    /// 셀 메모 창을 여는 정보 (CellRectangle 은 화면 좌표)
    /// </summary>
    public class CellNoteFormParameter
    {
        public string Category;
        public string Company;
        public NoteEditMode EditMode;
        public Rectangle CellRectangle;
        public bool EnabledEdit = true;

        public object Value { get; set; }
    }
}
