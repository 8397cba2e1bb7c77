using System;
using System.Windows.Forms;

using Selneza.FlexGrid.Note;
using Selneza.FlexGrid.Note.Base;
using Selneza.FlexGrid.Note.Events;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.ComponentModel;

namespace Selneza.FlexGrid.Note.SimpleMemo
{
    partial class CellNote
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._TxtNote = new System.Windows.Forms.TextBox();
            this._PnlArea = new System.Windows.Forms.Panel();
            this._BtnSave = new Melralia.Common.Controls.RoundedButton(this.components);
            this._PnlArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TxtNote
            // 
            this._TxtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._TxtNote.BackColor = System.Drawing.SystemColors.Info;
            this._TxtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._TxtNote.ForeColor = System.Drawing.Color.Black;
            this._TxtNote.Location = new System.Drawing.Point(-1, -1);
            this._TxtNote.Multiline = true;
            this._TxtNote.Name = "_TxtNote";
            this._TxtNote.Size = new System.Drawing.Size(321, 191);
            this._TxtNote.TabIndex = 0; 
            this._TxtNote.Text = "** Enter your notes here...";
            // 
            // _PnlArea
            // 
            this._PnlArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._PnlArea.BackColor = System.Drawing.Color.White;
            this._PnlArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._PnlArea.Controls.Add(this._BtnSave);
            this._PnlArea.Controls.Add(this._TxtNote);
            this._PnlArea.Location = new System.Drawing.Point(40, 0);
            this._PnlArea.Name = "_PnlArea";
            this._PnlArea.Size = new System.Drawing.Size(321, 221);
            this._PnlArea.TabIndex = 1;
            // 
            // _BtnSave
            // 
            this._BtnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this._BtnSave.Location = new System.Drawing.Point(235, 193);
            this._BtnSave.Name = "_BtnSave";
            this._BtnSave.Size = new System.Drawing.Size(80, 23);
            this._BtnSave.TabIndex = 1;
            this._BtnSave.TabStop = false;
            this._BtnSave.Text = "저장";
            this._BtnSave.Click += new System.EventHandler(this._BtnSave_Click);
            // 
            // CellNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this._PnlArea);
            this.Name = "CellNote";
            this.Text = "NoteFace";
            this._PnlArea.ResumeLayout(false);
            this._PnlArea.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox _TxtNote;
        private System.Windows.Forms.Panel _PnlArea;
		private Melralia.Common.Controls.RoundedButton _BtnSave;
    }
}
