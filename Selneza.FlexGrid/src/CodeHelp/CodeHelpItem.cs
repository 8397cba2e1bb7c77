/*
 * Holds the code-help settings of one grid column: the help ID, when the help shows, the grid
 * columns that take its result, the matching result-table columns, the DeleteColNames list and the
 * result mode. Every constructor ends in the one that sets all fields except UserHelpID.
 */
namespace Selneza.FlexGrid.CodeHelp
{
	using Melralia.Common.Forms.Help;

	/// <summary>
	/// 컬럼 하나에 걸린 코드도움창 설정
	/// </summary>
	internal class CodeHelpItem
	{
		public HelpID HelpID;
		public string UserHelpID;
		public ShowHelpEnum ShowHelpEnum;
		public string[] ColNames;
		public string[] DtColNames;
		public string[] DeleteColNames;
		public ResultMode ResultMode;

		/// <summary>
		/// Two-column form: the code value and code name columns become ColNames in that order, and
		/// DtColNames stays null.
		/// </summary>
		public CodeHelpItem(HelpID helpID, ShowHelpEnum showHelpEnum, string codeValueColName, string codeNameColName, string[] deleteColNames, ResultMode resultMode)
			: this(helpID, showHelpEnum, new string[] { codeValueColName, codeNameColName }, null, deleteColNames, resultMode)
		{
		}

		public CodeHelpItem(HelpID helpID, ShowHelpEnum showHelpEnum, string[] colNames, string[] dtColNames, string[] deleteColNames, ResultMode resultMode)
		{
			HelpID = helpID;
			ShowHelpEnum = showHelpEnum;
			ColNames = colNames;
			DtColNames = dtColNames;
			DeleteColNames = deleteColNames;
			ResultMode = resultMode;
		}

		/// <summary>
		/// User-defined help: HelpID is always P_USER, and UserHelpID is stored after the chained
		/// constructor has run.
		/// </summary>
		public CodeHelpItem(string userHelpID, ShowHelpEnum showHelpEnum, string[] colNames, string[] dtColNames, string[] deleteColNames, ResultMode resultMode)
			: this(HelpID.P_USER, showHelpEnum, colNames, dtColNames, deleteColNames, resultMode)
		{
			UserHelpID = userHelpID;
		}
	}
}
