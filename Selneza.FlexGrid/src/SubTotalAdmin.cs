/*
 * A modal dialog that lists the columns of a given FlexGrid and lets the user move them between
 * grids by dragging whole rows. The column list is filled from the source grid's header rows. A
 * drag starts in the column list or group list and carries the row's clip text. A drop into either
 * of those grids inserts a new row and pastes that text into it. Once the drag ends, the source
 * row is removed. The fields _src, _trg and _dropRow carry state between the mouse-down handler
 * and the drop handler during one drag. OK and Cancel only set DialogResult and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using C1.Win.C1FlexGrid;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Selneza.FlexGrid
{
    public class SubTotalAdmin : Form
    {
        private System.Windows.Forms.Button _ok;
        private System.Windows.Forms.Button _cancel;
        private System.Windows.Forms.ComboBox _list;
        private System.Windows.Forms.Button _insert;
        private System.Windows.Forms.Button _remove;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Set only while a drag started by OnBeforeMouseDown is in progress; the drop handler then
        /// records the target grid and inserted row index in _trg and _dropRow, which are read
        /// after DoDragDrop returns.
        /// </summary>
        private FlexGrid _src = null;
        private FlexGrid _trg = null;
        private int _dropRow = -1;

        private FlexGrid _parentflex;
        private FlexGrid _gruopFlex;
        private FlexGrid _subTotalFlex;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the three grids configured here.
        /// COLNAME has width 0, so it is held but not shown. Setting the alternate back colour
        /// equal to the normal one removes row striping.
        /// </summary>
        public SubTotalAdmin()
        {
            InitializeComponent();
            _src = null;
            _trg = null;

            _parentflex.BeginSetting(1, 1, false);
            _parentflex.SetCol("COLNAME", "", 0);
            _parentflex.SetCol("COLCAPTION", "컬럼명", 100);
            _parentflex.EndSetting(GridStyleEnum.Green, AllowSortingEnum.None, SumPositionEnum.None);
            _parentflex.DragMode = DragModeEnum.Manual;
            _parentflex.DropMode = DropModeEnum.Manual;
            _parentflex.HasMyMenu = true;
            _parentflex.AllowDragging = AllowDraggingEnum.Rows;
            _parentflex.Styles.Alternate.BackColor = _parentflex.Styles.Normal.BackColor;
            _parentflex.ExtendLastCol = true;

            _gruopFlex.BeginSetting(1, 1, false);
            _gruopFlex.SetCol("COLNAME", "", 0);
            _gruopFlex.SetCol("COLCAPTION", "컬럼명", 100);
            _gruopFlex.EndSetting(GridStyleEnum.Blue, AllowSortingEnum.None, SumPositionEnum.None);
            _gruopFlex.DragMode = DragModeEnum.Manual;
            _gruopFlex.DropMode = DropModeEnum.Manual;
            _gruopFlex.HasMyMenu = true;
            _gruopFlex.AllowDragging = AllowDraggingEnum.Rows;
            _gruopFlex.Styles.Alternate.BackColor = _gruopFlex.Styles.Normal.BackColor;
            _gruopFlex.ExtendLastCol = true;

            _subTotalFlex.BeginSetting(1, 1, false);
            _subTotalFlex.SetCol("COLNAME", "", 0);
            _subTotalFlex.SetCol("COLCAPTION", "컬럼명", 100);
            _subTotalFlex.SetCol("ISSUB", "소계", 50, true, typeof(bool));
            _subTotalFlex.SetCol("ISACC", "누계", 50, true, typeof(bool));
            _subTotalFlex.EndSetting(GridStyleEnum.Blue, AllowSortingEnum.None, SumPositionEnum.None);

            _subTotalFlex.DragMode = DragModeEnum.Manual;
            _subTotalFlex.DropMode = DropModeEnum.Manual;
            _subTotalFlex.HasMyMenu = true;
            _subTotalFlex.AllowDragging = AllowDraggingEnum.Rows;
            _subTotalFlex.Styles.Alternate.BackColor = _subTotalFlex.Styles.Normal.BackColor;
            _subTotalFlex.ExtendLastCol = true;

            // Only the two list grids can start a drag; the subtotal grid is wired only to receive
            // drag events.
            _parentflex.BeforeMouseDown += new BeforeMouseDownEventHandler(OnBeforeMouseDown);
            _gruopFlex.BeforeMouseDown += new BeforeMouseDownEventHandler(OnBeforeMouseDown);

            _parentflex.DragOver += new DragEventHandler(OnFlexGridDragOver);
            _gruopFlex.DragOver += new DragEventHandler(OnFlexGridDragOver);
            _subTotalFlex.DragOver += new DragEventHandler(OnSubTotalFlexGridDragOver);

            _parentflex.DragDrop += new DragEventHandler(OnFlexGridDragDrop);
            _gruopFlex.DragDrop += new DragEventHandler(OnFlexGridDragDrop);
            _subTotalFlex.DragDrop += new DragEventHandler(OnSubTotalFlexGridDragDrop);
        }

        public SubTotalAdmin(FlexGrid flex) : this()
        {
            // When the source grid has a sum position, its last fixed row is left out. For
            // example, Rows.Fixed = 3 with a sum row gives 2 header rows, so the caption becomes
            // "Header0[Header1]".
            int fixedRowCount = 1;
            string colCaption = "";
            //fix 영역에 컬럼 뿌리기.
            if (flex.SumPosition == SumPositionEnum.None) fixedRowCount = flex.Rows.Fixed;
            else fixedRowCount = flex.Rows.Fixed - 1; //Fix 영역에서 누계는 제외(카피할 경우 처리 문제로 예외 시키자)
            for (int i = flex.Cols.Fixed; i < flex.Cols.Count; i++)
            {
                if (fixedRowCount > 0) colCaption = flex[0, i] == null ? "" : flex[0, i].ToString();

                if(fixedRowCount == 2)
                {
                    if (flex[1, i] != null) colCaption = colCaption + "[" + flex[1, i].ToString() + "]";
                }

                // Columns with no caption are skipped, and so are columns whose name starts with
                // "_".
                if (colCaption == "") continue;

                if (flex.Cols[i].Name.Substring(0, 1) != "_")
                {
                    Row row = _parentflex.Rows.Add();
                    row["COLNAME"] = flex.Cols[i].Name;
                    row["COLCAPTION"] = colCaption;
                }
            }
        }

        /// <summary>
        /// The whole row is selected so that Clip yields that row's cells as text. DoDragDrop
        /// blocks until the drop completes, and OnFlexGridDragDrop runs inside it and sets _trg and
        /// _dropRow.
        /// </summary>
        private void OnBeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            FlexGrid flex = sender as FlexGrid;
            var ht = flex.HitTest(e.X, e.Y);

            if (ht.Type == HitTestTypeEnum.Cell) {
                int r = ht.Row;

                flex.Select(r, 0, r, flex.Cols.Count - 1, false);

                _src = flex;
                _dropRow = -1;

                var effects = this.DoDragDrop(flex.Clip, DragDropEffects.All); //null값 인경우 기본 스펙은 문자열 String.Empty 적용

                if (effects == DragDropEffects.Move)
                {
                    // Inserting a row at or above r in the same grid shifts the original row down
                    // by one. For example, dragging row 5 to row 2 inserts at 2, so the original
                    // is now row 6, which is r + 1. A drop below r leaves the original at r.
                    if(this._trg != null && this._src == this._trg && _dropRow <= r) flex.Rows.Remove(r + 1);
                    else flex.Rows.Remove(r);
                }
                _src = null;
                _trg = null;
            }
        }

        private void OnFlexGridDragOver(object sender,DragEventArgs e)
        {
            // _src is null when the drag did not begin in this dialog.
            if (_src == null) return; // 외부에서 들어오는 드래그는 무시

            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
        }

        /// <summary>
        /// The drop coordinates are in screen space, so they are converted before hit-testing.
        /// </summary>
        private void OnFlexGridDragDrop(object sender, DragEventArgs e)
        {
            FlexGrid flex = sender as FlexGrid;
            Point point = flex.PointToClient(new Point(e.X, e.Y));
            var ht = flex.HitTest(point.X, point.Y);
            int r = ht.Row;
            
            // A negative row from the hit test appends at the end. Row 0 is the header row, so a
            // drop there is clamped to row 1.
            if (r < 0) r = flex.Rows.Count; //에러 케이스
            if (r < 1) r = 1;

            flex.Rows.Insert(r);

            flex.Select(r, 0, r, flex.Cols.Count - 1, false);
            // Pastes the dragged row's text into the newly inserted row across all columns.
            flex.Clip = (string)e.Data.GetData(typeof(string));
            _trg = flex;
            _dropRow = r;
        }

        private void OnSubTotalFlexGridDragOver(object sender, DragEventArgs e)
        {
        }

        private void OnSubTotalFlexGridDragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// The caller reads DialogResult after the dialog closes.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// components is also passed to the three grids' constructors in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each grid's property assignments are bracketed by BeginInit and EndInit. The StyleInfo
        /// strings are loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubTotalAdmin));
            this._ok = new System.Windows.Forms.Button();
            this._cancel = new System.Windows.Forms.Button();
            this._list = new System.Windows.Forms.ComboBox();
            this._insert = new System.Windows.Forms.Button();
            this._remove = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._subTotalFlex = new Selneza.FlexGrid.FlexGrid(this.components);
            this._gruopFlex = new Selneza.FlexGrid.FlexGrid(this.components);
            this._parentflex = new Selneza.FlexGrid.FlexGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._subTotalFlex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gruopFlex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._parentflex)).BeginInit();
            this.SuspendLayout();
            // 
            // _ok
            // 
            this._ok.Location = new System.Drawing.Point(377, 441);
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size(75, 39);
            this._ok.TabIndex = 6;
            this._ok.Text = "적용";
            this._ok.UseVisualStyleBackColor = true;
            this._ok.Click += new System.EventHandler(this.OnOk);
            // 
            // _cancel
            // 
            this._cancel.Location = new System.Drawing.Point(473, 441);
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size(75, 39);
            this._cancel.TabIndex = 7;
            this._cancel.Text = "취소";
            this._cancel.UseVisualStyleBackColor = true;
            this._cancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // _list
            // 
            this._list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._list.FormattingEnabled = true;
            this._list.Location = new System.Drawing.Point(105, 6);
            this._list.Name = "_list";
            this._list.Size = new System.Drawing.Size(242, 20);
            this._list.TabIndex = 0;
            // 
            // _insert
            // 
            this._insert.Location = new System.Drawing.Point(377, 4);
            this._insert.Name = "_insert";
            this._insert.Size = new System.Drawing.Size(75, 23);
            this._insert.TabIndex = 1;
            this._insert.Text = "소계 추가";
            this._insert.UseVisualStyleBackColor = true;
            // 
            // _remove
            // 
            this._remove.Location = new System.Drawing.Point(473, 4);
            this._remove.Name = "_remove";
            this._remove.Size = new System.Drawing.Size(75, 23);
            this._remove.TabIndex = 2;
            this._remove.Text = "소계 삭제";
            this._remove.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "▶ 소계리스트";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "▶ 전체 컬럼 리스트";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "▶ 그룹 리스트";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(269, 242);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "▶ 소계,누계 컬럼";
            // 
            // _subTotalFlex
            // 
            this._subTotalFlex.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._subTotalFlex.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._subTotalFlex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._subTotalFlex.AutoResize = false;
            this._subTotalFlex.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._subTotalFlex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._subTotalFlex.EnabledHeaderCheck = true;
            this._subTotalFlex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this._subTotalFlex.Location = new System.Drawing.Point(269, 257);
            this._subTotalFlex.Name = "_subTotalFlex";
            this._subTotalFlex.Rows.Count = 1;
            this._subTotalFlex.Rows.DefaultSize = 20;
            this._subTotalFlex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._subTotalFlex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this._subTotalFlex.ShowSort = false;
            this._subTotalFlex.Size = new System.Drawing.Size(279, 169);
            this._subTotalFlex.StyleInfo = resources.GetString("_subTotalFlex.StyleInfo");
            this._subTotalFlex.TabIndex = 5;
            // 
            // _gruopFlex
            // 
            this._gruopFlex.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._gruopFlex.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._gruopFlex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._gruopFlex.AutoResize = false;
            this._gruopFlex.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._gruopFlex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._gruopFlex.EnabledHeaderCheck = true;
            this._gruopFlex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this._gruopFlex.Location = new System.Drawing.Point(269, 55);
            this._gruopFlex.Name = "_gruopFlex";
            this._gruopFlex.Rows.Count = 1;
            this._gruopFlex.Rows.DefaultSize = 20;
            this._gruopFlex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._gruopFlex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this._gruopFlex.ShowSort = false;
            this._gruopFlex.Size = new System.Drawing.Size(279, 171);
            this._gruopFlex.StyleInfo = resources.GetString("_gruopFlex.StyleInfo");
            this._gruopFlex.TabIndex = 4;
            // 
            // _parentflex
            // 
            this._parentflex.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._parentflex.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._parentflex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._parentflex.AutoResize = false;
            this._parentflex.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._parentflex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._parentflex.EnabledHeaderCheck = true;
            this._parentflex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this._parentflex.Location = new System.Drawing.Point(12, 55);
            this._parentflex.Name = "_parentflex";
            this._parentflex.Rows.Count = 1;
            this._parentflex.Rows.DefaultSize = 20;
            this._parentflex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._parentflex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this._parentflex.ShowSort = false;
            this._parentflex.Size = new System.Drawing.Size(251, 371);
            this._parentflex.StyleInfo = resources.GetString("_parentflex.StyleInfo");
            this._parentflex.TabIndex = 3;
            // 
            // SubTotalAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 493);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._remove);
            this.Controls.Add(this._insert);
            this.Controls.Add(this._list);
            this.Controls.Add(this._cancel);
            this.Controls.Add(this._ok);
            this.Controls.Add(this._subTotalFlex);
            this.Controls.Add(this._gruopFlex);
            this.Controls.Add(this._parentflex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubTotalAdmin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "정렬 및 소계";
            ((System.ComponentModel.ISupportInitialize)(this._subTotalFlex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gruopFlex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._parentflex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
