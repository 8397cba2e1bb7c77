/*
 * Modal dialog that shows the creator and the last changer of a record in two framed panels. Each
 * panel has a name line and a time line, and a close button sits below them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Forms;

using C1.Win.C1FlexGrid;
using Melralia.Common.Controls;
using Melralia.Common.Forms;

using Selneza.FlexGrid;
using Melralia.BravoVex.Erpu.Resource;

namespace Selneza.FlexGrid.UserInfo
{
	class frmUserInfo : Melralia.BravoVex.Erpu.Forms.FormBase
    {
		private List<string> _strList;
        private PanelExt panelExt2;
        private RoundedButton roundedButton1;
        private LabelExt _lbInsert;
        private LabelExt _lbModify;
        private LabelExt labelExt2;
        private LabelExt labelExt1;
        private LabelExt _lbInsertDate;
        private LabelExt _lbInsertName;
        private LabelExt _lbDTSDate;
        private LabelExt labelExt3;
        private LabelExt _lbDTSName;
        private LabelExt labelExt4;
        private GroupBox groupBox1;
        private PanelExt panelExt1;
        private GroupBox groupBox2;
        private IContainer components = null;

        /// <summary>
        /// Sets the icons and the gray title colour after InitializeComponent, so they replace the
        /// black colour set there.
        /// </summary>
        public frmUserInfo()
        {
            InitializeComponent();
            this._lbInsert.Image = ControlResource.TitleIcon;
            this._lbModify.Image = ControlResource.TitleIcon;
            this._lbInsert.ForeColor = Color.FromArgb(145, 145, 145);
            this._lbModify.ForeColor = Color.FromArgb(145, 145, 145);
        }

		/// <summary>
		/// Expects at least four entries in the order ID, time, ID, time, as UserInfoProcessHandler
		/// builds them.
		/// </summary>
		public frmUserInfo(List<string> strList)
			: this()
        {
            _strList = strList;
        }

        /// <summary>
        /// Hides the base ShowDialog instead of overriding it. The labels are filled only when it
        /// is called through a frmUserInfo reference; otherwise they keep their placeholder text.
        /// </summary>
        public void ShowDialog()
        {
            this._lbInsertName.Text = _strList[0];
            this._lbInsertDate.Text = _strList[1];

            this._lbDTSName.Text = _strList[2];
            this._lbDTSDate.Text = _strList[3];

		    base.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close button carries DialogResult.Cancel, which closes the modal dialog without a
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this._lbInsertDate = new LabelExt();
            this._lbInsertName = new LabelExt();
            this.labelExt2 = new LabelExt();
            this.labelExt1 = new LabelExt();
            this._lbInsert = new LabelExt();
            this.panelExt2 = new PanelExt();
            this._lbDTSDate = new LabelExt();
            this.labelExt3 = new LabelExt();
            this._lbDTSName = new LabelExt();
            this._lbModify = new LabelExt();
            this.labelExt4 = new LabelExt();
            this.roundedButton1 = new RoundedButton(this.components);
            this.groupBox1 = new GroupBox();
            this.panelExt1 = new PanelExt();
            this.groupBox2 = new GroupBox();
            this.panelExt2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelExt1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbInsertDate
            // 
            this._lbInsertDate.Location = new Point(124, 73);
            this._lbInsertDate.Name = "_lbInsertDate";
            this._lbInsertDate.Resizeble = true;
            this._lbInsertDate.Size = new Size(159, 16);
            this._lbInsertDate.TabIndex = 4;
            this._lbInsertDate.Text = "     [ Unknown ]";
            // 
            // _lbInsertName
            // 
            this._lbInsertName.Location = new Point(124, 46);
            this._lbInsertName.Name = "_lbInsertName";
            this._lbInsertName.Resizeble = true;
            this._lbInsertName.Size = new Size(159, 16);
            this._lbInsertName.TabIndex = 3;
            this._lbInsertName.Text = "     [ Unknown ]";
            // 
            // labelExt2
            // 
            this.labelExt2.Location = new Point(38, 71);
            this.labelExt2.Name = "labelExt2";
            this.labelExt2.Resizeble = true;
            this.labelExt2.Size = new Size(80, 16);
            this.labelExt2.TabIndex = 2;
            this.labelExt2.Text = "입력일자 :";
            this.labelExt2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelExt1
            // 
            this.labelExt1.Location = new Point(38, 44);
            this.labelExt1.Name = "labelExt1";
            this.labelExt1.Resizeble = true;
            this.labelExt1.Size = new Size(80, 16);
            this.labelExt1.TabIndex = 1;
            this.labelExt1.Text = "입력자 :";
            this.labelExt1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbInsert
            // 
            this._lbInsert.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this._lbInsert.ForeColor = Color.Black;
            this._lbInsert.ImageAlign = ContentAlignment.MiddleLeft;
            this._lbInsert.Location = new Point(3, 3);
            this._lbInsert.Name = "_lbInsert";
            this._lbInsert.Resizeble = true;
            this._lbInsert.Size = new Size(119, 17);
            this._lbInsert.TabIndex = 0;
            this._lbInsert.Text = "   입력자 정보";
            // 
            // panelExt2
            // 
            this.panelExt2.BackColor = SystemColors.Control;
            this.panelExt2.Controls.Add(this._lbDTSDate);
            this.panelExt2.Controls.Add(this.labelExt3);
            this.panelExt2.Controls.Add(this._lbDTSName);
            this.panelExt2.Controls.Add(this._lbModify);
            this.panelExt2.Controls.Add(this.labelExt4);
            this.panelExt2.Dock = DockStyle.Fill;
            this.panelExt2.Location = new Point(3, 17);
            this.panelExt2.Name = "panelExt2";
            this.panelExt2.Size = new Size(305, 99);
            this.panelExt2.TabIndex = 1;
            // 
            // _lbDTSDate
            // 
            this._lbDTSDate.Location = new Point(124, 65);
            this._lbDTSDate.Name = "_lbDTSDate";
            this._lbDTSDate.Resizeble = true;
            this._lbDTSDate.Size = new Size(159, 16);
            this._lbDTSDate.TabIndex = 6;
            this._lbDTSDate.Text = "     [ Unknown ]";
            // 
            // labelExt3
            // 
            this.labelExt3.Location = new Point(38, 63);
            this.labelExt3.Name = "labelExt3";
            this.labelExt3.Resizeble = true;
            this.labelExt3.Size = new Size(80, 16);
            this.labelExt3.TabIndex = 4;
            this.labelExt3.Text = "수정일자 :";
            this.labelExt3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbDTSName
            // 
            this._lbDTSName.Location = new Point(124, 38);
            this._lbDTSName.Name = "_lbDTSName";
            this._lbDTSName.Resizeble = true;
            this._lbDTSName.Size = new Size(159, 16);
            this._lbDTSName.TabIndex = 5;
            this._lbDTSName.Text = "     [ Unknown ]";
            // 
            // _lbModify
            // 
            this._lbModify.Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this._lbModify.ForeColor = Color.Black;
            this._lbModify.ImageAlign = ContentAlignment.MiddleLeft;
            this._lbModify.Location = new Point(3, 3);
            this._lbModify.Name = "_lbModify";
            this._lbModify.Resizeble = true;
            this._lbModify.Size = new Size(119, 17);
            this._lbModify.TabIndex = 1;
            this._lbModify.Text = "   수정자 정보";
            // 
            // labelExt4
            // 
            this.labelExt4.Location = new Point(38, 36);
            this.labelExt4.Name = "labelExt4";
            this.labelExt4.Resizeble = true;
            this.labelExt4.Size = new Size(80, 16);
            this.labelExt4.TabIndex = 3;
            this.labelExt4.Text = "수정자 :";
            this.labelExt4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // roundedButton1
            // 
            this.roundedButton1.BackColor = Color.Transparent;
            this.roundedButton1.Cursor = Cursors.Hand;
            this.roundedButton1.DialogResult = DialogResult.Cancel;
            this.roundedButton1.FlatStyle = FlatStyle.Flat;
            this.roundedButton1.Location = new Point(124, 267);
            this.roundedButton1.MaximumSize = new Size(0, 19);
            this.roundedButton1.Name = "roundedButton1";
            this.roundedButton1.Size = new Size(87, 19);
            this.roundedButton1.TabIndex = 0;
            this.roundedButton1.TabStop = false;
            this.roundedButton1.Text = "닫기";
            this.roundedButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelExt1);
            this.groupBox1.Location = new Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(311, 119);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // panelExt1
            // 
            this.panelExt1.BackColor = SystemColors.Control;
            this.panelExt1.Controls.Add(this._lbInsertDate);
            this.panelExt1.Controls.Add(this._lbInsertName);
            this.panelExt1.Controls.Add(this.labelExt2);
            this.panelExt1.Controls.Add(this.labelExt1);
            this.panelExt1.Controls.Add(this._lbInsert);
            this.panelExt1.Dock = DockStyle.Fill;
            this.panelExt1.Location = new Point(3, 17);
            this.panelExt1.Name = "panelExt1";
            this.panelExt1.Size = new Size(305, 99);
            this.panelExt1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelExt2);
            this.groupBox2.Location = new Point(12, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(311, 119);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // frmUserInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(335, 298);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.roundedButton1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserInfo";
            this.Text = "입력자 정보";
            this.panelExt2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelExt1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
