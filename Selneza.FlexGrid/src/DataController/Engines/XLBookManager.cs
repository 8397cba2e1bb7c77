/*
 * Builds a DataTable from a FlexGrid and writes it as an .xls workbook through NPOI's HSSF.
 * GetTable takes real values or display text and can drop hidden columns and unchecked rows;
 * GetColumns narrows the columns to the given names; SaveBook writes a caption row and the values,
 * splitting them into sheets by a row limit and a column limit. The base SaveFile sets the limits
 * to the table's own size, so everything lands on one sheet, while the subclasses reuse these
 * steps with other limits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using C1.Win.C1FlexGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Selneza.FlexGrid.DataController.Engines
{
	/// <summary>
	/// 그리드를 엑셀 통합 문서(.xls, NPOI 의 HSSF)로 저장 (첫 줄은 컬럼 캡션)
	/// </summary>
	internal class XLBookManager
	{
		protected FlexGrid _flex;
		private bool _isRealData;
		private bool _onlyVisibleColumn;
		private bool _onlyCheckedRows;
		private string _checkColumnName;

		internal XLBookManager(FlexGrid flex, bool isRealData, bool onlyVisibleColumn)
		{
			_flex = flex;
			_isRealData = isRealData;
			_onlyVisibleColumn = onlyVisibleColumn;
		}

		/// <summary>
		/// Chains with a null check column name, so GetTable uses the column "S" when
		/// onlyCheckedRows is set.
		/// </summary>
		internal XLBookManager(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, bool colCaptionFirst)
			: this(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, (string)null)
		{
		}

		/// <summary>
		/// onlyCheckedRows 이면 checkColumnName (없으면 "S") 컬럼이 체크된 행만
		/// </summary>
		internal XLBookManager(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, string checkColumnName)
			: this(flex, isRealData, onlyVisibleColumn)
		{
			_onlyCheckedRows = onlyCheckedRows;
			// A null or empty name falls back to the column "S".
			_checkColumnName = string.IsNullOrEmpty(checkColumnName) ? "S" : checkColumnName;
		}

		internal void SaveFile(string fileName)
		{
			SaveFile(fileName, null);
		}

		internal virtual void SaveFile(string fileName, List<string> columns)
		{
			DataTable dt = GetTable();
			// Limits equal to the row and column counts put the whole table on one sheet. Math.Max
			// keeps both at least 1: with a step of 0 the start stays 0, and the loop condition in
			// SaveBook would stay true forever.
			SaveBook(fileName, dt, GetColumns(dt, columns), Math.Max(dt.Rows.Count, 1), Math.Max(dt.Columns.Count, 1));
		}

		internal void SaveOnlyHeaderFile(string fileName)
		{
			// Clone copies the columns and captions without any rows, so the book gets only the
			// caption line.
			DataTable dt = GetTable().Clone();
			SaveBook(fileName, dt, GetColumns(dt, null), 1, Math.Max(dt.Columns.Count, 1));
		}

		/// <summary>
		/// columns 가 비어 있으면 모든 컬럼
		/// </summary>
		protected static List<DataColumn> GetColumns(DataTable dt, List<string> columns)
		{
			List<DataColumn> cols = new List<DataColumn>();
			foreach (DataColumn dc in dt.Columns)
				if (columns == null || columns.Count == 0 || columns.Contains(dc.ColumnName)) cols.Add(dc);
			return cols;
		}

		/// <summary>
		/// maxRow 행, maxColumn 컬럼씩 나누어 시트마다 캡션 줄과 값을 쓴다 (숫자는 숫자 셀)
		/// </summary>
		protected static void SaveBook(string fileName, DataTable dt, List<DataColumn> cols, int maxRow, int maxColumn)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			// The start == 0 and first == 0 terms make the first pass run even with no rows or no
			// columns, so at least one sheet is made. There is one sheet for each row block and
			// column block: 130000 rows and 300 columns with limits 65000 and 255 give 2 × 2 = 4
			// sheets.
			for (int start = 0; start == 0 || start < dt.Rows.Count; start += maxRow)
				for (int first = 0; first == 0 || first < cols.Count; first += maxColumn)
				{
					ISheet sheet = book.CreateSheet();
					// The last column block takes what is left; 300 columns with maxColumn 255
					// give blocks of 255 and 45.
					List<DataColumn> part = cols.GetRange(first, Math.Min(maxColumn, cols.Count - first));
					IRow header = sheet.CreateRow(0);
					for (int c = 0; c < part.Count; c++) header.CreateCell(c).SetCellValue(part[c].Caption);
					for (int r = start; r < dt.Rows.Count && r < start + maxRow; r++)
					{
						// Data goes from sheet row 1 down, under the captions, counted from the
						// start of the block.
						IRow row = sheet.CreateRow(r - start + 1);
						for (int c = 0; c < part.Count; c++)
						{
							object value = dt.Rows[r][part[c]];
							// TypeCode SByte through Decimal covers the integer types, Single,
							// Double and Decimal, which become numeric cells. DBNull, Boolean,
							// Char, DateTime and String values are written as their ToString text.
							TypeCode type = Convert.GetTypeCode(value);
							if (type >= TypeCode.SByte && type <= TypeCode.Decimal) row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
							else row.CreateCell(c).SetCellValue(value.ToString());
						}
					}
				}
			// FileMode.Create replaces any existing file of that name.
			using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				book.Write(fs);
		}

		protected DataTable GetTable()
		{
			// Real data keeps the column types and every row and column; display data is text from
			// the visible rows and columns only.
			DataTable dt = _isRealData ? _flex.GetTableFromGrid() : _flex.GetTableFromGridDisplay();
			// Columns are walked from the end so RemoveAt does not shift the ones still to check;
			// a table column with no grid column of that name stays.
			if (_onlyVisibleColumn)
				for (int i = dt.Columns.Count - 1; i >= 0; i--)
					if (_flex.Cols[dt.Columns[i].ColumnName] != null && !_flex.Cols[dt.Columns[i].ColumnName].Visible) dt.Columns.RemoveAt(i);
			// Skipped when the grid has no such column. Grid row r maps to table row r -
			// Rows.Fixed, and going upward keeps the lower indices valid after each removal.
			if (_onlyCheckedRows && _flex.Cols.Contains(_checkColumnName))
				for (int r = _flex.Rows.Count - 1; r >= _flex.Rows.Fixed; r--)
					if (_flex.GetCellCheck(r, _flex.Cols[_checkColumnName].Index) != CheckEnum.Checked) dt.Rows.RemoveAt(r - _flex.Rows.Fixed);
			return dt;
		}
	}
}
