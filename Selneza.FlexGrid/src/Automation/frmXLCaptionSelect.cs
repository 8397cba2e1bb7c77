/*
 * Modal dialog for choosing which columns of a grid to export. The grid-taking constructor fills a
 * checkbox list from the source grid's ExportXLParameters with every entry checked, and its
 * StartEdit handler stops required entries from being unchecked. On Apply, the mapping names still
 * checked are collected into a list that GetList returns. Apply carries DialogResult.OK, so the
 * dialog closes with OK once the click has been handled; closing with Cancel before any Apply
 * leaves GetList null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Automation
{
    internal class frmXLCaptionSelect : Form
    {
        private FlexGrid _flexList;
        private Melralia.Common.Controls.RoundedButton rb_Apply;
        private Melralia.Common.Controls.RoundedButton bt_Cancel;
		/// <summary>
		/// Kept from the constructor so the StartEdit handler can ask whether a row's mapping name
		/// is required.
		/// </summary>
		private XLParameterCollection _Parameters = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXLCaptionSelect));
            this.rb_Apply = new Melralia.Common.Controls.RoundedButton(this.components);
            this._flexList = new Selneza.FlexGrid.FlexGrid(this.components);
            this.bt_Cancel = new Melralia.Common.Controls.RoundedButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._flexList)).BeginInit();
            this.SuspendLayout();
            // 
            // rb_Apply
            // 
            this.rb_Apply.BackColor = System.Drawing.Color.White;
            this.rb_Apply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.rb_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_Apply.Location = new System.Drawing.Point(252, 333);
            this.rb_Apply.MaximumSize = new System.Drawing.Size(0, 22);
            this.rb_Apply.Name = "rb_Apply";
            this.rb_Apply.Size = new System.Drawing.Size(85, 22);
            this.rb_Apply.TabIndex = 1;
            this.rb_Apply.TabStop = false;
            this.rb_Apply.Text = "적    용";
            this.rb_Apply.UseVisualStyleBackColor = true;
            this.rb_Apply.Click += new System.EventHandler(this.rb_Apply_Click);
            // 
            // _flexList
            // 
            this._flexList.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._flexList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._flexList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._flexList.AutoResize = false;
            this._flexList.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._flexList.Dock = System.Windows.Forms.DockStyle.Top;
            this._flexList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._flexList.EnabledHeaderCheck = true;
            this._flexList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this._flexList.Location = new System.Drawing.Point(0, 0);
            this._flexList.Name = "_flexList";
            this._flexList.Rows.Count = 1;
            this._flexList.Rows.DefaultSize = 20;
            this._flexList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this._flexList.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Checkbox;
            this._flexList.ShowSort = false;
            this._flexList.Size = new System.Drawing.Size(440, 329);
            this._flexList.StyleInfo = resources.GetString("_flexList.StyleInfo");
            this._flexList.TabIndex = 0;
            this._flexList.UseXlFormPrint = true;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.BackColor = System.Drawing.Color.White;
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Location = new System.Drawing.Point(343, 333);
            this.bt_Cancel.MaximumSize = new System.Drawing.Size(0, 22);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(85, 22);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.TabStop = false;
            this.bt_Cancel.Text = "취소";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmXLCaptionSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 358);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.rb_Apply);
            this.Controls.Add(this._flexList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXLCaptionSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "엑셀 서식출력";
            ((System.ComponentModel.ISupportInitialize)(this._flexList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Collections.Generic.List<string> list = null;

        public frmXLCaptionSelect()
        {
            InitializeComponent();
        }

        public frmXLCaptionSelect(FlexGrid flex) : this()
        {
            _flexList.BeginSetting(1, 1, true);
            _flexList.SetCol("S", "선택", 40, true, CheckTypeEnum.Y_N);
            _flexList.SetCol("COL_NAME", "컬럼 Name", 180, false);
            _flexList.SetCol("COL_CAPTION", "컬럼 Caption", 180, false);
            _flexList.EndSetting(GridStyleEnum.Blue, C1.Win.C1FlexGrid.AllowSortingEnum.RowSort, SumPositionEnum.None);

            _flexList.HasMyMenu = true;
            _Parameters = flex.ExportXLParameters;
            // Data rows begin after the fixed header rows, and each loop pass appends one row and
            // fills it at this index. This relies on the grid holding only its fixed rows before
            // the loop.
            int row = _flexList.Rows.Fixed;
            foreach (XlParameter parameter in _Parameters)
            {
                _flexList.Rows.Add();
                // Every entry starts checked, so by default all export parameters are selected.
                _flexList.SetCellCheck(row, _flexList.Cols["S"].Index, C1.Win.C1FlexGrid.CheckEnum.Checked);
                _flexList[row, "COL_CAPTION"] = parameter.Caption;
                _flexList[row, "COL_NAME"] = parameter.MappingName;
                row++;
            }

            // 필수 항목은 선택 해제 불가
            _flexList.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(_flexList_StartEdit);
        }

        void _flexList_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Only edits in the checkbox column are guarded, and cancelling that edit keeps a
            // required entry checked.
            if (_flexList.Cols[e.Col].Name == "S")
            {
                if (this._Parameters.IsRequired(_flexList.Rows[e.Row]["COL_NAME"].ToString()))
                {
                    MessageBox.Show("필수 컬럼입니다.");
                    e.Cancel = true;
                }
            }
        }

        #region [  CheckGrig 관련 이벤트  ]

        private void rb_Apply_Click(object sender, EventArgs e)
        {
            // Each click builds a fresh list that replaces any earlier result, and the scan starts
            // at the first non-fixed row so header rows are skipped.
            list = new System.Collections.Generic.List<string>();
            for (int i = _flexList.Rows.Fixed; i < _flexList.Rows.Count; i++)
            {
                if (_flexList.GetCellCheck(i, _flexList.Cols["S"].Index) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    list.Add(_flexList[i, "COL_NAME"].ToString());
                }
            }
        }

        #endregion
        /// <summary>
        /// Null until Apply has been clicked at least once.
        /// </summary>
        public List<string> GetList
        {
            get { return list; }
        }
    }
}
