// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// Cell styles, the style collection, cell ranges and hit-test results.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
	public class CellStyle
	{
		readonly C1FlexGrid _grid;
		internal readonly Column _column;   // set for a column's own style: DataType follows the column
		Color _back, _fore;
		internal Font _font;
		internal TextAlignEnum? _align;
		Type _dataType;

		internal CellStyle(C1FlexGrid grid, Column column = null)
		{
			_grid = grid; _column = column; Border = new CellBorder(grid);
		}

		public Color BackColor { get { return _back; } set { _back = value; Changed(); } }
		public Color ForeColor { get { return _fore; } set { _fore = value; Changed(); } }
		public Font Font
		{
			get { return _font ?? (_grid != null ? _grid.Font : System.Windows.Forms.Control.DefaultFont); }
			set { _font = value; Changed(); }
		}
		public TextAlignEnum TextAlign
		{
			get { return _align ?? TextAlignEnum.GeneralCenter; }
			set { _align = value; Changed(); }
		}
		public Type DataType
		{
			get { return _column != null ? _column.DataType : _dataType; }
			set { if (_column != null) _column.DataType = value; else _dataType = value; }
		}
		public CellBorder Border { get; private set; }

		void Changed() { if (_grid != null) _grid.Invalidate(); }

		// Copies the colours, font and alignment this style sets over the given values.
		internal void ApplyTo(ref Color back, ref Color fore, ref Font font, ref TextAlignEnum align)
		{
			if (!_back.IsEmpty) back = _back;
			if (!_fore.IsEmpty) fore = _fore;
			if (_font != null) font = _font;
			if (_align.HasValue) align = _align.Value;
		}
	}

	public class CellBorder
	{
		readonly C1FlexGrid _grid;
		BorderStyleEnum _style = BorderStyleEnum.Flat;
		internal CellBorder(C1FlexGrid grid) { _grid = grid; }
		/// <summary>
		/// The setter is internal in this stub, so only the stub's own code can change a border's
		/// style. In C1FlexGrid the Style setter is public.
		/// </summary>
		public BorderStyleEnum Style { get { return _style; } internal set { _style = value; if (_grid != null) _grid.Invalidate(); } }
	}

	public class CellStyleCollection
	{
		readonly C1FlexGrid _grid;
		readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

		internal CellStyleCollection(C1FlexGrid grid)
		{
			_grid = grid;
			Normal = Add("Normal");
			Normal.BackColor = SystemColors.Window;
			Normal.ForeColor = SystemColors.WindowText;
			Alternate = Add("Alternate");
			Fixed = Add("Fixed");
			Fixed.BackColor = SystemColors.Control;
			Fixed.ForeColor = SystemColors.ControlText;
			Fixed.TextAlign = TextAlignEnum.CenterCenter;
			Highlight = Add("Highlight");
			Highlight.BackColor = SystemColors.Highlight;
			Highlight.ForeColor = SystemColors.HighlightText;
		}

		public CellStyle Normal { get; private set; }
		public CellStyle Alternate { get; private set; }
		public CellStyle Fixed { get; private set; }
		internal CellStyle Highlight { get; private set; }

		// A name that is not in the collection gives null.
		public CellStyle this[string name]
		{
			get { CellStyle s; return name != null && _styles.TryGetValue(name, out s) ? s : null; }
		}

		public CellStyle Add(string name)
		{
			CellStyle s = this[name];
			if (s == null) _styles[name] = s = new CellStyle(_grid);
			return s;
		}
	}

	public struct CellRange
	{
		public int r1, c1, r2, c2;
		readonly C1FlexGrid _grid;

		internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
		{
			_grid = grid; r1 = row1; c1 = col1; r2 = row2; c2 = col2;
		}

		public bool IsValid
		{
			get
			{
				if (_grid == null) return false;
				int rc = _grid.Rows.Count, cc = _grid.Cols.Count;
				return r1 >= 0 && r2 >= 0 && c1 >= 0 && c2 >= 0 && r1 < rc && r2 < rc && c1 < cc && c2 < cc;
			}
		}

		// A new style given to every cell of the range.
		public CellStyle StyleNew
		{
			// In this stub, each read builds a fresh style, puts it on every cell of the range and
			// replaces any style set there before. C1FlexGrid's StyleNew instead returns the
			// range's existing custom style and creates one only when there is none.
			get
			{
				if (!IsValid) throw new InvalidOperationException("Invalid cell range.");
				var style = new CellStyle(_grid);
				for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
					for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
						_grid.Rows[r].CellStyles[_grid.Cols[c]] = style;
				_grid.Invalidate();
				return style;
			}
		}
	}

	public struct HitTestInfo
	{
		internal HitTestInfo(HitTestTypeEnum type, int row, int col) : this() { Type = type; Row = row; Column = col; }
		public HitTestTypeEnum Type { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}
}
