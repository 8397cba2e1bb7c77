/*
 * Fills the pop-up's text box from the cell value and lays it out for viewing or editing. On save,
 * changed text is written back into the shared parameter and NoteInvisibled is raised for the
 * caller to apply.
 */
using System;
using System.Windows.Forms;

using Selneza.FlexGrid.Note;
using Selneza.FlexGrid.Note.Base;
using Selneza.FlexGrid.Note.Events;

using System.Drawing.Drawing2D;

using System.ComponentModel;

namespace Selneza.FlexGrid.Note.SimpleMemo
{
    public partial class CellNote : CellNoteBase
    {
        public CellNote()
        {
            InitializeComponent();
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.FormBorderStyle = FormBorderStyle.None;
            // The base constructor keyed transparency to Fuchsia before this designer code set
            // BackColor to Gainsboro, so the key is set again here.
            base.TransparencyKey = base.BackColor;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Show(CellNoteFormParameter parameter)
        {
            // A null cell value shows as an empty box; a non-string value throws at the cast.
            _TxtNote.Text = parameter.Value == null ? "" : (string)parameter.Value;

            // Any mode other than View or Edit leaves the form unshown.
            if (parameter.EditMode == NoteEditMode.View)
            {
                _TxtNote.Height = _PnlArea.Height;
                _BtnSave.Visible = false;
                _TxtNote.Enabled = false;
                base.Show(parameter);
                _TxtNote.Enabled = true;
            }
            else if (parameter.EditMode == NoteEditMode.Edit)
            {
                // 30 pixels are left below the text for the save button.
                _TxtNote.Height = _PnlArea.Height - 30;
                _BtnSave.Visible = true;
                base.Show(parameter);
                _TxtNote.Enabled = true;
                this._TxtNote.Focus();
            }
        }

        private void _BtnSave_Click(object sender, EventArgs e)
        {
            CellNoteFormEventArgs ea = new CellNoteFormEventArgs(this.FormParameter);

            // Null compares as an empty string, so leaving a null note blank counts as no change;
            // only a real difference writes the text and sets Modified.
            string old_value = ea.Parameter.Value == null ? "" : ea.Parameter.Value.ToString();
            if (!old_value.Equals(this._TxtNote.Text))
            {
                ea.Parameter.Value = this._TxtNote.Text;
                ea.Modified = true;
            }
            // Raised whether or not anything changed; this handler does not hide the form itself.
            OnRaiseNoteInvisibled(ea);
        }
    }
}
