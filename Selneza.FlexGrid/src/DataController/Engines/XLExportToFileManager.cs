/*
 * Splits the grid's table into blocks of FileMaxRow rows and writes each block to its own
 * workbook, baseName_1.xls, baseName_2.xls and so on. It then stores the total in the handler and
 * calls ShowXLFileLauncher.
 */
using System.Data;

namespace Selneza.FlexGrid.DataController.Engines
{
	/// <summary>
	/// FileMaxRow 행씩 나누어 baseName_1.xls ~ baseName_n.xls 로 저장하고 파일 목록 창을 띄운다.
	/// </summary>
	internal class XLExportToFileManager : XLBookManager
	{
		internal XLExportToFileManager(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, string checkColumnName)
			: base(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, checkColumnName)
		{
		}

		internal void MakeFile(string baseName)
		{
			DataControlHandler handler = _flex.DataControlProcess;
			int maxRow, maxColumn;
			if (!int.TryParse(handler.FileMaxRow, out maxRow) || maxRow <= 0) maxRow = 65000;
			if (!int.TryParse(handler.FileMaxColumn, out maxColumn) || maxColumn <= 0) maxColumn = 255;

			DataTable dt = GetTable();
			int count = 0;
			// count == 0 forces one pass for an empty table, giving baseName_1.xls with captions
			// only; 130001 rows at 65000 give 3 files.
			for (int start = 0; start < dt.Rows.Count || count == 0; start += maxRow)
			{
				// Clone keeps the columns without rows, and ImportRow then copies in this block's
				// rows.
				DataTable part = dt.Clone();
				for (int i = start; i < dt.Rows.Count && i < start + maxRow; i++) part.ImportRow(dt.Rows[i]);
				// ThisFileCount is set before each save, so it holds the number of the file being
				// written.
				handler.ThisFileCount = ++count;
				SaveBook(baseName + string.Format("_{0}.xls", count), part, GetColumns(part, null), maxRow, maxColumn);
			}
			handler.AllFIleCount = count;
			handler.ShowXLFileLauncher(_flex, count);
		}
	}
}
