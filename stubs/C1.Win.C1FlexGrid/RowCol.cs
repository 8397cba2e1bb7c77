// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// Rows, columns and their collections.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
	// Members rows and columns share.
	public abstract class RowCol
	{
		internal readonly C1FlexGrid _grid;
		bool _visible = true;
		Type _dataType;
		string _format = "", _editMask = "";
		internal TextAlignEnum? _textAlign;
		internal CellStyle _style;

		internal RowCol(C1FlexGrid grid) { _grid = grid; AllowEditing = true; ImageAndText = true; }

		public bool Visible { get { return _visible; } set { _visible = value; _grid.Invalidate(); } }
		public bool AllowEditing { get; set; }
		public bool AllowMerging { get; set; }
		public Type DataType { get { return _dataType; } set { _dataType = value; _grid.Invalidate(); } }
		public string Format { get { return _format; } set { _format = value ?? ""; _grid.Invalidate(); } }
		public string EditMask { get { return _editMask; } set { _editMask = value ?? ""; } }
		public TextAlignEnum TextAlign
		{
			get { return _textAlign ?? TextAlignEnum.GeneralCenter; }
			set { _textAlign = value; _grid.Invalidate(); }
		}
		public ImageAlignEnum ImageAlign { get; set; }
		public bool ImageAndText { get; set; }
		public CellStyle Style { get { return _style ?? (_style = new CellStyle(_grid, this as Column)); } }
		public abstract int Index { get; }
		public abstract void Move(int index);
	}

	public class Row : RowCol
	{
		internal readonly Dictionary<Column, object> Data = new Dictionary<Column, object>();
		internal readonly Dictionary<Column, CheckEnum> Checks = new Dictionary<Column, CheckEnum>();
		Dictionary<Column, CellStyle> _cellStyles;
		internal int _index = -1, _dataIndex = -1;

		internal Row(C1FlexGrid grid) : base(grid) { }

		internal Dictionary<Column, CellStyle> CellStyles
		{
			get { return _cellStyles ?? (_cellStyles = new Dictionary<Column, CellStyle>()); }
		}
		internal bool HasCellStyles { get { return _cellStyles != null && _cellStyles.Count > 0; } }

		public object this[string colName] { get { return _grid[Index, colName]; } set { _grid[Index, colName] = value; } }
		public override int Index { get { return _grid.Rows.IndexOf(this); } }
		// Index of the row in the bound DataView; -1 for fixed and unbound rows.
		public int DataIndex { get { return _dataIndex; } }
		/// <summary>
		/// Always false in this stub, so no row is ever treated as an outline node; in C1FlexGrid a
		/// node row made by grouping or subtotals returns true.
		/// </summary>
		public bool IsNode { get { return false; } }
		// All rows have Rows.DefaultSize height.
		public int HeightDisplay { get { return Visible ? _grid.Rows.DefaultSize : 0; } }
		public override void Move(int index) { _grid.Rows.Move(Index, index); }
	}

	public class Column : RowCol
	{
		string _name = "", _caption = "";
		int _width = -1;
		internal bool _bound, _auto;   // bound to a data column; added by a binding

		internal Column(C1FlexGrid grid) : base(grid) { }

		public string Name { get { return _name; } set { _name = value ?? ""; } }
		// The text of the first fixed row.
		public string Caption { get { return _caption; } set { _caption = value ?? ""; _grid.Invalidate(); } }
		public int Width
		{
			get { return _width < 0 ? _grid.Cols.DefaultSize : _width; }
			set { _width = value; _grid.Invalidate(); }
		}
		public int WidthDisplay { get { return Visible ? Width : 0; } }
		public SortFlags Sort { get; internal set; }
		// Shows the mapped value of a cell's key.
		public IDictionary DataMap { get { return _dataMap; } set { _dataMap = value; _grid.Invalidate(); } }
		IDictionary _dataMap;
		public override int Index { get { return _grid.Cols.IndexOf(this); } }
		public override void Move(int index) { _grid.Cols.Move(Index, index); }
	}

	public class RowCollection
	{
		readonly C1FlexGrid _grid;
		internal readonly List<Row> _list = new List<Row>();
		bool _dirty;
		int _fixed = 1, _defaultSize = -1;

		internal RowCollection(C1FlexGrid grid) { _grid = grid; }

		// Includes the fixed rows. A bound grid takes its row count from the data source.
		public int Count
		{
			get { return _list.Count; }
			set
			{
				if (value < 0) value = 0;
				if (_grid.BoundView != null) return;
				while (_list.Count < value) Append(new Row(_grid));
				if (_list.Count > value) { _list.RemoveRange(value, _list.Count - value); _dirty = true; }
				if (_fixed > value) _fixed = value;
				_grid.StructureChanged();
			}
		}

		public int Fixed
		{
			get { return _fixed; }
			set
			{
				_fixed = Math.Max(0, value);
				if (_grid.BoundView != null) _grid.BuildRows();
				else while (_list.Count < _fixed) Append(new Row(_grid));
				_grid.StructureChanged();
			}
		}

		public int DefaultSize
		{
			get { return _defaultSize > 0 ? _defaultSize : _grid.Font.Height + 4; }
			set { _defaultSize = value; _grid.Invalidate(); }
		}

		public Row this[int index] { get { return _list[index]; } }

		// On a bound grid a new row is added to the data source.
		public Row Add()
		{
			if (_grid.BoundView != null) return _grid.AddBoundRow();
			Row r = Append(new Row(_grid));
			_grid.StructureChanged();
			return r;
		}

		public Row Insert(int index)
		{
			if (_grid.BoundView != null) return _grid.AddBoundRow();
			var r = new Row(_grid);
			_list.Insert(Math.Max(0, Math.Min(index, _list.Count)), r);
			_dirty = true;
			_grid.StructureChanged();
			return r;
		}

		public void Remove(int index)
		{
			Row r = _list[index];
			if (_grid.BoundView != null && r._dataIndex >= 0) { _grid.BoundView[r._dataIndex].Delete(); return; }
			_list.RemoveAt(index);
			r._index = -1;
			_dirty = true;
			_grid.StructureChanged();
		}

		internal Row Append(Row r)
		{
			if (!_dirty) r._index = _list.Count;
			_list.Add(r);
			return r;
		}

		internal void Truncate(int count)
		{
			if (_list.Count > count) _list.RemoveRange(count, _list.Count - count);
			while (_list.Count < count) Append(new Row(_grid));
		}

		internal void Replace(int start, IList<Row> rows)
		{
			for (int i = 0; i < rows.Count; i++) _list[start + i] = rows[i];
			_dirty = true;
		}

		internal int IndexOf(Row r)
		{
			if (_dirty)
			{
				foreach (Row x in _list) x._index = -1;
				for (int i = 0; i < _list.Count; i++) _list[i]._index = i;
				_dirty = false;
			}
			return r._index;
		}

		internal void Move(int from, int to)
		{
			Row r = _list[from];
			_list.RemoveAt(from);
			_list.Insert(Math.Max(0, Math.Min(to, _list.Count)), r);
			_dirty = true;
			_grid.StructureChanged();
		}
	}

	public class ColumnCollection : IEnumerable<Column>
	{
		readonly C1FlexGrid _grid;
		internal readonly List<Column> _list = new List<Column>();
		int _fixed = 1;
		/// <summary>
		/// Columns without a width of their own are fixed at 64 pixels in this stub, with no
		/// setter, whereas C1FlexGrid lets Cols.DefaultSize be set.
		/// </summary>
		const int _defaultSize = 64;

		internal ColumnCollection(C1FlexGrid grid) { _grid = grid; }

		public int Count
		{
			get { return _list.Count; }
			set
			{
				if (value < 0) value = 0;
				while (_list.Count < value) _list.Add(new Column(_grid));
				if (_list.Count > value) _list.RemoveRange(value, _list.Count - value);
				if (_fixed > value) _fixed = value;
				_grid.StructureChanged();
			}
		}

		public int Fixed
		{
			get { return _fixed; }
			set
			{
				_fixed = Math.Max(0, value);
				while (_list.Count < _fixed) _list.Add(new Column(_grid));
				_grid.StructureChanged();
			}
		}

		internal int DefaultSize { get { return _defaultSize; } }

		public Column this[int index] { get { return _list[index]; } }

		// A name that no column has gives null. An exact match wins over one that differs in case.
		public Column this[string name]
		{
			get
			{
				if (string.IsNullOrEmpty(name)) return null;
				Column found = null;
				foreach (Column c in _list)
				{
					if (c.Name == name) return c;
					if (found == null && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) found = c;
				}
				return found;
			}
		}

		public bool Contains(string name) { return this[name] != null; }

		public IEnumerator<Column> GetEnumerator() { return _list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }

		internal int IndexOf(Column c) { return _list.IndexOf(c); }

		internal void Replace(List<Column> cols)
		{
			_list.Clear();
			_list.AddRange(cols);
			_grid.StructureChanged();
		}

		internal void Move(int from, int to)
		{
			Column c = _list[from];
			_list.RemoveAt(from);
			_list.Insert(Math.Max(0, Math.Min(to, _list.Count)), c);
			_grid.StructureChanged();
		}
	}
}
