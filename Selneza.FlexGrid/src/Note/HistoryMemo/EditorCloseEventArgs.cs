/*
 * Carries the DialogResult an edit panel closed with; it is set once in the constructor and is
 * read-only afterwards.
 */
using System;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// 편집 패널이 닫힐 때의 결과
    /// </summary>
    public class EditorCloseEventArgs : EventArgs
    {
        public DialogResult DialogResult { get; private set; }

        public EditorCloseEventArgs(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
        }
    }
}
