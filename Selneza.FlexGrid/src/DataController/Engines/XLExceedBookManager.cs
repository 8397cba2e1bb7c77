/*
 * Saves a grid that is too large for one sheet into a single workbook, splitting its sheets by the
 * data-control handler's FileMaxRow and FileMaxColumn limits.
 */
using System.Collections.Generic;
using System.Data;

namespace Selneza.FlexGrid.DataController.Engines
{
	/// <summary>
	/// 255 컬럼 / 65000 행을 넘는 그리드의 엑셀 저장 (통합 문서 하나에 FileMaxRow 행, FileMaxColumn 컬럼씩 시트를 나누어 쓴다)
	/// </summary>
	internal class XLExceedBookManager : XLBookManager
	{
		internal XLExceedBookManager(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, string checkColumnName)
			: base(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, checkColumnName)
		{
		}

		internal override void SaveFile(string fileName, List<string> columns)
		{
			DataControlHandler handler = _flex.DataControlProcess;
			int maxRow, maxColumn;
			// A missing, unreadable, zero or negative setting falls back to 65000 rows or 255
			// columns. A positive limit also keeps SaveBook's loops moving forward.
			if (!int.TryParse(handler.FileMaxRow, out maxRow) || maxRow <= 0) maxRow = 65000;
			if (!int.TryParse(handler.FileMaxColumn, out maxColumn) || maxColumn <= 0) maxColumn = 255;

			DataTable dt = GetTable();
			SaveBook(fileName, dt, GetColumns(dt, columns), maxRow, maxColumn);
		}
	}
}
