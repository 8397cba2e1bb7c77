/*
 * Carries the row, column and typed text of a code help search; FlexGrid.RaiseCodeSearch hands it
 * to CodeSearch handlers with the caller's own sender.
 */
using System;

namespace Selneza.FlexGrid
{
    public delegate void CodeSearchEventHandler(object sender, CodeSearchEventArgs e);

    /// <summary>
    /// 코드 입력으로 도움창 검색을 요청할 때의 이벤트 인자
    /// </summary>
    public class CodeSearchEventArgs : EventArgs
    {
        public int Row { get; private set; }
        public int Col { get; private set; }
        public string Value { get; private set; }

        public CodeSearchEventArgs(int row, int col, string value)
        {
            Row = row;
            Col = col;
            Value = value;
        }
    }
}
