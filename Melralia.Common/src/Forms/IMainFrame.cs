/*
 * Contract the main frame offers to pages and common modules. Its members fall into groups:
 * session and server info, data and message dictionaries, message display, pages, dates and
 * formats, help and combo data, and data access. Many members come as overload families that add a
 * replacement value or array, an icon/button type, or a detail text to a message code. Nearly all
 * data-access members return object, so callers cast the result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Common.Util;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메인 화면이 페이지와 공통 모듈에 제공하는 기능
	/// </summary>
	public interface IMainFrame
	{
		#region 사용자/서버 정보

		IGroupInfo GroupInfo { get; }

		ILoginInfo LoginInfo { get; }

		ILicenseInfo LicenseInfo { get; }

		string ServerKey { get; }

		string ServerKeyCommon { get; }

		string HostURL { get; }

		string WebServerURL { get; }

		string HostBizLogicDir { get; }

		string CurrentPageID { get; }

		string CurrentPageName { get; }

		string CurrentGrantMenu { get; }

		string CurrentModule { get; }

		EnumDbType DatabaseType { get; }

		Font GetFont { get; }

		/// <summary>
		/// IsClosing is the only property here with a setter.
		/// </summary>
		bool IsClosing { get; set; }

		#endregion

		#region 데이터/메세지 사전

		/// <summary>
		/// In the dictionary lookups, GetMessageDictionaryItem and Contains_MessageDictionaryItem
		/// share the same three shapes: a name alone, a name with one replacement value, or a name
		/// with an array.
		/// </summary>
		string DD(string ddKey);

		string GetDataDictionaryItem(string module, string name);

		string GetDataDictionaryItem(DataDictionaryTypes dicType, string name);

		string GetMessageDictionaryItem(string key);

		string GetMessageDictionaryItem(string name, object replace);

		string GetMessageDictionaryItem(string name, object[] replace);

		bool Contains_MessageDictionaryItem(string name);

		bool Contains_MessageDictionaryItem(string name, object replace);

		bool Contains_MessageDictionaryItem(string name, object[] replace);

		#endregion

		#region 메세지

		/// <summary>
		/// ShowMessage has seven overloads. Six take a code with no, one or many replacement
		/// values, each with or without an icon/button type string. The seventh takes a 공통메세지 value
		/// and params strings.
		/// </summary>
		DialogResult ShowMessageBox(int messageType, string message);

		DialogResult ShowMessage(string code);

		DialogResult ShowMessage(string code, object replace);

		DialogResult ShowMessage(string code, object[] replace);

		DialogResult ShowMessage(string code, string iconbuttontype);

		DialogResult ShowMessage(string code, object replace, string iconbuttontype);

		DialogResult ShowMessage(string code, object[] replace, string iconbuttontype);

		DialogResult ShowMessage(공통메세지 msg, params string[] paras);

		/// <summary>
		/// ShowMessage2 and ShowMessageKor return no DialogResult, unlike ShowMessage.
		/// </summary>
		void ShowMessage2(string code, object replace);

		void ShowMessage2(string code, object[] replace);

		void ShowMessageKor(string msg);

		void CloseMessage2();

		DialogResult ShowDetailMessage(string code, string detail);

		DialogResult ShowDetailMessage(string code, object replace, string detail);

		DialogResult ShowDetailMessage(string code, object replace, string detail, string iconbuttontype);

		DialogResult ShowDetailMessage(string code, object[] replace, string detail);

		DialogResult ShowDetailMessage(string code, object[] replace, string detail, string iconbuttontype);

		void ShowStatusBarMessage(int messageType, string message);

		void SetToolBarButtonState(string toolBarID, bool enabled);

		void SetStatusBarMessage(string message);

		void SetProgressBarValue(int progressMax, int progressValue);

		/// <summary>
		/// MsgStart takes a message ID with an optional replace string and an optional cursor.
		/// MsgEnd takes either an ID or an Exception.
		/// </summary>
		void MsgStart(string msgID);

		void MsgStart(string msgID, string replace);

		void MsgStart(string msgID, Cursor cursor);

		void MsgStart(string msgID, string replace, Cursor cursor);

		void MsgEnd(Exception ex);

		void MsgEnd(string msgID);

		void MsgEnd(string msgID, string replace);

		/// <summary>
		/// Each ShowErrorMessage overload adds to the one before: a custom code, then the null and
		/// primary-key names, then a custom name. One overload takes a coDbException directly.
		/// </summary>
		void ShowErrorMessage(object ex, string pageTitle);

		void ShowErrorMessage(object ex, string pageTitle, string customCode);

		void ShowErrorMessage(object ex, string pageTitle, string nullName, string primaryKeyName);

		void ShowErrorMessage(object ex, string pageTitle, string nullName, string primaryKeyName, string customName);

		void ShowErrorMessage(coDbException ex, string pageTitle, string customName);

		#endregion

		#region 화면/페이지

		void SetUserGrid(object grid);

		void SetUserControl(object userControl);

		/// <summary>
		/// LoadPageFrom comes with and without an IGrant, and both forms return bool.
		/// </summary>
		bool LoadPageFrom(string pageID, string pageName, IGrant grant, object[] args);

		bool LoadPageFrom(string pageID, string pageName, object[] args);

		bool UnLoadPage(string pageID, bool notifyCloseEvent);

		bool IsExistPage(string pageID, bool activate);

		bool CallOtherPageMethod(string pageID, object[] args);

		/// <summary>
		/// 그리드의 필수 입력(VerifyNotNull)과 중복 키(VerifyPrimaryKey)를 검사한다: 틀리면 메세지를 보이고 그 셀을 선택해 false
		/// </summary>
		bool VerifyGrid(Control flexGrid);

		#endregion

		#region 날짜/포맷

		/// <summary>
		/// Today as a DateTime is a method; the other date values are properties.
		/// </summary>
		DateTime GetDateTimeToday();

		DateTime GetDateTimeFirstMonth { get; }

		string GetStringToday { get; }

		string GetStringFirstDayInMonth { get; }

		string GetStringDetailToday { get; }

		string GetStringYearMonth { get; }

		/// <summary>
		/// All six format members take the same key triple: dictionary type, format tp type and
		/// format fg type. SetFormat also takes the grid column as object.
		/// </summary>
		bool Contains_FormatItem(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType);

		FormatItem GetFormatItem(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType);

		string GetFormatDescription(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType);

		FormatFgUpdownType GetFormatUpDownType(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType);

		decimal GetFormatSize(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType);

		string SetFormat(object gridColumn, DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType);

		#endregion

		#region 도움창/콤보

		/// <summary>
		/// Help parameters and results are passed as object. ShowHelp() without arguments returns
		/// nothing.
		/// </summary>
		object ShowHelp(object helpParam);

		void ShowHelp();

		object CodeSearch(object helpParam);

		DataSet GetComboData(params string[] code);

		DataTable GetComboDataCombine(params string[] code);

		#endregion

		#region 데이터 조회/저장

		object FillDataSet(SpInfoCollection spCollection);

		object FillDataSet(string spname, object[] parameters);

		DataTable FillDataTable(string query);

		object FillDataTable(SpInfo spinfo);

		object ExecuteScalar(string query);

		object ExecSp(string spname, object[] parameters);

		object Save(SpInfo spinfo);

		/// <summary>
		/// The GetSeq overloads widen step by step. They add DOCU_YM, then a count, then make
		/// DOCU_YM an array, and then make CD_CLASS and CD_MODULE arrays as well.
		/// </summary>
		object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS);

		object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string DOCU_YM);

		object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string DOCU_YM, int count);

		object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string[] DOCU_YM);

		object GetSeq(string CD_COMPANY, string CD_MODULE, string[] CD_CLASS, string[] DOCU_YM);

		object GetSeq(string CD_COMPANY, string[] CD_MODULE, string[] CD_CLASS, string[] DOCU_YM);

		#endregion
	}
}
