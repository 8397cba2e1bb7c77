/*
 * Builds an export file from a FlexGrid and opens it, keeping the target folder, file name,
 * delimiter, export type and row and column limits as shared instance state. Every export first
 * calls MakeFileName, which gives a timestamped name in ExportDir, or MakeFileNameByForm, which
 * uses the name chosen in the dialog. It then hands the grid to XLBookManager,
 * XLExceedBookManager, XLExportToFileManager or SplitExporter and starts the written file.
 * ShowUserDefineDlg fills that state from frmUserDefineExport and routes through LaunchDocument or
 * LaunchDocumentExceed, so the ByForm, Ex and Exceed methods rely on the dialog values being set
 * first. ExportToExcelEx moves to the multi-sheet path once the grid passes 255 columns or 65000
 * rows.
 */
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using Selneza.FlexGrid.DataController.Forms;
using Selneza.FlexGrid.DataController.Engines;
using Selneza.FlexGrid.Automation;
using Selneza.FlexGrid.Utils;

namespace Selneza.FlexGrid.DataController
{
	#region ■ DataControlHandler ■
	/// <summary>
	/// 데이터 Exporting 기능 관련 제어 클래스
	/// </summary>
	internal class DataControlHandler
	{
		#region ◇ 멤버 변수 ◇

		/// <summary>
		/// Holds the column names chosen in the dialog, which the by-form exporters pass on so that
		/// only those columns are written. It is reset to an empty list each time the dialog opens.
		/// </summary>
		private List<string> _printColumnName = null;

		private string _exportDir = null;
		private string _fileType = null;
		private string _fileName = null;
		/// <summary>
		/// Holds the delimiter for the text exports, which is set only from the dialog.
		/// </summary>
		private string _fileSplit = null;
		private string _fileMaxRow = null;
		private string _fileMaxColumn = null;

		private bool _isPrintSheet = false;
		private bool _isOptionActivate = false;
		
		/// <summary>
		/// Holds the export mode, 1 to 4, from the dialog, and stays -1 until a dialog is accepted.
		/// Modes 1 and 3 export with isRealData false and modes 2 and 4 with true. Modes 1 and 2
		/// keep only visible columns, while 3 and 4 keep all columns.
		/// </summary>
		private int _fileExportType = -1;
		private int _allFileCount = 0;
		private int _thisFileCount = 0;

		#endregion

		#region ◇ 속성 ◇

		internal List<string> PrintColumnName
		{
			get { return _printColumnName; }
			set { _printColumnName = value; }
		}
		internal string ExportDir
		{
			get { return _exportDir; }
			set { _exportDir = value; }
		}
		internal string FileType
		{
			get { return _fileType; }
			set { _fileType = value; }
		}
		internal string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		internal string FileSplit
		{
			get { return _fileSplit; }
			set { _fileSplit = value; }
		}
		internal string FileMaxRow
		{
			get { return _fileMaxRow; }
			set { _fileMaxRow = value; }
		}
		internal string FileMaxColumn
		{
			get { return _fileMaxColumn; }
			set { _fileMaxColumn = value; }
		}
		internal bool IsPrintSheet
		{
			get { return _isPrintSheet; }
			set { _isPrintSheet = value; }
		}
		internal bool IsOptionActivate
		{
			get { return _isOptionActivate; }
			set { _isOptionActivate = value; }
		}
		internal int FileExportType
		{
			get { return _fileExportType; }
			set { _fileExportType = value; }
		}
		internal int AllFIleCount
		{
			get { return _allFileCount; }
			set { _allFileCount = value; }
		}
		internal int ThisFileCount
		{
			get { return _thisFileCount; }
			set { _thisFileCount = value; }
		}

		#endregion

		#region ◇ 생성자 ◇

		public DataControlHandler()
		{
			// Sets the default folder. ShowUserDefineDlg replaces it with the dialog's path, and
			// that path stays in effect for every later export from this instance.
			ExportDir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ERPUExport");
		}

		#endregion

		#region ◇ 내부 메서드(Export To Excel) ◇
		/// <summary>
		/// 현재 그리드의 Header 정보만 엑셀로 변환하여 지정한 경로에 저장
		/// </summary>
		internal void ExportToExcelOnlyHeader(FlexGrid flex, bool isRealData, bool OnlyVisibleColumn)
		{
			// Builds the name straight from ExportDir and the timestamp without going through
			// MakeFileName, so FileName is left unchanged.
			string fileName = Path.Combine(ExportDir, CommonFnc.CurrentDateTimeTo14());

			XLBookManager xl = new XLBookManager(flex, true, false);
			xl.SaveOnlyHeaderFile(fileName + ".xls");
		}
		/// <summary>
		/// 현재 그리드의 변환 속성에 따라 엑셀 변환
		/// </summary>
		internal void ExportToExcel(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, bool colCaptionFirst)
		{
			MakeFileName();
			XLBookManager xl = new XLBookManager(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, colCaptionFirst);
			// FileName stays without an extension, and ".xls" is added at each use.
			xl.SaveFile(FileName + ".xls");
			// Passing a document path to Process.Start opens the file in the program that Windows
			// associates with .xls.
			Process.Start(FileName + ".xls");
		}
		internal void ExportToExcel(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, string checkColumnName)
		{
			MakeFileName();
			XLBookManager xl = new XLBookManager(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, checkColumnName);
			xl.SaveFile(FileName + ".xls");
			Process.Start(FileName + ".xls");
		}
		internal void ExportToExcel(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName)
		{
			ExportToExcel(flex, isRealData, onlyVisibleColumn, firstLineColumnName, false, (string)null);
		}
		internal void ExportToExcel(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, string checkColumnName, bool onlyHeader)
		{
			MakeFileName();
			XLBookManager xl = new XLBookManager(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, checkColumnName);
			// The same workbook setup writes either only the header or the full data, depending on
			// the flag.
			if (onlyHeader)
				xl.SaveOnlyHeaderFile(FileName + ".xls");
			else                       
			    xl.SaveFile(FileName + ".xls");
			Process.Start(FileName + ".xls");
		}
		internal void ExportToExcel(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyHeader)
		{
			ExportToExcel(flex, isRealData, onlyVisibleColumn, firstLineColumnName, false, (string)null, onlyHeader);
		}
		/// <summary>
		/// check 된 열만 데이터에 체크하여 엑셀 변환
		/// </summary>
		internal void ExportToExcel(FlexGrid flex, bool isRealData, bool onlyVisibleColumn)
		{
			MakeFileName();
			XLBookManager xl = new XLBookManager(flex, isRealData, onlyVisibleColumn);
			xl.SaveFile(FileName + ".xls");
			Process.Start(FileName + ".xls");
		}

		internal void ExportToExcelEx(FlexGrid flex, bool isRealData, bool onlyVisibleColumn)
		{
			// Counts only visible columns, whatever onlyVisibleColumn says. For example, 300
			// visible columns, or 65001 rows, send the export to the exceed path.
			if (ColumnExceedCount(flex, true) > 255 || flex.Rows.Count > 65000)
				ExportToExcelExceed(flex, isRealData, onlyVisibleColumn, false);
			else
				ExportToExcel(flex, isRealData, onlyVisibleColumn);
		}
		/// <summary>
		/// 사용자가 지정한 속성에 따라 엑셀 변환
		/// </summary>
		private void ExportToExcelByForm(FlexGrid flex, bool isRealData, bool onlyVisibleColumn)
		{
			MakeFileNameByForm();
			XLBookManager xl = new XLBookManager(flex, isRealData, onlyVisibleColumn);
			xl.SaveFile(FileName + ".xls", PrintColumnName);
			Process.Start(FileName + ".xls");
		}
		private void ExportToExcelExceed(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool isByForm)
		{
			XLExceedBookManager xlE;

			if (isByForm)
			{
				MakeFileNameByForm();
				
				// 엑셀 변환
				if (IsPrintSheet)
				{
					// In print-sheet mode a workbook is written and opened.
					xlE = new XLExceedBookManager(flex, isRealData, onlyVisibleColumn, false, false, null);
					xlE.SaveFile(FileName + ".xls");
					Process.Start(FileName + ".xls");
				}
				// 파일 변환
				else
				{
					XLExportToFileManager xlF = new XLExportToFileManager(flex, isRealData, onlyVisibleColumn, false, false, null);
					// In file mode only the extension-less FileName is passed, and nothing is
					// opened afterwards.
					xlF.MakeFile(FileName);
				}
			}
			else
			{
				MakeFileName();
				// Fixes the limits at 65000 rows and 255 columns and turns the option off before
				// XLExceedBookManager is built. This overwrites any row count and option flag left
				// by an earlier dialog.
				FileMaxRow = "65000";
				FileMaxColumn = "255";
				IsOptionActivate = false;
				xlE = new XLExceedBookManager(flex, isRealData, onlyVisibleColumn, false, false, null);
				xlE.SaveFile(FileName + ".xls");
				Process.Start(FileName + ".xls");
			}
		}
		#endregion

		#region ◇ 내부 메서드(Export To CSV) ◇

		internal void ExportToCSV(FlexGrid flex)
		{
			MakeFileName();
			// Always writes the displayed grid table with a comma delimiter, and opens the result
			// in Notepad rather than in the associated program.
			SplitExporter.SaveFromSplitter(FileName + ".csv", flex.GetTableFromGridDisplay(), ",");
			Process.Start("notepad.exe", FileName + ".csv");
		}

		private void ExportToCSVEx(FlexGrid flex)
		{
			MakeFileNameByForm();
			// Types 1 and 2 read the displayed table, and types 3 and 4 read the underlying grid
			// table. PrintColumnName limits the columns in both cases.
			if (FileExportType == 1 || FileExportType == 2)
				SplitExporter.SaveFromSplitter(FileName + ".csv", flex.GetTableFromGridDisplay(), PrintColumnName, ",");
			else
				SplitExporter.SaveFromSplitter(FileName + ".csv", flex.GetTableFromGrid(), PrintColumnName, ",");
			Process.Start("notepad.exe", FileName + ".csv");
		}
		#endregion

		#region ◇ 내부 메서드(Export To Text) ◇

		/// <summary>
		/// 그리드 자체의 값을 Text로 변환
		/// </summary>
		internal void ExportToText(FlexGrid flex)
		{
			MakeFileName();
			// Uses whatever FileSplit holds as the delimiter.
			SplitExporter.SaveFromSplitter(FileName + ".txt", flex.GetTableFromGridDisplay(), FileSplit);
			Process.Start("notepad.exe", FileName + ".txt");
		}

		/// <summary>
		/// 사용자가 지정한 속성에 따라 Text 변환
		/// </summary>
		private void ExportToTextEx(FlexGrid flex)
		{
			MakeFileNameByForm();
			if (FileExportType == 1 || FileExportType == 2)
				SplitExporter.SaveFromSplitter(FileName + ".txt", flex.GetTableFromGridDisplay(), PrintColumnName, FileSplit);
			else
				SplitExporter.SaveFromSplitter(FileName + ".txt", flex.GetTableFromGrid(), PrintColumnName, FileSplit);
			Process.Start("notepad.exe", FileName + ".txt");
		}

		#endregion

		#region ◇ 메서드 ◇

		/// <summary>
		///	사용자 정의화 속성에 따라 Exporting
		/// </summary>
		internal void ShowUserDefineDlg(FlexGrid flex)
		{
			PrintColumnName = new List<string>();
			// Runs before the dialog so that the folder exists and FileName has a timestamped
			// default. If the dialog is cancelled, these values remain and PrintColumnName stays
			// an empty list.
			MakeFileName();

			frmUserDefineExport frm = new frmUserDefineExport();
			frm.ShowDialog(flex);

			if (frm.DialogResult != DialogResult.OK)
				return;

			PrintColumnName = frm.PrintColumnInfo;
			FileExportType = frm.FrmExportType;
			FileType = frm.FrmFileType;
			FileName = frm.FrmFileName;
			FileSplit = frm.FrmFileSplit;
			ExportDir = frm.FrmFilePath;
			// The column cap is always 255, and only the row cap comes from the dialog.
			FileMaxColumn = "255";
			FileMaxRow = frm.FrmRowCount;
			IsPrintSheet = frm.FrmisPrintSheet;
			IsOptionActivate = frm.FrmIsOptionActivate;

			// With the option on, the Excel exceed path is taken for every FileType, including CSV
			// and TEXT.
			if(IsOptionActivate)
				LaunchDocumentExceed(flex);
			else
				LaunchDocument(flex);
		}

		/// <summary>
		/// XLFileLauncher 기능 사용
		/// </summary>
		internal void ShowXLFileLauncher(FlexGrid flex, int allFileCount)
		{
			// The total file count is supplied by the caller.
			frmXLFileLauncher frm = new frmXLFileLauncher();
			frm.ShowDialog(flex, allFileCount);
		}

		/// <summary>
		/// Exporting 할 Column의 갯수 알아내기
		/// </summary>
		internal int ColumnExceedCount(FlexGrid flex)
		{
			int columnCount = 0;
			bool columnVisible = false;

			// Counts only visible columns when the option is off, or when it is on with type 1 or
			// 2. Types 3 and 4 count hidden columns too. For example, 10 columns with 3 hidden
			// give 7 for type 1 and 10 for type 3.
			if (IsOptionActivate)
			{
				if (FileExportType == 1 || FileExportType == 2)
					columnVisible = true;
			}
			else
				columnVisible = true;
			
			foreach (Column c in flex.Cols)
			{
				if (columnVisible && !c.Visible)
					continue;

				columnCount++;
			}
			return columnCount;
		}
		/// <summary>
		/// Gives the same count as the overload above, but takes the visibility choice as a
		/// parameter instead of reading it from the dialog state.
		/// </summary>
		internal int ColumnExceedCount(FlexGrid flex, bool columnVisible)
		{
			int columnCount = 0;
			bool columnVisible1 = false;

			columnVisible1 = columnVisible;

	
			foreach (Column c in flex.Cols)
			{
				if (columnVisible1 && !c.Visible)
					continue;

				columnCount++;
			}
			return columnCount;
		}
		#endregion

		#region ◇ 내부 메서드(etc) ◇
		
		/// <summary>
		/// 사용자 속성에 맞춰 파일 변환
		/// </summary>
		private void LaunchDocument(FlexGrid flex)
		{
			// The match is case-sensitive. Any other FileType writes nothing, and so does a
			// FileExportType outside 1 to 4 under "Excel".
			switch (FileType)
			{
				case "Excel":
					switch (FileExportType)
					{
						case 1:
							ExportToExcelByForm(flex, false, true);
							break;
						case 2:
							ExportToExcelByForm(flex, true, true);
							break;
						case 3:
							ExportToExcelByForm(flex, false, false);
							break;
						case 4:
							ExportToExcelByForm(flex, true, false);
							break;
					}
					break;
				case "CSV":

					ExportToCSVEx(flex);
					break;

				case "TEXT":

					ExportToTextEx(flex);
					break;
			}
		}
		private void LaunchDocumentExceed(FlexGrid flex)
		{
			// A FileExportType outside 1 to 4 exports nothing.
			switch (FileExportType)
			{
				case 1:
					ExportToExcelExceed(flex, false, true, true);
					break;
				case 2:
					ExportToExcelExceed(flex, true, true, true);
					break;
				case 3:
					ExportToExcelExceed(flex, false, false, true);
					break;
				case 4:
					ExportToExcelExceed(flex, true, false, true);
					break;

			}
		}
		/// <summary>
		/// 파일이 저장될 경로를 만들어 반환
		/// </summary>
		private void MakeFileName()
		{
			// 폴더 생성
			if (!Directory.Exists(ExportDir))
				Directory.CreateDirectory(ExportDir);

			// 날짜, 시간으로 파일이름 짓기
			FileName = Path.Combine(ExportDir, CommonFnc.CurrentDateTimeTo14());
		}
		/// <summary>
		/// Joins ExportDir with the bare name from the dialog, so it must run after FileName has
		/// been set from the dialog. It prefixes whatever FileName currently holds.
		/// </summary>
		private void MakeFileNameByForm()
		{
			// 폴더 생성
			if (!Directory.Exists(ExportDir))
				Directory.CreateDirectory(ExportDir);

			FileName = Path.Combine(ExportDir, FileName);
		}
		#endregion
	}
	#endregion
}
