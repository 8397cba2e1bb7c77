/*
 * Output values of a stored procedure: rows of values by position, and the column names. Setting
 * a cell past the end grows the rows and the row's values, so a reader can fill values first and
 * name the columns afterwards.
 */
using System;

namespace Melralia.Common.Util
{
	/// <summary>
	/// 프로시저 output 파라미터
	/// </summary>
	[Serializable]
	public class OutParameters
	{
		private ArrayListExt _rows = new ArrayListExt();
		private ArrayListExt _columns = new ArrayListExt();

		public ArrayListExt Rows
		{
			get { return _rows; }
		}

		public int RowCount
		{
			get { return _rows.Count; }
		}

		public int ColCount
		{
			get { return _columns.Count; }
		}

		public object this[int row, int col]
		{
			get
			{
				ArrayListExt values = (ArrayListExt)_rows[row];
				return values == null ? null : values[col];
			}
			set
			{
				if (_rows[row] == null)
					_rows[row] = new ArrayListExt();
				((ArrayListExt)_rows[row])[col] = value;
			}
		}

		public void ColumnsAdd(string columnName)
		{
			_columns.Add(columnName);
		}

		public string GetColumnName(int col)
		{
			return (string)_columns[col];
		}
	}
}
