/*
 * Event data that carries a CellNoteFormParameter together with a Modified flag, which starts
 * false. Both are settable, so handlers can swap the parameter or report a change back to the
 * raiser.
 */
using System;

using Selneza.FlexGrid.Note;

namespace Selneza.FlexGrid.Note.Events
{
    public class CellNoteFormEventArgs : EventArgs
    {
        private CellNoteFormParameter _Parameter;
        private bool _Modified = false;

        public CellNoteFormEventArgs(CellNoteFormParameter parameter)
        {
            this._Parameter = parameter;
        }

        public CellNoteFormParameter Parameter
        {
            get { return this._Parameter; }
            set { _Parameter = value; }
        }

        public bool Modified
        {
            get { return _Modified; }
            set { _Modified = value; }
        }
    }
}
