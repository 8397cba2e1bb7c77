/*
 * Shows saved memos in a ListView when the form loads. The context menu opens ViewMemo or EditMemo
 * as modal dialogs for the selected row, passing along the grid given to the constructor. Each row
 * stores category, company code and memo key, and the handlers read them back by sub-item index 0,
 * 1 and 2. Only the new-memo command reloads the list afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Selneza.FlexGrid.Note.HistoryMemo.Forms;
using Selneza.FlexGrid.Note.HistoryMemo.Data;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// 메모 목록 표시폼
    /// </summary>
    public class ListMemo : Form
    {
        private FlexGrid _flex;
        private Button _BtnClose;
        private Panel _PnlEdit;
        private ListView _ListMemo;
        private ColumnHeader _HeaderCategory;
        private ColumnHeader _HeaderMemoKey;
        private ColumnHeader _HeaderCompany;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 보기ToolStripMenuItem;
        private ToolStripMenuItem 추가ToolStripMenuItem;
        private ToolStripMenuItem 목록보기ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private System.ComponentModel.IContainer components = null;

        public ListMemo(FlexGrid flex)
        {
            // The grid is kept only to hand to the memo dialogs.
            this._flex = flex;

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The list is filled before base.OnLoad raises the Load event.
            SelectMemoList(); 

            base.OnLoad(e);
        }

        private void SelectMemoList()
        {
            // Clearing first makes a reload replace the rows rather than append to them.
            _ListMemo.Items.Clear();

            BizProcessMemo bizMemo = new BizProcessMemo();

            // The query always uses category "ACA0010" and company "1000", the same pair the
            // new-memo command uses.
            DataTable dt = bizMemo.SelectMemoListForCategory(new object[] { "ACA0010", "1000" });

            foreach (DataRow dr in dt.Rows)
            {
                // Sub-item order matches the header order Category, Company, MemoKey, and the menu
                // handlers depend on that order.
                _ListMemo.Items.Add(new ListViewItem(new string[] { dr["CATEGORY"].ToString(), dr["CO_CD"].ToString(), dr["MEMO_KEY"].ToString() }));
            }            
        }

        /// <summary>
        /// 닫기
        /// </summary>
        private void _BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _ListMemo_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when exactly one row is selected; otherwise nothing happens. It opens ViewMemo
        /// with the last parameter false, while the list-view command below passes true.
        /// </summary>
        private void 보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_ListMemo.SelectedItems.Count == 1)
            {
                ListViewItem li = _ListMemo.SelectedItems[0];

                string category = li.SubItems[0].Text;
                string CompanyID = li.SubItems[1].Text;
                string memoKey = li.SubItems[2].Text;

                //메모보기창을 오픈한다.
                ViewMemo frm = new ViewMemo();
                frm.SetFlexGrid(_flex);
                ViewMemoOpenParameter param = new ViewMemoOpenParameter(category, CompanyID, memoKey, false);
                frm.SetParameter(param);
                frm.ShowDialog();
                frm.Dispose();
            }            
        }

        private void 목록보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_ListMemo.SelectedItems.Count == 1)
            {
                ListViewItem li = _ListMemo.SelectedItems[0];

                string category = li.SubItems[0].Text;
                string CompanyID = li.SubItems[1].Text;
                string memoKey = li.SubItems[2].Text;

                //메모보기창을 오픈한다.
                ViewMemo frm = new ViewMemo();
                frm.SetFlexGrid(_flex);
                ViewMemoOpenParameter param = new ViewMemoOpenParameter(category, CompanyID, memoKey, true);
                frm.SetParameter(param);
                frm.ShowDialog();
                frm.Dispose();
            }     
        }

        /// <summary>
        /// Opens EditMemo for the selected row's keys with -1 and an empty string. The list is not
        /// reloaded afterwards.
        /// </summary>
        private void 추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_ListMemo.SelectedItems.Count == 1)
            {
                ListViewItem li = _ListMemo.SelectedItems[0];

                string category = li.SubItems[0].Text;
                string CompanyID = li.SubItems[1].Text;
                string memoKey = li.SubItems[2].Text;

                EditMemo frm = new EditMemo();
                frm.SetFlexGrid(_flex);
                EditMemoOpenParameter param = new EditMemoOpenParameter(category, CompanyID, memoKey,-1,"");
                frm.SetParameter(param);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Opens EditMemo with the fixed category and company and an empty memo key, then reloads
        /// the list once the dialog closes. Any exception ends the command without a message and
        /// without reloading.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                EditMemo frm = new EditMemo();
                frm.SetFlexGrid(_flex);
                EditMemoOpenParameter param = new EditMemoOpenParameter("ACA0010", "1000", "", -1, "");
                frm.SetParameter(param);

                frm.ShowDialog();
                frm.Dispose();

                SelectMemoList();
            }
            catch (Exception)
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._BtnClose = new System.Windows.Forms.Button();
            this._PnlEdit = new System.Windows.Forms.Panel();
            this._ListMemo = new System.Windows.Forms.ListView();
            this._HeaderCategory = new System.Windows.Forms.ColumnHeader();
            this._HeaderCompany = new System.Windows.Forms.ColumnHeader();
            this._HeaderMemoKey = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.목록보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.추가ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this._PnlEdit.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _BtnClose
            // 
            this._BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._BtnClose.Location = new System.Drawing.Point(235, 236);
            this._BtnClose.Name = "_BtnClose";
            this._BtnClose.Size = new System.Drawing.Size(99, 23);
            this._BtnClose.TabIndex = 3;
            this._BtnClose.Text = "닫  기";
            this._BtnClose.UseVisualStyleBackColor = true;
            this._BtnClose.Click += new System.EventHandler(this._BtnClose_Click);
            // 
            // _PnlEdit
            // 
            this._PnlEdit.BackColor = System.Drawing.Color.Gainsboro;
            this._PnlEdit.Controls.Add(this._ListMemo);
            this._PnlEdit.Location = new System.Drawing.Point(13, 9);
            this._PnlEdit.Name = "_PnlEdit";
            this._PnlEdit.Size = new System.Drawing.Size(321, 221);
            this._PnlEdit.TabIndex = 2;
            // 
            // _ListMemo
            // 
            this._ListMemo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._HeaderCategory,
            this._HeaderCompany,
            this._HeaderMemoKey});
            this._ListMemo.ContextMenuStrip = this.contextMenuStrip1;
            this._ListMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ListMemo.FullRowSelect = true;
            this._ListMemo.GridLines = true;
            this._ListMemo.Location = new System.Drawing.Point(0, 0);
            this._ListMemo.Name = "_ListMemo";
            this._ListMemo.Size = new System.Drawing.Size(321, 221);
            this._ListMemo.TabIndex = 0;
            this._ListMemo.UseCompatibleStateImageBehavior = false;
            this._ListMemo.View = System.Windows.Forms.View.Details;
            this._ListMemo.DoubleClick += new System.EventHandler(this._ListMemo_DoubleClick);
            // 
            // _HeaderCategory
            // 
            this._HeaderCategory.Text = "Category";
            this._HeaderCategory.Width = 100;
            // 
            // _HeaderCompany
            // 
            this._HeaderCompany.Text = "Comapny";
            this._HeaderCompany.Width = 70;
            // 
            // _HeaderMemoKey
            // 
            this._HeaderMemoKey.Text = "MemoKey";
            this._HeaderMemoKey.Width = 130;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.보기ToolStripMenuItem,
            this.목록보기ToolStripMenuItem,
            this.추가ToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(209, 120);
            // 
            // 보기ToolStripMenuItem
            // 
            this.보기ToolStripMenuItem.Name = "보기ToolStripMenuItem";
            this.보기ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.보기ToolStripMenuItem.Text = "기본 보기";
            this.보기ToolStripMenuItem.Click += new System.EventHandler(this.보기ToolStripMenuItem_Click);
            // 
            // 목록보기ToolStripMenuItem
            // 
            this.목록보기ToolStripMenuItem.Name = "목록보기ToolStripMenuItem";
            this.목록보기ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.목록보기ToolStripMenuItem.Text = "목록 보기";
            this.목록보기ToolStripMenuItem.Click += new System.EventHandler(this.목록보기ToolStripMenuItem_Click);
            // 
            // 추가ToolStripMenuItem
            // 
            this.추가ToolStripMenuItem.Name = "추가ToolStripMenuItem";
            this.추가ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.추가ToolStripMenuItem.Text = "선택 아이템에 메모 추가";
            this.추가ToolStripMenuItem.Click += new System.EventHandler(this.추가ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem1.Text = "새로운 메모 추가";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ListMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(346, 268);
            this.Controls.Add(this._BtnClose);
            this.Controls.Add(this._PnlEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListMemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ":: List Memo ::";
            this._PnlEdit.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
