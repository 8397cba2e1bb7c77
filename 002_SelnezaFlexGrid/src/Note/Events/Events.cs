/*
 * Event argument types for note pop-ups. One carries the cell's note parameter plus a Modified
 * flag, which the save button sets when the text changed. The other lets a deactivation be
 * cancelled or stop NoteInvisibled from being raised.
 */
using System;
using System.Windows.Forms;
using Selneza.FlexGrid;
using Selneza.FlexGrid.Note.Base;

namespace Selneza.FlexGrid.Note.Events
{
    public delegate void CellNoteFormEventHandler(object sender, CellNoteFormEventArgs e);
    public class CellNoteFormEventArgs : EventArgs
    {
        public CellNoteFormParameter Parameter = null;
        public bool Modified { get; set; }

        public CellNoteFormEventArgs(CellNoteFormParameter parameter)
        {
            Parameter = parameter;
        }
    }
    public class CellNoteDeactiveEventArgs : EventArgs
    {
        public CellNoteDeactiveEventArgs(bool raise_invisible_event)
        {
            Cancel = false;
            RaiseInVisibleEvent = raise_invisible_event;
        }
        public bool Cancel { get; set; }
        public bool RaiseInVisibleEvent { get; set; }
    }
}
