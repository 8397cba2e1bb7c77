/*
 * Carries one memo or check-pen change on a grid row: which content, add or delete, the row and
 * the value, all fixed when it is built.
 */
using System;

namespace Selneza.FlexGrid
{
    /// <summary>
    /// Handler signature of FlexGrid.CellContent, which OnCellContent raises with the grid as
    /// sender.
    /// </summary>
    public delegate void CellContentEventHandler(object sender, CellContentEventArgs e);

    /// <summary>
    /// 셀에 메모나 체크펜이 추가/삭제되었을 때의 이벤트 인자
    /// </summary>
    public class CellContentEventArgs : EventArgs
    {
        public ContentType ContentType { get; private set; }
        public CommandType CommandType { get; private set; }
        public int Row { get; private set; }
        public string Value { get; private set; }

        public CellContentEventArgs(ContentType contentType, CommandType commandType, int row, string value)
        {
            ContentType = contentType;
            CommandType = commandType;
            Row = row;
            Value = value;
        }
    }
}
