/*
 * Shows a debug window that describes one FlexGrid in its own grid f0, one row per column, with
 * caption, column name, data type and the value in the grid's current row. An unbound grid is
 * described from its Cols alone. A bound grid also lists every DataTable column, with default
 * value, MaxLength and a Dummy flag taken from the list passed to the constructor. All filling
 * happens once in frmDebug_Load. Escape closes the window, and sorting f0 keeps the selected row
 * index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using C1.Win.C1FlexGrid;
using Selneza.FlexGrid.Utils;

namespace Selneza.FlexGrid.Forms
{
    class frmDebug : Melralia.BravoVex.Erpu.Forms.FormBase
    {
        /// <summary>
        /// The grid being inspected; f0 is the read-only grid that lists its columns.
        /// </summary>
        FlexGrid _flex = null;
        C1.Win.C1FlexGrid.C1FlexGrid f0;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label lblRowFilter;
        System.Windows.Forms.Label lblDataChanged;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label lblRowState;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label lblIsNode;
        System.Windows.Forms.Label lblGridName;

        /// <summary>
        /// Names of columns to flag as dummy; the constructor replaces a null argument with an
        /// empty list.
        /// </summary>
        IList<string> _alDummyCols = null;
        System.ComponentModel.Container components = null;

        #region Override Methods
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while f0
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDebug));
            this.f0 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRowFilter = new System.Windows.Forms.Label();
            this.lblDataChanged = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRowState = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblIsNode = new System.Windows.Forms.Label();
            this.lblGridName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.f0)).BeginInit();
            this.SuspendLayout();
            // 
            // f0
            // 
            this.f0.AllowEditing = false;
            this.f0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.f0.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.f0.ColumnInfo = resources.GetString("f0.ColumnInfo");
            this.f0.Location = new System.Drawing.Point(8, 88);
            this.f0.Name = "f0";
            this.f0.Rows.Count = 1;
            this.f0.Rows.DefaultSize = 18;
            this.f0.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.f0.ShowSort = false;
            this.f0.Size = new System.Drawing.Size(664, 456);
            this.f0.StyleInfo = resources.GetString("f0.StyleInfo");
            this.f0.TabIndex = 0;
            this.f0.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.f0_BeforeSort);
            this.f0.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.f0_AfterSort);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "RowFilter : ";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lblRowFilter
            // 
            this.lblRowFilter.AutoSize = true;
            this.lblRowFilter.Location = new System.Drawing.Point(120, 8);
            this.lblRowFilter.Name = "lblRowFilter";
            this.lblRowFilter.Size = new System.Drawing.Size(0, 12);
            this.lblRowFilter.TabIndex = 2;
            // 
            // lblDataChanged
            // 
            this.lblDataChanged.AutoSize = true;
            this.lblDataChanged.Location = new System.Drawing.Point(120, 32);
            this.lblDataChanged.Name = "lblDataChanged";
            this.lblDataChanged.Size = new System.Drawing.Size(0, 12);
            this.lblDataChanged.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "IsDataChanged : ";
            // 
            // lblRowState
            // 
            this.lblRowState.AutoSize = true;
            this.lblRowState.Location = new System.Drawing.Point(120, 56);
            this.lblRowState.Name = "lblRowState";
            this.lblRowState.Size = new System.Drawing.Size(0, 12);
            this.lblRowState.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "RowState :";
            // 
            // lblIsNode
            // 
            this.lblIsNode.Location = new System.Drawing.Point(328, 56);
            this.lblIsNode.Name = "lblIsNode";
            this.lblIsNode.Size = new System.Drawing.Size(104, 14);
            this.lblIsNode.TabIndex = 7;
            this.lblIsNode.Text = "RowState :";
            // 
            // lblGridName
            // 
            this.lblGridName.Location = new System.Drawing.Point(328, 32);
            this.lblGridName.Name = "lblGridName";
            this.lblGridName.Size = new System.Drawing.Size(340, 14);
            this.lblGridName.TabIndex = 8;
            this.lblGridName.Text = "Grid Name";
            // 
            // frmDebug
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(680, 549);
            this.Controls.Add(this.lblGridName);
            this.Controls.Add(this.lblIsNode);
            this.Controls.Add(this.lblRowState);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblDataChanged);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblRowFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.f0);
            this.KeyPreview = true;
            this.Name = "frmDebug";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GridDebugView";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmDebug_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.f0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion





        public frmDebug()
        {
            InitializeComponent();
        }
        /// <summary>
        /// flex must not be null, because frmDebug_Load reads it without checking.
        /// </summary>
        public frmDebug(FlexGrid flex,IList<string> alDummyCols)
            : this()
        {
            this.Font = RepositoryFont.Font;
            _flex = flex;

            if (alDummyCols != null) _alDummyCols = alDummyCols;
            else _alDummyCols = new List<string>();
        }

        private void frmDebug_Load(object sender, EventArgs e)
        {
            int index = 0;
            string columnName = "";

            f0.Cols["MaxLength"].Visible = false;
            // With cell selection and AutoClipboard on, a single listed value can be copied with
            // the clipboard keys.
            f0.AutoClipboard = true;
            f0.SelectionMode = SelectionModeEnum.Cell;
            this.lblGridName.Text = "Grid Name : " + _flex.Name;

            // Unbound grid: the status labels show a fixed message, and the Default, MaxLength and
            // Dummy columns are hidden because only DataTable columns supply them.
            if (_flex.DataSource == null)
            {
                this.lblRowFilter.Text = "언바인딩 그리드입니다";
                this.lblDataChanged.Text = "언바인딩 그리드입니다.";
                this.lblRowState.Text = "언바인딩 그리드입니다.";
                this.lblIsNode.Text = "";

                // Rows[_flex.Row] is read only when the grid has a normal row to point at.
                if (_flex.HasNormalRow)
                {
                    if (_flex.Rows[_flex.Row].IsNode) this.lblIsNode.Text = "IsNode = true";
                }


                f0.Cols["Default"].Visible = false;
                f0.Cols["MaxLength"].Visible = false;
                f0.Cols["Dummy"].Visible = false;
                // Sizes f0 so the loop below writes one row per non-fixed grid column from
                // f0.Rows.Fixed onward; for example, a grid with 6 columns, 1 of them fixed, gives
                // data rows 1 to 5 when f0 also has 1 fixed row.
                f0.Rows.Count = _flex.Cols.Count;
                index = f0.Rows.Fixed;
                for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; i++)
                {
                    columnName = _flex.Cols[i].Name;
                    f0[index, "DataColumnName"] = columnName;
                    // Caption is built from the header rows. When SumPosition is Top, one extra
                    // fixed row is counted, so 2 and 3 fixed rows play the roles of 1 and 2. With
                    // two header rows, "Sales" over "Qty" gives "Sales Qty", while equal texts
                    // give a single "Amount". Any other count of fixed rows leaves Caption empty.
                    if (_flex.SumPosition != SumPositionEnum.Top)
                    {
                        if (_flex.Rows.Fixed == 1)
                        {
                            f0[index, "Caption"] = _flex[0, columnName];
                        }
                        else if (_flex.Rows.Fixed == 2)
                        {
                            if (object.Equals(_flex[0, columnName], _flex[1, columnName]))
                                f0[index, "Caption"] = _flex[1, columnName];
                            else
                                f0[index, "Caption"] = _flex[0, columnName] + " " + _flex[1, columnName];
                        }
                    }
                    else
                    {
                        if (_flex.Rows.Fixed == 2)
                        {
                            f0[index, "Caption"] = _flex[0, columnName];
                        }
                        else if (_flex.Rows.Fixed == 3)
                        {
                            if (object.Equals(_flex[0, columnName], _flex[1, columnName]))
                                f0[index, "Caption"] = _flex[1, columnName];
                            else
                                f0[index, "Caption"] = _flex[0, columnName] + " " + _flex[1, columnName];
                        }
                    }
                    // Shades Caption through DataColumnName yellow to mark rows built from the
                    // grid's own columns.
                    f0.GetCellRange(index, f0.Cols["Caption"].Index, index, f0.Cols["DataColumnName"].Index).StyleNew.BackColor = Color.Yellow;
                    index++;
                }

                for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; i++)
                {
                    // The second pass finds each column's row by name; a result of -1 means no row
                    // holds that name yet, so one is appended.
                    index = f0.FindRow(_flex.Cols[i].Name, 0, f0.Cols["DataColumnName"].Index, false);
                    //Grid에 DataObjects가 없는 경우    
                    if (index == -1)
                    {
                        f0.Rows.Add();
                        index = f0.Rows.Count - 1;
                        f0[index, "DataColumnName"] = _flex.Cols[i].Name;
                    }

                    f0[index, "DataType"] = _flex.Cols[i].DataType.ToString();
                    // Any type other than string is drawn in red.
                    if (_flex.Cols[i].DataType != typeof(string))
                    {
                        f0.GetCellRange(index, f0.Cols["DataType"].Index).StyleNew.ForeColor = Color.Red;
                    }

                    // The value is taken from the grid's current row only when the grid has rows
                    // past the fixed ones and that cell is not null.
                    if (_flex.Rows.Count>_flex.Rows.Fixed&&_flex[_flex.Row, i] != null) f0[index, "Value"] = _flex[_flex.Row, i].ToString();
                                   
                }


            }
            else
            {
                // Bound grid: the labels show the active RowFilter, IsDataChanged, and the row
                // state of the current row when a normal row exists.
                this.lblRowFilter.Text = _flex.RowFilter;
                this.lblDataChanged.Text = _flex.IsDataChanged.ToString();
                this.lblIsNode.Text = "";
                if (_flex.HasNormalRow)
                {
                    this.lblRowState.Text = _flex.RowState(_flex.Row).ToString();
                    if (_flex.Rows[_flex.Row].IsNode) this.lblIsNode.Text = "IsNode = true";
                }

                // Assumed non-null whenever DataSource is set; its columns drive the second pass
                // below.
                DataTable dt = _flex.DataTable;

                f0.Rows.Count = _flex.Cols.Count;
                index = f0.Rows.Fixed;
                for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; i++)
                {
                    columnName = _flex.Cols[i].Name;
                    f0[index, "DataColumnName"] = columnName;
                    if (_flex.SumPosition != SumPositionEnum.Top)
                    {
                        if (_flex.Rows.Fixed == 1)
                        {
                            f0[index, "Caption"] = _flex[0, columnName];
                        }
                        else if (_flex.Rows.Fixed == 2)
                        {
                            if (object.Equals(_flex[0, columnName], _flex[1, columnName]))
                                f0[index, "Caption"] = _flex[1, columnName];
                            else
                                f0[index, "Caption"] = _flex[0, columnName] + " " + _flex[1, columnName];
                        }
                    }
                    else
                    {
                        if (_flex.Rows.Fixed == 2)
                        {
                            f0[index, "Caption"] = _flex[0, columnName];
                        }
                        else if (_flex.Rows.Fixed == 3)
                        {
                            if (object.Equals(_flex[0, columnName], _flex[1, columnName]))
                                f0[index, "Caption"] = _flex[1, columnName];
                            else
                                f0[index, "Caption"] = _flex[0, columnName] + " " + _flex[1, columnName];
                        }
                    }
                    f0.GetCellRange(index, f0.Cols["Caption"].Index, index, f0.Cols["DataColumnName"].Index).StyleNew.BackColor = Color.Yellow;
                    index++;
                }


                // Walks the DataTable's columns rather than the grid's. A bound column that the
                // grid does not show gets an appended row with no yellow shading.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    index = f0.FindRow(dt.Columns[i].ColumnName, 0, f0.Cols["DataColumnName"].Index, false);
                    //Grid에 DataObjects가 없는 경우    
                    if (index == -1)
                    {
                        f0.Rows.Add();
                        index = f0.Rows.Count - 1;
                        f0[index, "DataColumnName"] = dt.Columns[i].ColumnName;
                    }

                    // Marks the row "Y" when the column name appears in the dummy list passed to
                    // the constructor.
                    if (_alDummyCols != null
                        && _alDummyCols.Contains(dt.Columns[i].ColumnName))
                        f0[index, "Dummy"] = "Y";

                    f0[index, "DataType"] = dt.Columns[i].DataType.ToString();
                    if (dt.Columns[i].DataType != typeof(string))
                    {
                        f0.GetCellRange(index, f0.Cols["DataType"].Index).StyleNew.ForeColor = Color.Red;
                    }
                    // A DataColumn with no default holds DBNull rather than null, so this branch
                    // runs and writes empty text.
                    if (dt.Columns[i].DefaultValue != null) f0[index, "Default"] = dt.Columns[i].DefaultValue.ToString();
                    // A MaxLength of -1 means the DataColumn has no length limit, and the cell is
                    // left blank.
                    if (dt.Columns[i].MaxLength != -1) f0[index, "MaxLength"] = dt.Columns[i].MaxLength;
                    // Reads the current row's value by column name, so the lookup does not depend
                    // on the grid's column order.
                    if (_flex.Rows.Count > _flex.Rows.Fixed && _flex[_flex.Row, dt.Columns[i].ColumnName] != null) f0[index, "Value"] = _flex[_flex.Row, dt.Columns[i].ColumnName].ToString();
                }
            }
            // Column widths are fitted once, after every row has been filled.
            f0.AutoSizeCols();
        }

        private void frmDebug_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint, so focus and the current column return to DataColumnName
            // whenever the window is redrawn.
            f0.Focus();
            f0.Col = f0.Cols["DataColumnName"].Index;
        }

        /// <summary>
        /// Row index saved by f0_BeforeSort and restored by f0_AfterSort. Only the index is kept,
        /// not the item, so if row 3 was selected, row 3 is selected after sorting even when a
        /// different column now sits there.
        /// </summary>
        int _beforeSortRow = -1;

        private void f0_AfterSort(object sender, SortColEventArgs e)
        {
            f0.Row = _beforeSortRow;
        }

        private void f0_BeforeSort(object sender, SortColEventArgs e)
        {
            _beforeSortRow = f0.Row;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("테스트");
        }

    }

}
