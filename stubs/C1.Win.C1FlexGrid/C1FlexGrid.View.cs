// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// The grid's screen side: layout, scrolling, plain drawing, mouse, keyboard and the text cell editor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public partial class C1FlexGrid
	{
		struct Span { public int Index, Pos, Size; }

		VScrollBar _vs;
		HScrollBar _hs;
		int _topRow, _leftCol;
		int _mouseRow = -1, _mouseCol = -1;
		int _resizeCol = -1, _resizeStart, _resizeWidth;
		bool _selecting;
		TextBox _editor;
		int _editRow, _editCol;

		void InitView()
		{
			_vs = new VScrollBar { Dock = DockStyle.Right, Visible = false, TabStop = false };
			_hs = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, TabStop = false };
			_vs.Scroll += (s, e) => { _topRow = e.NewValue; Invalidate(); };
			_hs.Scroll += (s, e) => { _leftCol = e.NewValue; Invalidate(); };
			Controls.Add(_vs);
			Controls.Add(_hs);
		}

		#region public members
		public int LeftCol
		{
			get { return Math.Max(_leftCol, _cols.Fixed); }
			set { _leftCol = value; ClampScroll(); Invalidate(); }
		}

		public int MouseRow { get { return _mouseRow; } }
		public int MouseCol { get { return _mouseCol; } }

		// The cell editor while a cell is being edited, otherwise null.
		public Control Editor { get { return _editor; } }

		/// <summary>
		/// This stub's hit test knows only None, ColumnHeader, RowHeader and Cell, found by walking
		/// the visible row and column spans. C1FlexGrid also reports other types, such as
		/// ColumnResize for a point on a column border or Checkbox for a point on a check box.
		/// </summary>
		public HitTestInfo HitTest(int x, int y)
		{
			int r = Find(RowSpans(), y), c = Find(ColSpans(), x);
			HitTestTypeEnum t = HitTestTypeEnum.None;
			if (r >= 0 && c >= 0)
				t = r < _rows.Fixed ? HitTestTypeEnum.ColumnHeader : c < _cols.Fixed ? HitTestTypeEnum.RowHeader : HitTestTypeEnum.Cell;
			return new HitTestInfo(t, r, c);
		}

		// Widens each visible column to its longest text.
		public void AutoSizeCols()
		{
			using (Graphics g = CreateGraphics())
				for (int c = 0; c < _cols.Count; c++)
				{
					int w = 8;
					for (int r = 0; r < Math.Min(_rows.Count, 2000); r++)
						w = Math.Max(w, TextRenderer.MeasureText(g, GetDataDisplay(r, c), Font).Width + 6);
					_cols[c].Width = w;
				}
		}
		#endregion

		#region layout
		int DataWidth { get { return ClientSize.Width - (_vs.Visible ? _vs.Width : 0); } }
		int DataHeight { get { return ClientSize.Height - (_hs.Visible ? _hs.Height : 0); } }

		static int Find(List<Span> spans, int pos)
		{
			foreach (Span s in spans) if (pos >= s.Pos && pos < s.Pos + s.Size) return s.Index;
			return -1;
		}

		List<Span> RowSpans()
		{
			var list = new List<Span>();
			int y = 0, h = DataHeight;
			for (int r = _rows.Fixed > 0 ? 0 : _topRow; r < _rows.Count && y < h; r = r + 1 == _rows.Fixed ? Math.Max(r + 1, _topRow) : r + 1)
			{
				int size = _rows[r].HeightDisplay;
				if (size > 0) list.Add(new Span { Index = r, Pos = y, Size = size });
				y += size;
			}
			return list;
		}

		List<Span> ColSpans()
		{
			var list = new List<Span>();
			int x = 0, w = DataWidth, last = -1;
			for (int c = _cols.Count - 1; c >= 0 && last < 0; c--) if (_cols[c].WidthDisplay > 0) last = c;
			for (int c = _cols.Fixed > 0 ? 0 : LeftCol; c < _cols.Count && x < w; c = c + 1 == _cols.Fixed ? Math.Max(c + 1, LeftCol) : c + 1)
			{
				int size = _cols[c].WidthDisplay;
				if (c == last && _extendLastCol && x + size < w) size = w - x;
				if (size > 0) list.Add(new Span { Index = c, Pos = x, Size = size });
				x += size;
			}
			return list;
		}

		Rectangle CellRect(int row, int col)
		{
			foreach (Span r in RowSpans())
				if (r.Index == row)
					foreach (Span c in ColSpans())
						if (c.Index == col) return new Rectangle(c.Pos, r.Pos, c.Size, r.Size);
			return Rectangle.Empty;
		}

		void ClampScroll()
		{
			if (_rows == null || _vs == null) return;
			_topRow = Math.Max(_rows.Fixed, Math.Min(_topRow, _rows.Count - 1));
			_leftCol = Math.Max(_cols.Fixed, Math.Min(_leftCol, _cols.Count - 1));
		}

		// Scrolls so that the cell is in view.
		void ShowCell(int row, int col)
		{
			if (row >= _rows.Fixed && row < _rows.Count)
			{
				if (row < _topRow) _topRow = row;
				else
				{
					int fixedH = 0, h = DataHeight;
					for (int r = 0; r < _rows.Fixed; r++) fixedH += _rows[r].HeightDisplay;
					while (_topRow < row)
					{
						int y = fixedH;
						for (int r = _topRow; r <= row; r++) y += _rows[r].HeightDisplay;
						if (y <= h) break;
						_topRow++;
					}
				}
			}
			if (col >= _cols.Fixed && col < _cols.Count)
			{
				if (col < LeftCol) _leftCol = col;
				else
				{
					int fixedW = 0, w = DataWidth;
					for (int c = 0; c < _cols.Fixed; c++) fixedW += _cols[c].WidthDisplay;
					while (LeftCol < col)
					{
						int x = fixedW;
						for (int c = LeftCol; c <= col; c++) x += _cols[c].WidthDisplay;
						if (x <= w) break;
						_leftCol = LeftCol + 1;
					}
				}
			}
			ClampScroll();
			Invalidate();
		}

		void UpdateScrollBars()
		{
			int fixedH = 0, dataH = 0, fixedW = 0, dataW = 0;
			for (int r = 0; r < _rows.Count; r++) { if (r < _rows.Fixed) fixedH += _rows[r].HeightDisplay; else dataH += _rows[r].HeightDisplay; }
			for (int c = 0; c < _cols.Count; c++) { if (c < _cols.Fixed) fixedW += _cols[c].WidthDisplay; else dataW += _cols[c].WidthDisplay; }
			bool v = (_scrollBars & ScrollBars.Vertical) != 0 && fixedH + dataH > ClientSize.Height - (_hs.Visible ? _hs.Height : 0);
			bool h = (_scrollBars & ScrollBars.Horizontal) != 0 && fixedW + dataW > ClientSize.Width - (v ? _vs.Width : 0);
			if (_vs.Visible != v) _vs.Visible = v;
			if (_hs.Visible != h) _hs.Visible = h;
			if (v) SetBar(_vs, _rows.Fixed, _rows.Count - 1, Math.Max(1, (DataHeight - fixedH) / Math.Max(1, _rows.DefaultSize)), _topRow);
			// The horizontal bar in this stub steps one whole column at a time, with a page of 1
			// and a value that is a column index. C1FlexGrid scrolls horizontally by pixels.
			if (h) SetBar(_hs, _cols.Fixed, _cols.Count - 1, 1, LeftCol);
		}

		static void SetBar(ScrollBar bar, int min, int max, int page, int value)
		{
			if (max < min) max = min;
			bar.Minimum = min;
			bar.Maximum = max + page - 1;
			bar.LargeChange = page;
			bar.Value = Math.Max(min, Math.Min(value, max));
		}
		#endregion

		#region drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			if (!_redraw) return;
			ClampScroll();
			UpdateScrollBars();
			List<Span> rows = RowSpans(), cols = ColSpans();
			CellRange sel = Selection;
			using (var pen = new Pen(SystemColors.ControlDark))
				foreach (Span r in rows)
					foreach (Span c in cols)
						DrawCell(g, pen, r.Index, c.Index, new Rectangle(c.Pos, r.Pos, c.Size, r.Size), sel);
			base.OnPaint(e);
		}

		void DrawCell(Graphics g, Pen pen, int r, int c, Rectangle rc, CellRange sel)
		{
			Row row = _rows[r];
			Column col = _cols[c];
			bool isFixed = r < _rows.Fixed || c < _cols.Fixed;
			Color back = _styles.Normal.BackColor, fore = _styles.Normal.ForeColor;
			Font font = _styles.Normal.Font;
			TextAlignEnum align = _styles.Normal.TextAlign;
			if (isFixed) _styles.Fixed.ApplyTo(ref back, ref fore, ref font, ref align);
			else
			{
				if ((r - _rows.Fixed) % 2 == 1) _styles.Alternate.ApplyTo(ref back, ref fore, ref font, ref align);
				if (col._textAlign.HasValue) align = col._textAlign.Value;
				if (col._style != null) col._style.ApplyTo(ref back, ref fore, ref font, ref align);
				CellStyle cs;
				if (row.HasCellStyles && row.CellStyles.TryGetValue(col, out cs)) cs.ApplyTo(ref back, ref fore, ref font, ref align);
				if (sel.IsValid && r >= sel.r1 && r <= sel.r2 && c >= sel.c1 && c <= sel.c2)
					_styles.Highlight.ApplyTo(ref back, ref fore, ref font, ref align);
			}
			using (var brush = new SolidBrush(back)) g.FillRectangle(brush, rc);

			string text = GetDataDisplay(r, c);
			if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
			{
				var a = new OwnerDrawCellEventArgs(g, r, c, rc, text);
				OwnerDrawCell(this, a);
				text = a.Text ?? "";
			}

			Rectangle inner = Rectangle.Inflate(rc, -2, 0);
			CheckEnum check = isFixed ? CheckEnum.None : GetCellCheck(r, c);
			if (check != CheckEnum.None)
			{
				bool withText = col.DataType != typeof(bool) && col.ImageAndText && !IsCheckFormat(col.Format) && text.Length > 0;
				var box = new Rectangle(withText ? inner.X : rc.X + (rc.Width - 13) / 2, rc.Y + (rc.Height - 13) / 2, 13, 13);
				ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (check == CheckEnum.Checked ? ButtonState.Checked : 0));
				if (!withText) text = "";
				else inner = Rectangle.FromLTRB(box.Right + 2, inner.Top, inner.Right, inner.Bottom);
			}
			if (text.Length > 0) TextRenderer.DrawText(g, text, font, inner, fore, TextFlags(align, GetData(r, c), isFixed));

			if (isFixed && ShowSort && r == _rows.Fixed - 1 && c >= _cols.Fixed && col.Sort != SortFlags.None)
			{
				int x = rc.Right - 10, y = rc.Y + rc.Height / 2;
				Point[] tri = (col.Sort & SortFlags.Descending) != 0
					? new[] { new Point(x, y - 2), new Point(x + 6, y - 2), new Point(x + 3, y + 2) }
					: new[] { new Point(x, y + 2), new Point(x + 6, y + 2), new Point(x + 3, y - 2) };
				g.FillPolygon(SystemBrushes.ControlDarkDark, tri);
			}
			if (isFixed || _styles.Normal.Border.Style != BorderStyleEnum.None)
			{
				g.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
				g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
			}
			if (r == _row && c == _col && Focused && _editor == null && _selMode != SelectionModeEnum.Row && _selMode != SelectionModeEnum.RowRange)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -1, -1));
		}

		static TextFormatFlags TextFlags(TextAlignEnum align, object value, bool isFixed)
		{
			var f = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | (isFixed ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
			string s = align.ToString();
			if (s.StartsWith("Center")) f |= TextFormatFlags.HorizontalCenter;
			else if (s.StartsWith("Right") || (s.StartsWith("General") && value != null && IsNumeric(value.GetType()))) f |= TextFormatFlags.Right;
			if (s.EndsWith("Top")) f |= TextFormatFlags.Top;
			else if (s.EndsWith("Bottom")) f |= TextFormatFlags.Bottom;
			else f |= TextFormatFlags.VerticalCenter;
			return f;
		}

		protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
		protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
		#endregion

		#region mouse
		int ResizeColAt(int x, int y)
		{
			if ((AllowResizing & AllowResizingEnum.Columns) == 0 || Find(RowSpans(), y) < 0 || Find(RowSpans(), y) >= _rows.Fixed) return -1;
			foreach (Span s in ColSpans()) if (Math.Abs(x - (s.Pos + s.Size)) <= 3) return s.Index;
			return -1;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			HitTestInfo ht = HitTest(e.X, e.Y);
			_mouseRow = ht.Row; _mouseCol = ht.Column;
			var before = new BeforeMouseDownEventArgs(e.Button, e.X, e.Y);
			if (BeforeMouseDown != null) BeforeMouseDown(this, before);
			if (!before.Cancel && !IsDisposed)
			{
				FinishEditing(true);
				if (CanFocus && !Focused) Focus();
				ht = HitTest(e.X, e.Y);
				_mouseRow = ht.Row; _mouseCol = ht.Column;
				int rc = e.Button == MouseButtons.Left ? ResizeColAt(e.X, e.Y) : -1;
				if (rc >= 0) { _resizeCol = rc; _resizeStart = e.X; _resizeWidth = _cols[rc].Width; }
				else if (e.Button == MouseButtons.Left && ht.Type == HitTestTypeEnum.ColumnHeader && ht.Column >= _cols.Fixed)
				{
					if (AllowSorting == AllowSortingEnum.SingleColumn || AllowSorting == AllowSortingEnum.MultiColumn) SortByHeader(ht.Column);
				}
				else if (e.Button == MouseButtons.Left && ht.Row >= _rows.Fixed)
				{
					int c = Math.Max(ht.Column, _cols.Fixed);
					if ((ModifierKeys & Keys.Shift) != 0 && _row >= 0) { _rowSel = ht.Row; _colSel = c; Invalidate(); }
					else SetCursor(ht.Row, c, ht.Row, c, true);
					_selecting = true;
					if (ht.Type == HitTestTypeEnum.Cell && e.Clicks == 1 && IsCheckCell(ht.Row, ht.Column)) ToggleCheck(ht.Row, ht.Column);
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			HitTestInfo ht = HitTest(e.X, e.Y);
			_mouseRow = ht.Row; _mouseCol = ht.Column;
			if (_resizeCol >= 0) _cols[_resizeCol].Width = Math.Max(0, _resizeWidth + e.X - _resizeStart);
			else if (_selecting && ht.Row >= _rows.Fixed && ht.Column >= _cols.Fixed && (ht.Row != _rowSel || ht.Column != _colSel))
			{
				_rowSel = ht.Row; _colSel = ht.Column;
				Invalidate();
			}
			Cursor = _resizeCol >= 0 || ResizeColAt(e.X, e.Y) >= 0 ? Cursors.VSplit : Cursors.Default;
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_resizeCol = -1;
			_selecting = false;
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_mouseRow = _mouseCol = -1;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			_topRow -= e.Delta / 120 * 3;
			ClampScroll();
			Invalidate();
			base.OnMouseWheel(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (!IsDisposed && Visible && _mouseRow >= _rows.Fixed && _mouseCol >= _cols.Fixed && _mouseRow == _row && _mouseCol == _col)
				StartEditing(_row, _col, '\0');
		}
		#endregion

		#region keyboard
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown:
				case Keys.Home: case Keys.End: case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			int page = Math.Max(1, DataHeight / Math.Max(1, _rows.DefaultSize) - _rows.Fixed);
			bool handled = true;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveBy(-1, 0, e.Shift); break;
				case Keys.Down: MoveBy(1, 0, e.Shift); break;
				case Keys.Left: MoveBy(0, -1, e.Shift); break;
				case Keys.Right: MoveBy(0, 1, e.Shift); break;
				case Keys.PageUp: MoveBy(-page, 0, e.Shift); break;
				case Keys.PageDown: MoveBy(page, 0, e.Shift); break;
				case Keys.Home: MoveBy(e.Control ? -_rows.Count : 0, -_cols.Count, e.Shift); break;
				case Keys.End: MoveBy(e.Control ? _rows.Count : 0, _cols.Count, e.Shift); break;
				case Keys.Enter: MoveAfterEnter(); break;
				case Keys.F2: StartEditing(_row, _col, '\0'); break;
				case Keys.Space:
					if (IsCheckCell(_row, _col)) ToggleCheck(_row, _col); else handled = false;
					break;
				case Keys.C:
					if (e.Control && AutoClipboard) Clipboard.SetDataObject(Clip); else handled = false;
					break;
				case Keys.V:
					if (e.Control && AutoClipboard && AllowEditing && Clipboard.ContainsText()) Clip = Clipboard.GetText(); else handled = false;
					break;
				default: handled = false; break;
			}
			if (handled) e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && e.KeyChar >= ' ' && !IsCheckCell(_row, _col) && StartEditing(_row, _col, e.KeyChar)) e.Handled = true;
		}

		// Moves the cursor by rows/cols, skipping hidden ones; with extend, moves the far end of the selection.
		void MoveBy(int dr, int dc, bool extend)
		{
			bool range = _selMode != SelectionModeEnum.Cell && _selMode != SelectionModeEnum.Row;
			int r = extend && range ? _rowSel : _row, c = extend && range ? _colSel : _col;
			r = Step(r, dr, _rows.Fixed, _rows.Count, i => _rows[i].Visible);
			c = Step(c, dc, _cols.Fixed, _cols.Count, i => _cols[i].WidthDisplay > 0);
			if (r < 0 || c < 0) return;
			if (extend && range) { _rowSel = r; _colSel = c; ShowCell(r, c); Invalidate(); }
			else SetCursor(r, c, r, c, true);
		}

		static int Step(int from, int delta, int min, int count, Func<int, bool> visible)
		{
			if (count <= min) return -1;
			int pos = Math.Max(min, Math.Min(from < min ? min : from, count - 1)), dir = Math.Sign(delta);
			for (int n = Math.Abs(delta), i = pos + dir; n > 0 && i >= min && i < count; i += dir)
				if (visible(i)) { pos = i; n--; }
			return pos;
		}

		void MoveAfterEnter()
		{
			if (KeyActionEnter == KeyActionEnum.MoveDown) MoveBy(1, 0, false);
			else if (KeyActionEnter == KeyActionEnum.MoveAcross)
			{
				int c = Step(_col, 1, _cols.Fixed, _cols.Count, i => _cols[i].WidthDisplay > 0);
				if (c != _col) SetCursor(_row, c, _row, c, true);
				else
				{
					int r = Step(_row, 1, _rows.Fixed, _rows.Count, i => _rows[i].Visible);
					int first = Step(_cols.Fixed - 1, 1, _cols.Fixed, _cols.Count, i => _cols[i].WidthDisplay > 0);
					if (r != _row) SetCursor(r, first, r, first, true);
				}
			}
		}
		#endregion

		#region editing
		bool CanEdit(int row, int col)
		{
			return AllowEditing && row >= _rows.Fixed && row < _rows.Count && col >= _cols.Fixed && col < _cols.Count
				&& _rows[row].AllowEditing && _cols[col].AllowEditing;
		}

		bool IsCheckCell(int row, int col)
		{
			return row >= _rows.Fixed && row < _rows.Count && col >= _cols.Fixed && col < _cols.Count && GetCellCheck(row, col) != CheckEnum.None;
		}

		// A user toggle of a check box; StartEdit can cancel it. A two-value check format ("Y;N") also gets the value written.
		void ToggleCheck(int row, int col)
		{
			if (!CanEdit(row, col)) return;
			var a = new RowColEventArgs(row, col);
			if (StartEdit != null) StartEdit(this, a);
			if (a.Cancel) return;
			bool on = GetCellCheck(row, col) != CheckEnum.Checked;
			SetCellCheck(row, col, on ? CheckEnum.Checked : CheckEnum.Unchecked);
			string fmt = _cols[col].Format;
			if (_cols[col].DataType != typeof(bool) && IsCheckFormat(fmt)) SetData(row, col, fmt.Split(';')[on ? 0 : 1]);
		}

		// Opens the text editor on the cell after StartEdit (which can cancel), then raises SetupEditor.
		bool StartEditing(int row, int col, char first)
		{
			if (_editor != null || !CanEdit(row, col) || IsCheckCell(row, col)) return false;
			var a = new RowColEventArgs(row, col);
			if (StartEdit != null) StartEdit(this, a);
			if (a.Cancel) return false;
			ShowCell(row, col);
			Rectangle rc = CellRect(row, col);
			if (rc.IsEmpty) return false;
			object v = GetData(row, col);
			// This stub edits every cell in a plain TextBox. C1FlexGrid picks other editors for
			// some columns, such as a drop-down list for a column with a ComboList or a date
			// picker for a DateTime column.
			var tb = new EditorBox
			{
				BorderStyle = BorderStyle.None,
				Font = Font,
				Bounds = new Rectangle(rc.X + 2, rc.Y + Math.Max(0, (rc.Height - Font.Height) / 2), Math.Max(4, rc.Width - 4), Font.Height),
				Text = first != '\0' ? first.ToString() : v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture),
				TextAlign = _cols[col].DataType != null && IsNumeric(_cols[col].DataType) ? HorizontalAlignment.Right : HorizontalAlignment.Left,
			};
			_editor = tb;
			_editRow = row; _editCol = col;
			tb.KeyDown += OnEditorKeyDown;
			tb.LostFocus += (s, e) => { if (_editor == s) FinishEditing(true); };
			Controls.Add(tb);
			if (SetupEditor != null) SetupEditor(this, new RowColEventArgs(row, col));
			if (_editor != tb) return true;
			tb.Focus();
			if (first != '\0') tb.SelectionStart = tb.Text.Length; else tb.SelectAll();
			Invalidate();
			return true;
		}

		void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter: if (FinishEditing(true)) MoveAfterEnter(); break;
				case Keys.Escape: FinishEditing(false); break;
				case Keys.Up: if (FinishEditing(true)) MoveBy(-1, 0, false); break;
				case Keys.Down: if (FinishEditing(true)) MoveBy(1, 0, false); break;
				case Keys.Tab: if (FinishEditing(true)) MoveAfterEnter(); break;
				default: return;
			}
			e.Handled = e.SuppressKeyPress = true;
		}

		// Closes the editor; with commit, writes its text converted to the column's DataType.
		// Text that does not convert keeps the editor open (false) unless the editor lost the focus.
		bool FinishEditing(bool commit)
		{
			TextBox tb = _editor;
			if (tb == null) return true;
			if (commit && _editRow < _rows.Count && _editCol < _cols.Count)
			{
				bool ok;
				object v = Coerce(tb.Text, _cols[_editCol].DataType, out ok);
				if (!ok && tb.Focused) { System.Media.SystemSounds.Beep.Play(); return false; }
				_editor = null;
				if (ok)
					try { SetData(_editRow, _editCol, v); }
					catch (Exception ex) { MessageBox.Show(this, ex.Message, Name); }
			}
			_editor = null;
			bool hadFocus = tb.Focused;
			Controls.Remove(tb);
			tb.Dispose();
			if (hadFocus && CanFocus) Focus();
			Invalidate();
			return true;
		}

		sealed class EditorBox : TextBox
		{
			protected override bool IsInputKey(Keys keyData)
			{
				Keys k = keyData & Keys.KeyCode;
				return k == Keys.Enter || k == Keys.Escape || k == Keys.Tab || k == Keys.Up || k == Keys.Down || base.IsInputKey(keyData);
			}
		}
		#endregion
	}
}
