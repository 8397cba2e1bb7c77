/*
 * Event types for note pop-ups: the handler of CellNoteFormEventArgs (CellNoteFormEventArgs.cs),
 * and the args that let a deactivation be
 * cancelled or stop NoteInvisibled from being raised.
 */
using System;
using System.Windows.Forms;
using Selneza.FlexGrid;
using Selneza.FlexGrid.Note.Base;

namespace Selneza.FlexGrid.Note.Events
{
    public delegate void CellNoteFormEventHandler(object sender, CellNoteFormEventArgs e);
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
