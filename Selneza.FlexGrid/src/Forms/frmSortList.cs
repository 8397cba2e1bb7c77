/*
 * A dialog that builds an ordered multi-column sort list for a FlexGrid. The constructor fills the
 * left grid with the visible column headers of the target grid, and fills the right grid with any
 * sort list that grid already holds. The arrow buttons and double-clicks copy names into the right
 * grid or drop them from it, and the up/down buttons reorder it. Apply reads the right grid's rows
 * into getSortingList and the radio choice into sortStyle. Both are public fields that the caller
 * reads after the dialog returns.
 */
namespace Selneza.FlexGrid.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Melralia.BravoVex.Erpu.Forms;

    internal class frmSortList : FormBase
    {
        private Melralia.Common.Controls.PanelEx panelEx2;
        private Melralia.Common.Controls.RoundedButton btnCancel;
        private Melralia.Common.Controls.RoundedButton btnApply;
        private Melralia.Common.Controls.RoundedButton btnRemoveSortList;
        private Melralia.Common.Controls.RoundedButton btnAddSortList;
        private GroupBox groupBox2;
        private Melralia.Common.Controls.RoundedButton btnToUp;
        private Melralia.Common.Controls.RoundedButton btnToDown;
        private FlexGrid _flexRight;
        private GroupBox groupBox1;
        private FlexGrid _flexLeft;
        private GroupBox groupBox3;
        private RadioButton rb_ASC;
        private RadioButton rb_DESC;
        private IContainer components = null;
        /// <summary>
        /// Holds null until Apply runs. It is also reset to null when the right grid has no data
        /// rows, so null means no sort columns were chosen.
        /// </summary>
        public List<string> getSortingList = null;
        private FlexGrid flex;
        /// <summary>
        /// True means ascending (rb_ASC checked). Only btnApply_Click changes it, so a cancelled
        /// dialog keeps the default true.
        /// </summary>
        public bool sortStyle = true;

        public frmSortList()
        {
            this.InitializeComponent();
            this.Font = Selneza.FlexGrid.Utils.RepositoryFont.Font;
        }

        public frmSortList(FlexGrid _flex, int mouseCol) : this()
        {
            this.flex = _flex;
            if (this.flex.SortListStyle)
            {
                this.rb_ASC.Checked = true;
            }
            else
            {
                this.rb_DESC.Checked = true;
            }
            // InitGrid must run first because BindingData writes into the "COL_NAME" column that
            // InitGrid creates on both grids.
            this.InitGrid();
            if ((_flex.ListSortingColumn != null) && (_flex.ListSortingColumn.Count > 0))
            {
                // The overload that takes a list also copies the existing sort names into the
                // right grid, in their stored order.
                this.BindingData(_flex.ListSortingColumn);
            }
            else
            {
                this.BindingData();
            }
        }

        /// <summary>
        /// A double-click on an available column behaves exactly like the add (▶) button.
        /// </summary>
        private void _flexLeft_DoubleClick(object sender, EventArgs e)
        {
            this.btnAddSortList_Click(sender, e);
        }

        /// <summary>
        /// A double-click on a chosen column behaves exactly like the remove (◀) button.
        /// </summary>
        private void _flexRight_DoubleClick(object sender, EventArgs e)
        {
            this.btnRemoveSortList_Click(sender, e);
        }

        /// <summary>
        /// Gives both grids the same layout: one fixed row and column, a fixed column captioned as
        /// the order, and a 200-wide "COL_NAME" column. No sorting is allowed in either grid.
        /// </summary>
        private void InitGrid()
        {
            this._flexLeft.BeginSetting(1, 1, false);
            this._flexLeft.Cols[0].Caption = "순서";
            this._flexLeft.SetCol("COL_NAME", "컬럼명", 200, true);
            this._flexLeft.EndSetting(GridStyleEnum.Blue, C1.Win.C1FlexGrid.AllowSortingEnum.None, SumPositionEnum.None);
            this._flexLeft.HasMyMenu = true;
            this._flexRight.BeginSetting(1, 1, false);
            this._flexRight.Cols[0].Caption = "순서";
            this._flexRight.SetCol("COL_NAME", "컬럼명", 200, true);
            this._flexRight.EndSetting(GridStyleEnum.Blue, C1.Win.C1FlexGrid.AllowSortingEnum.None, SumPositionEnum.None);
            this._flexRight.HasMyMenu = true;
        }

        /// <summary>
        /// Picks the header row of the target grid. With SumPosition Top, one fewer fixed row is
        /// counted. For example, Rows.Fixed 3 with a top sum gives headerRow 2, so labels are read
        /// from row 1. Rows.Fixed 1 with no top sum gives headerRow 1, so Cols[i].Caption is used
        /// instead.
        /// </summary>
        private void BindingData(List<string> colList)
        {
            int hiddenCount = 0;
            int headerRow = 0;
            if (this.flex.SumPosition == SumPositionEnum.Top)
            {
                headerRow = this.flex.Rows.Fixed - 1;
            }
            else
            {
                headerRow = this.flex.Rows.Fixed;
            }
            if (headerRow > 1)
            {
                for (int col = this.flex.Cols.Fixed; col < this.flex.Cols.Count; col++)
                {
                    if (this.flex.Cols[col].Visible)
                    {
                        this._flexLeft.Rows.Add();
                        // The row index col - hiddenCount lands on the row just appended when the
                        // target has one fixed column. For example, if col 1 is hidden, visible
                        // col 3 goes to row 2.
                        this._flexLeft[col - hiddenCount, "COL_NAME"] = this.flex[headerRow - 1, col];
                        this._flexLeft.AddFinished();
                    }
                    else
                    {
                        hiddenCount++;
                    }
                }
            }
            else
            {
                for (int i = this.flex.Cols.Fixed; i < this.flex.Cols.Count; i++)
                {
                    if (this.flex.Cols[i].Visible)
                    {
                        this._flexLeft.Rows.Add();
                        this._flexLeft[i - hiddenCount, "COL_NAME"] = this.flex.Cols[i].Caption;
                        this._flexLeft.AddFinished();
                    }
                    else
                    {
                        hiddenCount++;
                    }
                }
            }
            // Starts at 1, the first row below the right grid's single fixed row.
            int row = 1;
            foreach (string columnName in colList)
            {
                this._flexRight.Rows.Add();
                this._flexRight[row, "COL_NAME"] = columnName;
                this._flexRight.AddFinished();
                row++;
            }
        }

        /// <summary>
        /// Fills only the left grid, using the same header-row rule as the overload above. The
        /// right grid stays empty.
        /// </summary>
        private void BindingData()
        {
            int hiddenCount = 0;
            int headerRow = 0;
            if (this.flex.SumPosition == SumPositionEnum.Top)
            {
                headerRow = this.flex.Rows.Fixed - 1;
            }
            else
            {
                headerRow = this.flex.Rows.Fixed;
            }
            if (headerRow > 1)
            {
                for (int col = this.flex.Cols.Fixed; col < this.flex.Cols.Count; col++)
                {
                    if (this.flex.Cols[col].Visible)
                    {
                        this._flexLeft.Rows.Add();
                        this._flexLeft[col - hiddenCount, "COL_NAME"] = this.flex[headerRow - 1, col];
                        this._flexLeft.AddFinished();
                    }
                    else
                    {
                        hiddenCount++;
                    }
                }
            }
            else
            {
                for (int i = this.flex.Cols.Fixed; i < this.flex.Cols.Count; i++)
                {
                    if (this.flex.Cols[i].Visible)
                    {
                        this._flexLeft.Rows.Add();
                        this._flexLeft[i - hiddenCount, "COL_NAME"] = this.flex.Cols[i].Caption;
                        this._flexLeft.AddFinished();
                    }
                    else
                    {
                        hiddenCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the selected left name as a string with every right row. A duplicate shows a
        /// message and adds nothing.
        /// </summary>
        private void btnAddSortList_Click(object sender, EventArgs e)
        {
            bool exists = false;
            for (int i = this._flexRight.Rows.Fixed; i < this._flexRight.Rows.Count; i++)
            {
                if (this._flexRight[i, "COL_NAME"].ToString() == this._flexLeft[this._flexLeft.Row, "COL_NAME"].ToString())
                {
                    exists = true;
                    break;
                }
            }
            if (exists)
            {
                MessageBox.Show("이미 같은 행이 존재 합니다.");
            }
            else
            {
                this._flexRight.Rows.Add();
                // Making the new row current means a following remove, up or down acts on it.
                this._flexRight.Row = this._flexRight.Rows.Count - 1;
                this._flexRight[this._flexRight.Row, "COL_NAME"] = this._flexLeft[this._flexLeft.Row, "COL_NAME"];
                this._flexRight.AddFinished();
            }
        }

        /// <summary>
        /// The button also carries DialogResult.OK, so these fields are set before a modal
        /// ShowDialog returns OK.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this._flexRight.Rows.Count > this._flexRight.Rows.Fixed)
            {
                this.getSortingList = new List<string>();
                for (int i = this._flexRight.Rows.Fixed; i < this._flexRight.Rows.Count; i++)
                {
                    this.getSortingList.Add(this._flexRight[i, "COL_NAME"].ToString());
                }
            }
            else
            {
                this.getSortingList = null;
            }
            if (this.rb_ASC.Checked)
            {
                this.sortStyle = true;
            }
            else
            {
                this.sortStyle = false;
            }
        }

        private void btnRemoveSortList_Click(object sender, EventArgs e)
        {
            // Removes the current row only when at least one data row exists below the fixed row.
            if (this._flexRight.Rows.Count >= (this._flexRight.Rows.Fixed + 1))
            {
                this._flexRight.Rows.Remove(this._flexRight.Row);
            }
        }

        private void btnToDown_Click(object sender, EventArgs e)
        {
            // Moves down only when the current row is not the last row. For example, with Count 4
            // the current row must be 2 or less.
            if ((this._flexRight.Rows.Count - 1) > this._flexRight.Row)
            {
                this._flexRight.Rows[this._flexRight.Row].Move(this._flexRight.Row + 1);
            }
        }

        private void btnToUp_Click(object sender, EventArgs e)
        {
            // Moves up only when the current row is below the first data row. With one fixed row,
            // that means row 2 or higher.
            if ((this._flexRight.Rows.Fixed + 1) <= this._flexRight.Row)
            {
                this._flexRight.Rows[this._flexRight.Row].Move(this._flexRight.Row - 1);
            }
        }

        /// <summary>
        /// The components container owns the buttons and grids built with it in
        /// InitializeComponent, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Cancel and Apply set DialogResult Cancel and OK. The left and right
        /// grid double-clicks and four of the buttons are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSortList));
            this.panelEx2 = new Melralia.Common.Controls.PanelEx();
            this.btnCancel = new Melralia.Common.Controls.RoundedButton(this.components);
            this.btnApply = new Melralia.Common.Controls.RoundedButton(this.components);
            this.btnRemoveSortList = new Melralia.Common.Controls.RoundedButton(this.components);
            this.btnAddSortList = new Melralia.Common.Controls.RoundedButton(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rb_DESC = new System.Windows.Forms.RadioButton();
            this.rb_ASC = new System.Windows.Forms.RadioButton();
            this.btnToUp = new Melralia.Common.Controls.RoundedButton(this.components);
            this.btnToDown = new Melralia.Common.Controls.RoundedButton(this.components);
            this._flexRight = new Selneza.FlexGrid.FlexGrid(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._flexLeft = new Selneza.FlexGrid.FlexGrid(this.components);
            this.panelEx2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this._flexRight).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this._flexLeft).BeginInit();
            base.SuspendLayout();
            this.panelEx2.ColorA = Color.Empty;
            this.panelEx2.ColorB = Color.Empty;
            this.panelEx2.Controls.Add(this.btnCancel);
            this.panelEx2.Controls.Add(this.btnApply);
            this.panelEx2.Controls.Add(this.btnRemoveSortList);
            this.panelEx2.Controls.Add(this.btnAddSortList);
            this.panelEx2.Controls.Add(this.groupBox2);
            this.panelEx2.Controls.Add(this.groupBox1);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(540, 0x1af);
            this.panelEx2.TabIndex = 1;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(0x1cf, 0x18f);
            this.btnCancel.MaximumSize = new Size(0, 0x16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x48, 0x16);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnApply.BackColor = Color.White;
            this.btnApply.DialogResult = DialogResult.OK;
            this.btnApply.FlatStyle = FlatStyle.Flat;
            this.btnApply.Location = new Point(0x17f, 0x18f);
            this.btnApply.MaximumSize = new Size(0, 0x16);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(0x48, 0x16);
            this.btnApply.TabIndex = 7;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnRemoveSortList.BackColor = Color.White;
            this.btnRemoveSortList.FlatStyle = FlatStyle.Flat;
            this.btnRemoveSortList.Location = new Point(250, 0xe5);
            this.btnRemoveSortList.MaximumSize = new Size(0, 0x16);
            this.btnRemoveSortList.Name = "btnRemoveSortList";
            this.btnRemoveSortList.Size = new Size(0x27, 0x16);
            this.btnRemoveSortList.TabIndex = 3;
            this.btnRemoveSortList.TabStop = false;
            this.btnRemoveSortList.Text = "◀";
            this.btnRemoveSortList.UseVisualStyleBackColor = true;
            this.btnRemoveSortList.Click += new EventHandler(this.btnRemoveSortList_Click);
            this.btnAddSortList.BackColor = Color.White;
            this.btnAddSortList.FlatStyle = FlatStyle.Flat;
            this.btnAddSortList.Location = new Point(250, 0xc9);
            this.btnAddSortList.MaximumSize = new Size(0, 0x16);
            this.btnAddSortList.Name = "btnAddSortList";
            this.btnAddSortList.Size = new Size(0x27, 0x16);
            this.btnAddSortList.TabIndex = 2;
            this.btnAddSortList.TabStop = false;
            this.btnAddSortList.Text = "▶";
            this.btnAddSortList.UseVisualStyleBackColor = true;
            this.btnAddSortList.Click += new EventHandler(this.btnAddSortList_Click);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.btnToUp);
            this.groupBox2.Controls.Add(this.btnToDown);
            this.groupBox2.Controls.Add(this._flexRight);
            this.groupBox2.Location = new Point(0x127, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(240, 0x181);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "정렬 할 리스트";
            this.groupBox3.Controls.Add(this.rb_DESC);
            this.groupBox3.Controls.Add(this.rb_ASC);
            this.groupBox3.Location = new Point(6, 0x14f);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0xe4, 40);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "정렬 스타일";
            this.rb_DESC.AutoSize = true;
            this.rb_DESC.Location = new Point(0x6f, 0x11);
            this.rb_DESC.Name = "rb_DESC";
            this.rb_DESC.Size = new Size(0x63, 0x10);
            this.rb_DESC.TabIndex = 1;
            this.rb_DESC.Text = "내림차순 정렬";
            this.rb_DESC.UseVisualStyleBackColor = true;
            this.rb_ASC.AutoSize = true;
            this.rb_ASC.Checked = true;
            this.rb_ASC.Location = new Point(6, 0x11);
            this.rb_ASC.Name = "rb_ASC";
            this.rb_ASC.Size = new Size(0x63, 0x10);
            this.rb_ASC.TabIndex = 0;
            this.rb_ASC.TabStop = true;
            this.rb_ASC.Text = "오름차순 정렬";
            this.rb_ASC.UseVisualStyleBackColor = true;
            this.btnToUp.BackColor = Color.White;
            this.btnToUp.FlatStyle = FlatStyle.Flat;
            this.btnToUp.Location = new Point(15, 0x12e);
            this.btnToUp.MaximumSize = new Size(0, 0x16);
            this.btnToUp.Name = "btnToUp";
            this.btnToUp.Size = new Size(0x62, 0x16);
            this.btnToUp.TabIndex = 4;
            this.btnToUp.TabStop = false;
            this.btnToUp.Text = "▲ 위로 보내기";
            this.btnToUp.UseVisualStyleBackColor = true;
            this.btnToUp.Click += new EventHandler(this.btnToUp_Click);
            this.btnToDown.BackColor = Color.White;
            this.btnToDown.FlatStyle = FlatStyle.Flat;
            this.btnToDown.Location = new Point(0x81, 0x12e);
            this.btnToDown.MaximumSize = new Size(0, 0x16);
            this.btnToDown.Name = "btnToDown";
            this.btnToDown.Size = new Size(0x62, 0x16);
            this.btnToDown.TabIndex = 5;
            this.btnToDown.TabStop = false;
            this.btnToDown.Text = "▼ 아래로 보내기";
            this.btnToDown.UseVisualStyleBackColor = true;
            this.btnToDown.Click += new EventHandler(this.btnToDown_Click);
            this._flexRight.AllowEditing = false;
            this._flexRight.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._flexRight.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._flexRight.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._flexRight.AutoResize = false;
            this._flexRight.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._flexRight.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._flexRight.EnabledHeaderCheck = true;
            this._flexRight.Font = new Font("굴림", 9f);
            this._flexRight.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this._flexRight.Location = new Point(6, 20);
            this._flexRight.Name = "_flexRight";
            this._flexRight.Rows.Count = 1;
            this._flexRight.Rows.DefaultSize = 20;
            this._flexRight.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._flexRight.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing;
            this._flexRight.ShowSort = false;
            this._flexRight.Size = new Size(230, 0x10f);
            this._flexRight.StyleInfo = resources.GetString("_flexRight.StyleInfo");
            this._flexRight.TabIndex = 1;
            this._flexRight.DoubleClick += new EventHandler(this._flexRight_DoubleClick);
            this.groupBox1.Controls.Add(this._flexLeft);
            this.groupBox1.Location = new Point(4, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(240, 0x181);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "전체 컬럼 리스트";
            this._flexLeft.AllowEditing = false;
            this._flexLeft.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._flexLeft.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._flexLeft.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._flexLeft.AutoResize = false;
            this._flexLeft.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._flexLeft.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._flexLeft.EnabledHeaderCheck = true;
            this._flexLeft.Font = new Font("굴림", 9f);
            this._flexLeft.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this._flexLeft.Location = new Point(6, 20);
            this._flexLeft.Name = "_flexLeft";
            this._flexLeft.Rows.Count = 1;
            this._flexLeft.Rows.DefaultSize = 20;
            this._flexLeft.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._flexLeft.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing;
            this._flexLeft.ShowSort = false;
            this._flexLeft.Size = new Size(230, 0x163);
            this._flexLeft.StyleInfo = resources.GetString("_flexLeft.StyleInfo");
            this._flexLeft.TabIndex = 0;
            this._flexLeft.DoubleClick += new EventHandler(this._flexLeft_DoubleClick);
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(540, 0x1af);
            base.Controls.Add(this.panelEx2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSortList";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "다중 정렬";
            this.panelEx2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this._flexRight).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this._flexLeft).EndInit();
            base.ResumeLayout(false);
        }
    }
}
