/*
 * A borderless popup that filters a FlexGrid's rows on one chosen text column. The constructor
 * fills the column combo from the grid's visible non-fixed columns, with captions read from the
 * header rows. Show centres the form over its owner and restores the settings kept on the grid's
 * FilterProcess. The filter button, or Enter in the search box, turns the keyword into an equality
 * or LIKE expression and assigns it to the grid's RowFilter, or clears the filter when the keyword
 * is blank. The grid flags IsOpenFrmFilter and IsDataFilterByFlex carry state between this form
 * and the grid.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using System.Text;
using Melralia.BravoVex.Erpu.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Runtime.InteropServices;
using Melralia.Common.Controls;
using Selneza.FlexGrid.Controls;

namespace Selneza.FlexGrid.Forms {
	internal class frmFiltering : FormBase {
		private FlexGrid _flex;
		private Image _imageTitle;
		private CheckBox chkFrom;
		private DropDownComboBox cboColumn;
		private CheckBox _chkCorrect;
		private CheckBox _chkFormat;
		private TextBox _txtSearch;
		private CheckBox _chkEmpty;
		private Label _lbFindContent;
		private Label _lbColumn;
		private Panel panel1;
		private RollOverButton _robFilter;
		private RollOverButton _robCancel;
		private System.ComponentModel.IContainer components = null;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		string _filterString;
		internal string GetFilterString {
			get { return this._filterString; }
			set { this._filterString = value; }
		}

		public frmFiltering()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When SumPosition is Top the header has one extra fixed row, so 2 fixed rows mean a
		/// single caption row and 3 mean a split header. In a split header, equal upper and lower
		/// texts give the lower one; otherwise both are joined, e.g. "Amount" over "Tax" gives
		/// "Amount-Tax". Any other fixed-row count leaves CAPTION null. NAME is the combo's value,
		/// used later as the filter column.
		/// </summary>
		public frmFiltering(FlexGrid flex)
			: this() {			
			_flex = flex;
			DataTable dt = new DataTable();
			dt.Columns.Add("NAME",typeof(string));
			dt.Columns.Add("CAPTION",typeof(string));
			DataRow dr = null;
			for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; i++)
			{
				if (_flex.Cols[i].Visible)
				{
					dr = dt.NewRow();
					dr["NAME"] = _flex.Cols[i].Name;				
					if (_flex.SumPosition != SumPositionEnum.Top)
					{
						if (_flex.Rows.Fixed == 1)
						{
							dr["CAPTION"] = _flex[0, i];
						}
						//분할일 경우
						else if(_flex.Rows.Fixed == 2)
						{
							if (object.Equals(_flex[0,i], _flex[1,i]))
								dr["CAPTION"] = _flex[1,i];
							else
								dr["CAPTION"] = string.Concat(_flex[0, i],"-",_flex[1, i]);
						}
					}
					//상단 총계일 경우 Row 값이 1칸씩 컬럼의 수만큼 밀림
					else
					{
						if (_flex.Rows.Fixed == 2)
						{
							dr["CAPTION"] = _flex[0, i];
						}						
						//분할일 경우
						else if (_flex.Rows.Fixed == 3)
						{
							if (object.Equals(_flex[0, i], _flex[1, i]))
								dr["CAPTION"] = _flex[1, i];
							else
								dr["CAPTION"] = string.Concat(_flex[0, i], "-", _flex[1, i]);
						}
					}
					dt.Rows.Add(dr);
				}
			}
			cboColumn.DataSource = dt;
			cboColumn.DisplayMember = "CAPTION";
			cboColumn.ValueMember = "NAME";
			
		}

		/// <summary>
		/// A RowFilter that is already set and did not come from an open filter form blocks the
		/// popup with a message. Centring example: an owner at (100,100) sized 800x600 and this
		/// 394x199 form give x = 100 + 406/2 = 303 and y = 100 + 401/2 = 300.
		/// </summary>
		public void Show(Form owner)
		{
			if (!_flex.IsOpenFrmFilter)
			{
				if (!string.IsNullOrEmpty(_flex.RowFilter))
				{
					Melralia.Common.Forms.Global.MainFrame.ShowMessage("이미 정의된 필터링으로 인해 필터기능을 사용할 수 없습니다.");
					return;
				}	
			}
			_flex.IsOpenFrmFilter = true;
			Point p = owner.Location;
			int x = p.X;
			int y = p.Y;
			x += (owner.Width - (this as Form).Width) / 2;
		    y += (owner.Height - (this as Form).Height) / 2;
			(this as Form).Location = new Point(x, y);
			// Both branches select the grid's current column; only a saved filter also restores
			// the keyword and the two check boxes.
			if (!string.IsNullOrEmpty(_flex.FilterProcess.FilterColumnName))
			{
				
				cboColumn.SelectedValue = _flex.Cols[_flex.Col].Name; 
				_txtSearch.Text = _flex.FilterProcess.FilterFindKeyword.ToString();
				_chkCorrect.Checked = _flex.FilterProcess.FilterCheckCorrectly;
				_chkEmpty.Checked = _flex.FilterProcess.FilterCheckEmptySpace;				
			}
			else
				cboColumn.SelectedValue = _flex.Cols[_flex.Col].Name;
			(this as Form).Show();
		}

		/// <summary>
		/// Loads the title image and the four state images of each button by resource name, through
		/// the grid's GetBitmapImage.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			try {
				Type res = typeof(Melralia.BravoVex.Erpu.Resource.GridResource);
				PropertyInfo pi = res.GetProperty("POP_TITLE_FILTERING",BindingFlags.Static|BindingFlags.Public);
				var bb = pi.GetValue(null, null);
				if (pi != null) {
					_imageTitle = _flex.GetBitmapImage(res, "POP_TITLE_FILTERING");
					//필터버튼
					res = typeof(Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource);
					_robFilter.DisabledImage = _flex.GetBitmapImage(res, "POP_FILTER_D");
					_robFilter.NormalImage = _flex.GetBitmapImage(res, "POP_FILTER_N");
					_robFilter.MouseOverImage = _flex.GetBitmapImage(res, "POP_FILTER_O");
					_robFilter.PushedImage = _flex.GetBitmapImage(res, "POP_FILTER_C");

					//닫기버튼
					_robCancel.DisabledImage = _flex.GetBitmapImage(res, "POP_CANCEL_D");
					_robCancel.NormalImage = _flex.GetBitmapImage(res, "POP_CANCEL_N");
					_robCancel.MouseOverImage = _flex.GetBitmapImage(res, "POP_CANCEL_O");
					_robCancel.PushedImage = _flex.GetBitmapImage(res, "POP_CANCEL_C");

				}
			}
			catch (Exception ex) {
				throw ex;
			}
			SendMessage(_txtSearch.Handle, 7, IntPtr.Zero, IntPtr.Zero);
		}

		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);
		}

		/// <summary>
		/// Decimal and Int32 columns are refused with a message and the form stays open.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e) {
			//숫자형일경우 무시합니다.
			string key = cboColumn.SelectedValue.ToString();
			if(_flex.Cols[key].Style.DataType ==typeof(System.Decimal) || _flex.Cols[key].Style.DataType == typeof(System.Int32))
			{
				Melralia.Common.Forms.Global.MainFrame.ShowMessage("숫자 타입의 컬럼에서는 필터링 기능을 지원하지 않습니다.");
			}
			else
			{
				// With "ignore spaces" checked, every space is removed, so "a b" is searched as
				// "ab".
				string strFind = _chkEmpty.Checked ? _txtSearch.Text.Replace(" ", "") : _txtSearch.Text.ToString();
				string strColumn = cboColumn.SelectedValue.ToString();
				string strFilter = string.Empty;
				if (strFind.Trim() == string.Empty)
					RemoveFilter();
				else
				{
					_flex.FilterProcess.FilterColumnName = _flex.Cols[_flex.Col].Name;
					_flex.FilterProcess.FilterFindKeyword = strFind;
					_flex.FilterProcess.FilterCheckCorrectly = _chkCorrect.Checked;
					_flex.FilterProcess.FilterCheckEmptySpace = _chkEmpty.Checked;

					// Doubling single quotes keeps the keyword inside the quoted literal, e.g.
					// O'Neil becomes 'O''Neil'.
					string strValue = strFind.Replace("'", "''");
					if (_chkCorrect.Checked)
						strFilter = string.Format("{0} = '{1}'", strColumn, strValue);
					else
						strFilter = string.Format("{0} LIKE '%{1}%'", strColumn, EscapeLikeValue(strValue));
					// Marks the filter as set by this form; RemoveFilter clears the mark again.
					_flex.IsDataFilterByFlex = true;
					_flex.RowFilter = strFilter;
				}
				((Form)this).Close();
			}
		}

		/// <summary>
		/// Wraps the LIKE wildcards * and %, and the brackets themselves, in brackets so they match
		/// literally, e.g. "50%" becomes "50[%]" and "a[b" becomes "a[[]b".
		/// </summary>
		private static string EscapeLikeValue(string value) {
			StringBuilder sb = new StringBuilder();
			foreach (char ch in value) {
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
					sb.Append('[').Append(ch).Append(']');
				else
					sb.Append(ch);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Empties the grid's row filter and repaints the grid.
		/// </summary>
		private void RemoveFilter() {
			_flex.RowFilter = "";
			_flex.IsDataFilterByFlex = false;
			_flex.Refresh();
		}

		private void frmFiltering_KeyUp(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				((Form)this).Close();
			}
		}

		/// <summary>
		/// Enter runs the same path as clicking the filter button.
		/// </summary>
		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') _robFilter.PerformClick();
		}

		/// <summary>
		/// The rectangle is inset by one pixel so its right and bottom edges fall inside the panel.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e) {
			using (Brush b = new SolidBrush(Color.FromArgb(178,196,212))) {
				using (System.Drawing.Pen pen = new Pen(b)) {
					e.Graphics.DrawRectangle(pen, new System.Drawing.Rectangle(0, 0, panel1.Width - 1, panel1.Height - 1)); 
				}
			}
		}

		/// <summary>
		/// Draws the title image at its natural size at the top-left, before the base painting; it
		/// relies on OnLoad having set _imageTitle.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.DrawImage(_imageTitle,new System.Drawing.Rectangle(0,0,_imageTitle.Width,_imageTitle.Height));
			base.OnPaint(e);
		}

		private void _robCancel_Click(object sender, EventArgs e) {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// StartPosition is Manual so the location computed in Show is kept, and KeyPreview lets
		/// the form's KeyUp handler catch Escape pressed in any child control.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFiltering));
			this.chkFrom = new CheckBox();
			this.cboColumn = new DropDownComboBox();
			this._lbFindContent = new Label();
			this._lbColumn = new Label();
			this._chkEmpty = new CheckBox();
			this._txtSearch = new TextBox();
			this._chkCorrect = new CheckBox();
			this._chkFormat = new CheckBox();
			this.panel1 = new Panel();
			this._robFilter = new RollOverButton();
			this._robCancel = new RollOverButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkFrom
			// 
			this.chkFrom.ForeColor = Color.Black;
			this.chkFrom.Location = new Point(319, 270);
			this.chkFrom.Name = "chkFrom";
			this.chkFrom.Size = new Size(114, 15);
			this.chkFrom.TabIndex = 7;
			this.chkFrom.Text = "현재행 다음부터";
			this.chkFrom.Visible = false;
			// 
			// cboColumn
			// 
			this.cboColumn.AutoDropDown = true;
			this.cboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboColumn.ItemHeight = 12;
			this.cboColumn.Location = new Point(124, 13);
			this.cboColumn.Name = "cboColumn";
			this.cboColumn.ShowCheckBox = false;
			this.cboColumn.Size = new Size(191, 20);
			this.cboColumn.TabIndex = 0;
			this.cboColumn.UseKeyEnter = true;
			this.cboColumn.UseKeyF3 = true;
			// 
			// _lbFindContent
			// 
			this._lbFindContent.BackColor = Color.Transparent;
			this._lbFindContent.ForeColor = Color.FromArgb(100, 100, 100);
			this._lbFindContent.Location = new Point(69, 40);
			this._lbFindContent.Name = "_lbFindContent";
			this._lbFindContent.Size = new Size(49, 16);
			this._lbFindContent.TabIndex = 16;
			this._lbFindContent.Text = "텍스트";
			this._lbFindContent.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _lbColumn
			// 
			this._lbColumn.BackColor = Color.Transparent;
			this._lbColumn.ForeColor = Color.FromArgb(100, 100, 100);
			this._lbColumn.Location = new Point(56, 13);
			this._lbColumn.Name = "_lbColumn";
			this._lbColumn.Size = new Size(62, 20);
			this._lbColumn.TabIndex = 16;
			this._lbColumn.Text = "컬럼선택";
			this._lbColumn.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _chkEmpty
			// 
			this._chkEmpty.AutoSize = true;
			this._chkEmpty.BackColor = Color.Transparent;
			this._chkEmpty.Location = new Point(243, 66);
			this._chkEmpty.Name = "_chkEmpty";
			this._chkEmpty.Size = new Size(72, 16);
			this._chkEmpty.TabIndex = 8;
			this._chkEmpty.Text = "공백무시";
			this._chkEmpty.UseVisualStyleBackColor = false;
			// 
			// _txtSearch
			// 
			this._txtSearch.Location = new Point(124, 39);
			this._txtSearch.Name = "_txtSearch";
			this._txtSearch.Size = new Size(191, 21);
			this._txtSearch.TabIndex = 1;
			this._txtSearch.KeyPress += new KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// _chkCorrect
			// 
			this._chkCorrect.AutoSize = true;
			this._chkCorrect.BackColor = Color.Transparent;
			this._chkCorrect.ForeColor = Color.Black;
			this._chkCorrect.Location = new Point(124, 66);
			this._chkCorrect.Name = "_chkCorrect";
			this._chkCorrect.Size = new Size(90, 16);
			this._chkCorrect.TabIndex = 2;
			this._chkCorrect.Text = "정확히 일치";
			this._chkCorrect.UseVisualStyleBackColor = false;
			// 
			// _chkFormat
			// 
			this._chkFormat.AutoSize = true;
			this._chkFormat.Location = new Point(319, 245);
			this._chkFormat.Name = "_chkFormat";
			this._chkFormat.Size = new Size(144, 16);
			this._chkFormat.TabIndex = 3;
			this._chkFormat.Text = "화면에 보이는값 기준";
			this._chkFormat.UseVisualStyleBackColor = true;
			this._chkFormat.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.FromArgb(245, 247, 247);
			this.panel1.Controls.Add(this.cboColumn);
			this.panel1.Controls.Add(this._lbFindContent);
			this.panel1.Controls.Add(this._chkEmpty);
			this.panel1.Controls.Add(this._txtSearch);
			this.panel1.Controls.Add(this._lbColumn);
			this.panel1.Controls.Add(this._chkCorrect);
			this.panel1.Location = new Point(12, 64);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(370, 93);
			this.panel1.TabIndex = 17;
			this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
			// 
			// _robFilter
			// 
			this._robFilter.CacheImages = true;
			this._robFilter.Cursor = Cursors.Hand;
			this._robFilter.DialogResult = DialogResult.None;
			this._robFilter.DisabledImage = (Image)resources.GetObject("_robFilter.DisabledImage");
			this._robFilter.Location = new Point(122, 167);
			this._robFilter.Margin = new Padding(0);
			this._robFilter.MouseOverImage = (Image)resources.GetObject("_robFilter.MouseOverImage");
			this._robFilter.Name = "_robFilter";
			this._robFilter.NormalImage = (Image)resources.GetObject("_robFilter.NormalImage");
			this._robFilter.PushedImage = (Image)resources.GetObject("_robFilter.PushedImage");
			this._robFilter.Size = new Size(65, 23);
			this._robFilter.TabIndex = 18;
			this._robFilter.Click += new EventHandler(this.btnSearch_Click);
			// 
			// _robCancel
			// 
			this._robCancel.CacheImages = true;
			this._robCancel.Cursor = Cursors.Hand;
			this._robCancel.DialogResult = DialogResult.None;
			this._robCancel.DisabledImage = null;
			this._robCancel.Location = new Point(197, 167);
			this._robCancel.Margin = new Padding(0);
			this._robCancel.MouseOverImage = null;
			this._robCancel.Name = "_robCancel";
			this._robCancel.NormalImage = null;
			this._robCancel.PushedImage = null;
			this._robCancel.Size = new Size(75, 23);
			this._robCancel.TabIndex = 19;
			this._robCancel.Click += new EventHandler(this._robCancel_Click);
			// 
			// frmFiltering
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.White;
			this.ClientSize = new Size(394, 199);
			this.Controls.Add(this._robCancel);
			this.Controls.Add(this._robFilter);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._chkFormat);
			this.Controls.Add(this.chkFrom);
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFiltering";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "데이터 필터링";
			this.KeyUp += new KeyEventHandler(this.frmFiltering_KeyUp);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
