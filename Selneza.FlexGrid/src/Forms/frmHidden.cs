/*
 * Lists the source grid's columns as rows of this dialog's own grid, each row holding the internal
 * column name, a caption built from the source's fixed header rows, and a visible checkbox. The
 * public constructor fills these rows and then applies the source grid's visibleFormCols
 * restriction. The arrow buttons and row dragging reorder rows. Apply closes with OK only if at
 * least one row is checked. ColNames then reports each name with its checkbox state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using Melralia.BravoVex.Erpu.Forms;
using Melralia.Common.Forms;
using Selneza.FlexGrid.Utils;

namespace Selneza.FlexGrid.Forms
{
    /// <summary>
    /// Flex 컨트롤 숨기기 보이기 폼
    /// </summary>
    internal class frmHidden : FormBase
    {
        private System.ComponentModel.IContainer components = null;
        private FlexGrid _flex;
        private System.Windows.Forms.Button _btn적용;
        private System.Windows.Forms.Button _btn취소;
        private System.Windows.Forms.Button _btn위로;
        private System.Windows.Forms.Button _btn아래로;
        /// <summary>
        /// Names of source columns whose rows are restricted; filled only from the source grid in
        /// the public constructor.
        /// </summary>
        private List<string> visibleCols = new List<string>();
        /// <summary>
        /// Invisible hides the restricted rows; any other value keeps them shown but read-only (see
        /// VisibleColumnSetting).
        /// </summary>
        private VisibleEnum visibleType = VisibleEnum.DoNotCheck;

        #region - 생성자 : frmHidden(), frmHidden(FlexGrid flex)
        
        /// <summary>
        /// Builds only the empty three-column list grid; the public overload chains here first.
        /// COLNAME gets width 0, so it is not shown but is still read by ColNames and
        /// VisibleColumnSetting.
        /// </summary>
        private frmHidden()
        {
            InitializeComponent();

            _btn적용.Text = Global.MainFrame.DD("적용");
            _btn취소.Text = Global.MainFrame.DD("취소");
            this.Name = Global.MainFrame.DD("컬럼 숨기기/보이기");
            this.Font = RepositoryFont.Font;

            //flex init
            _flex.BeginSetting(1, 1, false);
            _flex.SetCol("COLNAME", "", 0);
            _flex.SetCol("COLCAPTION", Global.MainFrame.DD("컬럼명"), 300);
            _flex.SetCol("COLVISIBLE", Global.MainFrame.DD("표시"), 60, true, typeof(bool));
            _flex.EndSetting(GridStyleEnum.Green, C1.Win.C1FlexGrid.AllowSortingEnum.None, SumPositionEnum.None);

            _flex.HasMyMenu = true;
            _flex.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
            // Setting the alternate colour to the normal one removes row striping.
            _flex.Styles.Alternate.BackColor = _flex.Styles.Normal.BackColor;
        }

        /// <summary>
        /// frmFlexHidden 생성자
        /// </summary>
        /// <param name="flex">Hidden 할 flex</param>
        public frmHidden(FlexGrid flex) : this()
        {
            int rf = 1;
            if (flex.SumPosition == SumPositionEnum.None)
                rf = flex.Rows.Fixed;
            else
                rf = flex.Rows.Fixed - 1;
            int cf = flex.Cols.Fixed;
            string title = string.Empty;

            // Starts after the source's fixed columns. Columns whose caption comes out empty are
            // skipped, as are names starting with an underscore.
            for (int j = cf; j < flex.Cols.Count; j++)
            {
                title = MakeHaederCaption(flex, j);

                if (title == string.Empty)
                    continue;

                // Multi-line header text is flattened so it fits one row, e.g. "[Sales\r\nQty]"
                // becomes "[SalesQty]".
                if (title.IndexOf('\r') != -1 || title.IndexOf('\n') != -1)
                    title = title.Replace("\r", "").Replace("\n", "");

                if (flex.Cols[j].Name.Substring(0, 1) != "_")
                {
                    C1.Win.C1FlexGrid.Row r = _flex.Rows.Add();
                    r["COLNAME"] = flex.Cols[j].Name;
                    r["COLCAPTION"] = title;
                    // The checkbox starts from the source column's current visibility.
                    r["COLVISIBLE"] = flex.Cols[j].Visible;
                }
            }

            // The restriction is applied only when the source supplies at least one name.
            // visibleCols then refers to the source grid's own list object.
            if (flex.visibleFormCols.Count > 0)
            {
                this.visibleCols = flex.visibleFormCols;
                this.visibleType = flex.visibleFormEnum;
                VisibleColumnSetting();
            }
        }

        /// <summary>
        /// Must run after the rows exist, since it matches rows by COLNAME. Rows hidden here still
        /// count in Apply's check and still appear in ColNames.
        /// </summary>
        private void VisibleColumnSetting()
        {
            if (this.visibleType == VisibleEnum.Invisible)
            {
                for (int i = _flex.Rows.Fixed; i < _flex.Rows.Count; i++)
                {
                    if (visibleCols.Contains(_flex[i, "COLNAME"].ToString()))
                        _flex.Rows[i].Visible = false;
                }
            }
            else
            {
                for (int i = _flex.Rows.Fixed; i < _flex.Rows.Count; i++)
                {
                    if (visibleCols.Contains(_flex[i, "COLNAME"].ToString()))
                        _flex.Rows[i].AllowEditing = false;
                }
            }
        }
        #endregion

        #region - 메서드 : MakeHaederCaption(flex, index)
        
        /// <summary>
        /// Flex 컬럼 Caption을 만들어 반환
        /// </summary>
        /// <param name="flex">Source</param>
        /// <param name="index">컬럼 인덱스</param>
        /// <returns>Flex 컬럼 캡션 반환</returns>
        private string MakeHaederCaption(FlexGrid flex, int index)
        {
            string zTitle1 = string.Empty;
            string zTitle2 = string.Empty;
            string zTitle = string.Empty;

            // With the sum row on top, the last fixed row is the sum row, so it is left out of the
            // caption.
            int range = (flex.SumPosition == SumPositionEnum.Top ? flex.Rows.Fixed - 1 : flex.Rows.Fixed);

            // Walks the header rows top to bottom. The first non-blank row starts the caption as "[text]", and each
            // later non-blank row whose text differs from the previous non-blank one appends " -
            // [text]". Rows "Sales", "Sales", "Qty" give "[Sales] - [Qty]". All-blank rows give an
            // empty string.
            for (int k = 0; k < range; k++)
            {
                // A null header cell counts as blank.
                zTitle2 = (flex[k, index] == null ? string.Empty : flex[k, index]).ToString();

                if (zTitle2.Trim() == string.Empty)
                {
                    continue;
                }
                else if (zTitle == string.Empty)
                {
                    zTitle1 = zTitle2;
                    zTitle = "[" + zTitle2 + "]";
                }
                else if (zTitle1 == zTitle2)
                {
                    zTitle1 = zTitle2;
                }
                else
                {
                    zTitle1 = zTitle2;
                    zTitle = zTitle + " - [" + zTitle2 + "]";
                }
            }

            return zTitle;
        }
        #endregion


        #region - EVENT - 내려 수정
        
        private void _btn아래로_Click(object sender, EventArgs e)
        {
            // With no data rows there is nothing to move.
            if (_flex.HasNormalRow == false) return;

            // The last row cannot move down; Move shifts the current row one place.
            if (_flex.Row != _flex.Rows.Count - 1)
            {
                _flex.Rows[_flex.Row].Move(_flex.Row + 1);
            }
        }

        private void _btn위로_Click(object sender, EventArgs e)
        {
            if (_flex.HasNormalRow == false) return;

            // The first data row, at index Rows.Fixed, cannot move up.
            if (_flex.Row != _flex.Rows.Fixed)
            {
                _flex.Rows[_flex.Row].Move(_flex.Row - 1);
            }
        }
        #endregion

        #region - EVENT - 적용 / 취소
        private void _btn적용_Click(object sender, EventArgs e)
        {
            bool result = false;
            // Scans every data row, hidden ones included, and stops at the first checked box. The
            // cast relies on COLVISIBLE being declared as bool.
            for (int i = _flex.Rows.Fixed; i < _flex.Rows.Count; i++)
            {
                if ((bool)_flex[i, "COLVISIBLE"])
                {
                    result = true;
                    break;
                }
            }

            // With nothing checked, the message is shown and the dialog stays open with no
            // DialogResult set.
            if (result == false)
            {
                Global.MainFrame.ShowMessage("모든 컬럼을 숨길수는 없습니다.");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _btn취소_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region - PROPERTY VISIBLE COLUMNS LIST
        /// <summary>
        /// Maps each listed column name to its checkbox state.
        /// </summary>
        internal Dictionary<string, bool> ColNames
        {
            get
            {
                Dictionary<string, bool> visibleDic = new Dictionary<string, bool>();
                // Reads bottom to top and keeps the first entry for a name, so with duplicate
                // names the lowest row's state wins.
                for (int r = _flex.Rows.Count - 1; r >= _flex.Rows.Fixed; r--)
                {
                    string colName = _flex[r, "COLNAME"].ToString();
                    bool colVisible = (bool)_flex[r, "COLVISIBLE"];
                    if (!visibleDic.ContainsKey(colName)) visibleDic.Add(colName, colVisible);
                }

                return visibleDic;
            }
        }
        #endregion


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHidden));
            _btn적용 = new System.Windows.Forms.Button();
            _btn취소 = new System.Windows.Forms.Button();
            _btn위로 = new System.Windows.Forms.Button();
            _btn아래로 = new System.Windows.Forms.Button();
            _flex = new Selneza.FlexGrid.FlexGrid(components);
            ((System.ComponentModel.ISupportInitialize)(_flex)).BeginInit();
            this.SuspendLayout();
            // 
            // _btn적용
            // 
            _btn적용.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _btn적용.Location = new System.Drawing.Point(236, 413);
            _btn적용.Name = "_btn적용";
            _btn적용.Size = new System.Drawing.Size(115, 23);
            _btn적용.TabIndex = 1;
            _btn적용.Text = "적용";
            _btn적용.UseVisualStyleBackColor = true;
            _btn적용.Click += new System.EventHandler(this._btn적용_Click);
            // 
            // _btn취소
            // 
            _btn취소.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _btn취소.Location = new System.Drawing.Point(357, 413);
            _btn취소.Name = "_btn취소";
            _btn취소.Size = new System.Drawing.Size(72, 23);
            _btn취소.TabIndex = 2;
            _btn취소.Text = "취소";
            _btn취소.UseVisualStyleBackColor = true;
            _btn취소.Click += new System.EventHandler(this._btn취소_Click);
            // 
            // _btn위로
            // 
            _btn위로.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _btn위로.Location = new System.Drawing.Point(12, 413);
            _btn위로.Name = "_btn위로";
            _btn위로.Size = new System.Drawing.Size(41, 23);
            _btn위로.TabIndex = 3;
            _btn위로.Text = "▲";
            _btn위로.UseVisualStyleBackColor = true;
            _btn위로.Click += new System.EventHandler(this._btn위로_Click);
            // 
            // _btn아래로
            // 
            _btn아래로.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _btn아래로.Location = new System.Drawing.Point(59, 413);
            _btn아래로.Name = "_btn아래로";
            _btn아래로.Size = new System.Drawing.Size(41, 23);
            _btn아래로.TabIndex = 4;
            _btn아래로.Text = "▼";
            _btn아래로.UseVisualStyleBackColor = true;
            _btn아래로.Click += new System.EventHandler(this._btn아래로_Click);
            // 
            // _flex
            // 
            _flex.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            _flex.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            _flex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            _flex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            _flex.AutoResize = false;
            _flex.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            _flex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            _flex.EnabledHeaderCheck = true;
            _flex.Font = new System.Drawing.Font("굴림", 9F);
            _flex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            _flex.Location = new System.Drawing.Point(12, 12);
            _flex.Name = "_flex";
            _flex.Rows.Count = 1;
            _flex.Rows.DefaultSize = 20;
            _flex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            _flex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Checkbox;
            _flex.ShowSort = false;
            _flex.Size = new System.Drawing.Size(418, 395);
            _flex.StyleInfo = resources.GetString("_flex.StyleInfo");
            _flex.TabIndex = 0;
            // 
            // frmHidden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(442, 448);
            this.Controls.Add(_btn아래로);
            this.Controls.Add(_btn위로);
            this.Controls.Add(_btn취소);
            this.Controls.Add(_btn적용);
            this.Controls.Add(_flex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmHidden";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "컬럼 숨기기 / 보이기";
            ((System.ComponentModel.ISupportInitialize)(_flex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
