/*
 * Loads the signed-in user's help-window grant settings and permitted organization codes into
 * static fields, once per session, by running ten stored procedures, and then answers permission
 * questions from them. Set fills the cache and guards itself with _AuthConfig. Clear empties it,
 * and ReSet calls Clear then Set to force a new query. CheckDetailGrant calls Set first, then
 * checks a company setting, a per-module setting and a per-page list to decide whether detailed
 * help is allowed. CheckAccessGrant and CheckAccessGrantForSearchCode decide from the main frame's
 * current grant menu letter and the help type, without reading the cache. The many static
 * properties turn each cached code list into quoted, pipe-separated, bracketed or two-dimensional
 * forms, and they need Set to have filled that list first.
 */
using System;
using System.Data;
using System.Collections;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;
using Melralia.Common.Forms.Help.Popup;
using Melralia.SYMNU;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Grant
{
    public class GrantChecker
    {
        #region 정적 변수

        /// <summary>
        /// Holds the company-wide detail help setting from the first result table, and also marks
        /// the cache as loaded, because Set returns at once while this is non-null.
        /// CheckDetailGrant acts on "1", "2" and "3"; any other value, including null, lets detail
        /// help through.
        /// </summary>
        private static string _AuthConfig;
        /// <summary>
        /// Maps each FM value of the second result table to its DA value. CheckModule looks up a
        /// help window's parent module here and treats a missing key as "1".
        /// </summary>
        private static Hashtable _AuthModule;
        /// <summary>
        /// Holds one key per distinct IM-plus-FT concatenation from the third result table. Only
        /// the keys are ever looked up, as the current page ID followed by "1" or "2".
        /// </summary>
        private static Hashtable _AuthPageList;

        /// <summary>
        /// Each of the seven lists holds one two-element string array per row: the C column at
        /// index 0 and the N column at index 1, in the order the procedure returned the rows. They
        /// are null until Set runs and null again after Clear, so every property built on them
        /// needs Set to have run first.
        /// </summary>
        private static ArrayList _AuthBizarea = null;
        private static ArrayList _AuthDept = null;
        private static ArrayList _AuthPc = null;
        private static ArrayList _AuthBg = null;
        private static ArrayList _AuthCC = null;
        private static ArrayList _AuthPJT = null;
        private static ArrayList _AuthMFG = null;

        #endregion 정적 변수

        #region Set(), Clear(), ReSet() - 권한 설정, 해제


        /// <summary>
        /// 권한 설정. 1회만 실행된다.
        /// </summary>
        /// <param name="mainFrame"></param>
        public static void Set(IMainFrame mainFrame)
        {
            // This is the load-once guard. A non-null _AuthConfig means the cache is filled, so
            // repeated calls, including the one at the start of every CheckDetailGrant, return
            // immediately. If the first table comes back with no rows, the field stays null and
            // the next call queries the database again.
            if (_AuthConfig != null) return;

            // Application.DoEvents processes the window messages already queued before the
            // blocking database call below, so pending repaints happen first.
            Application.DoEvents();

            try
            {
                // All ten procedures go into one collection and one FillDataSet call. The code
                // below reads the result tables by index 0 to 9, so adding, removing or reordering
                // an Add here must be mirrored in those indexes.
                SpInfoCollection spc = new SpInfoCollection();
                // The first three procedures take only the company code and return company-level
                // settings. The remaining seven also take the employee number and return this
                // user's permitted codes.
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_COMPANY_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_CDAUTH_MOD_S",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_DETAIL_PGLIST",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode }
                });
                // From here on, each procedure returns rows with C and N columns, which are read
                // below into one of the seven code lists.
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHBIZAREA_S",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHDEPT_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHPC_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHBG_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHCC_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHPJT_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });
                spc.Add(new SpInfo()
                {
                    SpNameSelect = "UP_HELP_CONFIG_AUTHMFG_SELECT",
                    SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.EmployeeNo }
                });

                // One round trip fills every table. If FillDataSet hands back something other than
                // a DataSet, the cast throws and the catch below rewraps the error.
                DataSet ds = (DataSet)Global.MainFrame.FillDataSet(spc);

                // When the result is null, none of the fields are assigned and _AuthConfig stays
                // null, so the next Set call tries again.
                if (ds != null)
                {
                    // Only the first column of the first row is used; any further rows are
                    // ignored.
                    if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                        _AuthConfig = ds.Tables[0].Rows[0][0].ToString();
                    // The hashtables and lists are created even when their table is empty. A user
                    // with no rows therefore gets an empty collection, and the properties return
                    // "" or zero instead of hitting a null list.
                    _AuthModule = new Hashtable();
                    if (ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            // Hashtable.Add throws on a repeated key, so two rows with the same FM
                            // value make Set fail through the catch below. The page list uses
                            // ContainsKey to skip duplicates instead.
                            _AuthModule.Add(dr["FM"].ToString(), dr["DA"].ToString());
                        }
                    }
                    _AuthPageList = new Hashtable();
                    if (ds.Tables[2] != null && ds.Tables[2].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            // For example, rows (IM "P100", FT "1") and (IM "P100", FT "2") give
                            // the keys "P1001" and "P1002". A second "P1001" row is skipped, not
                            // treated as an error.
                            if (!_AuthPageList.ContainsKey(dr["IM"].ToString() + dr["FT"].ToString()))
                                _AuthPageList.Add(dr["IM"].ToString() + dr["FT"].ToString(), dr["FT"].ToString());
                        }
                    }

                    _AuthBizarea = new ArrayList();
                    if (ds.Tables[3] != null && ds.Tables[3].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            // Each row becomes a new string[] { code, name }. ToString on a DBNull
                            // column yields an empty string, so null codes or names are stored as
                            // "".
                            _AuthBizarea.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }

                    _AuthDept = new ArrayList();
                    if (ds.Tables[4] != null && ds.Tables[4].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            // The department list comes from the fifth result table; the row shape
                            // is the same as for the business area list.
                            _AuthDept.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }

                    _AuthPc = new ArrayList();
                    if (ds.Tables[5] != null && ds.Tables[5].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            // The PC list comes from the sixth result table.
                            _AuthPc.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }

                    _AuthBg = new ArrayList();
                    if (ds.Tables[6] != null && ds.Tables[6].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[6].Rows)
                        {
                            // The employee-group list comes from the seventh result table; its
                            // pipe properties treat a lone "*" row specially.
                            _AuthBg.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }

                    _AuthCC = new ArrayList();
                    if (ds.Tables[7] != null && ds.Tables[7].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[7].Rows)
                        {
                            // The C/C list comes from the eighth result table.
                            _AuthCC.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }

                    _AuthPJT = new ArrayList();
                    if (ds.Tables[8] != null && ds.Tables[8].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[8].Rows)
                        {
                            // The project list comes from the ninth result table.
                            _AuthPJT.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }

                    _AuthMFG = new ArrayList();
                    if (ds.Tables[9] != null && ds.Tables[9].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[9].Rows)
                        {
                            // The production-organization list comes from the tenth and last
                            // result table read here.
                            _AuthMFG.Add(new string[] { dr["C"].ToString(), dr["N"].ToString() });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // MsgControl.CloseMsg runs before the error leaves Set. The new Exception copies
                // the message and keeps the original as InnerException, so callers always receive
                // a plain Exception, whatever the original type was.
                MsgControl.CloseMsg();
                throw new Exception(ex.Message, ex);
            }
        }


        /// <summary>
        /// 권한 해제
        /// </summary>
        public static void Clear()
        {
            // Setting _AuthConfig to null is what reopens Set's load-once guard. The two
            // hashtables are emptied and then dropped, and the seven lists are simply set to null.
            _AuthConfig = null;
            if (_AuthModule != null)
                _AuthModule.Clear();
            _AuthModule = null;
            if (_AuthPageList != null)
                _AuthPageList.Clear();
            _AuthPageList = null;
            // From here on, every list-based property throws a NullReferenceException on its Count
            // access until Set runs again, so Clear should be followed by Set, as ReSet does.
            if (_AuthBizarea != null)
                _AuthBizarea = null;
            if (_AuthDept != null)
                _AuthDept = null;
            if (_AuthPc != null)
                _AuthPc = null;
            if (_AuthBg != null)
                _AuthBg = null;
            if (_AuthCC != null)
                _AuthCC = null;
            if (_AuthPJT != null)
                _AuthPJT = null;
            if (_AuthMFG != null)
                _AuthMFG = null;
        }


        /// <summary>
        /// 권한 재설정
        /// </summary>
        /// <param name="mainFrame"></param>
        public static void ReSet(IMainFrame mainFrame)
        {
            // Clear must come first, because Set returns immediately while _AuthConfig is
            // non-null; calling Set alone would keep the old data. Set reads company and employee
            // codes from Global.MainFrame.LoginInfo, so the reloaded values are those of the
            // current login.
            Clear();
            Set(null);
        }

        #endregion Set(), Clear(), ReSet() - 권한 설정, 해제



        #region CheckAccessGrant() - 도움창 열때, PickUp 권한 체크(상위 모듈 권한)

        /// <summary>
        /// Gives the same decision as CheckAccessGrant2 but shows no message, unlike
        /// CheckAccessGrantForSearchCode, which reports a denial to the user. It neither loads nor
        /// reads the cached grant data.
        /// </summary>
        internal static bool CheckAccessGrant(HelpParam param)
        {
            return CheckAccessGrant2(param);
        }


        #endregion CheckAccessGrant() - 도움창 열때, PickUp 권한 체크(상위 모듈 권한)


        #region ---- SearchControl 코드 권한 여부 체크를 위한 메서드 ----

        /// <summary>
        /// 권한 체크 : SearchCode를 사원도움창으로 검색시 상위메뉴(인사관리/급여관리) 사용권한과 코드 사용여부 확인
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        internal static bool CheckAccessGrantForSearchCode(HelpParam param)
        {
            // Starts as denied. Only a match with the user's own code below, or a pass from
            // CheckAccessGrant2, makes it true.
            bool result = false;

            // This first gate lets a user always look up their own record. Each group of help IDs
            // compares the typed search code with the matching login value. For example, a
            // department help with search code "D010" passes here when LoginInfo.DeptCode is also
            // "D010", whatever the grant menu. Help IDs not listed fall through this switch and go
            // straight to CheckAccessGrant2.
            switch (param.HelpID)
            {
                case HelpID.P_MA_EMP_SUB:
                case HelpID.P_MA_EMP_SUB1:
                case HelpID.P_HR_EMP_SUB:
                case HelpID.P_HR_EMP_SUB1:
                    {
                        // The comparison is exact, case-sensitive string equality with no
                        // trimming, so "E001 " does not match "E001".
                        if (param.P92_DETAIL_SEARCH_CODE == Global.MainFrame.LoginInfo.EmployeeNo)
                            result = true;
                        break;
                    }
                case HelpID.P_MA_DEPT_SUB:
                case HelpID.P_MA_DEPT_SUB1:
                    {
                        if (param.P92_DETAIL_SEARCH_CODE == Global.MainFrame.LoginInfo.DeptCode)
                            result = true;
                        break;
                    }
                // Cost center help matches against LoginInfo.CostCenterCode.
                case HelpID.P_MA_CC_SUB:
                case HelpID.P_MA_CC_SUB1:
                    {
                        if (param.P92_DETAIL_SEARCH_CODE == Global.MainFrame.LoginInfo.CostCenterCode)
                            result = true;
                        break;
                    }
                // Business area help matches against LoginInfo.BizAreaCode.
                case HelpID.P_MA_BIZAREA_SUB:
                case HelpID.P_MA_BIZAREA_SUB1:
                    {
                        if (param.P92_DETAIL_SEARCH_CODE == Global.MainFrame.LoginInfo.BizAreaCode)
                            result = true;
                        break;
                    }
                // All six PC-related help IDs, including the two group IDs, compare against
                // LoginInfo.CdPc.
                case HelpID.P_MA_PC_SUB:
                case HelpID.P_MA_PC_SUB1:
                case HelpID.P_CA_PC_SUB:
                case HelpID.P_CA_PC_SUB1:
                case HelpID.P_CA_PC_GROUP_SUB:
                case HelpID.P_CA_PC_GROUP_SUB1:
                    {
                        if (param.P92_DETAIL_SEARCH_CODE == Global.MainFrame.LoginInfo.CdPc)
                            result = true;
                        break;
                    }
            }

            // This second gate is reached only when the code is not the user's own, and the
            // grant-menu rule decides. A denial here is the only place in this class that shows
            // the "no permission" message.
            if (!result)
            {
                result = CheckAccessGrant2(param);

                if (!result)
                    Global.MainFrame.ShowMessage("사용 권한이 없습니다.");
            }
            return result;
        }


        /// <summary>
        /// ----  CheckAccessGrantForSearchCode(param)메서드 내에서 사용하는 기능 ----
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private static bool CheckAccessGrant2(HelpParam param)
        {
            // Defaults to allowed. Only a help ID listed below combined with one of its listed
            // grant menu letters turns it false.
            bool bResult = true;

            string sCurrentGrantMenu = Global.MainFrame.CurrentGrantMenu; // 인사(E)/재경(N)
            // An empty or null grant menu means no restriction, so every help opens.
            if (string.IsNullOrEmpty(sCurrentGrantMenu))
                return true;

            // When the caller does not ask for the access check, the switch is skipped and the
            // result stays true.
            if (param.UseAccessGrant)
            {
                // The sets of denied letters widen down the cases: employee helps are denied for E
                // and N, department adds D, cost center adds C, business area adds B, and both PC
                // groups add P. For example, with grant menu "C" a cost center help is denied but
                // an employee help is allowed. Help IDs not listed keep true.
                switch (param.HelpID)
                {
                    case HelpID.P_MA_EMP_SUB:
                    case HelpID.P_MA_EMP_SUB1:
                    case HelpID.P_HR_EMP_SUB:
                    case HelpID.P_HR_EMP_SUB1:
                        if (sCurrentGrantMenu == "E" || sCurrentGrantMenu == "N")
                            bResult = false;
                        break;
                    case HelpID.P_MA_DEPT_SUB:
                    case HelpID.P_MA_DEPT_SUB1:
                        if (sCurrentGrantMenu == "D" || sCurrentGrantMenu == "E" || sCurrentGrantMenu == "N")
                            bResult = false;
                        break;
                    case HelpID.P_MA_CC_SUB:
                    case HelpID.P_MA_CC_SUB1:
                        if (sCurrentGrantMenu == "C" || sCurrentGrantMenu == "D" || sCurrentGrantMenu == "E" || sCurrentGrantMenu == "N")
                            bResult = false;
                        break;
                    case HelpID.P_MA_BIZAREA_SUB:
                    case HelpID.P_MA_BIZAREA_SUB1:
                        if (sCurrentGrantMenu == "B" || sCurrentGrantMenu == "C" || sCurrentGrantMenu == "D" || sCurrentGrantMenu == "E" || sCurrentGrantMenu == "N")
                            bResult = false;
                        break;
                    case HelpID.P_MA_PC_SUB:
                    case HelpID.P_MA_PC_SUB1:
                    case HelpID.P_CA_PC_SUB:
                    case HelpID.P_CA_PC_SUB1:
                        if (sCurrentGrantMenu == "P" || sCurrentGrantMenu == "B" || sCurrentGrantMenu == "C" || sCurrentGrantMenu == "D" || sCurrentGrantMenu == "E" || sCurrentGrantMenu == "N")
                            bResult = false;
                        break;
                    // The PC group IDs use exactly the same letter set as the plain PC IDs above.
                    case HelpID.P_CA_PC_GROUP_SUB:
                    case HelpID.P_CA_PC_GROUP_SUB1:
                        if (sCurrentGrantMenu == "P" || sCurrentGrantMenu == "B" || sCurrentGrantMenu == "C" || sCurrentGrantMenu == "D" || sCurrentGrantMenu == "E" || sCurrentGrantMenu == "N")
                            bResult = false;
                        break;
                }

                // A grant menu of "A" or "T" forces true after the switch. This check reads the
                // value from Global.MainFrame again rather than using the local copy.
                if (Global.MainFrame.CurrentGrantMenu == "A" || Global.MainFrame.CurrentGrantMenu == "T")
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        #endregion SearchControl 코드 권한 여부 체크를 위한 메서드


        #region CheckDetailGrant() - 상세도움 사용여부 체크 (코드정책 도움창개별설정 > 전체설정 순서를 따른다.)

        public static bool CheckDetailGrant(HelpParam param)
        {
            // Makes sure the cache is loaded; after the first load that filled _AuthConfig, this
            // call returns immediately.
            Set(null);

            #region 화면 도움창 매핑에 의한 상세도움 체크
            // The company setting decides first: "1" turns detail help off and "2" turns it on for
            // every help window, without looking at modules or pages.
            if (_AuthConfig == "1") return false;
            if (_AuthConfig == "2") return true;
            // Setting "3" defers to the help window's parent module. A module value of "1" (also
            // used when the module has no row) denies, "2" allows, "3" allows only pages listed
            // with FT "1", and "4" denies only pages listed with FT "2".
            if (_AuthConfig == "3")
            {
                string rl_module = CheckModule(param);
                if (rl_module == "1") return false;
                if (rl_module == "2") return true;
                if (rl_module == "3"){
                    // This is allow-list mode. With current page ID "P100", detail help is on only
                    // if "P1001" is a key in _AuthPageList.
                    bool rl_module3 = CheckPageList(param, true);
                    if (rl_module3) return true;
                    else
                    {
                        return false;
                    }
                }
                if (rl_module == "4")
                {
                    // This is deny-list mode. For the same page "P100", detail help is off only if
                    // "P1002" is a key; every other page keeps it.
                    bool rl_module4 = CheckPageList(param, false);
                    if (rl_module4) return false;
                    else
                    {
                        return true;
                    }
                }
            }
            #endregion

            // Reached when _AuthConfig is null or not "1", "2" or "3", or when the module value is
            // none of "1" to "4". All of these cases allow detail help.
            return true;

        }

        #region CheckDetailGrant() 인 메서드 내의 한정자 - 모듈별 확인(CM), 페이지별 확인(CT)

        /// <summary>
        /// Returns the DA text stored for the help's parent module, or "1" when the module is
        /// absent, which CheckDetailGrant treats as denied. It relies on Set having created
        /// _AuthModule.
        /// </summary>
        private static string CheckModule(HelpParam param)
        {
            if (_AuthModule.Contains(param.P24_MODULE_PARENT))
                return _AuthModule[param.P24_MODULE_PARENT].ToString();

            return "1";
        }

        /// <summary>
        /// Looks up only the current page ID from Global.MainFrame; param is not read. Option true
        /// checks the key suffixed with "1" and false checks the one suffixed with "2", matching
        /// the FT values concatenated in Set.
        /// </summary>
        private static bool CheckPageList(HelpParam param, bool option)
        {

            if (option)
            {
                if (_AuthPageList.Contains(Global.MainFrame.CurrentPageID + "1"))
                    return true;
                else
                    return false;
            }
            else
            {
                if (_AuthPageList.Contains(Global.MainFrame.CurrentPageID + "2"))
                    return true;
                else
                    return false;
            }
        }

        #endregion 인 메서드 내의 한정자 - 모듈별 확인(CM), 페이지별 확인(CT)

        #endregion CheckDetailGrant() - 상세도움 사용여부 체크 (코드정책 도움창개별설정 > 전체설정 순서를 따른다.)


        #region AuthBizareaCode, Name, InCode, InName, NameCode - 내 권한사업장 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 사업장의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthBizareaCode
        {
            get
            {
                // Builds the string by concatenation, adding ", " after every item except the
                // last. For example, rows (A01, Seoul) and (B02, Busan) give "'A01', 'B02'"; one
                // row gives "'A01'"; no rows give "".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBizarea.Count; i++)
                {
                    resultRow = (string[])_AuthBizarea[i];
                    if (i != _AuthBizarea.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사업장의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthBizareaName
        {
            get
            {
                // Same layout as AuthBizareaCode but taken from index 1, so the example rows give
                // "'Seoul', 'Busan'".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBizarea.Count; i++)
                {
                    resultRow = (string[])_AuthBizarea[i];
                    if (i != _AuthBizarea.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사업장의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthBizareatArr
        {
            get
            {
                // Row i of the result is list item i, with the code in column 0 and the name in
                // column 1. An empty list yields an array of size [0, 2].
                string[,] result = new string[_AuthBizarea.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthBizarea.Count; i++)
                {
                    resultRow = (string[])_AuthBizarea[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사업장 개수를 리턴
        /// </summary>
        public static int AuthBizareaArrLength
        {
            // Equals the first dimension of AuthBizareatArr. It reads the list directly, so it
            // throws if Set has not created the list.
            get { return _AuthBizarea.Count; }
        }


        /// <summary>
        /// 내 권한 사업장의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthBizareaInCode
        {
            get
            {
                // Unlike the quoted form, every item is followed by "|", including the last. The
                // example rows give "A01|B02|", and no rows give "".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBizarea.Count; i++)
                {
                    resultRow = (string[])_AuthBizarea[i];
                    result += resultRow[0] + "|";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사업장의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthBizareaInName
        {
            get
            {
                // Names use the same trailing-separator layout, for example "Seoul|Busan|".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBizarea.Count; i++)
                {
                    resultRow = (string[])_AuthBizarea[i];
                    result += resultRow[1] + "|";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사업장의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthBizareaNameCode
        {
            get
            {
                // The name comes before the bracketed code, so the example rows give "Seoul[A01],
                // Busan[B02]".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBizarea.Count; i++)
                {
                    resultRow = (string[])_AuthBizarea[i];
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthBizarea.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }

        #endregion AuthBizareaCode, Name - 내 권한사업장 코드,명



        #region AuthDeptCode, Name, NameCode - 내 권한부서 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 부서의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthDeptCode
        {
            get
            {
                // Uses the same quoting rule as the business area version, over the department
                // list. Three rows D1, D2 and D3 give "'D1', 'D2', 'D3'".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthDept.Count; i++)
                {
                    resultRow = (string[])_AuthDept[i];
                    if (i != _AuthDept.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 부서의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthDeptName
        {
            get
            {
                // Returns the names of the same rows, in the same order and with the same quoting;
                // an empty department list returns "".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthDept.Count; i++)
                {
                    resultRow = (string[])_AuthDept[i];
                    if (i != _AuthDept.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 부서의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthDeptArr
        {
            get
            {
                // Copies the department list into an [n, 2] array, with the code in column 0 and
                // the name in column 1.
                string[,] result = new string[_AuthDept.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthDept.Count; i++)
                {
                    resultRow = (string[])_AuthDept[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 부서 개수를 리턴
        /// </summary>
        public static int AuthDeptArrLength
        {
            // Returns zero when the user has no department rows, but only after Set has created
            // the list.
            get { return _AuthDept.Count; }
        }


        /// <summary>
        /// 내 권한 부서의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthDeptInCode
        {
            get
            {
                // Each department code gets a trailing "|", for example "D1|D2|D3|". There is no
                // special case for an empty or single-row result here, unlike the C/C, project and
                // production lists.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthDept.Count; i++)
                {
                    resultRow = (string[])_AuthDept[i];
                    result += resultRow[0] + "|";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 부서의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthDeptInName
        {
            get
            {
                // Uses the same trailing-pipe form for department names.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthDept.Count; i++)
                {
                    resultRow = (string[])_AuthDept[i];
                    result += resultRow[1] + "|";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 부서의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthDeptNameCode
        {
            get
            {
                // The ", " separator is skipped after the last item, so a single department gives
                // "Name[D1]" with no trailing comma.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthDept.Count; i++)
                {
                    resultRow = (string[])_AuthDept[i];
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthDept.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }
        #endregion AuthDeptCode, Name - 내 권한부서 코드,명


        #region AuthPcCode, Name, NameCode - 내 권한PC 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 PC메뉴의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthPcCode
        {
            get
            {
                // Builds the quoted, comma-separated list of PC codes from the sixth result table.
                // Two rows P1 and P2 give "'P1', 'P2'".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPc.Count; i++)
                {
                    resultRow = (string[])_AuthPc[i];
                    if (i != _AuthPc.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 PC메뉴의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthPcName
        {
            get
            {
                // Quoted PC names, in list order.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPc.Count; i++)
                {
                    resultRow = (string[])_AuthPc[i];
                    if (i != _AuthPc.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 PC메뉴의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthPcArr
        {
            get
            {
                // Copies the PC list into an [n, 2] array, with the code in column 0 and the name
                // in column 1.
                string[,] result = new string[_AuthPc.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthPc.Count; i++)
                {
                    resultRow = (string[])_AuthPc[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 PC메뉴 개수를 리턴
        /// </summary>
        public static int AuthPcArrLength
        {
            // Number of PC rows loaded by Set.
            get { return _AuthPc.Count; }
        }


        /// <summary>
        /// 내 권한 PC메뉴의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthPcInCode
        {
            get
            {
                // PC codes each followed by "|", for example "P1|P2|"; no rows give "".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPc.Count; i++)
                {
                    resultRow = (string[])_AuthPc[i];
                    result += resultRow[0] + "|";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 PC메뉴의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthPcInName
        {
            get
            {
                // PC names in the same trailing-pipe form.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPc.Count; i++)
                {
                    resultRow = (string[])_AuthPc[i];
                    result += resultRow[1] + "|";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 PC메뉴의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthPcNameCode
        {
            get
            {
                // Builds "Name[P1], Name[P2]" with no separator after the last entry.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPc.Count; i++)
                {
                    resultRow = (string[])_AuthPc[i];
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthPc.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }

        #endregion AuthPcCode, Name - 내 권한PC 코드,명

        
        #region AuthBgCode, Name, NameCode - 내 권한사원그룹 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 사원그룹의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthBgCode
        {
            get
            {
                // Builds the quoted employee-group codes in the same comma-separated layout. Here
                // a lone "*" row simply yields "'*'".
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBg.Count; i++)
                {
                    resultRow = (string[])_AuthBg[i];
                    if (i != _AuthBg.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사원그룹의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthBgName
        {
            get
            {
                // Quoted employee-group names.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBg.Count; i++)
                {
                    resultRow = (string[])_AuthBg[i];
                    if (i != _AuthBg.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사원그룹의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthBgArr
        {
            get
            {
                // Copies the employee-group list into an [n, 2] array.
                string[,] result = new string[_AuthBg.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthBg.Count; i++)
                {
                    resultRow = (string[])_AuthBg[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 사원그룹 개수를 리턴
        /// </summary>
        public static int AuthBgArrLength
        {
            // Number of employee-group rows loaded by Set.
            get { return _AuthBg.Count; }
        }


        /// <summary>
        /// 내 권한 사원그룹의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthBgInCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBg.Count; i++)
                {
                    resultRow = (string[])_AuthBg[i];
                    result += resultRow[0] + "|";
                }
                // Trim removes only whitespace, so the trailing "|" stays in normal output, for
                // example "G1|G2|". The one exception is a list whose only code is "*": its "*|"
                // becomes "*". Unlike the pipe forms of the other lists, the returned string is
                // trimmed of surrounding whitespace.
                return result.Trim() == "*|" ? "*" : result.Trim();
            }
        }


        /// <summary>
        /// 내 권한 사원그룹의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthBgInName
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBg.Count; i++)
                {
                    resultRow = (string[])_AuthBg[i];
                    result += resultRow[1] + "|";
                }
                // Applies the same rule to names: a single "*" name returns "*", and any other
                // result is returned trimmed, keeping its trailing "|".
                return result.Trim() == "*|" ? "*" : result.Trim();
            }
        }


        /// <summary>
        /// 내 권한 사원그룹의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthBgNameCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthBg.Count; i++)
                {
                    resultRow = (string[])_AuthBg[i];
                    // Builds employee-group entries as name followed by the bracketed code,
                    // separated by ", ".
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthBg.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }

        #endregion AuthBgCode, Name - 내 권한 사원그룹 코드,명



        #region AuthCCCode, Name, NameCode - 내 권한C/C 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 C/C의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthCCCode
        {
            get
            {
                // Builds the quoted C/C codes in the same comma-separated layout.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthCC.Count; i++)
                {
                    resultRow = (string[])_AuthCC[i];
                    if (i != _AuthCC.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 C/C의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthCCName
        {
            get
            {
                // Quoted C/C names, in list order.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthCC.Count; i++)
                {
                    resultRow = (string[])_AuthCC[i];
                    if (i != _AuthCC.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 C/C의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthCCArr
        {
            get
            {
                // Copies the C/C list into an [n, 2] array.
                string[,] result = new string[_AuthCC.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthCC.Count; i++)
                {
                    resultRow = (string[])_AuthCC[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 C/C 개수를 리턴
        /// </summary>
        public static int AuthCCArrLength
        {
            // Number of C/C rows loaded by Set.
            get { return _AuthCC.Count; }
        }


        /// <summary>
        /// 내 권한 C/C의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthCCInCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthCC.Count; i++)
                {
                    resultRow = (string[])_AuthCC[i];
                    result += resultRow[0] + "|";
                }
                // A single row with an empty code produces exactly "|", which is turned into "".
                // Any other result is returned untrimmed. For example, codes "C1" and "C2" give
                // "C1|C2|", and two empty codes give "||" unchanged.
                return result.Trim() == "|" ? "" : result;
            }
        }


        /// <summary>
        /// 내 권한 C/C의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthCCInName
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthCC.Count; i++)
                {
                    resultRow = (string[])_AuthCC[i];
                    result += resultRow[1] + "|";
                }
                // Applies the same rule to names: a lone empty name gives "" instead of "|".
                return result.Trim() == "|" ? "" : result;
            }
        }


        /// <summary>
        /// 내 권한 C/C의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthCCNameCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthCC.Count; i++)
                {
                    resultRow = (string[])_AuthCC[i];
                    // Builds C/C entries as name followed by the bracketed code, separated by ",
                    // ".
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthCC.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }

        #endregion AuthCCCode, Name - 내 C/C 코드,명


        #region AuthPJTCode, Name, NameCode - 내 권한프로젝트 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 프로젝트의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthPJTCode
        {
            get
            {
                // Builds the quoted project codes in the same comma-separated layout.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPJT.Count; i++)
                {
                    resultRow = (string[])_AuthPJT[i];
                    if (i != _AuthPJT.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 프로젝트의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthPJTName
        {
            get
            {
                // Quoted project names.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPJT.Count; i++)
                {
                    resultRow = (string[])_AuthPJT[i];
                    if (i != _AuthPJT.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 프로젝트의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthPJTArr
        {
            get
            {
                // Copies the project list into an [n, 2] array.
                string[,] result = new string[_AuthPJT.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthPJT.Count; i++)
                {
                    resultRow = (string[])_AuthPJT[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 프로젝트 개수를 리턴
        /// </summary>
        public static int AuthPJTArrLength
        {
            // Number of project rows loaded by Set.
            get { return _AuthPJT.Count; }
        }


        /// <summary>
        /// 내 권한 프로젝트의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthPJTInCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPJT.Count; i++)
                {
                    resultRow = (string[])_AuthPJT[i];
                    result += resultRow[0] + "|";
                }
                // Follows the same lone-"|" rule as the C/C version: one empty project code yields
                // "", and anything else keeps its trailing "|".
                return result.Trim() == "|" ? "" : result;
            }
        }


        /// <summary>
        /// 내 권한 프로젝트의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthPJTInName
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPJT.Count; i++)
                {
                    resultRow = (string[])_AuthPJT[i];
                    result += resultRow[1] + "|";
                }
                // Applies the same rule to project names.
                return result.Trim() == "|" ? "" : result;
            }
        }


        /// <summary>
        /// 내 권한 프로젝트의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthPJTNameCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthPJT.Count; i++)
                {
                    resultRow = (string[])_AuthPJT[i];
                    // Builds project entries in name[code] form.
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthPJT.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }

        #endregion AuthPJTCode, Name - 프로젝트 코드,명


        #region AuthMFGCode, Name, NameCode - 내 권한생산조직 코드,명,코드|,명|,명[코드] 속성
        /// <summary>
        /// 내 권한 생산조직의 코드를 ','로 구분하여 'CODE', 'CODE' string으로 리턴
        /// </summary>
        public static string AuthMFGCode
        {
            get
            {
                // Builds the quoted production-organization codes in the same comma-separated
                // layout.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthMFG.Count; i++)
                {
                    resultRow = (string[])_AuthMFG[i];
                    if (i != _AuthMFG.Count - 1)
                        result += "'" + resultRow[0] + "', ";
                    else
                        result += "'" + resultRow[0] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 생산조직의 이름을 ','로 구분하여 'NAME', 'NAME' string으로 리턴
        /// </summary>
        public static string AuthMFGName
        {
            get
            {
                // Quoted production-organization names.
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthMFG.Count; i++)
                {
                    resultRow = (string[])_AuthMFG[i];
                    if (i != _AuthMFG.Count - 1)
                        result += "'" + resultRow[1] + "', ";
                    else
                        result += "'" + resultRow[1] + "'";
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 생산조직의 코드 명을 string[,]으로 리턴
        /// </summary>
        public static string[,] AuthMFGArr
        {
            get
            {
                // Copies the production-organization list into an [n, 2] array.
                string[,] result = new string[_AuthMFG.Count, 2];
                string[] resultRow = null;
                for (int i = 0; i < _AuthMFG.Count; i++)
                {
                    resultRow = (string[])_AuthMFG[i];
                    result[i, 0] = resultRow[0];
                    result[i, 1] = resultRow[1];
                }
                return result;
            }
        }


        /// <summary>
        /// 내 권한 생산조직 개수를 리턴
        /// </summary>
        public static int AuthMFGArrLength
        {
            // Number of production-organization rows loaded by Set.
            get { return _AuthMFG.Count; }
        }


        /// <summary>
        /// 내 권한 생산조직의 코드를 |로 구분하여 CODE|CODE string으로 리턴
        /// </summary>
        public static string AuthMFGInCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthMFG.Count; i++)
                {
                    resultRow = (string[])_AuthMFG[i];
                    result += resultRow[0] + "|";
                }
                // Follows the same lone-"|" rule as the C/C and project versions: a single empty
                // code gives "", and other results such as "M1|M2|" are returned as built.
                return result.Trim() == "|" ? "" : result;
            }
        }


        /// <summary>
        /// 내 권한 생산조직의 이름을 |로 구분하여 NAME|NAME string으로 리턴
        /// </summary>
        public static string AuthMFGInName
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthMFG.Count; i++)
                {
                    resultRow = (string[])_AuthMFG[i];
                    result += resultRow[1] + "|";
                }
                // Applies the same rule to production-organization names.
                return result.Trim() == "|" ? "" : result;
            }
        }


        /// <summary>
        /// 내 권한 생산조직의 코드를 ','로 구분하여 NAME[CODE], NAME[CODE] string으로 리턴
        /// </summary>
        public static string AuthMFGNameCode
        {
            get
            {
                string result = "";
                string[] resultRow = null;
                for (int i = 0; i < _AuthMFG.Count; i++)
                {
                    resultRow = (string[])_AuthMFG[i];
                    // Builds production-organization entries in name[code] form, with ", " between
                    // entries and none after the last.
                    result += resultRow[1] + "[" + resultRow[0] + "]";
                    if (i != _AuthMFG.Count - 1)
                        result += ", ";
                }
                return result;
            }
        }
        #endregion AuthMFGCode, Name - 내 권한생산조직 코드,명
    }
}
