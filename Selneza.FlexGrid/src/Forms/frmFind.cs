/*
 * Find dialog for a FlexGrid. The constructor fills a column picker with an "ALL" entry plus each
 * visible non-fixed column, and the search options are restored from application settings on load
 * and saved back on close. Each search click resumes from a remembered cursor (_selectedRow,
 * _selectedCol), scans across all visible columns or down a single column, moves the grid
 * selection to the hit, and advances the cursor so the next click continues past it. The cursor
 * follows the user's grid selection through AfterRowColChange, except while a search is moving the
 * selection, which _find guards against.
 */
using System.Text.RegularExpressions;

namespace Selneza.FlexGrid.Forms
{
	/// <summary>
	/// frmFind에 대한 요약 설명입니다.
	/// </summary>
	internal class frmFind : Melralia.BravoVex.Erpu.Forms.FormBase
	{
		private System.Windows.Forms.CheckBox chkUpper;
		private System.Windows.Forms.CheckBox chkFrom;
		private Melralia.Common.Controls.RoundedButton btnSearch;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Melralia.Common.Controls.DropDownComboBox cboColumn;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox _chkCorrect;
		private System.Windows.Forms.CheckBox _chkFormat;
		private System.Windows.Forms.TextBox _txtSearch;
		private System.Windows.Forms.CheckBox _chkEmpty;
		private System.Windows.Forms.CheckBox _chkMask;
		private System.Windows.Forms.Label _lbFindContent;
		private System.Windows.Forms.Label _lbColumn;

		/// <summary>
		/// Used only in OnLoad, to send a raw window message to the search box's handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern System.IntPtr SendMessage(System.IntPtr hWnd, int msg, System.IntPtr wParam, System.IntPtr lParam);
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Grid being searched; this form subscribes to its AfterRowColChange event and
		/// unsubscribes on close.
		/// </summary>
		private FlexGrid _flex;

		/// <summary>
		/// Search cursor row; -1 means no position yet, and btnSearch_Click then starts at the
		/// first non-fixed row.
		/// </summary>
		private int _selectedRow;

		/// <summary>
		/// Search cursor column; after a hit in ALL mode it points one column past the hit, so the
		/// next scan resumes there.
		/// </summary>
		private int _selectedCol;

		/// <summary>
		/// True only while btnSearch_Click runs, so selection changes made by the search itself are
		/// not copied into the cursor.
		/// </summary>
		private bool _find = false;

		public frmFind()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			_selectedRow = -1;
			_selectedCol = -1;

			this.Font = Selneza.FlexGrid.Utils.RepositoryFont.Font;

			_find = false;
		}

		public frmFind(FlexGrid flex)
			: this()
		{
			_flex = flex;

			#region ColumnList ComboBox

			// NAME is the combo value and CAPTION is the displayed text; "ALL" is added first so
			// index 0 always means every column, which OnClosed and btnSearch_Click rely on.
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add("NAME", typeof(string));
			dt.Columns.Add("CAPTION", typeof(string));

			System.Data.DataRow dr0 = dt.NewRow();
			dr0["NAME"] = "ALL";
            dr0["CAPTION"] = Melralia.Common.Forms.Global.MainFrame.DD("전체");

			dt.Rows.Add(dr0);

			System.Data.DataRow newRow = null;
			// Hidden columns are skipped, so only visible data columns can be chosen.
			for (int i = _flex.Cols.Fixed; i < _flex.Cols.Count; ++i)
			{
				if (_flex.Cols[i].Visible == false)
					continue;

				newRow = dt.NewRow();

					newRow["NAME"] = _flex.Cols[i].Name;

					// Captions come from header rows 0 and 1; with the sum row at the top, every
					// expected fixed-row count is one higher. For example, headers "Amount" over
					// "Tax" give "Amount-Tax", while two equal (merged) headers give just
					// "Amount". Any other fixed-row count leaves CAPTION unset.
					if (_flex.SumPosition != SumPositionEnum.Top)
					{
						if (_flex.Rows.Fixed == 1)
						{
							newRow["CAPTION"] = _flex[0, i];
						}
						else if (_flex.Rows.Fixed == 2)
						{
							if (object.Equals(_flex[0, i], _flex[1, i]))
								newRow["CAPTION"] = _flex[1, i];
							else
								newRow["CAPTION"] = _flex[0, i] + "-" + _flex[1, i];
						}
					}
					else
					{
						if (_flex.Rows.Fixed == 2)
						{
							newRow["CAPTION"] = _flex[0, i];
						}
						else if (_flex.Rows.Fixed == 3)
						{
							if (object.Equals(_flex[0, i], _flex[1, i]))
								newRow["CAPTION"] = _flex[1, i];
							else
								newRow["CAPTION"] = _flex[0, i] + "-" + _flex[1, i];
						}
					}

				dt.Rows.Add(newRow);
			}

			this.cboColumn.DataSource = dt;
			this.cboColumn.DisplayMember = "CAPTION";
			this.cboColumn.ValueMember = "NAME";

			// The last used column is restored only if the grid still has a column with that name;
			// otherwise the picker falls back to "ALL".
			string value = Selneza.Properties.Settings.Default.SearchColumn.Trim();
			if (value != string.Empty && _flex.Cols.Contains(value))
				this.cboColumn.SelectedValue = value;
			else
				this.cboColumn.SelectedIndex = 0; // 전체.

			#endregion

			// Keeps the search cursor in step with the user's clicks in the grid.
			this._flex.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.OnFlexAfterRowColChange);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// The designer sets TabStop to false on the button; it is switched on here once the
			// form loads.
			this.btnSearch.TabStop = true;

			_chkCorrect.Checked = Selneza.Properties.Settings.Default.SeachCorrect;
			chkUpper.Checked = Selneza.Properties.Settings.Default.SeachUpper;
			_chkFormat.Checked = Selneza.Properties.Settings.Default.Fomat;
			_txtSearch.Text = Selneza.Properties.Settings.Default.SearchText;
			_chkMask.Checked = Selneza.Properties.Settings.Default.SearchMask;
			_chkEmpty.Checked = Selneza.Properties.Settings.Default.SearchEmpty;

			_txtSearch.SelectAll();

			// For languages other than Korean, the captions are replaced with English text and the
			// two labels are moved left (x 71 to 51 and 43 to 40) to make room for the longer
			// words.
			if (Melralia.Common.Forms.Global.CurLanguage != Melralia.Common.Forms.Language.KR)
			{
				this._chkCorrect.Text = "Exactly correspond";
				this._chkEmpty.Text = "Ignore space";
				this.chkUpper.Text = "Match case";
				this._chkMask.Text = "Ignore mask text";
				this._lbColumn.Text = "Column";
				this._lbFindContent.Text = "Find what";
				this.btnSearch.Text = "Search";

				_lbColumn.Location = new System.Drawing.Point(51, 32);
				_lbFindContent.Location = new System.Drawing.Point(40, 55);
			}

			// Sends message 0x0007 straight to the search box's window handle with both parameters
			// zero.
			SendMessage(_txtSearch.Handle, 0x0007, System.IntPtr.Zero, System.IntPtr.Zero);
		}

		protected override void OnClosed(System.EventArgs e)
		{
			base.OnClosed (e);

			// Detaching the handler stops the grid from calling into this closed form.
			this._flex.AfterRowColChange -= new C1.Win.C1FlexGrid.RangeEventHandler(this.OnFlexAfterRowColChange);

			// Search text is not saved here; btnSearch_Click stores it, and only when it is not
			// blank.
			Selneza.Properties.Settings.Default.IsAllSeach = this.cboColumn.SelectedIndex == 0;
			Selneza.Properties.Settings.Default.SeachCorrect = _chkCorrect.Checked;
			Selneza.Properties.Settings.Default.SeachUpper = this.chkUpper.Checked;
			Selneza.Properties.Settings.Default.Fomat = _chkFormat.Checked;
			Selneza.Properties.Settings.Default.SearchMask = _chkMask.Checked;
			Selneza.Properties.Settings.Default.SearchEmpty = _chkEmpty.Checked;
			Selneza.Properties.Settings.Default.SearchColumn = this.cboColumn.SelectedValue.ToString();

			Selneza.Properties.Settings.Default.Save();
		}

		#region Find (All)

		/// <summary>
		/// Scans row by row from startRow. On the first row it starts at _selectedCol, and on later
		/// rows at the first non-fixed column. It returns the row of the first match and stores the
		/// match's column in _selectedCol, or returns -1 after the last row without wrapping. For
		/// example, starting at (5,3) in a 10-column grid it checks (5,3) through (5,9), then
		/// continues from (6, Fixed).
		/// </summary>
		private int FindAllText(int startRow)
		{
			string searchString = _txtSearch.Text;
			int findRow = -1;
			int startCol = this._selectedCol;

			for (int i = startRow; i < _flex.Rows.Count; ++i)
			{
				for (int colIndex = startCol; colIndex < _flex.Cols.Count; ++colIndex)
				{
					if (_flex.Cols[colIndex].Visible == false)
						continue;

					string colValue = string.Empty;
					// With the mask option, the text compared is the output of GetRealDate rather
					// than the formatted display text.
					if (_chkMask.Checked)
					{
						string mask = _flex.Cols[colIndex].Format;
						colValue = _flex.GetDataDisplay(i, colIndex);

						colValue = GetRealDate(i, colIndex);
					}
					else
						colValue = (_flex.GetDataDisplay(i, colIndex) == null) ? string.Empty : _flex.GetDataDisplay(i, colIndex).ToString();

					// Only the cell value has its spaces removed, not the search text; a cell
					// showing "1 000" becomes "1000".
					if (_chkEmpty.Checked)
					{
						colValue = colValue.Replace(" ", "");
					}

					// Exact mode trims both sides and compares ordinally, so it is case-sensitive
					// whatever chkUpper says.
					if (_chkCorrect.Checked)
					{
						if (searchString.Trim() == colValue.Trim())
						{
							this._selectedCol = colIndex;
							return i;
						}
					}
					else
					{
						RegexOptions options = ((this.chkUpper.Checked) ? RegexOptions.None : RegexOptions.IgnoreCase);

						// Regex.Escape makes the search text literal, so "a.b" does not match
						// "axb". An empty search text matches every cell.
						if (Regex.IsMatch(colValue, Regex.Escape(searchString), options))
						{
							this._selectedCol = colIndex;
							return i;
						}
					}
					
				}

				// Rows after the first start again from the first non-fixed column.
				startCol = _flex.Cols.Fixed;
			}

			return findRow;
		}

		#endregion

		#region Find (Colum) 

		/// <summary>
		/// Applies the same matching rules as FindAllText, but only down column col from startRow.
		/// It returns the first matching row or -1, and leaves the cursor fields for the caller to
		/// update.
		/// </summary>
		private int FindColumText(int startRow, int col)
		{
			string searchString = _txtSearch.Text;
			int findRow = -1;

			for (int i = startRow; i < _flex.Rows.Count; ++i)
			{
				string colValue = string.Empty;
				if (_chkMask.Checked)
				{
					string mask = _flex.Cols[col].Format;
					colValue = _flex.GetDataDisplay(i, col);
					colValue = GetRealDate(i, col);
				}
				else
				{
					// The null check uses the raw cell value, while the compared text is the
					// formatted display value.
					if (_flex.GetData(i, col) != null)
						colValue = _flex.GetDataDisplay(i, col).ToString();
					else
						colValue = string.Empty;
				}

				if (_chkEmpty.Checked)
				{
					colValue = colValue.Replace(" ", "");
				}

				if (_chkCorrect.Checked)
				{
					if (searchString.Trim() == colValue.Trim())
						return i;
				}
				else
				{
					RegexOptions options = ((this.chkUpper.Checked) ? RegexOptions.None : RegexOptions.IgnoreCase);

					if (Regex.IsMatch(colValue, Regex.Escape(searchString), options))
						return i;
				}
			}

			return findRow;
		}

		/// <summary>
		/// 검색에서 마스크를 제거한 값을 가져 옴.
		/// 대상 : 숫자.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		private string GetRealDate(int row, int col)
		{
			// Numeric columns, and columns for which GetColumnFormatTpType returns true, keep only
			// digits and '.' from the display text: "1,234.50" becomes "1234.50" and "-5" becomes
			// "5". Other columns return the raw value's text. Any exception, such as a null cell,
			// gives an empty string.
			try
			{
				string colValue = this._flex.GetDataDisplay(row, col);

				System.Type type = _flex.Cols[col].DataType;
				if (type == typeof(int) || type == typeof(long) || type == typeof(float) || type == typeof(uint) || type == typeof(double) || type == typeof(decimal) || type == typeof(short))
				{
					string returnValue = string.Empty;
					foreach (char c in colValue)
					{
						if (char.IsNumber(c) || (c == '.'))
						{
							returnValue += c;
						}
					}

					return returnValue;
				}

				// MONEY is only the starting value for the ref argument; only the bool result
				// decides this branch.
				Melralia.Common.Forms.FormatTpType formatTpType = Melralia.Common.Forms.FormatTpType.MONEY;
				if (_flex.GetColumnFormatTpType(this._flex.Cols[col].Name, ref formatTpType))
				{
					string returnValue = string.Empty;

					foreach (char c in colValue)
					{
						if (char.IsNumber(c) || (c == '.'))
						{
							returnValue += c;
						}
					}

					return returnValue;
				}

				return this._flex.GetData(row, col).ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		#endregion

		private void OnFlexAfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// While a search moves the selection, the event is ignored, so the cursor fields are
			// set only by btnSearch_Click.
			if (_find)
				return;

			this._selectedRow = e.NewRange.r1;
			this._selectedCol = e.NewRange.c1;
		}

		/// <summary>
		/// Runs one step of an incremental search. It fixes an invalid cursor, searches from the
		/// cursor, selects the hit and advances the cursor, or shows an end message and resets the
		/// cursor so the next click starts again from the top.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this._txtSearch.Text.Trim().Length > 0)
					Selneza.Properties.Settings.Default.SearchText = _txtSearch.Text;

				_find = true;

				string colName = this.cboColumn.SelectedValue.ToString();

				// A row past the end, for example after rows were removed, also restarts at the
				// first data row.
				if (_selectedRow == -1 || _selectedRow >= _flex.Rows.Count)
					_selectedRow = _flex.Rows.Fixed;

				if (_selectedCol == -1)
					_selectedCol = _flex.Cols.Fixed;

				int findRow = -1;

				if (colName == "ALL")
				{
					try
					{
						findRow = FindAllText(_selectedRow);
					}
					catch (System.Exception ex)
					{
						// After an error findRow stays -1, so the end message and cursor reset
						// below still run.
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}

					if (findRow == -1)
					{
						Melralia.Common.Forms.Global.MainFrame.ShowMessage("마지막 줄까지 검색을 완료했습니다.");
						_selectedRow = -1;
						_selectedCol = -1;
					}
					else
					{
						// The AfterRowColChange events raised by these assignments are ignored
						// because _find is true.
						this._flex.Row = findRow;
						this._flex.Col = _selectedCol;

						// The next click resumes one column right of the hit on the same row. If
						// that is past the last column, the inner loop does not run and the scan
						// moves on to the next row.
						++_selectedCol;

						this._selectedRow = findRow;
					}
				}
				else
				{
					// Single-column mode looks up the grid column by the name stored as the combo
					// value.
					int col = _flex.Cols[this.cboColumn.SelectedValue.ToString()].Index;

					findRow = this.FindColumText(_selectedRow, col);

					if (findRow == -1)
					{
						Melralia.Common.Forms.Global.MainFrame.ShowMessage("마지막 줄까지 검색을 완료했습니다.");
						// Only the row is reset; the column comes from the combo on each click.
						_selectedRow = -1;
					}
					else
					{
						_flex.Row = findRow;
						_flex.Col = col;

						_selectedRow = findRow;
						// The next click starts on the row below the hit. The column is kept one
						// past the hit in case the user switches to "ALL".
						_selectedCol = col + 1;
						++_selectedRow;
					}
				}
			}
			finally
			{
				// Clearing the flag in finally means grid selection tracking resumes even if a
				// search throws.
				_find = false;
			}
		}

		private void frmFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // KeyPreview is true, so Escape closes the form from whichever control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Close();
			}
		}

		private void OnTextBoxKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the search box runs the same code as clicking the search button.
			if (e.KeyChar == '\r')
				this.btnSearch.PerformClick();
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFind));
			this.chkUpper = new System.Windows.Forms.CheckBox();
			this.chkFrom = new System.Windows.Forms.CheckBox();
			this.btnSearch = new Melralia.Common.Controls.RoundedButton(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cboColumn = new Melralia.Common.Controls.DropDownComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this._lbFindContent = new System.Windows.Forms.Label();
			this._lbColumn = new System.Windows.Forms.Label();
			this._chkMask = new System.Windows.Forms.CheckBox();
			this._chkEmpty = new System.Windows.Forms.CheckBox();
			this._txtSearch = new System.Windows.Forms.TextBox();
			this._chkCorrect = new System.Windows.Forms.CheckBox();
			this._chkFormat = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkUpper
			// 
			this.chkUpper.BackColor = System.Drawing.Color.Transparent;
			this.chkUpper.ForeColor = System.Drawing.Color.Black;
			this.chkUpper.Location = new System.Drawing.Point(106, 95);
			this.chkUpper.Name = "chkUpper";
			this.chkUpper.Size = new System.Drawing.Size(114, 22);
			this.chkUpper.TabIndex = 4;
			this.chkUpper.Text = "대/소문자 구분";
			this.chkUpper.UseVisualStyleBackColor = false;
			// 
			// chkFrom
			// 
			this.chkFrom.ForeColor = System.Drawing.Color.Black;
			this.chkFrom.Location = new System.Drawing.Point(319, 270);
			this.chkFrom.Name = "chkFrom";
			this.chkFrom.Size = new System.Drawing.Size(114, 15);
			this.chkFrom.TabIndex = 7;
			this.chkFrom.Text = "현재행 다음부터";
			this.chkFrom.Visible = false;
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearch.Location = new System.Drawing.Point(354, 52);
			this.btnSearch.MaximumSize = new System.Drawing.Size(0, 22);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(60, 22);
			this.btnSearch.TabIndex = 5;
			this.btnSearch.TabStop = false;
			this.btnSearch.Text = "찾기";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(471, 64);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			// 
			// cboColumn
			// 
			this.cboColumn.AutoDropDown = true;
			this.cboColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumn.Location = new System.Drawing.Point(106, 29);
			this.cboColumn.Name = "cboColumn";
			this.cboColumn.ShowCheckBox = false;
			this.cboColumn.Size = new System.Drawing.Size(242, 20);
			this.cboColumn.TabIndex = 0;
			this.cboColumn.UseKeyEnter = true;
			this.cboColumn.UseKeyF3 = true;
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this._lbFindContent);
			this.panel1.Controls.Add(this._lbColumn);
			this.panel1.Controls.Add(this._chkMask);
			this.panel1.Controls.Add(this._chkEmpty);
			this.panel1.Controls.Add(this._txtSearch);
			this.panel1.Controls.Add(this._chkCorrect);
			this.panel1.Controls.Add(this.chkUpper);
			this.panel1.Controls.Add(this.btnSearch);
			this.panel1.Controls.Add(this.cboColumn);
			this.panel1.ForeColor = System.Drawing.Color.Black;
			this.panel1.Location = new System.Drawing.Point(9, 79);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(452, 146);
			this.panel1.TabIndex = 15;
			// 
			// _lbFindContent
			// 
			this._lbFindContent.AutoSize = true;
			this._lbFindContent.BackColor = System.Drawing.Color.Transparent;
			this._lbFindContent.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
			this._lbFindContent.Location = new System.Drawing.Point(43, 55);
			this._lbFindContent.Name = "_lbFindContent";
			this._lbFindContent.Size = new System.Drawing.Size(57, 12);
			this._lbFindContent.TabIndex = 16;
			this._lbFindContent.Text = "찾을 내용";
			// 
			// _lbColumn
			// 
			this._lbColumn.AutoSize = true;
			this._lbColumn.BackColor = System.Drawing.Color.Transparent;
			this._lbColumn.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
			this._lbColumn.Location = new System.Drawing.Point(71, 32);
			this._lbColumn.Name = "_lbColumn";
			this._lbColumn.Size = new System.Drawing.Size(29, 12);
			this._lbColumn.TabIndex = 16;
			this._lbColumn.Text = "컬럼";
			// 
			// _chkMask
			// 
			this._chkMask.AutoSize = true;
			this._chkMask.BackColor = System.Drawing.Color.Transparent;
			this._chkMask.Location = new System.Drawing.Point(264, 98);
			this._chkMask.Name = "_chkMask";
			this._chkMask.Size = new System.Drawing.Size(84, 16);
			this._chkMask.TabIndex = 8;
			this._chkMask.Text = "마스크무시";
			this._chkMask.UseVisualStyleBackColor = false;
			// 
			// _chkEmpty
			// 
			this._chkEmpty.AutoSize = true;
			this._chkEmpty.BackColor = System.Drawing.Color.Transparent;
			this._chkEmpty.Location = new System.Drawing.Point(264, 76);
			this._chkEmpty.Name = "_chkEmpty";
			this._chkEmpty.Size = new System.Drawing.Size(72, 16);
			this._chkEmpty.TabIndex = 8;
			this._chkEmpty.Text = "공백무시";
			this._chkEmpty.UseVisualStyleBackColor = false;
			// 
			// _txtSearch
			// 
			this._txtSearch.Location = new System.Drawing.Point(106, 52);
			this._txtSearch.Name = "_txtSearch";
			this._txtSearch.Size = new System.Drawing.Size(242, 21);
			this._txtSearch.TabIndex = 1;
			this._txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
			// 
			// _chkCorrect
			// 
			this._chkCorrect.AutoSize = true;
			this._chkCorrect.BackColor = System.Drawing.Color.Transparent;
			this._chkCorrect.ForeColor = System.Drawing.Color.Black;
			this._chkCorrect.Location = new System.Drawing.Point(106, 76);
			this._chkCorrect.Name = "_chkCorrect";
			this._chkCorrect.Size = new System.Drawing.Size(88, 16);
			this._chkCorrect.TabIndex = 2;
			this._chkCorrect.Text = "정확히 일치";
			this._chkCorrect.UseVisualStyleBackColor = false;
			// 
			// _chkFormat
			// 
			this._chkFormat.AutoSize = true;
			this._chkFormat.Location = new System.Drawing.Point(319, 245);
			this._chkFormat.Name = "_chkFormat";
			this._chkFormat.Size = new System.Drawing.Size(140, 16);
			this._chkFormat.TabIndex = 3;
			this._chkFormat.Text = "화면에 보이는값 기준";
			this._chkFormat.UseVisualStyleBackColor = true;
			this._chkFormat.Visible = false;
			// 
			// frmFind
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(470, 227);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._chkFormat);
			this.Controls.Add(this.chkFrom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFind";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Quick Search";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmFind_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
