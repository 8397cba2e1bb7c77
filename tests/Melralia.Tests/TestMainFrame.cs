// Test helpers: the main frame a page sees (Global.MainFrame), as 009's MainForm offers it to the
// code-help library. Data calls go through DataHelperManager to the business-server stand-in, as
// MainForm's do; messages are recorded instead of shown; members the code help never calls throw.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;

namespace Melralia.Tests
{
    /// <summary>
    /// A Form that implements IMainFrame and IDataObserver, so one object can be passed both as the
    /// page's main frame and as the observer given to DataHelperManager.Initialize. Its members
    /// fall into three kinds: fixed answers (keys, module, database type, formats), recording of
    /// shown messages into Messages, and forwarding of data and help calls to DataHelperManager and
    /// HelpGenerator. Every other member throws NotSupportedException, so an unexpected call fails
    /// the test at the call site instead of returning a silent default.
    /// </summary>
    public class TestMainFrame : Form, IMainFrame, IDataObserver
    {
        /// <summary>
        /// Sets the only state the frame starts with: an empty login, grant menu "A" and page id
        /// "P_MA_TEST". The last two have public setters, so a test can change them before the code
        /// under test reads them.
        /// </summary>
        public TestMainFrame()
        {
            Login = new TestLoginInfo();
            CurrentGrantMenu = "A";
            CurrentPageID = "P_MA_TEST";
        }

        /// <summary>
        /// Typed as TestLoginInfo so a test can fill fields without a cast; LoginInfo returns this
        /// same object, so changes made here are what the code under test reads.
        /// </summary>
        public TestLoginInfo Login { get; private set; }

        /// <summary>
        /// Empty, so code that brackets its work with ConnectionStart and ConnectionEnd runs
        /// through with no side effect on the frame.
        /// </summary>
        public void ConnectionStart() { }

        public void ConnectionEnd() { }

        /// <summary>Messages the code asked to show, in order.</summary>
        public List<string> Messages = new List<string>();

        /// <summary>
        /// Throws because the frame has no group data; any read of it fails the test.
        /// </summary>
        public IGroupInfo GroupInfo { get { throw new NotSupportedException(); } }
        public ILoginInfo LoginInfo { get { return Login; } }
        public ILicenseInfo LicenseInfo { get { throw new NotSupportedException(); } }
        /// <summary>
        /// ServerKey and ServerKeyCommon both answer the same fixed key.
        /// </summary>
        public string ServerKey { get { return "DEMO"; } }
        public string ServerKeyCommon { get { return "DEMO"; } }
        public string HostURL { get { throw new NotSupportedException(); } }
        public string WebServerURL { get { throw new NotSupportedException(); } }
        public string HostBizLogicDir { get { throw new NotSupportedException(); } }
        public string CurrentPageID { get; set; }
        public string CurrentPageName { get { throw new NotSupportedException(); } }
        public string CurrentGrantMenu { get; set; }
        public string CurrentModule { get { return "MA"; } }
        public EnumDbType DatabaseType { get { return EnumDbType.MSSQL; } }
        /// <summary>
        /// Returns the Form's own Font property, i.e. whatever font the form currently has, since
        /// no font is set here.
        /// </summary>
        public Font GetFont { get { return Font; } }
        /// <summary>
        /// Plain settable flag; it starts false and nothing in the frame changes it.
        /// </summary>
        public bool IsClosing { get; set; }
        /// <summary>
        /// Returns the key unchanged, so a dictionary lookup shows its key: DD("NM_USER") gives
        /// "NM_USER".
        /// </summary>
        public string DD(string ddKey) { return ddKey; }
        public string GetDataDictionaryItem(string module, string name) { throw new NotSupportedException(); }
        public string GetDataDictionaryItem(DataDictionaryTypes dicType, string name) { throw new NotSupportedException(); }
        /// <summary>
        /// Same identity lookup for messages: the key comes back as the text. The overloads that
        /// take replacement values throw instead.
        /// </summary>
        public string GetMessageDictionaryItem(string key) { return key; }
        public string GetMessageDictionaryItem(string name, object replace) { throw new NotSupportedException(); }
        public string GetMessageDictionaryItem(string name, object[] replace) { throw new NotSupportedException(); }
        public bool Contains_MessageDictionaryItem(string name) { throw new NotSupportedException(); }
        public bool Contains_MessageDictionaryItem(string name, object replace) { throw new NotSupportedException(); }
        public bool Contains_MessageDictionaryItem(string name, object[] replace) { throw new NotSupportedException(); }
        public DialogResult ShowMessageBox(int messageType, string message) { throw new NotSupportedException(); }
        /// <summary>
        /// Appends the code to Messages and answers OK, so a confirmation asked through this
        /// overload counts as accepted and the caller goes on.
        /// </summary>
        public DialogResult ShowMessage(string code) { Messages.Add(code); return DialogResult.OK; }
        public DialogResult ShowMessage(string code, object replace) { throw new NotSupportedException(); }
        public DialogResult ShowMessage(string code, object[] replace) { throw new NotSupportedException(); }
        /// <summary>
        /// The icon and button type is ignored; only the code is recorded.
        /// </summary>
        public DialogResult ShowMessage(string code, string iconbuttontype) { Messages.Add(code); return DialogResult.OK; }
        public DialogResult ShowMessage(string code, object replace, string iconbuttontype) { throw new NotSupportedException(); }
        public DialogResult ShowMessage(string code, object[] replace, string iconbuttontype) { throw new NotSupportedException(); }
        /// <summary>
        /// Records msg.ToString(), which is the enum member's name, or its number when the value is
        /// not a defined member. The paras are dropped.
        /// </summary>
        public DialogResult ShowMessage(공통메세지 msg, params string[] paras) { Messages.Add(msg.ToString()); return DialogResult.OK; }
        public void ShowMessage2(string code, object replace) { throw new NotSupportedException(); }
        public void ShowMessage2(string code, object[] replace) { throw new NotSupportedException(); }
        public void ShowMessageKor(string msg) { throw new NotSupportedException(); }
        public void CloseMessage2() { throw new NotSupportedException(); }
        /// <summary>
        /// Joins code and detail with a newline into a single Messages entry, so one call adds
        /// exactly one item.
        /// </summary>
        public DialogResult ShowDetailMessage(string code, string detail) { Messages.Add(code + "\n" + detail); return DialogResult.OK; }
        public DialogResult ShowDetailMessage(string code, object replace, string detail) { throw new NotSupportedException(); }
        public DialogResult ShowDetailMessage(string code, object replace, string detail, string iconbuttontype) { throw new NotSupportedException(); }
        public DialogResult ShowDetailMessage(string code, object[] replace, string detail) { throw new NotSupportedException(); }
        public DialogResult ShowDetailMessage(string code, object[] replace, string detail, string iconbuttontype) { throw new NotSupportedException(); }
        public void ShowStatusBarMessage(int messageType, string message) { throw new NotSupportedException(); }
        public void SetToolBarButtonState(string toolBarID, bool enabled) { throw new NotSupportedException(); }
        public void SetStatusBarMessage(string message) { throw new NotSupportedException(); }
        public void SetProgressBarValue(int progressMax, int progressValue) { throw new NotSupportedException(); }
        public void MsgStart(string msgID) { throw new NotSupportedException(); }
        public void MsgStart(string msgID, string replace) { throw new NotSupportedException(); }
        public void MsgStart(string msgID, Cursor cursor) { throw new NotSupportedException(); }
        public void MsgStart(string msgID, string replace, Cursor cursor) { throw new NotSupportedException(); }
        /// <summary>
        /// Records the whole exception text (type, message and stack) only when ex is not null. A
        /// null ex adds nothing, so a step that ends without error leaves Messages unchanged.
        /// </summary>
        public void MsgEnd(Exception ex) { if (ex != null) Messages.Add(ex.ToString()); }
        public void MsgEnd(string msgID) { throw new NotSupportedException(); }
        public void MsgEnd(string msgID, string replace) { throw new NotSupportedException(); }
        public void ShowErrorMessage(object ex, string pageTitle) { throw new NotSupportedException(); }
        public void ShowErrorMessage(object ex, string pageTitle, string customCode) { throw new NotSupportedException(); }
        public void ShowErrorMessage(object ex, string pageTitle, string nullName, string primaryKeyName) { throw new NotSupportedException(); }
        public void ShowErrorMessage(object ex, string pageTitle, string nullName, string primaryKeyName, string customName) { throw new NotSupportedException(); }
        public void ShowErrorMessage(coDbException ex, string pageTitle, string customName) { throw new NotSupportedException(); }
        public void SetUserGrid(object grid) { throw new NotSupportedException(); }
        /// <summary>
        /// Accepts the control and does nothing with it.
        /// </summary>
        public void SetUserControl(object userControl) { }
        public bool LoadPageFrom(string pageID, string pageName, IGrant grant, object[] args) { throw new NotSupportedException(); }
        public bool LoadPageFrom(string pageID, string pageName, object[] args) { throw new NotSupportedException(); }
        public bool UnLoadPage(string pageID, bool notifyCloseEvent) { throw new NotSupportedException(); }
        public bool IsExistPage(string pageID, bool activate) { throw new NotSupportedException(); }
        public bool CallOtherPageMethod(string pageID, object[] args) { throw new NotSupportedException(); }
        public bool VerifyGrid(Control flexGrid) { throw new NotSupportedException(); }
        public DateTime GetDateTimeToday() { throw new NotSupportedException(); }
        public DateTime GetDateTimeFirstMonth { get { throw new NotSupportedException(); } }
        /// <summary>
        /// Computed on each read from the local date as eight digits with no separators (year,
        /// month, day). A run that spans midnight can therefore see two different values.
        /// </summary>
        public string GetStringToday { get { return DateTime.Today.ToString("yyyyMMdd"); } }
        /// <summary>
        /// Same year and month with "01" appended, which gives the first day of the current month.
        /// </summary>
        public string GetStringFirstDayInMonth { get { return DateTime.Today.ToString("yyyyMM") + "01"; } }
        public string GetStringDetailToday { get { throw new NotSupportedException(); } }
        public string GetStringYearMonth { get { throw new NotSupportedException(); } }
        public bool Contains_FormatItem(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType) { throw new NotSupportedException(); }
        public FormatItem GetFormatItem(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType) { throw new NotSupportedException(); }
        /// <summary>
        /// Ignores type and fgType. AMT gets the grouped integer mask "#,##0"; every other tpType
        /// gets the date mask "####/##/##".
        /// </summary>
        public string GetFormatDescription(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType) { return tpType == FormatTpType.AMT ? "#,##0" : "####/##/##"; }
        public FormatFgUpdownType GetFormatUpDownType(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType) { throw new NotSupportedException(); }
        public decimal GetFormatSize(DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType) { throw new NotSupportedException(); }
        public string SetFormat(object gridColumn, DataDictionaryTypes type, FormatTpType tpType, FormatFgType fgType) { throw new NotSupportedException(); }
        /// <summary>
        /// Casts the argument to HelpParam, so any other type throws InvalidCastException. It sets
        /// SearchPopup mode on the caller's own object before passing it on, so the caller sees the
        /// changed mode afterwards.
        /// </summary>
        public object ShowHelp(object helpParam) { ((HelpParam)helpParam).HelpParamMode = HelpParamMode.SearchPopup; return HelpGenerator.ShowHelp((HelpParam)helpParam); }
        public void ShowHelp() { throw new NotSupportedException(); }
        /// <summary>
        /// Same as ShowHelp, except the mode set on the caller's object is CodeSearch.
        /// </summary>
        public object CodeSearch(object helpParam) { ((HelpParam)helpParam).HelpParamMode = HelpParamMode.CodeSearch; return HelpGenerator.CodeSearch((HelpParam)helpParam); }
        /// <summary>
        /// Passes this frame to HelpGenerator so it can call back into the frame's members; such
        /// callbacks must land on members that do not throw.
        /// </summary>
        public DataSet GetComboData(params string[] code) { return HelpGenerator.GetComboData(code, this); }
        public DataTable GetComboDataCombine(params string[] code) { return HelpGenerator.GetComboDataCombine(code, this); }
        /// <summary>
        /// This and the following data members forward to the static DataHelperManager, so
        /// DataHelperManager.Initialize must already have run, as StartupTests does before it
        /// creates a DataGenerator.
        /// </summary>
        public object FillDataSet(SpInfoCollection spCollection) { return DataHelperManager.FillDataSet(spCollection); }
        public object FillDataSet(string spname, object[] parameters) { return DataHelperManager.FillDataSet(spname, parameters); }
        /// <summary>
        /// Casts the result to DataTable: a null result passes through as null, and any other type
        /// throws InvalidCastException.
        /// </summary>
        public DataTable FillDataTable(string query) { return (DataTable)DataHelperManager.FillDataTable(query); }
        public object FillDataTable(SpInfo spinfo) { return DataHelperManager.FillDataTable(spinfo); }
        public object ExecuteScalar(string query) { return DataHelperManager.ExecuteScalar(query); }
        public object ExecSp(string spname, object[] parameters) { return DataHelperManager.ExecSp(spname, parameters); }
        public object Save(SpInfo spinfo) { return DataHelperManager.Save(spinfo); }
        /// <summary>
        /// Every GetSeq overload throws, so code that asks for a sequence number fails here.
        /// </summary>
        public object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS) { throw new NotSupportedException(); }
        public object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string DOCU_YM) { throw new NotSupportedException(); }
        public object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string DOCU_YM, int count) { throw new NotSupportedException(); }
        public object GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string[] DOCU_YM) { throw new NotSupportedException(); }
        public object GetSeq(string CD_COMPANY, string CD_MODULE, string[] CD_CLASS, string[] DOCU_YM) { throw new NotSupportedException(); }
        public object GetSeq(string CD_COMPANY, string[] CD_MODULE, string[] CD_CLASS, string[] DOCU_YM) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// A plain property bag for ILoginInfo with no checks or defaults of its own. As built by
    /// TestMainFrame, every string starts null, every array null, every count 0 and every flag
    /// false.
    /// </summary>
    public class TestLoginInfo : ILoginInfo
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string EMail { get; set; }
        public string EmployeeNo { get; set; }
        public string EmployeeName { get; set; }
        public string NoRes { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public string BizAreaCode { get; set; }
        public string BizAreaName { get; set; }
        public string NoBizarea { get; set; }
        public string CostCenterCode { get; set; }
        public string CostCenterName { get; set; }
        public string DeptCode { get; set; }
        public string DeptName { get; set; }
        public string CdPc { get; set; }
        public string NmPc { get; set; }
        public string CdDutyRank { get; set; }
        public string NmDutyRank { get; set; }
        public string Language { get; set; }
        public string StDocuApp { get; set; }
        public string AuthBizarea { get; set; }
        public string AuthBizareaName { get; set; }
        public string AuthDept { get; set; }
        public string AuthDeptName { get; set; }
        public string AuthBizareaInCode { get; set; }
        public string AuthDeptInCode { get; set; }
        public string YnUnifyOrg { get; set; }
        public string MngLot { get; set; }
        public string CdPlant { get; set; }
        public string NmPlant { get; set; }
        public string CdBudget { get; set; }
        public string NmBudget { get; set; }
        public string YnAcctJo { get; set; }
        public string YnCash { get; set; }
        public string YnBiz { get; set; }
        public string TpDocuXml { get; set; }
        public string TpNoDocu { get; set; }
        public string Yn_Evi { get; set; }
        public string AuthPJT { get; set; }
        public string AuthPJTName { get; set; }
        public string AuthPJTInCode { get; set; }
        public string SalesGroupCode { get; set; }
        public string SalesGroupName { get; set; }
        public string PurchaseGroupCode { get; set; }
        public string PurchaseGroupName { get; set; }
        /// <summary>
        /// Each array has a matching Length property, but nothing ties the two together. A test
        /// that sets an array must also set its length if the code reads that length.
        /// </summary>
        public string[,] EmployeeArr { get; set; }
        public string[,] BizareaArr { get; set; }
        public string[,] DeptArr { get; set; }
        public string[,] AuthBizareaArr { get; set; }
        public string[,] AuthDeptArr { get; set; }
        public string[,] AuthPJTArr { get; set; }
        public int EmployeeArrLength { get; set; }
        public int BizareaArrLength { get; set; }
        public int DeptArrLength { get; set; }
        public int AuthBizareaArrLength { get; set; }
        public int AuthDeptArrLength { get; set; }
        public int AuthPJTArrLength { get; set; }
        public bool Yn_NTC { get; set; }
        public bool YnSelfDeptAuth { get; set; }
        public bool YN_DBDirect { get; set; }
        /// <summary>
        /// Starts at the Language enum's zero value until a test sets it.
        /// </summary>
        public Language CompanyLanguage { get; set; }
    }
}
