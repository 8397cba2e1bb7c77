/*
 * Shows a dialog listing the numbered .xls files an export produced, opens a listed file with its
 * associated program on double-click, and opens the export folder from the button.
 * ShowDialog(FlexGrid, int) is the entry point: it stores the grid whose DataControlProcess
 * supplies the base file name and the export directory, fills the list, then shows the form
 * modally.
 */
using System;
using System.Windows.Forms;

using Melralia.BravoVex.Erpu.Forms;
using System.IO;
using System.Diagnostics;

namespace Selneza.FlexGrid.Automation
{
    internal class frmXLFileLauncher : FormBase
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private Melralia.Common.Controls.ListBoxExt _lbFilelist;   // 완료된 File 리스트 컨트롤
        private Melralia.Common.Controls.RoundedButton roundedButton1;  // 파일저장폴더 열기 버튼

        /// <summary>
        /// Set only by ShowDialog(FlexGrid, int); the folder button reads ExportDir through it.
        /// </summary>
        FlexGrid flex;

        /// <summary>
        /// 사용하는 리소스를 모두 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._lbFilelist = new Melralia.Common.Controls.ListBoxExt();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.roundedButton1 = new Melralia.Common.Controls.RoundedButton(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbFilelist
            // 
            this._lbFilelist.FormattingEnabled = true;
            this._lbFilelist.ItemHeight = 12;
            this._lbFilelist.Location = new System.Drawing.Point(6, 20);
            this._lbFilelist.Name = "_lbFilelist";
            this._lbFilelist.Size = new System.Drawing.Size(272, 184);
            this._lbFilelist.TabIndex = 1;
            this._lbFilelist.DoubleClick += new System.EventHandler(this._lbFilelist_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._lbFilelist);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 217);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "보기를 원하는 항목을 더블클릭 하십시요.";
            // 
            // roundedButton1
            // 
            this.roundedButton1.BackColor = System.Drawing.Color.Transparent;
            this.roundedButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.roundedButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundedButton1.Location = new System.Drawing.Point(101, 235);
            this.roundedButton1.MaximumSize = new System.Drawing.Size(0, 19);
            this.roundedButton1.Name = "roundedButton1";
            this.roundedButton1.Size = new System.Drawing.Size(120, 19);
            this.roundedButton1.TabIndex = 4;
            this.roundedButton1.TabStop = false;
            this.roundedButton1.Text = "저장 폴더 열기";
            this.roundedButton1.UseVisualStyleBackColor = true;
            this.roundedButton1.Click += new System.EventHandler(this.roundedButton1_Click);
            // 
            // frmXLFileLauncher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 263);
            this.Controls.Add(this.roundedButton1);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXLFileLauncher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "작업완료 File 목록";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        public frmXLFileLauncher()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 생성 된 파일 갯수
        /// </summary>
        /// <param name="allFileCount"></param>
        public void ShowDialog(FlexGrid _flex, int allFileCount)
        {
            flex = _flex;
            // Names run from _1 to allFileCount, e.g. a count of 3 lists base_1.xls, base_2.xls
            // and base_3.xls; a count of 0 or less leaves the list empty.
            for (int i = 1; i <= allFileCount; i++)
                _lbFilelist.Items.Add(_flex.DataControlProcess.FileName + string.Format("_{0}.xls", i));

            this.ShowDialog();
        }

        private void _lbFilelist_DoubleClick(object sender, EventArgs e)
        {
            if (_lbFilelist.SelectedItem == null)
                return;

            // A listed file that no longer exists is ignored; otherwise Process.Start opens the
            // path with the program the shell associates with it.
            if (File.Exists(_lbFilelist.SelectedItem.ToString()))
                Process.Start(_lbFilelist.SelectedItem.ToString());
        }

        private void roundedButton1_Click(object sender, EventArgs e)
        {
            // Nothing happens when the export folder is missing.
            if (Directory.Exists(flex.DataControlProcess.ExportDir))
            {
                Process.Start(flex.DataControlProcess.ExportDir);
            }
        }
    }
}
