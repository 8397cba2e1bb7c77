/*
 * Manages a user's login session and license for the client. On Login it clears expired sessions
 * and registers or replaces the session row for the company, user and session key. It then reads
 * the license configuration row, decodes its module units, fills a LicenseInfo and feeds a
 * LicenseChecker whose result is stored per user. Special users skip session registration and get
 * module lists without a checker. After Login, Start runs a periodic timer whose tick calls
 * CheckOtherLogin: when another session has taken this user's row it stops the timer and raises
 * LicenseCheckError, and otherwise it refreshes the session expiry. The timer and LicenseInfo are
 * the state shared by these paths, and Logout stops the timer and releases the session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Melralia.BravoVex.Erpu.License;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Common.Forms;
using DEL = Melralia.BravoVex.Erpu.License;

namespace Melralia.Browser.License
{
    #region LicenseAgent 클래스
	/// <summary>
	/// 라이센스 에이전트 클래스이다.
	/// 라이센스 에이전트는 사용자의 라이센스 정보를 획득하고 상태를 감시하는 일을 한다.
	/// 라이센스 에이전트는 ID/암호로 로그인 실행시 클라이언트 모듈의 라이센스를 획득하고
	/// 라이센스의 일자제한 정보를 획득한다.
	/// 추가로 리모팅 객체를 통해 클라이언트 모듈로 로그인 정보를 전송하고 상태정보를 획득한다(=데이터베이스 접근에 의한 정보획득).
	/// 라이센스 애이전트는 타이머를 시동하여 일정시간(30초)마다 라이센서 에이전트 객체가 재사용되지 않았는지 확인하고
	/// 다른 사용자의 접근시도를 확인하여 중복로그인 여부를 클라이언트 모듈로 통보한다. 타이머는 중복 로그인 상태를 클라이언
	/// 트까지 전송하기 위해 리모팅 객체를 통해 사용자 정보 테이블을 확인하여 라이센스 에이전트가 해제되었는지를 확인한다.
	/// </summary>
	internal class LicenseAgent : LicenseAgentBase
	{
		#region LicenseCheckError 이벤트
		/// <summary>
		/// Raised by CheckOtherLogin when the session row is gone or holds another session key.
		/// Handlers get the error code and message, plus the other login's host, IP and time when
		/// those are available.
		/// </summary>
		public event LicenseCheckErrorEventHandler LicenseCheckError;
		#endregion

		#region QuestionOtherLogin 이벤트
		/// <summary>
		/// Raised from Login when a different session already holds this user and the host/IP test
		/// does not match. A handler that leaves Cancel false lets Login take over that session.
		/// </summary>
		public event QuestionOtherLoginEventHandler QuestionOtherLogin;
		#endregion

		/// <summary>
		/// 라이센스 에이전트 객체를 구축한다.
		/// 라이센스 에이전트는 사용자가 로그인될 경우에만 구축된다.
		/// </summary>
		/// <param name="company">회사코드</param>
		/// <param name="group">그룹웨어 경로</param>
		/// <param name="user">사용자코드</param>
		/// <param name="sessionKey">세션키</param>
        public LicenseAgent(string company, string group, string user, string sessionKey)
            : base(company, group, user, sessionKey)
        {
            // The timer stays null until Start is called; Logout and Start both check for null
            // before stopping it.
            this._timer = null;
            // Start hands this period to the timer. With the value in milliseconds, 30 * 1000
            // gives one check every 30 seconds.
            this.LicenseInterval = 30 * 1000;
            // A false value sends Login through session registration and the full license check.
            this._spcialUser = false;
        }

        /// <summary>
        /// 라이센스 에이전트 객체를 구축한다.
        /// 라이센스 에이전트는 사용자가 로그인될 경우에만 구축된다.
        /// </summary>
        /// <param name="company">회사코드</param>
        /// <param name="group">그룹웨어 경로</param>
        /// <param name="user">사용자코드</param>
        /// <param name="sessionKey">세션키</param>
        public LicenseAgent(string company, string group, string user, string sessionKey, bool specialUser)
            : base(company, group, user, sessionKey)
        {
            this._timer = null;
            this.LicenseInterval = 30 * 1000; //라이센스 검사는 무조건 30초 쿼리로 검사함.
            // When true, Login only calls NotCheckLicense and skips session rows and the
            // LicenseChecker.
            this._spcialUser = specialUser;
        }

        #region CheckLicense
        /// <summary>
        /// 라이센스를 획득한다.
        /// </summary>
        /// <param name="company">회사코드</param>
        /// <param name="user">사용자코드</param>
        /// <param name="sessionkey">세션키</param>
        protected override void CheckLicense(string company, string user, string sessionkey, DateTime servertime)
        {
            try
            {

                // The checker starts with the module code table and the modules held by other
                // active sessions. The quantities added below are therefore weighed against
                // licenses already in use elsewhere.
                LicenseChecker licChecker = new LicenseChecker(GetModule(), GetUsingLicInfo(sessionkey));

                DataTable lic = DataHelperManager.GetDataTable("SELECT * FROM SDBCFG");


                // An empty configuration table aborts with an exception, and the catch below
                // clears LicenseInfo before rethrowing.
                if (lic.Rows.Count == 0)
                {
                    System.Diagnostics.Debug.WriteLine("더존ERP iU : 키락에 관련된 정보가 존재하지 않습니다.");
                    throw new Exception(Resources.StringResource.GetString("키락 정보를 얻을 수 없습니다."));

                }


                // Only the first configuration row is read.
                DataRow liccnt = lic.Rows[0];
                //Product code( 1:FI,2:HR):
                string prdcode = liccnt["PRD_CD"].ToString();
                //Module Count:
                string modcnt = liccnt["MOD_CNT"].ToString();

                string modcnt_enc = liccnt["MOD_CNT_ENC"].ToString();

                string modcnt_dt = liccnt["MOD_DT"].ToString();

                // MASTER and SYSTEM, compared after upper-casing, never use the duplicate-login
                // check. For other users the first character of MOD_CNT decides, and 'Y' turns the
                // check on.
                if (user.ToUpper() == "MASTER" || user.ToUpper() == "SYSTEM")
                    SetUseCheckOtherLoginTM(false);
                else
                {
                    if (modcnt[0] == 'Y')
                        SetUseCheckOtherLoginTM(true);
                    else
                        SetUseCheckOtherLoginTM(false);
                }

                // Drops the first and last character. Worked example: "Y2001002X" becomes
                // "2001002", whose first digit 2 is the module count.
                modcnt = modcnt.Substring(1, modcnt.Length - 2);

                int moduleCount = 0;

                // A non-digit or zero count returns without error and leaves LicenseInfo at its
                // previous value.
                if (!int.TryParse(modcnt[0].ToString(), out moduleCount))
                    return;

                if (moduleCount == 0)
                    return;

                // Each module code takes three characters. With count 2, validCount is 6, and the
                // first six characters "200100" must also start MOD_CNT_ENC and MOD_DT; otherwise
                // the method returns silently.
                int validCount = moduleCount * 3;

                if ((modcnt.Substring(0, validCount) != modcnt_enc.Substring(0, validCount))
                    || (modcnt.Substring(0, validCount) != modcnt_dt.Substring(0, validCount)))
                    return;


                // Skips the count digit, so "2001002" yields "001002", which GetModules reads as
                // FI and HR.
                string rawData = modcnt.Substring(1, validCount);

                ModuleType module = GetModules(rawData, moduleCount);

                // Drops the leading character of MOD_CNT_ENC, which is the count digit matched
                // above, so the unit layout starts at index 0. CreateModuleUnit describes the
                // field offsets.
                List<ModuleUnit> unitList = CreateModuleUnit(modcnt_enc.Substring(1, modcnt_enc.Length - 1), moduleCount);

                // Tracks the latest maintenance end date over all units; only this maximum is
                // compared with servertime.
                DateTime maxDate = DateTime.MinValue;

                LicenseInfo licinfo = new LicenseInfo(prdcode);

                foreach (ModuleUnit unit in unitList)
                {

                    // A unit without key-lock checking gets 65535, the largest ushort, in the
                    // checker. The LicenseUnit below still receives the original QTY.
                    ushort qty = (ushort)unit.QTY;

                    if (!unit.UseKeylock)
                        qty = 65535;

                    Melralia.Common.Forms.LicenseUnit licunit = new Melralia.Common.Forms.LicenseUnit(unit.ModuleType, unit.QTY, unit.TOSP_ED_DT, unit.BizNo, unit.UseKeylock);

                    // Every unit goes into LicenseList, including one whose type code matched
                    // nothing and stayed 0.
                    licinfo.LicenseList.Add(licunit);

                    // Each type expands to the module codes it unlocks: FI adds FI and BL, LO adds
                    // sixteen codes, and HR and CA add one each. Every code gets the same quantity
                    // in the checker and is also listed as a current module.
                    switch (unit.ModuleType)
                    {
                        case ModuleType.FI:
                            licChecker.AddLicenseInfo("FI", qty);
                            licinfo.AddCurrentModule("FI");

                            licChecker.AddLicenseInfo("BL", qty);
                            licinfo.AddCurrentModule("BL");

                            break;

                        case ModuleType.HR:
                            licChecker.AddLicenseInfo("HR", qty);
                            licinfo.AddCurrentModule("HR");
                            break;

                        case ModuleType.LO:
                            licChecker.AddLicenseInfo("SA", qty);
                            licinfo.AddCurrentModule("SA");
                            licChecker.AddLicenseInfo("PU", qty);
                            licinfo.AddCurrentModule("PU");
                            licChecker.AddLicenseInfo("TR", qty);
                            licinfo.AddCurrentModule("TR");
                            licChecker.AddLicenseInfo("PR", qty);
                            licinfo.AddCurrentModule("PR");
                            licChecker.AddLicenseInfo("SU", qty);
                            licinfo.AddCurrentModule("SU");

                            licChecker.AddLicenseInfo("QU", qty);
                            licinfo.AddCurrentModule("QU");
                            licChecker.AddLicenseInfo("EC", qty);
                            licinfo.AddCurrentModule("EC");
                            licChecker.AddLicenseInfo("CO", qty);
                            licinfo.AddCurrentModule("CO");
                            licChecker.AddLicenseInfo("AS", qty);
                            licinfo.AddCurrentModule("AS");
                            licChecker.AddLicenseInfo("WP", qty);
                            licinfo.AddCurrentModule("WP");
                            licChecker.AddLicenseInfo("WD", qty);
                            licinfo.AddCurrentModule("WD");
                            licChecker.AddLicenseInfo("GA", qty);
                            licinfo.AddCurrentModule("GA");
                            licChecker.AddLicenseInfo("EP", qty);
                            licinfo.AddCurrentModule("EP");
                            licChecker.AddLicenseInfo("SD", qty);
                            licinfo.AddCurrentModule("SD");
                            licChecker.AddLicenseInfo("SE", qty);
                            licinfo.AddCurrentModule("SE");
                            licChecker.AddLicenseInfo("CS", qty);
                            licinfo.AddCurrentModule("CS");
                            break;

                        case ModuleType.CA:
                            licChecker.AddLicenseInfo("CA", qty);
                            licinfo.AddCurrentModule("CA");
                            break;

                        // A combined FI | HR value adds no modules.
                        case ModuleType.FI | ModuleType.HR:
                            break;
                    }

                    // The same LicenseInfo object is assigned on every pass, so it is visible
                    // after the first unit. If a later unit's date throws, the catch resets it to
                    // null.
                    this.LicenseInfo = licinfo;

                    string melraliaSupport = unit.TOSP_ED_DT;

                    // The maintenance end date must be exactly eight characters: a four-digit
                    // year, a two-digit month and a two-digit day.
                    if (melraliaSupport.Length != 8)
                        throw new Exception(Resources.StringResource.GetString("유지보수 날짜가 잘못되었습니다. 관리자에게 문의하세요."));

                    DateTime SupportDate = DateTime.MinValue;
                    // Reformats yyyyMMdd into yyyy-MM-dd for DateTime.TryParse. An impossible
                    // month or day makes TryParse fail and the method throws.
                    string strSupportDate = String.Format("{0}-{1}-{2}", melraliaSupport.Substring(0, 4), melraliaSupport.Substring(4, 2), melraliaSupport.Substring(6, 2));
                    if (!DateTime.TryParse(strSupportDate, out SupportDate))
                        throw new Exception(Resources.StringResource.GetString("유지보수 날짜가 잘못되었습니다. 관리자에게 문의하세요."));

                    if (maxDate < SupportDate)
                        maxDate = SupportDate;
                }

                // An expired maintenance period only shows a message box; the license stays loaded
                // and login continues.
                if (maxDate < servertime)
                    MessageBox.Show(Resources.StringResource.GetString("유지보수 기간이 지났습니다. 관리자에게 문의하세요."));

                // The names are matched exactly here, with no upper-casing. For other users with
                // the duplicate-login check on, UpdateLicInfo stores the checker's result string
                // for this company and user.
                if (!user.Equals("SYSTEM") && !user.Equals("MASTER"))
                    if (UseCheckOtherLoginTM)
                        UpdateLicInfo(company, user, licChecker.CheckLicense(sessionkey, GetAuthorityInfo(company, user)));


            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // Any failure, including COM errors from the checker, leaves LicenseInfo null
                // before the exception reaches Login.
                this.LicenseInfo = null;
                throw e;
            }
            catch (Exception e)
            {
                this.LicenseInfo = null;
                throw e;
            }
        }
        #endregion

        #region DeleteExpireDate
        /// <summary>
        /// 만료된 세션정보를 삭제한다.
        /// </summary>
        protected override void DeleteExpireDate(string lang)
        {
            try
            {
                // Removes expired session rows before Login looks up the user's session, so an
                // expired row is not treated as an active login.
                DataHelperManager.ExecSp("UP_MA_SESSION_EXPIRED_DELETE", new object[] { "KOR" });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region GetAuthorityInfo
        /// <summary>
        /// 특정 사용자가 속한 역할명을 구한다.
        /// </summary>
        /// <param name="co_cd">회사코드</param>
        /// <param name="emp_cd">사용자코드</param>
        /// <returns>역할명</returns>
        protected override DataTable GetAuthorityInfo(string co_cd, string emp_cd)
        {
            try
            {
                // CheckLicense passes this result to LicenseChecker.CheckLicense together with the
                // session key.
                return DataHelperManager.GetDataTable(@"UP_MA_SESSION_AUTHORITYINFO", new object[] { co_cd, emp_cd });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region GetModule
        /// <summary>
        /// 모듈코드 테이블을 구한다.
        /// </summary>
        /// <returns>모듈 테이블</returns>
        protected override DataTable GetModule()
        {
            try
            {
                // Distinct module codes from the menu table; this table seeds the LicenseChecker.
                string sql = "SELECT DISTINCT FG_MODULE MOD_CD FROM MA_N_BASEMENU";
                return DataHelperManager.GetDataTable(sql);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region GetSession
        /// <summary>
        /// 세션 테이블에서 특정 사용자 정보를 구한다.
        /// </summary>
        /// <param name="lang">언어</param>
        /// <param name="co_cd">회사코드</param>
        /// <param name="emp_cd">사용자코드</param>
        /// <returns>세션 테이블</returns>
        protected override DataTable GetSession(string lang, string co_cd, string emp_cd)
        {
            try
            {
                // Login and CheckOtherLogin read SES_KY and STE_CD from the first row of this
                // result.
                return DataHelperManager.GetDataTable(@"UP_MA_SESSION_SELECT_H", new object[] { "KOR", co_cd, emp_cd });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region GetSessionKey
        /// <summary>
        /// 특정 사용자의 세션정보를 구한다.
        /// </summary>
        /// <param name="co_cd">회사 코드</param>
        /// <param name="emp_cd">사용자 코드</param>
        /// <returns>세션 테이블</returns>
        protected override DataTable GetSessionKey(string co_cd, string emp_cd)
        {
            try
            {
                // Both values go through EscapeSqlValue because they are formatted straight into
                // the SQL text.
                string sql = string.Format(@"SELECT SES_KY, STE_CD FROM SSESMGM_H WHERE CO_CD = '{0}' AND EMP_CD = '{1}'", EscapeSqlValue(co_cd), EscapeSqlValue(emp_cd));
                return DataHelperManager.GetDataTable(sql);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region GetUserInfo
        /// <summary>
        /// 연결된 사용자정보를 구한다.
        /// </summary>
        /// <param name="lang">언어</param>
        /// <param name="co_cd">회사코드</param>
        /// <param name="emp_cd">사용자코드</param>
        /// <returns>사용자 테이블</returns>
        protected override DataTable GetUserInfo(string lang, string co_cd, string emp_cd)
        {
            try
            {
                // Login and CheckOtherLogin read COM_NM, VIR_IP, REL_IP and IN_DT from the first
                // row of this result.
                return DataHelperManager.GetDataTable("UP_MA_SESSION_CONN_USER_SELECT", new object[] { "KOR", co_cd, emp_cd });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region GetUsingLicInfo
        /// <summary>
        /// 현재 사용중인 라이센스 정보를 획득한다.
        /// </summary>
        /// <param name="sessionKey">상태변수인 세션키</param>
        /// <returns>상태변수 테이블</returns>
        protected override DataTable GetUsingLicInfo(string sessionKey)
        {
            try
            {
                // Returns the module usage of every active session (STE_CD = 1) except this one,
                // so the current session is not counted against itself.
                string sql = String.Format(@"SELECT SES_KY, MODULE_CD FROM SSESMGM_H WHERE STE_CD = 1 AND SES_KY <> '{0}'", EscapeSqlValue(sessionKey));
                DataTable dt = DataHelperManager.GetDataTable(sql);
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region IsValidSessionKey
        /// <summary>
        /// 세션키의 상태를 체크한다.
        /// </summary>
        /// <param name="company">회사코드</param>
        /// <param name="user">사용자코드</param>
        /// <param name="sessionKey">상태변수인 세션키</param>
        /// <returns>세션키의 유효 여부</returns>
        protected override bool IsValidSessionKey(string company, string user, string sessionKey)
        {
            try
            {
                // Login calls this right after RegisterSession to confirm that the stored row
                // holds this agent's key.
                DataTable dataTable = GetSessionKey(company, user);

                // A missing row, a row with another key, or a state other than "1" releases this
                // session key and returns false. Login then reports LICENSE_INVALID_SESSION.
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    UnRegisterSession(this.Language, company, user, sessionKey);
                    return false;
                }

                if (!dataTable.Rows[0]["SES_KY"].ToString().Equals(sessionKey)
                    || !dataTable.Rows[0]["STE_CD"].ToString().Equals("1"))
                {
                    UnRegisterSession(this.Language, company, user, sessionKey);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region Login
        /// <summary>
        /// 로그인을 실행한다.
        /// </summary>
        /// <param name="sCode">에러코드</param>
        /// <param name="bstrError">에러 메시지</param>
        public override void Login(ref LicenseErrorCode sCode, ref string bstrError, DateTime servertime)
        {
            if (_spcialUser)
            {
                // This path writes no session row and loads the module list without a license
                // checker.
                this.NotCheckLicense(base.Company, base.User, base.SessionKey, servertime);
            }
            else
            {
                // This interval value is stored with every RegisterSession call below.
                short tInterval = 1;

                //세션 오류 처리
                string macaddress = GetMacAddress();

                try
                {
                    //만료된 세션을 삭제한다.
                    DeleteExpireDate(base.Language);
                    //사용자 로그인 여부를 확인한다.
                    //사용자의 세션정보가 있으면 이미 로그인 중인 사용자이다.
                    DataTable dataTable = GetSession(base.Language, base.Company, base.User);
                    //로그인된 세션이 없으면 새로이 세션으로 등록한다.
                    string hostname = System.Net.Dns.GetHostName();
                    // The same address is stored as both the real and the virtual IP. The bypass
                    // test below compares it with VIR_IP.
                    string ips = GetIPAddress(hostname);

                    // No row means no prior login: register the session with state 1, confirm it,
                    // then load the license.
                    if (dataTable.Rows.Count == 0)
                    {
                        RegisterSession(base.Company, base.User, base.SessionKey, 1, tInterval, hostname, macaddress, ips, ips, 1, servertime.ToString("yyyy-MM-dd HH:mm:ss"));

                        // 등록 확인
                        if (!IsValidSessionKey(base.Company, base.User, base.SessionKey))
                        {
                            sCode = LicenseErrorCode.LICENSE_INVALID_SESSION;
                            bstrError = "세션 정보가 잘못되었습니다";
                            return;
                        }

                        //라이센스
                        CheckLicense(base.Company, base.User, base.SessionKey, servertime);
                    }
                    else
                    {
                        //기존 세션은 로그아웃 상태일 수 있다.
                        if (!dataTable.Rows[0]["STE_CD"].ToString().Equals("1"))
                        {
                            // A row in any state other than "1" is treated as logged out and is
                            // overwritten the same way.
                            RegisterSession(base.Company, base.User, base.SessionKey, 1, tInterval, hostname, macaddress, ips, ips, 1, servertime.ToString("yyyy-MM-dd HH:mm:ss"));

                            // 등록 확인
                            if (!IsValidSessionKey(base.Company, base.User, base.SessionKey))
                            {
                                sCode = LicenseErrorCode.LICENSE_INVALID_SESSION;
                                bstrError = Resources.StringResource.GetString("세션 정보가 잘못되었습니다.");
                                return;
                            }

                            //라이센스
                            CheckLicense(base.Company, base.User, base.SessionKey, servertime);
                            return;
                        }
                        //같은 세션키의 로그인은 동일기기 브라우저의 팝업창(새창 연결)이다.
                        if (dataTable.Rows[0]["SES_KY"].ToString().Equals(base.SessionKey))
                        {
                            // The same session key means another window of the same client. Login
                            // returns without touching the session or reloading the license, and
                            // sCode keeps its incoming value.
                            return;
                        }

                        //사용자가 로그인되어 있어도 중복 로그인이 가능하도록 한다.
                        //기존 세션을 삭제하고 새로이 세션으로 대체하여
                        //상태변수를 감시하는 라이센스 해제와 사용자가 로그아웃 된것으로 만들어  OnQuestionOtherLogin 이벤트와
                        //로그인 구분과 양쪽 처리가 가능하게해야(cs작업필요) 한다.

                        DataTable dtUserInfo = GetUserInfo(base.Language, base.Company, base.User);
                        // A different session key is active. If the stored host name equals this
                        // host and the stored VIR_IP equals this address, the new session simply
                        // replaces the old one. Any mismatch falls through to the question below.
                        if (dtUserInfo.Rows.Count != 0)
                        {
                            //IP와 HOST를 검사하여 우회 접속을 방지한다.
                            bool isNotValidBypass;
                            if (dtUserInfo.Rows[0]["COM_NM"].ToString().Equals(hostname))
                                isNotValidBypass = !dtUserInfo.Rows[0]["VIR_IP"].ToString().Equals(ips);
                            else
                                isNotValidBypass = true;

                            //검사가 통과되면 이전 세션을 깨우고, 강제로 접속 할것이냐 묻는다.
                            if (!isNotValidBypass)
                            {
                                // Example: a stored COM_NM equal to hostname and a VIR_IP equal to
                                // ips make isNotValidBypass false, so this path registers and
                                // verifies without asking.
                                RegisterSession(base.Company, base.User, base.SessionKey, 1, tInterval, hostname, macaddress, ips, ips, 1, 
                                    servertime.ToString("yyyy-MM-dd HH:mm:ss"));

                                // 등록 확인
                                if (!IsValidSessionKey(base.Company, base.User, base.SessionKey))
                                {
                                    sCode = LicenseErrorCode.LICENSE_INVALID_SESSION;
                                    bstrError = Resources.StringResource.GetString("세션 정보가 잘못되었습니다.");
                                    return;
                                }

                                //라이센스
                                CheckLicense(base.Company, base.User, base.SessionKey, servertime);
                                return;
                            }
                        }

                        //웹로그인에서 중복로그인 처리는 선택
                        sCode = LicenseErrorCode.LICENSE_ALREADY_USED;
                        // If the handler cancels, this code and message stay set and are what the
                        // caller sees.
                        bstrError = Resources.StringResource.GetString("다른 사용자가 이미 로그인되어 있습니다.");

                        DataRow dr = dtUserInfo.Rows[0];
                        // The question carries the other session's real IP, host name and login
                        // time.
                        QuestionOtherLoginEventArgs e = new QuestionOtherLoginEventArgs(dr["REL_IP"].ToString(), dr["COM_NM"].ToString(), Convert.ToDateTime(dr["IN_DT"]));
                        OnQuestionOtherLogin(e);
                        // If the handler allows it, this session overwrites the other one and
                        // sCode becomes LICENSE_OK. Unlike the paths above, this path does not
                        // call IsValidSessionKey.
                        if (!e.Cancel)
                        {
                            RegisterSession(base.Company, base.User, base.SessionKey, 1, tInterval, hostname, macaddress, ips, ips, 1, servertime.ToString("yyyy-MM-dd HH:mm:ss"));
                            sCode = LicenseErrorCode.LICENSE_OK;

                            //라이센스
                            CheckLicense(base.Company, base.User, base.SessionKey, servertime);
                            return;
                        }
                    }
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // Only COM exceptions are translated here; other exceptions propagate to the
                    // caller. This session key is released first so no row for it stays
                    // registered.
                    UnRegisterSession(base.Language, base.Company, base.User, base.SessionKey);
                    System.Diagnostics.Debug.WriteLine(String.Format("더존ERP iU : {0}", e.Message));

                    sCode = LicenseErrorCode.LICENSE_ETC;
                    bstrError = e.Message;

                    // The exception's Source names the failing component: ConfigManagerCom
                    // replaces the message, and LicenseManagerCom maps the HRESULT to a code.
                    if (e.Source.Equals(@"ConfigManagerCom"))
                    {
                        bstrError = Resources.StringResource.GetString("데이터베이스 정보파일을 찾을 수 없습니다.");
                    }
                    if (e.Source.Equals(@"LicenseManagerCom"))
                    {
                        //IDispatchImpl에서 예외를 설정하는 방식
                        UInt32 eCode = (UInt32)e.ErrorCode;
                        // The offset from 0x80040010 picks the code; for example, 0x80040012 gives
                        // 2 and LICENSE_KEYLOCK. A value below the base wraps to a large unsigned
                        // number and, like any offset above 4, keeps LICENSE_ETC.
                        switch (eCode - 0x80040010)
                        {
                            case (UInt32)0:
                                sCode = LicenseErrorCode.LICENSE_INTERNAL_ERROR;
                                break;
                            case (UInt32)1:
                                sCode = LicenseErrorCode.LICENSE_INVALID_MASTER;
                                break;
                            case (UInt32)2:
                                sCode = LicenseErrorCode.LICENSE_KEYLOCK;
                                break;
                            case (UInt32)3:
                                sCode = LicenseErrorCode.LICENSE_INVALID_PRODUCT;
                                break;
                            case (UInt32)4:
                                sCode = LicenseErrorCode.LICENSE_OUT_OF_RANGE;
                                break;
                            default:
                                break;
                        }
                    }
                    return;
                }
            }
        }
        #endregion
        #region RegisterSession
        /// <summary>
        /// 세션정보를 등록한다.
        /// </summary>
        /// <param name="co_cd">회사코드</param>
        /// <param name="emp_cd">사용자코드</param>
        /// <param name="session_key">세션키</param>
        /// <param name="ste_cd">상태코드(연결:1, 비연결:0)</param>
        /// <param name="tInterval">타이머 간격</param>
        /// <param name="comname">컴퓨터 이름</param>
        /// <param name="macaddress">맥 주소</param>
        /// <param name="realip">실제 IP</param>
        /// <param name="virtualip">버추얼 IP</param>
        /// <param name="loginType">에티켓 사용여부</param>
        protected override void RegisterSession(string co_cd, string emp_cd, string session_key, decimal ste_cd, decimal tInterval,
            string comname, string macaddress, string realip, string virtualip, decimal loginType, string date)
        {
            try
            {
                // The stored procedure takes its arguments by position, so this array order must
                // match the procedure's parameter order.
                DataHelperManager.ExecSp("UP_MA_SESSION_REGISTER",
                    new object[] { co_cd, emp_cd, session_key, ste_cd, tInterval, comname, macaddress, realip, virtualip, loginType, date });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region UnRegisterSession
        /// <summary>
        /// 세션 정보를 삭제한다.
        /// </summary>
        /// <param name="lang">언어</param>
        /// <param name="co_cd">회사코드</param>
        /// <param name="emp_cd">사용자코드</param>
        /// <param name="sessionkey">세션키</param>
        protected override void UnRegisterSession(string lang, string co_cd, string emp_cd, string sessionkey)
        {
            try
            {
                // Called by Logout, by CheckOtherLogin, by Login's COM error path and by
                // IsValidSessionKey when the check fails.
                DataHelperManager.ExecSp("UP_MA_SESSION_RELEASE",
                    new object[] { "KOR", co_cd, emp_cd, sessionkey });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region UpdateExpireDate
        /// <summary>
        /// 세션 만료일을 갱신한다.
        /// </summary>
        /// <param name="lang">언어</param>
        /// <param name="co_cd">회사코드</param>
        /// <param name="emp_cd">사용자코드</param>
        /// <param name="sessionkey">세션키</param>
        /// <param name="tInterval">타이머 주기</param>
        protected override void UpdateExpireDate(string lang, string co_cd, string emp_cd,
            string sessionkey, decimal tInterval)
        {
            try
            {
                // CheckOtherLogin and OnTimerTick call this with an interval of 1 while this agent
                // still owns the session.
                DataHelperManager.ExecSp("UP_MA_SESSION_EXPIRED_UPDATE",
                    new object[] { "KOR", co_cd, emp_cd, sessionkey, tInterval });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region UpdateLicInfo
        /// <summary>
        /// 라이센스 계약량정보를 갱신한다.
        /// </summary>
        /// <param name="emp_cd">사용자코드</param>
        /// <param name="co_cd">회사코드</param>
        /// <param name="module_cd_enc">암호화된 모듈코드 정보</param>
        protected override void UpdateLicInfo(string co_cd, string emp_cd, string module_cd_enc)
        {
            try
            {
                // Stores the string returned by LicenseChecker.CheckLicense for this company and
                // user.
                DataHelperManager.ExecSp("UP_MA_SESSION_MODULE_UPDATE",
                    new object[] { co_cd, emp_cd, module_cd_enc });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region Logout
        /// <summary>
        /// 로그아웃한다.
        /// </summary>
        public override void Logout()
        {
            try
            {
                // Stopping the timer first keeps later ticks from calling CheckOtherLogin after
                // the session row is released.
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer.Dispose();
                    _timer = null;
                }

                UnRegisterSession(base.Language, base.Company, base.User, base.SessionKey);
            }
            catch (Exception e)
            {
                // Errors are only written to debug output; Logout does not rethrow.
                System.Diagnostics.Debug.WriteLine(String.Format("Logout : {0}", e.Message));
            }
        }
        #endregion

        #region CheckOtherLogin
        /// <summary>
        /// 중복 로그인 상태를 체크하고 변경된 경우 이벤트를 발생시킨다.
        /// </summary>
        protected override void CheckOtherLogin(ref bool bOtherLogin, ref LicenseErrorCode sCode, ref string bstrError)
        {
        	try
            {
                // The checks run in this order: no row means the session has vanished, a different
                // SES_KY means another login replaced this one, and a matching key refreshes the
                // expiry.
                DataTable dataTable = GetSession(base.Language, base.Company, base.User);
                if (dataTable.Rows.Count == 0)
                {
                    // bOtherLogin keeps the caller's value here. OnTimerTick still stops the timer
                    // because sCode is no longer LICENSE_OK.
                    sCode = LicenseErrorCode.LICENSE_INVALID_SESSION;
                    bstrError = Resources.StringResource.GetString("유효한 세션이 아닙니다.");

                    OnLicenseCheckError(new LicenseCheckErrorEventArgs(sCode, bstrError));
                    return;
                }
                if (!(dataTable.Rows[0]["SES_KY"].ToString().Equals(this.SessionKey)))
                {
                    DataTable dtuserInfo = GetUserInfo(this.Language, this.Company, this.User);
                    System.Diagnostics.Debug.WriteLine("에이젼트 세션 : " + base.SessionKey + ",쿼리세션 : " + dataTable.Rows[0]["SES_KY"].ToString());

                    // This agent gives way: its own session key is released, the timer is stopped,
                    // and the error event carries details of the new login.
                    bOtherLogin = true;
                    UnRegisterSession(this.Language, this.Company, this.User, this.SessionKey);
                    LicenseCheckErrorEventArgs e = new LicenseCheckErrorEventArgs(LicenseErrorCode.LICENSE_ALREADY_USED, "다른 사용자가 로그인 했습니다.");
                    // Host, IP and login time are filled in only when exactly one user row exists.
                    if (dtuserInfo.Rows.Count == 1)
                    {
                        DataRow dr = dtuserInfo.Rows[0];
                        e.HostName = dr["COM_NM"].ToString();
                        e.IP = dr["REL_IP"].ToString();
                        e.LoginTime = Convert.ToDateTime(dr["IN_DT"]);
                    }
                    if (_timer != null) _timer.Stop();
                    OnLicenseCheckError(e);
                }
                else
                {
                    bOtherLogin = false;
                    UpdateExpireDate(base.Language, base.Company, base.User, base.SessionKey, 1);
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // A SQL Server error releases this session. A message such as "[50001]" is mapped
                // to LICENSE_UNKNOWN_EMPCD.
                UnRegisterSession(base.Language, base.Company, base.User, base.SessionKey);
                System.Diagnostics.Debug.WriteLine(String.Format("더존ERP iU : {0}", e.Message));
                // Worked example: "[50001]" has seven characters, and splitting on '[' and ']'
                // gives "", "50001" and "", so msg[1] holds the code. Any other message keeps its
                // text and sets LICENSE_ETC.
                if (!e.Message.Equals(@"") && e.Message.Length == 7)
                {
                    if (e.Message.Contains("[") && e.Message.Contains("]"))
                    {
                        string[] msg = e.Message.Split(new char[] { '[', ']' });
                        if (msg[1].Equals(@"50001"))
                        {
                            sCode = LicenseErrorCode.LICENSE_UNKNOWN_EMPCD;
                            bstrError = Resources.StringResource.GetString("등록되지 않은 사용자입니다."); //사원코드 없음
                            return;
                        }
                        else
                        {
                            bstrError = e.Message;
                        }
                    }
                    else
                        bstrError = e.Message;
                }
                else
                    bstrError = e.Message;
                sCode = LicenseErrorCode.LICENSE_ETC;
            }
            catch (System.Data.OracleClient.OracleException e)
            {
                // Oracle client errors get the same handling as the SQL Server branch.
                UnRegisterSession(base.Language, base.Company, base.User, base.SessionKey);
                System.Diagnostics.Debug.WriteLine(String.Format("더존ERP iU : {0}", e.Message));
                if (!e.Message.Equals(@"") && e.Message.Length == 7)
                {
                    if (e.Message.Contains("[") && e.Message.Contains("]"))
                    {
                        string[] msg = e.Message.Split(new char[] { '[', ']' });
                        if (msg[1].Equals(@"50001"))
                        {
                            sCode = LicenseErrorCode.LICENSE_UNKNOWN_EMPCD;
                            bstrError = Resources.StringResource.GetString("등록되지 않은 사용자입니다."); //사원코드 없음
                            return;
                        }
                        else
                        {
                            bstrError = e.Message;
                        }
                    }
                    else
                        bstrError = e.Message;
                }
                else
                    bstrError = e.Message;
                sCode = LicenseErrorCode.LICENSE_ETC;
            }
            catch (Exception e)
            {
                // Other exceptions set an error but neither release the session nor raise an
                // event. The tick then stops the timer because sCode is not LICENSE_OK.
                sCode = LicenseErrorCode.LICENSE_ETC;
                bstrError = e.Message;
            }
        }
        #endregion

        #region OnQuestionOtherLogin
        /// <summary>
        /// 다른 사용자 존재 여부를 확인한다.
        /// </summary>
        protected virtual void OnQuestionOtherLogin(QuestionOtherLoginEventArgs e)
        {
            // Handlers run synchronously, so Login reads e.Cancel right after this returns.
            if (QuestionOtherLogin != null)
                QuestionOtherLogin(this, e);
        }
        #endregion

        #region OnLicenseCheckError
        /// <summary>
        /// 라이센스 에러를 통보한다.
        /// </summary>
        protected virtual void OnLicenseCheckError(LicenseCheckErrorEventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (LicenseCheckError != null)
                LicenseCheckError(this, e);
        }
        #endregion

        #region OnTimerTick
        /// <summary>
        /// 타이머가 틱되면 중복 로그인을 확인하고 세션의 마지막 접속시간을 갱신한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 객체</param>
        /// <param name="e">이벤트 인수</param>
		private void OnTimerTick(object sender, EventArgs e)
        {
            bool bOtherLogin = false;
            LicenseErrorCode sCode = LicenseErrorCode.LICENSE_OK;
            string bstrError = string.Empty;

            // A takeover or any error code stops the firing timer; only a clean result refreshes
            // the expiry.
            CheckOtherLogin(ref bOtherLogin, ref sCode, ref bstrError);
            if (bOtherLogin)
            {
                // The sender is cast to the license Timer, and a sender of another type is left
                // running.
                Melralia.BravoVex.Erpu.License.Timer timer = sender as Melralia.BravoVex.Erpu.License.Timer;
                if (timer != null)
                    timer.Stop();
            }
            else if (sCode != LicenseErrorCode.LICENSE_OK)
            {
                Melralia.BravoVex.Erpu.License.Timer timer = sender as Melralia.BravoVex.Erpu.License.Timer;
                if (timer != null)
                    timer.Stop();
            }
            else
            {
                // Reached only when CheckOtherLogin found this agent's key and reported no error.
                UpdateExpireDate(base.Language, base.Company, base.User, base.SessionKey, 1);
            }
        }
        #endregion

        #region NotCheckLicense
        /// <summary>
        /// 특정 하드웨어/네트웍(SMS/CTI) 라이센스 체크없이 라이센스를 획득한다.
        /// </summary>
        /// <param name="company">회사코드</param>
        /// <param name="user">사용자코드</param>
        /// <param name="sessionkey">세션키</param>
        private void NotCheckLicense(string company, string user, string sessionkey, DateTime servertime)
        {
            try
            {
                // Reads the same configuration row as CheckLicense but has no row-count guard. An
                // empty table throws, and the catch turns that into a null LicenseInfo and a
                // rethrow.
                DataTable lic = DataHelperManager.GetDataTable("SELECT * FROM SDBCFG");
                DataRow liccnt = lic.Rows[0];

                //Product code( 1:FI,2:HR):
                string prdcode = liccnt["PRD_CD"].ToString();
                //Module Count:
                string modcnt = liccnt["MOD_CNT"].ToString();
                string modcnt_enc = liccnt["MOD_CNT_ENC"].ToString();
                string modcnt_dt = liccnt["MOD_DT"].ToString();

                // Special users never run the duplicate-login check.
                SetUseCheckOtherLoginTM(false);

                // Uses the same parsing and prefix checks as CheckLicense; a bad count returns
                // with LicenseInfo unchanged.
                modcnt = modcnt.Substring(1, modcnt.Length - 2);

                int moduleCount = 0;

                if (!int.TryParse(modcnt[0].ToString(), out moduleCount))
                    return;

                if (moduleCount == 0)
                    return;

                int validCount = moduleCount * 3;

                if ((modcnt.Substring(0, validCount) != modcnt_enc.Substring(0, validCount))
                    || (modcnt.Substring(0, validCount) != modcnt_dt.Substring(0, validCount)))
                    return;


                string rawData = modcnt.Substring(1, validCount);

                ModuleType module = GetModules(rawData, moduleCount);

                List<ModuleUnit> unitList = CreateModuleUnit(modcnt_enc.Substring(1, modcnt_enc.Length - 1), moduleCount);

                DateTime maxDate = DateTime.MinValue;

                LicenseInfo licinfo = new LicenseInfo(prdcode);

                // Fills LicenseInfo with the same module expansion as CheckLicense. It registers
                // nothing with a checker, does not check the date length and shows no maintenance
                // message.
                foreach (ModuleUnit unit in unitList)
                {
                    ushort qty = (ushort)unit.QTY;

                    if (!unit.UseKeylock)
                        qty = 65535;

                    Melralia.Common.Forms.LicenseUnit licunit = new Melralia.Common.Forms.LicenseUnit( unit.ModuleType, unit.QTY, unit.TOSP_ED_DT, unit.BizNo, unit.UseKeylock);

                    licinfo.LicenseList.Add(licunit);

                    switch (unit.ModuleType)
                    {
                        case ModuleType.FI:
                            licinfo.AddCurrentModule("FI");
                            licinfo.AddCurrentModule("BL");

                            break;

                        case ModuleType.HR:
                            licinfo.AddCurrentModule("HR");
                            break;

                        case ModuleType.LO:
                            licinfo.AddCurrentModule("SA");
                            licinfo.AddCurrentModule("PU");
                            licinfo.AddCurrentModule("TR");
                            licinfo.AddCurrentModule("PR");
                            licinfo.AddCurrentModule("SU");

                            licinfo.AddCurrentModule("QU");
                            licinfo.AddCurrentModule("EC");
                            licinfo.AddCurrentModule("CO");
                            licinfo.AddCurrentModule("AS");
                            licinfo.AddCurrentModule("WP");
                            licinfo.AddCurrentModule("WD");
                            licinfo.AddCurrentModule("GA");
                            licinfo.AddCurrentModule("EP");
                            licinfo.AddCurrentModule("SD");
                            licinfo.AddCurrentModule("SE");
                            licinfo.AddCurrentModule("CS");
                            break;

                        case ModuleType.CA:
                            licinfo.AddCurrentModule("CA");
                            break;
                        default:
                            break;
                    }

                    this.LicenseInfo = licinfo;

                    string melraliaSupport = unit.TOSP_ED_DT;

                    DateTime SupportDate = DateTime.MinValue;
                    // A date shorter than eight characters makes Substring throw
                    // ArgumentOutOfRangeException, which the catch below handles.
                    string strSupportDate = String.Format("{0}-{1}-{2}", melraliaSupport.Substring(0, 4), melraliaSupport.Substring(4, 2), melraliaSupport.Substring(6, 2));
                    if (!DateTime.TryParse(strSupportDate, out SupportDate))
                        throw new Exception(Resources.StringResource.GetString("유지보수 날짜가 잘못되었습니다. 관리자에게 문의하세요."));

                    if (maxDate < SupportDate)
                        maxDate = SupportDate;
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                this.LicenseInfo = null;
                throw e;
            }
            catch (Exception e)
            {
                this.LicenseInfo = null;
                throw e;
            }
        }

        #endregion

        #region LicenseHelper 메서드
        /// <summary>
        /// 모듈 정보에서 특정 모듈 정보를 ModuleType 으로 획득 결합한다.(FI|HR)
        /// </summary>
        /// <param name="moduleinfo">모듈정보</param>
        /// <param name="count">정보 갯수</param>
        /// <returns>특정 모듈 정보 ModuleType</returns>
        private ModuleType GetModules(string moduleinfo, int count)
        {
            // ModuleType values are combined with |, so several codes give a combined value and
            // unknown codes add nothing. Example: "001002" with count 2 gives FI | HR.
            ModuleType module = 0;

            for (int i = 0; i < count; i++)
            {
                // moduleinfo must hold at least 3 * count characters, or Substring throws.
                string data = moduleinfo.Substring(i * 3, 3);
                switch (data)
                {
                    case @"001":
                        module |= ModuleType.FI;
                        break;
                    case @"002":
                        module |= ModuleType.HR;
                        break;
                    case @"003":
                        module |= ModuleType.LO;
                        break;
                    case @"004":
                        module |= ModuleType.CA;
                        break;
                    default:
                        break;
                }
            }
            return module;
        }

        /// <summary>
        /// 모듈 단위범주에 해당하는 모듈정보를 List ModuleUnit 으로 획득 결합한다.
        /// 모듈 단위(유닛) : [모듈유형]C[라이센스 갯수]B[유지보수 만료일]D[사용자지정 사업자번호]N[키락]
        /// </summary>
        /// <param name="mod_cnt_enc">암호화된 모듈정보</param>
        /// <param name="count">정보 갯수</param>
        /// <returns></returns>
        private List<ModuleUnit> CreateModuleUnit(string mod_cnt_enc, int count)
        {
            // Fields are stored in blocks, not unit by unit. For count n, unit i reads its type at
            // 3i, quantity at 3n+3i, date at 6n+8i, business number at 14n+17i and key-lock flag
            // at 31n+i. With n=2 the blocks span 0..5, 6..11, 12..27, 28..61, and 62 and 63, so
            // the string needs 64 characters.
            List<ModuleUnit> unitList = new List<ModuleUnit>();

            for (int i = 0; i < count; i++)
            {
                // 모듈 유형
                string s_module = mod_cnt_enc.Substring(i * 3, 3);
                // An unknown type code leaves 0, which matches no case in CheckLicense and adds no
                // modules.
                ModuleType module = 0;

                switch (s_module)
                {
                    case @"001":
                        module = ModuleType.FI;
                        break;
                    case @"002":
                        module = ModuleType.HR;
                        break;
                    case @"003":
                        module = ModuleType.LO;
                        break;
                    case @"004":
                        module = ModuleType.CA;
                        break;
                    default:
                        break;
                }

                // 라이센스 갯수
                string module_cnt = mod_cnt_enc.Substring(3 * count + i * 3, 3);

                // 유지보수 만료일
                string module_DT = mod_cnt_enc.Substring(3 * count + (3 * count) + i * 8, 8);

                // 사용자 사업자번호
                string module_BNO = mod_cnt_enc.Substring((3 * count) + (3 * count) + (8 * count) + (i * 17), 17);

                // 키락체크여부
                string module_KL = mod_cnt_enc.Substring((3 * count) + (3 * count) + (8 * count) + (17 * count) + i, 1);

                // int.Parse throws FormatException on a non-numeric quantity. Only "Y" turns
                // key-lock checking on; any other flag turns it off.
                ModuleUnit unit = new ModuleUnit(module, int.Parse(module_cnt), module_DT, module_BNO, (module_KL == @"Y"));
                unitList.Add(unit);
            }
            return unitList;
        }

        /// <summary>
        /// SQL 문자열 값의 작은따옴표를 이스케이프한다.
        /// </summary>
        /// <param name="value">값</param>
        /// <returns>이스케이프된 값</returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so the value stays inside its quoted literal: a'b becomes
            // a''b. Null passes through as null.
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }
        #endregion

        #region Event Handler Start/ Timer
        public void Start()
        {
            // Start toggles. With a timer present it stops and disposes it without creating a new
            // one, so a second call turns the periodic check off.
            if (this._timer != null)
            {
                this._timer.Stop();
                this._timer.Dispose();
                this._timer = null;
            }
            else
            {
                // The period comes from LicenseInterval, and each Tick runs OnTimerTick.
                this._timer = new Melralia.BravoVex.Erpu.License.Timer();
                this._timer.Mode = Melralia.BravoVex.Erpu.License.TimerMode.Event;
                this._timer.Period = this.LicenseInterval;
                this._timer.Resolution = 1;
                this._timer.Tick += new System.EventHandler(OnTimerTick);
                this._timer.Start();
            }
        }
        #endregion

        #region Get Module License Info

        /// <summary>
        /// 특정 모듈의 사용중인 라이센스 수를 읽어온다.
        /// </summary>
        /// <param name="moduleID">Licence 모듈 코드(FI, HR, CA, SA, PU, TR, PR, SU, EP)</param>
        /// <returns>int(시큐리티를 호출한 회사, 사원에 대한 확인이 필요하나, 현재 메서드에서는 현재 사용중인 정보만 대상으로 조회하고 있음.)</returns>
        public int GetUsingModuleCountByName(string moduleID)
        {
            try
            {
                // Expired sessions are removed first so they are not counted.
                DeleteExpireDate("KOR");

                // Unlike GetUsingLicInfo, this query includes the current session.
                // GetUsingLicenseInfo computes the count from the MODULE_CD values.
                string sql = @"SELECT SES_KY, MODULE_CD FROM SSESMGM_H WHERE STE_CD = 1";

                DataTable dt = DataHelperManager.GetDataTable(sql);

                return GetUsingLicenseInfo(dt, moduleID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Field
		/// <summary>
		/// Created by Start and cleared by Logout or a second Start; CheckOtherLogin stops it when
		/// another login takes over.
		/// </summary>
		private Melralia.BravoVex.Erpu.License.Timer _timer = null;

        /// <summary>
        /// Chooses the Login path: true runs NotCheckLicense only.
        /// </summary>
        private bool _spcialUser;

        private int _licenseInterval;

        private ILicenseInfo _licenseInfo;

        public int LicenseInterval
        {
            get
            {
                return this._licenseInterval;
            }
            set
            {
                this._licenseInterval = value;
            }
        }

        /// <summary>
        /// Set by CheckLicense or NotCheckLicense and reset to null when either fails. Only this
        /// class can assign it.
        /// </summary>
        public ILicenseInfo LicenseInfo
        {
            get
            {
                return this._licenseInfo;
            }
            private set
            {
                this._licenseInfo = value;
            }
        }
        #endregion

    }
    #endregion
}
