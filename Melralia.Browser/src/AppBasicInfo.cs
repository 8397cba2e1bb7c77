/*
 * Holds the signed-in session's user, company, organisation and access-scope values as static
 * members shared by the whole browser process, so every form reads them directly. ReSetBasicInfo
 * is the single loader. It copies server domain settings from table 0 when connected through
 * ERPU_CONNECT, and user and company columns from table 1. It also builds the permitted
 * business-area, department and project lists from tables 2, 3 and 5. The derived properties, such
 * as the pipe-joined code lists and the array row counts, assume ReSetBasicInfo has run.
 * GetRedirectUrl uses the loaded company, group and user to build an encrypted link to the web
 * host.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Melralia.Common.Util;
using Melralia.Common.Forms;
using Melralia.Common.Controls;
using Melralia.Common.Permission;
using Melralia.Common.Repository;

using UWeb.Encryption;

namespace Melralia.Browser
{
    internal class AppBasicInfo
    {
        public static String DBType = String.Empty;

        public static String UserID = String.Empty;
        public static String UserName = String.Empty;
        public static String UserNoRes = String.Empty; 
        public static String Password = String.Empty;
        public static String EMail = String.Empty;
        public static String EmployeeNo = String.Empty;
        public static String EmployeeName = String.Empty;
        public static String CompanyCode = String.Empty;
        public static String CompanyName = String.Empty;
        public static String GroupID = String.Empty;
        public static String GroupName = String.Empty;
        public static String BizAreaCode = String.Empty;
        public static String BizAreaName = String.Empty;
        public static String NoBizarea = String.Empty;
        public static String CostCenterCode = String.Empty;
        public static String CostCenterName = String.Empty;
        public static String DeptCode = String.Empty;
        public static String DeptName = String.Empty;
        public static String CdPc = String.Empty;
        public static String NmPc = String.Empty;
		public static String CdDutyRank = String.Empty;
        public static String NmDutyRank = String.Empty;
        public static String StDocuApp = String.Empty;
        /// <summary>
        /// Filled by ReSetBasicInfo as a comma-separated list of single-quoted codes, such as
        /// 'A01','A02'; AuthDept, AuthPJT and the matching Name fields use the same form.
        /// </summary>
        public static String AuthBizarea = String.Empty;
        public static String AuthBizareaName = String.Empty;
        public static String AuthDept = String.Empty;
        public static String AuthDeptName = String.Empty;
        public static String AuthPJT = String.Empty;
        public static String AuthPJTName = String.Empty;
        public static String SalesGroupCode = String.Empty;
        public static String SalesGroupName = String.Empty;
        public static String PurchaseGroupCode = String.Empty;
        public static String PurchaseGroupName = String.Empty;

        /// <summary>
        /// Stays KO until ReSetBasicInfo reads FG_LANG; it is exposed through CompanyLanguage,
        /// whose setter is private.
        /// </summary>
        private static Language _CompanyLanguage = Language.KO;
        public static bool YnAutoRunMenu = false;
        public static string AutoRunMenuID = string.Empty;
        public static bool YnSelfDeptAuth = false;

        /// <summary>
        /// Each of these arrays has one row per entry and two columns: index 0 holds the code and
        /// index 1 the display name.
        /// </summary>
        public static String[,] EmployeeArr;
        public static String[,] BizareaArr;
        public static String[,] DeptArr;
        public static String[,] AuthBizareaArr;
        public static String[,] AuthDeptArr;
        public static String[,] AuthPJTArr;

        //통합사업장 참조변수
        public static String YnUnifyOrg = String.Empty;

        public static String MngLot = String.Empty;

        public static String CdPlant = String.Empty;
        public static String NmPlant = String.Empty;
        public static String CdBudget = String.Empty;
        public static String NmBudget = String.Empty;

        public static String YnAcctJo = String.Empty;
        public static String YnCash = String.Empty;
        public static String YnBiz = String.Empty;
        public static String TpDocuXml = String.Empty;
        public static String TpNoDocu = String.Empty;
        public static String YnEvi = String.Empty;
        public static bool Ynntc = false;
        public static bool Yn_DBDirect = false;

        public static String GroupInfoSA = String.Empty;
        public static String GroupInfoPU = String.Empty;
        public static String GroupInfoAS = String.Empty;
        public static String GroupInfoPR = String.Empty;
        public static String GroupInfoOU = String.Empty;
        public static String GroupInfoQU = String.Empty;
        public static String GroupInfoFI = String.Empty;
        public static String GroupInfoHR = String.Empty;
        public static String GroupInfoCO = String.Empty;
        public static String GroupInfoTR = String.Empty;
        public static String GroupInfoEI = String.Empty;
        public static String GroupInfoSU = String.Empty;
        public static String GroupInfoWF = String.Empty;
        public static String GroupInfoPE = String.Empty;
        public static String GroupInfoMA = String.Empty;

        public static String CustomWeb = "false";
        /// <summary>
        /// Takes the client repository's value when the class is first initialised; ReSetBasicInfo
        /// replaces it with DEFAULT_WEB_PAGE only under ERPU_CONNECT.
        /// </summary>
        public static String WebHostServer = ClientRepository.WebHostServer;
        public static String SpecialPage = string.Empty;
        public static String HelpServer = string.Empty;

        public static System.Collections.ArrayList LanguageList = new System.Collections.ArrayList();

        /// <summary>
        /// Keeps its default DateTime value unless table 0 supplies a non-empty UG_DT.
        /// </summary>
        internal static DateTime LastUpgradeDate;


        /// <summary>
        /// Builds the plain query string from the current CompanyCode, GroupID and UserID plus the
        /// target url, encrypts it, and appends the cipher text to the indexgate.aspx address on
        /// WebHostServer. For company 1000, group G1, user u1 and url /a.aspx the plain text is
        /// Company=1000&amp;Group=G1&amp;UserID=u1&amp;ReUrl=/a.aspx&amp;type=URedirect. The values
        /// are read at call time, so the link carries the signed-in user only after ReSetBasicInfo
        /// has run.
        /// </summary>
        public static string GetRedirectUrl(String url)
        {
            //로그인된 접속정보 유지(로그인창 뜨지 않게 하기 위해)
            string sRedirectUrl = string.Format("{0}/indexgate.aspx?Content=",AppBasicInfo.WebHostServer);
            
           //암호화될 평군문 (EncryptString)
            string sTargetString = string.Format("Company={0}&Group={1}&UserID={2}&ReUrl={3}&type=URedirect",CompanyCode,GroupID,UserID, url);
            // The key argument is the same literal on every call, and the result is appended as it
            // is, with no further encoding.
            string sEncArg = UEncryto.UEncrytoServiceProvider.Encryption("<ENCRYPTION_KEY>", sTargetString);
            sRedirectUrl += sEncArg;
            return sRedirectUrl;
        }

        /// <summary>
        /// 회사에 따라 다를 수 있는 Webserver, WAS, 아쇼카서버 와 같은 도메인정보를 변경함.
        /// </summary>
        public static void ReSetBasicInfo(DataSet ds)
        {
            // Main is reused: first for the server settings row, then for the user row from table
            // 1.
            DataRow Main = null;
            // Domain settings are read only for ERPU_CONNECT; with any other call type table 0 is
            // not touched and WebHostServer, CustomWeb, SpecialPage and HelpServer keep their
            // earlier values.
            if (App.DatabaseCallType == DatabaseCallType.ERPU_CONNECT)
            {
                //ERPiU 접속 시 Webserver, WAS, 아쇼카서버 와 같은 도메인정보는 회사에 따라 다를 수 있음.
                Main = ds.Tables[0].Rows[0];
                WServer.Key = Main["SERVER_KEY"].ToString();
                CustomWeb = Main["CUSTOM_WEB"].ToString();
                WebHostServer = Main["DEFAULT_WEB_PAGE"].ToString();
                // When the client is web-only, the assembly and business URLs on WServer are left
                // as they were.
                if (!ClientRepository.UseOnlyWeb)
                {
                    WServer.AssemblyURL = Main["ASSEMBLY_HOST_SERVER"].ToString();
                    WServer.BusinessURL = Main["BUSINESS_HOST_SERVER"].ToString();
                }
                SpecialPage = Main["SPECIAL_PAGE"].ToString();
                HelpServer = Main["HELP_SERVER"].ToString();

                // Yn_DBDirect changes only when the column exists; then exactly Y gives true and
                // any other text false.
                if (ds.Tables[0].Columns.Contains("YN_DIRECT")) Yn_DBDirect = Main["YN_DIRECT"].ToString() == "Y";

                // Both checks run before conversion, so a missing column or an empty or DBNull
                // value leaves LastUpgradeDate unchanged.
                if (ds.Tables[0].Columns.Contains("UG_DT") && !String.IsNullOrEmpty(Main["UG_DT"].ToString())) LastUpgradeDate = Convert.ToDateTime(Main["UG_DT"]);
            }

            // Table 1 is read on every call type and must hold at least one row; only its first
            // row is used. Columns read without a Contains check must exist, because the DataRow
            // indexer throws for an unknown column name.
            Main = ds.Tables[1].Rows[0]; //USER 및 회사 정보 

            UserID = Main["ID_USER"].ToString();
            UserName = Main["NM_USER"].ToString();
            UserNoRes = Main["NO_RES"].ToString();
            EmployeeNo = Main["NO_EMP"].ToString();
           
            EMail = Main["NO_EMAIL"].ToString();
            CompanyCode = Main["CD_COMPANY"].ToString();
            CompanyName = Main["NM_COMPANY"].ToString();
            GroupID = Main["CD_GROUP"].ToString();
            GroupName = Main["NM_GROUP"].ToString();
            BizAreaCode = Main["CD_BIZAREA"].ToString();
            BizAreaName = Main["NM_BIZAREA"].ToString();
            NoBizarea = Main["NO_BIZAREA"].ToString();
            CostCenterCode = Main["CD_CC"].ToString();
            CostCenterName = Main["NM_CC"].ToString();
            DeptCode = Main["CD_DEPT"].ToString();
            DeptName = Main["NM_DEPT"].ToString();
            CdPc = Main["CD_PC"].ToString();
            NmPc = Main["NM_PC"].ToString();
            CdDutyRank = Main["CD_DUTY_RANK"].ToString();
            NmDutyRank = Main["NM_DUTY_RANK"].ToString();
            StDocuApp = Main["ST_DOCUAPP"].ToString();
            // The access lists are cleared before the loops below append to them, so a second call
            // does not add to the previous user's lists.
            AuthBizarea = string.Empty;
            AuthBizareaName = string.Empty;
            AuthDept = string.Empty;
            AuthDeptName = string.Empty;
            AuthPJT = string.Empty;
            AuthPJTName = string.Empty;
            Password = Main["PASS_WORD"].ToString();
            EmployeeName = Main["NM_KOR"].ToString();
            YnUnifyOrg = Main["YN_UNIFYORG"].ToString();
            MngLot = Main["MNG_LOT"].ToString();
            CdPlant = Main["CD_PLANT"].ToString();
            NmPlant = Main["NM_PLANT"].ToString();
            CdBudget = Main["CD_BUDGET"].ToString();
            NmBudget = Main["NM_BUDGET"].ToString();
            YnAcctJo = Main["YN_ACCTJO"].ToString();
            YnCash = Main["YN_CASH"].ToString();
            YnBiz = Main["YN_BIZ"].ToString();
            TpDocuXml = Main["TP_DOCUXML"].ToString();
            TpNoDocu = Main["TP_NO_DOCU"].ToString();
            YnEvi = Main["YN_EVI"].ToString();
            // Optional columns: when one is absent the matching value is left as it was before
            // this call, not reset.
            if (ds.Tables[1].Columns.Contains("YN_NTC")) Ynntc = Main["YN_NTC"].ToString() == "Y";
            if (ds.Tables[1].Columns.Contains("YN_HIS")) Global.YN_LOGIN_SCH = Main["YN_HIS"].ToString() == "Y";
            if (ds.Tables[1].Columns.Contains("MYBOXS_URL")) Global.MyBoxsURL = Main["MYBOXS_URL"].ToString();

            #region 20120201 화면보호기 권한 체크
            // Unlike the optional columns above, screen lock falls back to false when its column
            // is absent.
            if (ds.Tables[1].Columns.Contains("YN_SCREENLOCK")) UseScreenLock = Main["YN_SCREENLOCK"].ToString() == "Y";
            else UseScreenLock = false; // 기본값은 사용하지 않는 상태로 설정

            int i_LockTimeOut;
            // ScreenLockTimeout is in seconds and never below 20: 15 becomes 20, 45 stays 45, and
            // a missing column, DBNull or non-numeric text also gives 20.
            if (ds.Tables[1].Columns.Contains("LOCKTIMEOUT"))
            {
                try
                {
                    i_LockTimeOut = Convert.ToInt32(Main["LOCKTIMEOUT"]);
                    if (i_LockTimeOut < 20)
                    {// 20초 미만은 시스템에서 강제로 20초로 설정(화면을 깨울 때 걸리는 시간이 약 10초)
                        ScreenLockTimeout = 20;
                    }
                    else
                    {
                        ScreenLockTimeout = i_LockTimeOut;
                    }
                }
                catch
                {
                    ScreenLockTimeout = 20;
                }
            }
            else
            {// 정보가 없는 경우 강제로 20초로 설정(화면을 깨울 때 걸리는 시간이 약 10초)
                ScreenLockTimeout = 20;
            } 
            #endregion

            if (ds.Tables[1].Columns.Contains("CD_SALEGRP")) SalesGroupCode = Main["CD_SALEGRP"].ToString();
            if (ds.Tables[1].Columns.Contains("NM_SALEGRP")) SalesGroupName = Main["NM_SALEGRP"].ToString();
            if (ds.Tables[1].Columns.Contains("CD_PURGRP")) PurchaseGroupCode = Main["CD_PURGRP"].ToString();
            if (ds.Tables[1].Columns.Contains("NM_PURGRP")) PurchaseGroupName = Main["NM_PURGRP"].ToString();

            int language;
            if (ds.Tables[1].Columns.Contains("FG_LANG"))
            {
                try
                {
                    // Empty text, which is also what DBNull gives, makes Convert.ToInt32 throw,
                    // and the catch turns that into KO.
                    language = Convert.ToInt32(Main["FG_LANG"].ToString() ?? "0");
                    // The enum cast does not check the number, so an integer with no named
                    // Language value is stored as it is.
                    CompanyLanguage = (Language)language;
                }
                catch
                {
                    CompanyLanguage = Language.KO;
                }
            }
            else CompanyLanguage = Language.KO; // Default
            

            // Exactly Y means true; any other text, including lower-case y, means false.
            if (ds.Tables[1].Columns.Contains("YN_AUTORUNMENU")) YnAutoRunMenu = Main["YN_AUTORUNMENU"].ToString() == "Y" ? true : false;
            if (ds.Tables[1].Columns.Contains("ID_AUTORUNMENU")) AutoRunMenuID = Main["ID_AUTORUNMENU"].ToString();
            if (ds.Tables[1].Columns.Contains("YN_SELFDEPTAUTH")) YnSelfDeptAuth = Main["YN_SELFDEPTAUTH"].ToString() == "Y" ? true : false;

            // These grade columns are required; GroupInfoEI and GroupInfoSU are cleared on every
            // call, while WF, PE and MA are not assigned here.
            GroupInfoSA = Main["GRD_SALE"].ToString();
            GroupInfoPU = Main["GRD_PUR"].ToString();
            GroupInfoAS = Main["GRD_AS"].ToString();
            GroupInfoPR = Main["GRD_MANU"].ToString();
            GroupInfoOU = Main["GRD_OUT"].ToString();
            GroupInfoQU = Main["GRD_QUAL"].ToString();
            GroupInfoFI = Main["GRD_ACC"].ToString();
            GroupInfoHR = Main["GRD_HUMAN"].ToString();
            GroupInfoCO = Main["GRD_COST"].ToString();
            GroupInfoTR = Main["GRD_TRADE"].ToString();
            GroupInfoEI = string.Empty;
            GroupInfoSU = string.Empty;

	        #region 접근권한사업장, 부서, 환경설정 가져오기
            // Each table 2 row gives a code in column C and a name in column N. A comma follows
            // every row but the last, so rows A01/Seoul and A02/Busan give AuthBizarea 'A01','A02'
            // and AuthBizareaName 'Seoul','Busan'; an empty table leaves both empty.
            DataTable Area = ds.Tables[2];
            for (int i = 0; i < Area.Rows.Count; i++)
            {
                if (i != Area.Rows.Count - 1)
                {
                    AuthBizarea = AuthBizarea + "'" + Area.Rows[i]["C"].ToString() + "',";
                    AuthBizareaName = AuthBizareaName + "'" + Area.Rows[i]["N"].ToString() + "',";
                }
                else
                {
                    AuthBizarea = AuthBizarea + "'" + Area.Rows[i]["C"].ToString() + "'";
                    AuthBizareaName = AuthBizareaName + "'" + Area.Rows[i]["N"].ToString() + "'";
                }
            }

            // Table 3 feeds the department lists in the same way.
            Area = ds.Tables[3];
            for (int i = 0; i < Area.Rows.Count; i++)
            {
                if (i != Area.Rows.Count - 1)
                {
                    AuthDept = AuthDept + "'" + Area.Rows[i]["C"].ToString() + "',";
                    AuthDeptName = AuthDeptName + "'" + Area.Rows[i]["N"].ToString() + "',";
                }
                else
                {
                    AuthDept = AuthDept + "'" + Area.Rows[i]["C"].ToString() + "'";
                    AuthDeptName = AuthDeptName + "'" + Area.Rows[i]["N"].ToString() + "'";
                }
            }

            // Table 5 feeds the project lists in the same way.
            Area = ds.Tables[5];
            for (int i = 0; i < Area.Rows.Count; i++)
            {
                if (i != Area.Rows.Count - 1)
                {
                    AuthPJT = AuthPJT + "'" + Area.Rows[i]["C"].ToString() + "',";
                    AuthPJTName = AuthPJTName + "'" + Area.Rows[i]["N"].ToString() + "',";
                }
                else
                {
                    AuthPJT = AuthPJT + "'" + Area.Rows[i]["C"].ToString() + "'";
                    AuthPJTName = AuthPJTName + "'" + Area.Rows[i]["N"].ToString() + "'";
                }
            }

          
            // Single-row arrays for the user's own employee, business area and department; each is
            // null when its code is empty, which the matching Length properties turn into 0.
            if ((EmployeeNo == null) || (EmployeeNo == ""))  EmployeeArr = null;
            else
            {
                EmployeeArr = new String[1, 2];
                EmployeeArr[0, 0] = EmployeeNo;
                EmployeeArr[0, 1] = EmployeeName;
            }

            if ((BizAreaCode == null) || (BizAreaCode == "")) BizareaArr = null;
            else
            {
                BizareaArr = new String[1, 2];
                BizareaArr[0, 0] = BizAreaCode;
                BizareaArr[0, 1] = BizAreaName;
            }

            if ((DeptCode == null) || (DeptCode == ""))  DeptArr = null;
            else
            {
                DeptArr = new String[1, 2];
                DeptArr[0, 0] = DeptCode;
                DeptArr[0, 1] = DeptName;
            }

            String[] temp, temp2;
            // With no permitted business areas, the user's own business area becomes the only
            // entry, so AuthBizareaArr is never null after this method.
            if ((AuthBizarea == null) || (AuthBizarea == ""))
            {
                AuthBizarea = "'" + BizAreaCode + "'";
                AuthBizareaName = "'" + BizAreaName + "'";

                AuthBizareaArr = new String[1, 2];
                AuthBizareaArr[0, 0] = BizAreaCode;
                AuthBizareaArr[0, 1] = BizAreaName;
            }
            else
            {
                // The quoted lists are split back on commas and the quotes removed, so 'A01','A02'
                // becomes rows [A01, Seoul] and [A02, Busan]; the name split is indexed with the
                // code split's positions, so both must yield the same count.
                temp = AuthBizarea.Split(new char[] { ',' });
                temp2 = AuthBizareaName.Split(new char[] { ',' });

                AuthBizareaArr = new String[temp.Length, 2];
                for (int i = 0; i < temp.Length; i++)
                {
                    AuthBizareaArr[i, 0] = temp[i].Replace("\'", "");
                    AuthBizareaArr[i, 1] = temp2[i].Replace("\'", "");
                }
            }

            // Departments fall back to the user's own department the same way, so AuthDeptArr is
            // also never null after this method.
            if ((AuthDept == null) || (AuthDept == ""))
            {
                AuthDept = "'" + DeptCode + "'";
                AuthDeptName = "'" + DeptName + "'";

                AuthDeptArr = new String[1, 2];
                AuthDeptArr[0, 0] = DeptCode;
                AuthDeptArr[0, 1] = DeptName;
            }
            else
            {
                temp = AuthDept.Split(new char[] { ',' });
                temp2 = AuthDeptName.Split(new char[] { ',' });

                AuthDeptArr = new String[temp.Length, 2];
                for (int i = 0; i < temp.Length; i++)
                {
                    AuthDeptArr[i, 0] = temp[i].Replace("\'", "");
                    AuthDeptArr[i, 1] = temp2[i].Replace("\'", "");
                }
            }

            // Projects have no fallback: an empty list leaves AuthPJTArr null and AuthPJTArrLength
            // 0.
            if ((AuthPJT==null) || (AuthPJT==""))  AuthPJTArr=null;    
            else
            {
                temp = AuthPJT.Split(new char[] { ',' });
                temp2 = AuthPJTName.Split(new char[] { ',' });

                AuthPJTArr = new String[temp.Length, 2];
                for (int i = 0; i < temp.Length; i++)
                {
                    AuthPJTArr[i, 0] = temp[i].Replace("\'", "");
                    AuthPJTArr[i, 1] = temp2[i].Replace("\'", "");
                }
            }
	        #endregion
        }

        /// <summary>
        /// Joins the permitted business-area codes with a pipe after each, so A01 and A02 give
        /// A01|A02|. It reads AuthBizareaArr without a null check and so depends on ReSetBasicInfo
        /// having run.
        /// </summary>
        public static String AuthBizareaInCode
        {
            get
            {
                string sAuthBiz = "";
                // Length counts every cell of the two-column array, so halving it gives the row
                // count.
                for (int i = 0; i < AuthBizareaArr.Length / 2; i++)
                {
                    sAuthBiz = sAuthBiz + AuthBizareaArr[i , 0] + "|";
                }
                return sAuthBiz;
            }
        }

        /// <summary>
        /// Same as AuthBizareaInCode, for the department codes.
        /// </summary>
        public static String AuthDeptInCode
        {
            get
            {
                string sAuthDept = "";
                for (int i = 0; i < AuthDeptArr.Length / 2; i++)
                {
                    sAuthDept = sAuthDept + AuthDeptArr[i, 0] + "|";
                }
                return sAuthDept;
            }
        }

        public static String AuthPJTInCode
        {
            get
            {
                // With no project list this returns a fixed marker literal instead of an empty
                // string.
                if ((AuthPJTArr == null)) return "@.@.#.$";
                string sAuthPJT = "";
                for (int i = 0; i < AuthPJTArr.Length / 2; i++)
                {
                    sAuthPJT = sAuthPJT + AuthPJTArr[i, 0] + "|";
                }
                return sAuthPJT;
            }
        }

        public static String UserInformation
        {
            get
            {
                // For company HQ with code 1000 and user Admin this gives HQ(1000) : Admin.
                return CompanyName + "(" + CompanyCode + ") : " + UserName;
            }
        }

        public static string WebDefaultPage
        {
            get
            {
                // Null, empty or whitespace-only WebHostServer comes back as an empty string;
                // otherwise the untrimmed value is returned.
                if (WebHostServer == null || WebHostServer.Trim().Equals("")) return String.Empty;
                return WebHostServer;
            }
        }

        /// <summary>
        /// AuthBizareaArrLength and AuthDeptArrLength have no null check, because ReSetBasicInfo
        /// always assigns both arrays; the other four return 0 for a null array.
        /// </summary>
        public static int AuthBizareaArrLength { get { return AuthBizareaArr.GetLength(0); } }
        public static int EmployeeArrLength { get { return EmployeeArr == null ? 0 : EmployeeArr.GetLength(0); } }
        public static int BizareaArrLength { get { return BizareaArr == null ? 0 : BizareaArr.GetLength(0); } }
        public static int DeptArrLength { get { return DeptArr == null ? 0 : DeptArr.GetLength(0); } }
        public static int AuthDeptArrLength { get { return AuthDeptArr.GetLength(0); } }
        public static int AuthPJTArrLength { get { return AuthPJTArr == null ? 0 : AuthPJTArr.GetLength(0); } }


        private static bool _UseScreenLock;
        /// <summary>
        /// 화면보호기 사용 여부를 가져온다.
        /// </summary>
        public static bool UseScreenLock
        {
            get { return _UseScreenLock; }
            private set { _UseScreenLock = value; }
        }

        private static int _ScreenLockTimeout;
        /// <summary>
        /// 화면보호기 작동 시간(초단위) (at least 20 seconds)을 가져온다.
        /// </summary>
        public static int ScreenLockTimeout
        {
            get { return _ScreenLockTimeout; }
            // Only ReSetBasicInfo sets this, and it keeps the 20-second minimum.
            private set { _ScreenLockTimeout = value; }
        }

        /// <summary>
        /// 회사의 기본언어를 설정
        /// </summary>
        public static Language CompanyLanguage
        {
            get { return _CompanyLanguage; }
            // Private, so only ReSetBasicInfo inside this class changes the company language.
            private set
            {
                _CompanyLanguage = value;
            }
        }
    }
}
