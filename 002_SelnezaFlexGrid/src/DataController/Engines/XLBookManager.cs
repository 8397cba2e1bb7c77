using System.Collections.Generic;
using System.Data;
using C1.Win.C1FlexGrid;

namespace Selneza.FlexGrid.DataController.Engines
{
	/// <summary>
	/// 그리드를 엑셀에서 열리는 탭 구분 텍스트(.xls)로 저장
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
			_checkColumnName = string.IsNullOrEmpty(checkColumnName) ? "S" : checkColumnName;
		}

		internal void SaveFile(string fileName)
		{
			SaveFile(fileName, null);
		}

		internal void SaveFile(string fileName, List<string> columns)
		{
			SplitExporter.SaveFromSplitter(fileName, GetTable(), columns, "\t");
		}

		internal void SaveOnlyHeaderFile(string fileName)
		{
			SplitExporter.SaveFromSplitter(fileName, GetTable().Clone(), "\t");
		}

		protected DataTable GetTable()
		{
			DataTable dt = _isRealData ? _flex.GetTableFromGrid() : _flex.GetTableFromGridDisplay();
			if (_onlyVisibleColumn)
				for (int i = dt.Columns.Count - 1; i >= 0; i--)
					if (_flex.Cols[dt.Columns[i].ColumnName] != null && !_flex.Cols[dt.Columns[i].ColumnName].Visible) dt.Columns.RemoveAt(i);
			if (_onlyCheckedRows && _flex.Cols.Contains(_checkColumnName))
				for (int r = _flex.Rows.Count - 1; r >= _flex.Rows.Fixed; r--)
					if (_flex.GetCellCheck(r, _flex.Cols[_checkColumnName].Index) != CheckEnum.Checked) dt.Rows.RemoveAt(r - _flex.Rows.Fixed);
			return dt;
		}
	}
}
