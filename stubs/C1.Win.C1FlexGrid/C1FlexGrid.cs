// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// The grid control: cell data, binding to a DataTable or DataView, selection, sorting, finding and the clipboard text.
// Drawing, mouse, keyboard and the cell editor are in C1FlexGrid.View.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public partial class C1FlexGrid : Control, ISupportInitialize
	{
		readonly RowCollection _rows;
		readonly ColumnCollection _cols;
		readonly CellStyleCollection _styles;
		object _dataSource;
		DataView _view;
		int _row = -1, _col = -1, _rowSel = -1, _colSel = -1;
		bool _redraw = true;
		string _columnInfo = "";

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = System.Drawing.SystemColors.Window;
			_rows = new RowCollection(this);
			_cols = new ColumnCollection(this);
			_styles = new CellStyleCollection(this);
			_rows.Count = 1;
			_cols.Count = 1;
			AllowEditing = true;
			AllowResizing = AllowResizingEnum.Columns;
			AllowSorting = AllowSortingEnum.SingleColumn;
			KeyActionEnter = KeyActionEnum.MoveDown;
			ShowSort = true;
			ScrollBars = ScrollBars.Both;
			InitView();
		}

		#region events
		public event RangeEventHandler AfterRowColChange;
		public event RowColEventHandler StartEdit;
		public event RowColEventHandler SetupEditor;
		public event OwnerDrawCellEventHandler OwnerDrawCell;
		public event SortColEventHandler BeforeSort;
		public event SortColEventHandler AfterSort;
		public event BeforeMouseDownEventHandler BeforeMouseDown;
		public event ListChangedEventHandler AfterDataRefresh;

		protected virtual void OnDataRefresh(ListChangedEventArgs e)
		{
			if (AfterDataRefresh != null) AfterDataRefresh(this, e);
		}
		#endregion

		#region settings (most are kept for the designers and read back only)
		public bool AllowEditing { get; set; }
		public AllowFreezingEnum AllowFreezing { get; set; }
		public AllowResizingEnum AllowResizing { get; set; }
		public AllowSortingEnum AllowSorting { get; set; }
		public AllowMergingEnum AllowMerging { get; set; }
		public AllowDraggingEnum AllowDragging { get; set; }
		public bool AutoResize { get; set; }
		public AutoSearchEnum AutoSearch { get; set; }
		public bool AutoClipboard { get; set; }
		public string StyleInfo { get; set; }
		public DrawModeEnum DrawMode { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; }
		public SelectionModeEnum SelectionMode { get { return _selMode; } set { _selMode = value; Invalidate(); } }
		SelectionModeEnum _selMode;
		public ShowButtonsEnum ShowButtons { get; set; }
		public bool ShowSort { get; set; }
		public bool ExtendLastCol { get { return _extendLastCol; } set { _extendLastCol = value; Invalidate(); } }
		bool _extendLastCol;
		public DragModeEnum DragMode { get; set; }
		public DropModeEnum DropMode { get; set; }
		public ScrollBars ScrollBars { get { return _scrollBars; } set { _scrollBars = value; Invalidate(); } }
		ScrollBars _scrollBars;

		// "count,fixed,...,Columns:index{Key:value;...}\t..." : the first number is the column count, the
		// second the fixed column count; Name, Caption, DataType, Width, Visible, AllowEditing, TextAlign
		// and Format are read from each column entry.
		public string ColumnInfo
		{
			get { return _columnInfo; }
			set
			{
				_columnInfo = value ?? "";
				string[] head = _columnInfo.Split(',');
				int n, f;
				if (head.Length > 1 && int.TryParse(head[0], out n) && int.TryParse(head[1], out f))
				{
					_cols.Count = n;
					_cols.Fixed = Math.Min(f, n);
				}
				int p = _columnInfo.IndexOf("Columns:", StringComparison.Ordinal);
				if (p < 0) return;
				foreach (Match m in Regex.Matches(_columnInfo.Substring(p + 8), @"(\d+)\{([^}]*)\}"))
				{
					int i = int.Parse(m.Groups[1].Value);
					if (i >= _cols.Count) continue;
					Column c = _cols[i];
					foreach (string kv in m.Groups[2].Value.Split(';'))
					{
						int k = kv.IndexOf(':');
						if (k <= 0) continue;
						string val = kv.Substring(k + 1).Trim().Trim('"');
						bool b; int w; TextAlignEnum a;
						switch (kv.Substring(0, k).Trim())
						{
							case "Name": c.Name = val; break;
							case "Caption": c.Caption = val; break;
							case "DataType": c.DataType = Type.GetType(val, false) ?? Type.GetType("System." + val, false); break;
							case "Format": c.Format = val; break;
							case "Width": if (int.TryParse(val, out w)) c.Width = w; break;
							case "Visible": if (bool.TryParse(val, out b)) c.Visible = b; break;
							case "AllowEditing": if (bool.TryParse(val, out b)) c.AllowEditing = b; break;
							case "TextAlign": if (Enum.TryParse(val, out a)) c.TextAlign = a; break;
						}
					}
				}
			}
		}

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }
		#endregion

		#region state
		public RowCollection Rows { get { return _rows; } }
		public ColumnCollection Cols { get { return _cols; } }
		public CellStyleCollection Styles { get { return _styles; } }

		// Current cell; -1 means none.
		public int Row
		{
			get { return _row; }
			set
			{
				int c = value >= 0 && _col < 0 && _cols.Count > _cols.Fixed ? _cols.Fixed : _col;
				SetCursor(value, c, value, c, true);
			}
		}

		public int Col
		{
			get { return _col; }
			set { SetCursor(_row, value, _row, value, true); }
		}

		public bool Redraw
		{
			get { return _redraw; }
			set { _redraw = value; if (value) Invalidate(); }
		}

		// The selected range with r1 <= r2 and c1 <= c2; whole rows in the row selection modes.
		public CellRange Selection
		{
			get
			{
				if (_row < 0 || _col < 0) return new CellRange(this, _row, _col, _row, _col);
				int rs = _rowSel, cs = _colSel;
				if (_selMode == SelectionModeEnum.Cell || rs < 0 || cs < 0) { rs = _row; cs = _col; }
				if (_selMode == SelectionModeEnum.Row) rs = _row;
				var r = new CellRange(this, Math.Min(_row, rs), Math.Min(_col, cs), Math.Max(_row, rs), Math.Max(_col, cs));
				if (_selMode == SelectionModeEnum.Row || _selMode == SelectionModeEnum.RowRange)
				{
					r.c1 = _cols.Fixed;
					r.c2 = _cols.Count - 1;
				}
				return r;
			}
		}
		#endregion

		#region data
		internal DataView BoundView { get { return _view; } }

		public object this[int row, int col] { get { return GetData(row, col); } set { SetData(row, col, value); } }
		public object this[int row, string colName] { get { return GetData(row, ColIndex(colName)); } set { SetData(row, ColIndex(colName), value); } }

		int ColIndex(string name)
		{
			Column c = _cols[name];
			if (c == null) throw new ArgumentException("Column '" + name + "' does not exist.", "colName");
			return c.Index;
		}

		public object GetData(int row, string colName) { return GetData(row, ColIndex(colName)); }

		public object GetData(int row, int col)
		{
			Row r = _rows[row];
			Column c = _cols[col];
			if (row == 0 && _rows.Fixed > 0) return c.Caption;
			DataRowView drv = BoundRow(r, c);
			if (drv != null) return drv[c.Name];
			object v;
			return r.Data.TryGetValue(c, out v) ? v : null;
		}

		// Writes the value converted to the column's DataType; row 0 of the fixed rows holds the captions.
		void SetData(int row, int col, object value)
		{
			Row r = _rows[row];
			Column c = _cols[col];
			if (row == 0 && _rows.Fixed > 0) { c.Caption = Convert.ToString(value, CultureInfo.CurrentCulture); return; }
			bool ok;
			object v = Coerce(value, c.DataType, out ok);
			DataRowView drv = BoundRow(r, c);
			if (drv != null) drv[c.Name] = ok ? (v ?? DBNull.Value) : value;
			else if (!ok) r.Data[c] = value;
			else if (v == null) r.Data.Remove(c);
			else r.Data[c] = v;
			Invalidate();
		}

		DataRowView BoundRow(Row r, Column c)
		{
			if (_view == null || !c._bound || r._dataIndex < 0 || r._dataIndex >= _view.Count) return null;
			return _view[r._dataIndex];
		}

		static bool IsNumeric(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
				case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double:
				case TypeCode.Decimal: return true;
			}
			return false;
		}

		// Converts a value to the given type; null, DBNull and empty text become null. ok is false when it cannot.
		internal static object Coerce(object v, Type t, out bool ok)
		{
			ok = true;
			if (v == null || v is DBNull) return null;
			if (t == null || t == typeof(object) || t.IsInstanceOfType(v)) return v;
			t = Nullable.GetUnderlyingType(t) ?? t;
			var ci = CultureInfo.CurrentCulture;
			try
			{
				string s = v as string;
				if (s != null)
				{
					s = s.Trim();
					if (s.Length == 0) return null;
					if (IsNumeric(t)) return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, ci), t, ci);
					if (t == typeof(bool))
					{
						bool b;
						if (bool.TryParse(s, out b)) return b;
						string u = s.ToUpperInvariant();
						if (u == "1" || u == "Y" || u == "YES" || u == "T") return true;
						if (u == "0" || u == "N" || u == "NO" || u == "F") return false;
					}
				}
				if (t == typeof(string)) return Convert.ToString(v, ci);
				return Convert.ChangeType(v, t, ci);
			}
			catch (Exception) { ok = false; return v; }
		}

		// Two-value check formats ("Y;N") are shown as check boxes, not used as .NET format strings.
		static readonly string[] CheckFormats = { "Y;N", "YES;NO", "0;1", "1;0", "T;F" };
		internal static bool IsCheckFormat(string fmt)
		{
			return Array.IndexOf(CheckFormats, (fmt ?? "").ToUpperInvariant()) >= 0;
		}

		public string GetDataDisplay(int row, int col)
		{
			object v = GetData(row, col);
			if (v == null || v is DBNull) return "";
			if (_cols[col].DataMap != null && row >= _rows.Fixed && _cols[col].DataMap.Contains(v)) v = _cols[col].DataMap[v];
			string fmt = _cols[col].Format;
			var f = v as IFormattable;
			if (f != null && row >= _rows.Fixed && fmt.Length > 0 && !IsCheckFormat(fmt))
			{
				try { return f.ToString(fmt, CultureInfo.CurrentCulture); }
				catch (FormatException) { }
			}
			return Convert.ToString(v, CultureInfo.CurrentCulture);
		}

		// Bool columns keep the check state in their data; other cells keep it beside the data.
		public void SetCellCheck(int row, int col, CheckEnum check)
		{
			if (_cols[col].DataType == typeof(bool) && row >= _rows.Fixed) { SetData(row, col, check == CheckEnum.Checked); return; }
			if (check == CheckEnum.None) _rows[row].Checks.Remove(_cols[col]);
			else _rows[row].Checks[_cols[col]] = check;
			Invalidate();
		}

		public CheckEnum GetCellCheck(int row, int col)
		{
			if (_cols[col].DataType == typeof(bool) && row >= _rows.Fixed)
			{
				object v = GetData(row, col);
				return v is bool && (bool)v ? CheckEnum.Checked : CheckEnum.Unchecked;
			}
			CheckEnum ck;
			return _rows[row].Checks.TryGetValue(_cols[col], out ck) ? ck : CheckEnum.None;
		}

		public void Clear(ClearFlags flags, int r1, int c1, int r2, int c2)
		{
			for (int r = Math.Max(0, Math.Min(r1, r2)); r <= Math.Min(Math.Max(r1, r2), _rows.Count - 1); r++)
				for (int c = Math.Max(0, Math.Min(c1, c2)); c <= Math.Min(Math.Max(c1, c2), _cols.Count - 1); c++)
				{
					if ((flags & ClearFlags.Content) != 0) { SetData(r, c, null); _rows[r].Checks.Remove(_cols[c]); }
					if ((flags & ClearFlags.Style) != 0 && _rows[r].HasCellStyles) _rows[r].CellStyles.Remove(_cols[c]);
				}
			Invalidate();
		}

		public CellRange GetCellRange(int row, int col) { return new CellRange(this, row, col, row, col); }
		public CellRange GetCellRange(int r1, int c1, int r2, int c2) { return new CellRange(this, r1, c1, r2, c2); }

		// First row from rowStart whose value in col reads the same as objFind, ignoring case; -1 if none.
		public int FindRow(object objFind, int rowStart, int col, bool wrap)
		{
			string s = Convert.ToString(objFind, CultureInfo.CurrentCulture) ?? "";
			int n = _rows.Count;
			rowStart = Math.Max(0, rowStart);
			for (int pass = 0; pass < (wrap ? 2 : 1); pass++)
				for (int r = pass == 0 ? rowStart : _rows.Fixed; r < (pass == 0 ? n : Math.Min(rowStart, n)); r++)
				{
					object v = GetData(r, col);
					if (v is DBNull) v = null;
					if (string.Equals(Convert.ToString(v, CultureInfo.CurrentCulture) ?? "", s, StringComparison.CurrentCultureIgnoreCase)) return r;
				}
			return -1;
		}

		// Tab-separated columns and newline-separated rows of the selection.
		public string Clip
		{
			get
			{
				CellRange sel = Selection;
				if (!sel.IsValid) return "";
				var sb = new StringBuilder();
				for (int r = sel.r1; r <= sel.r2; r++)
				{
					if (r > sel.r1) sb.Append("\r\n");
					for (int c = sel.c1; c <= sel.c2; c++)
					{
						if (c > sel.c1) sb.Append('\t');
						object v = GetData(r, c);
						sb.Append(v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture));
					}
				}
				return sb.ToString();
			}
			set
			{
				CellRange sel = Selection;
				if (!sel.IsValid || value == null) return;
				string[] lines = value.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
				for (int i = 0; i < lines.Length && sel.r1 + i < _rows.Count; i++)
				{
					string[] cells = lines[i].Split('\t');
					for (int j = 0; j < cells.Length && sel.c1 + j < _cols.Count; j++) SetData(sel.r1 + i, sel.c1 + j, cells[j]);
				}
			}
		}
		#endregion

		#region binding
		// A DataTable (its DefaultView) or a DataView; rows follow the view and cells write through to it.
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				FinishEditing(false);
				if (_view != null) _view.ListChanged -= OnViewListChanged;
				DataView view = value as DataView ?? (value is DataTable ? ((DataTable)value).DefaultView : null);
				// Only a DataTable or a DataView is accepted in this stub, and any other non-null
				// source throws NotSupportedException; C1FlexGrid also binds to other sources,
				// such as a BindingSource or a list.
				if (value != null && view == null) throw new NotSupportedException("DataSource must be a DataTable or a DataView.");
				_dataSource = value;
				_view = view;
				if (_view != null) _view.ListChanged += OnViewListChanged;
				BuildColumns();
				BuildRows();
				_row = _col = -1;
				int r = _rows.Count > _rows.Fixed ? _rows.Fixed : -1, c = _cols.Count > _cols.Fixed ? _cols.Fixed : -1;
				SetCursor(r, c, r, c, true);
				OnDataRefresh(new ListChangedEventArgs(ListChangedType.Reset, -1));
			}
		}

		// Named columns keep their place and settings, bound when a data column has their name; the
		// other data columns are added after them. Unnamed columns and columns added by an earlier
		// binding whose name the new data lacks are dropped.
		void BuildColumns()
		{
			if (_view == null) { foreach (Column c in _cols) c._bound = false; return; }
			DataColumnCollection dcs = _view.Table.Columns;
			var result = new List<Column>(_cols._list.Take(_cols.Fixed));
			var used = new HashSet<DataColumn>();
			foreach (Column c in result) c._bound = false;
			foreach (Column c in _cols._list.Skip(_cols.Fixed))
			{
				DataColumn dc = c.Name.Length > 0 ? dcs[c.Name] : null;
				if (dc != null && used.Add(dc)) Bind(c, dc);
				else if (c.Name.Length == 0 || c._auto) continue;
				else c._bound = false;
				result.Add(c);
			}
			foreach (DataColumn dc in dcs)
			{
				if (used.Contains(dc)) continue;
				var c = new Column(this) { Caption = dc.Caption, _auto = true };
				Bind(c, dc);
				result.Add(c);
			}
			_cols.Replace(result);
		}

		static void Bind(Column c, DataColumn dc)
		{
			c.Name = dc.ColumnName;
			c.DataType = dc.DataType;
			c._bound = true;
		}

		internal void BuildRows()
		{
			_rows.Truncate(_rows.Fixed);
			if (_view != null)
				for (int i = 0; i < _view.Count; i++) _rows.Append(new Row(this) { _dataIndex = i });
			StructureChanged();
		}

		void OnViewListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemChanged:
					break;
				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorDeleted:
				case ListChangedType.PropertyDescriptorChanged:
					FinishEditing(false);
					BuildColumns();
					BuildRows();
					break;
				case ListChangedType.ItemAdded:
					if (e.NewIndex == _rows.Count - _rows.Fixed && e.NewIndex == _view.Count - 1)
					{
						_rows.Append(new Row(this) { _dataIndex = e.NewIndex });
						StructureChanged();
						break;
					}
					goto default;
				default:
					FinishEditing(false);
					BuildRows();
					break;
			}
			Invalidate();
			OnDataRefresh(e);
		}

		// Adds a row to the bound view and returns the grid row that shows it.
		internal Row AddBoundRow()
		{
			DataRowView drv = _view.AddNew();
			drv.EndEdit();
			for (int i = _rows.Fixed; i < _rows.Count; i++)
			{
				int d = _rows[i]._dataIndex;
				if (d >= 0 && d < _view.Count && _view[d].Row == drv.Row) return _rows[i];
			}
			return _rows[_rows.Count - 1];
		}

		// Keeps the cursor and the scroll position inside the grid after rows or columns changed.
		internal void StructureChanged()
		{
			if (_row >= _rows.Count) _row = _rowSel = _rows.Count > _rows.Fixed ? _rows.Count - 1 : -1;
			if (_rowSel >= _rows.Count) _rowSel = _row;
			if (_col >= _cols.Count) _col = _colSel = _cols.Count > _cols.Fixed ? _cols.Count - 1 : -1;
			if (_colSel >= _cols.Count) _colSel = _col;
			ClampScroll();
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _view != null) _view.ListChanged -= OnViewListChanged;
			base.Dispose(disposing);
		}
		#endregion

		#region sorting
		// A bound column sorts the DataView; otherwise the scrollable rows are reordered in place.
		public void Sort(SortFlags flags, int col)
		{
			FinishEditing(true);
			Column column = _cols[col];
			foreach (Column c in _cols) c.Sort = SortFlags.None;
			column.Sort = flags;
			bool desc = (flags & SortFlags.Descending) != 0;
			if (_view != null)
			{
				if (column._bound) _view.Sort = "[" + column.Name + "]" + (desc ? " DESC" : " ASC");
				return;
			}
			bool ignoreCase = (flags & SortFlags.IgnoreCase) != 0;
			var rows = _rows._list.Skip(_rows.Fixed).ToList();
			Comparison<object> cmp = (a, b) => CompareValues(a, b, ignoreCase);
			var sorted = desc
				? rows.OrderByDescending(r => r.Data.ContainsKey(column) ? r.Data[column] : null, Comparer<object>.Create(cmp)).ToList()
				: rows.OrderBy(r => r.Data.ContainsKey(column) ? r.Data[column] : null, Comparer<object>.Create(cmp)).ToList();
			_rows.Replace(_rows.Fixed, sorted);
			Invalidate();
		}

		static int CompareValues(object a, object b, bool ignoreCase)
		{
			if (a is DBNull) a = null;
			if (b is DBNull) b = null;
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
			if (IsNumeric(a.GetType()) && IsNumeric(b.GetType())) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
			return string.Compare(a.ToString(), b.ToString(), ignoreCase, CultureInfo.CurrentCulture);
		}

		// A click on a column header: toggles the sort order, with BeforeSort able to cancel.
		void SortByHeader(int col)
		{
			SortFlags order = (_cols[col].Sort & SortFlags.Ascending) != 0 ? SortFlags.Descending : SortFlags.Ascending;
			var e = new SortColEventArgs(col, order);
			if (BeforeSort != null) BeforeSort(this, e);
			if (e.Cancel) return;
			Sort(e.Order, col);
			if (AfterSort != null) AfterSort(this, e);
		}
		#endregion

		#region cursor and selection
		public void Select(int row, int col) { SetCursor(row, col, row, col, true); }

		// Moves the cursor to (r1, c1) and selects up to (r2, c2).
		public void Select(int r1, int c1, int r2, int c2, bool show) { SetCursor(r1, c1, r2, c2, show); }

		void SetCursor(int row, int col, int rowSel, int colSel, bool show)
		{
			if (!FinishEditing(true)) return;
			row = Math.Max(-1, Math.Min(row, _rows.Count - 1));
			col = Math.Max(-1, Math.Min(col, _cols.Count - 1));
			CellRange old = GetCellRange(_row, _col);
			bool changed = row != _row || col != _col;
			_row = row; _col = col;
			_rowSel = Math.Max(-1, Math.Min(rowSel, _rows.Count - 1));
			_colSel = Math.Max(-1, Math.Min(colSel, _cols.Count - 1));
			if (show) ShowCell(row, col);
			Invalidate();
			if (changed && AfterRowColChange != null) AfterRowColChange(this, new RangeEventArgs(old, GetCellRange(row, col)));
		}
		#endregion
	}
}
