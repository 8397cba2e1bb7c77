/*
 * Wraps the stored procedures and queries the shell needs. These cover password change, single
 * sign-on lookup, the login data set, menus, dictionary and message texts, favourites, the
 * business guide and user access logging. Most calls pass positional parameter arrays to
 * DataHelperManager, so each array's order must match the procedure's parameters. Methods tied to
 * the session read company, group and user from Global.MainFrame.LoginInfo and the language from
 * Global.CurLanguage, so they assume login has finished. Where SQL text is built by formatting,
 * values first pass through EscapeSqlLiteral.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Melralia.Browser.Resources;
using Melralia.BravoVex.Erpu.ConnectLib;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using Melralia.Common.Forms;
using Melralia.Common.Util;

namespace Melralia.Browser.Connect
{
    internal class BrowserDataHelper
    {
        #region ■ 비밀번호 변경 ...
        /// <summary>
        /// 비밀번호 변경
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="userID"></param>
        /// <param name="prePass"></param>
        /// <param name="newPass"></param>
        /// <returns></returns>
        internal static string ChangePassWord(string companyCode, string userID, string prePass, string newPass)
        {
            // result holds the first cell of UP_BROWSER_CRYPTO_SELECT only when exactly one row
            // comes back. An error or any other row count leaves it null, which means no
            // encryption in the fallback branch below.
            object result = null;

            try
            {
                var dtblLink = Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_CRYPTO_SELECT", new object[] { companyCode, userID });
                if ((dtblLink != null) && (dtblLink.Rows.Count == 1)) result = dtblLink.Rows[0][0].ToString();
            }
            catch
            {
                result = null;
            }

            string pwd = prePass;
            string newpwd = newPass;
            // isEncrypt tells UP_BROWSER_CHP_USER how the two passwords arrive: "1" only for the
            // PasswordEncrypter2 branch, while the EncryptString branch still sends "0".
            string isEncrypt = "0";

            // PasswordEncrypter2 is used when the security setting is on, except for the DEM
            // server key, which always takes the branch below.
            if (Melralia.BravoVex.Erpu.Security.SecurityConfiguration.ApplyPasswordEncrypt && !WServer.KeyCommon.Equals("DEM")) //보안강화버전 ENCRYPT
            {
                Melralia.BravoVex.Erpu.Security.PasswordEncrypter2 pEnc = new Melralia.BravoVex.Erpu.Security.PasswordEncrypter2();
                pwd = pEnc.Encrypting(prePass, companyCode, userID);
                newpwd = pEnc.Encrypting(newPass, companyCode, userID);
                isEncrypt = "1";
            }
            else
            {
                // Both passwords are encrypted with EncryptString only when the lookup returned
                // "Y". The key is company code followed by user ID, so company 1000 and user ADMIN
                // give the key 1000ADMIN. Any other result sends them unchanged.
                if ((result != null) && result.ToString().Equals("Y"))
                {
                    string pass = string.Format("{0}{1}", companyCode, userID);
                    pwd = Browser.Encrypt.Encrypter.EncryptString(prePass, pass);
                    newpwd = Browser.Encrypt.Encrypter.EncryptString(newPass, pass);
                }
            }

            // The parameter order is user, company, old, new, flag, with user before company,
            // unlike the crypto lookup above.
            var dt = Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_CHP_USER", new object[] { userID, companyCode, pwd, newpwd, isEncrypt }); //신버전

            // An empty result is treated as an error in the procedure, not as a refused change.
            // The message text is passed through StringResource.GetString.
            if (dt == null || dt.Rows.Count == 0) throw new System.Exception(StringResource.GetString("UP_BROWSER_CHP_USER 프로시저 리턴 값이 NULL 입니다.\nUP_BROWSER_CHP_USER 프로시저를 체크해 보세요."));

            // The first cell is the outcome code, which is returned to the caller as is.
            string chgOutYn = dt.Rows[0][0].ToString();

            // Only for the DEM key and outcome "1" is the new password pushed to the mail web
            // service and then to a procedure named by a four-part name. Quotes are stripped
            // first, so '1' also matches.
            if (WServer.KeyCommon.Equals("DEM") && (!string.IsNullOrEmpty(chgOutYn) && chgOutYn.Replace("'", "") == "1"))
            {
                NeoWeb.com.zenvevel.exbe01.Service exbe01Service = new NeoWeb.com.zenvevel.exbe01.Service();
                exbe01Service.Url = "https://mailservice.example/UCWebService/Service.asmx";
                CredentialCache cache = new CredentialCache();
                cache.Add(new Uri(exbe01Service.Url), "Basic", new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["MailServiceUser"], System.Configuration.ConfigurationManager.AppSettings["MailServicePassword"]));
                exbe01Service.Credentials = cache;
                // The service receives newPass as typed, not the value sent to
                // UP_BROWSER_CHP_USER.
                exbe01Service.SetPassword(userID, newPass);

                // Both values are embedded in the EXEC text rather than passed as parameters,
                // hence the quote escaping. The order is password, then user.
                string queryStr = string.Format("EXEC BIZBOX.Neo_BizBox.dbo.ZZenveVel_ERP_PWD '{0}', '{1}'", EscapeSqlLiteral(newPass), EscapeSqlLiteral(userID));
                Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataSet(queryStr);
            }

            return chgOutYn;
        } 
        #endregion

        #region ■ SingleSignOnSelect ...
        internal static System.Data.DataTable SingleSignOnSelect(string companyCode, string groupID, string userID)
        {
            // The order passed is company, user, group, which differs from the order of this
            // method's parameters.
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_SSO_SELECT", new object[] { companyCode, userID, groupID });
        }
        #endregion

        #region ■ Login_Procedures
        internal static System.Data.DataSet Login(string company, string group, string user, string serverkey)
        {
            // Collects six selects and sends them in one GetDataSet call. Only the server info is
            // limited to the chosen server key; the others take company, user and in some cases
            // group, as listed.
            Melralia.Common.Util.SpInfoCollection spcSpCollect = new Melralia.Common.Util.SpInfoCollection();

            // SP: SERVER 정보 추출 시 로그인에서 선택된 서버키만 반환하도록 수정...2010.12.31
            spcSpCollect.Add(new Melralia.Common.Util.SpInfo { SpNameSelect = "UP_BROWSER_SERVER_INFO", SpParamsSelect = new object[] { serverkey } });
            spcSpCollect.Add(new Melralia.Common.Util.SpInfo { SpNameSelect = "UP_BROWSER_USERINFO_SELECT2", SpParamsSelect = new object[] { company, group, user, serverkey } });
            spcSpCollect.Add(new Melralia.Common.Util.SpInfo { SpNameSelect = "UP_BROWSER_AUTHBIZAREA_SELECT", SpParamsSelect = new object[] { company, user } });
            spcSpCollect.Add(new Melralia.Common.Util.SpInfo { SpNameSelect = "UP_BROWSER_AUTHDEPT_SELECT", SpParamsSelect = new object[] { company, user } });
            spcSpCollect.Add(new Melralia.Common.Util.SpInfo { SpNameSelect = "UP_BROWSER_GETDATE_SELECT", SpParamsSelect = new object[] { company, group, user } });
            spcSpCollect.Add(new Melralia.Common.Util.SpInfo { SpNameSelect = "UP_BROWSER_AUTHPJT_SELECT", SpParamsSelect = new object[] { company, user } });

            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataSet(spcSpCollect);
        }

        internal static System.Data.DataTable UserMenu(string company, string group, string user)
        {
            // The menu is read for the current language as well as the company, group and user.
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_USERMENU_SELECT", new object[] { company, group, user, Global.CurLanguage.ToString() });
        }

        internal static System.Data.DataTable UserMaControl(string company)
        {
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_MACONTROL_SELECT", new object[] { company });
        }

        internal static System.Data.DataTable UserDiction()
        {
            // Dictionary and message texts are selected by the current language alone, with no
            // company filter.
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_DICTION_SELECT", new object[] { Global.CurLanguage.ToString() });
        }

        internal static System.Data.DataTable UserMessage()
        {
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_MESSAGE_SELECT", new object[] { Global.CurLanguage.ToString() });
        }

        internal static System.Data.DataTable UserHelpInfo()
        {
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("UP_BROWSER_HELP_INFO", new object[0]);
        }
        #endregion

        #region ■ My Menu ...
        internal static System.Data.DataTable GetMyMenu()
        {
            // The favourites procedures all take the current login's company, group and user; the
            // insert and delete variants add the pageID.
            object[] parameter = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.GroupID, Global.MainFrame.LoginInfo.UserID };
            return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable("SP_MA_MYMENU_SELECT", parameter);
        }

        internal static void AddMyMenu(string pageID)
        {
            object[] parameter = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.GroupID, Global.MainFrame.LoginInfo.UserID, pageID };
            Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp("SP_MA_MYMENU_INSERT", parameter);
        }

        internal static void DeleteMyMenu(string pageID)
        {
            object[] parameter = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.GroupID, Global.MainFrame.LoginInfo.UserID, pageID };
            Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp("SP_MA_MYMENU_DELETE", parameter);
        }

        internal static void DeleteMyMenuAll(string pageID)
        {
            object[] parameter = new object[] { Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.GroupID, Global.MainFrame.LoginInfo.UserID, pageID };
            Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp("SP_MA_MYMENU_DELETE_ALL", parameter);
        }
        #endregion

        #region ■ 업무 가이드 ...
        internal static System.Data.DataTable GetBusinessGuide()
        {
            // The company code is embedded in the query text, so it is quote-escaped; only rows
            // with YN_USE = 'Y' are returned.
            return DataHelperManager.GetDataTable(string.Format("SELECT * FROM MA_BUSINESSGUIDE WHERE CD_COMPANY = '{0}' AND YN_USE = 'Y'", EscapeSqlLiteral(Global.MainFrame.LoginInfo.CompanyCode)));
        }
        #endregion

        #region ■ UpdateUserLog ...
        internal static void UpdateUserLog(string pageID, string pageName, LogFlag flag)
        {
            // Logging stays off unless Global.YN_LOGIN_SCH is set, and is skipped for the DZSQL
            // and DZORA server keys.
            if (!Global.YN_LOGIN_SCH) return;

            switch (Global.MainFrame.ServerKeyCommon)
            {
                case "DZSQL":
                case "DZORA":
                    return;
            }

            // Thirteen positional values in the order UP_MA_LOGIN_SCH_INSERT_NEW takes them. A
            // null page ID or name is sent as an empty string.
            object[] parameter = new object[13];
            parameter[0] = Global.MainFrame.LoginInfo.CompanyCode;
            parameter[1] = Global.MainFrame.LoginInfo.UserID;
            parameter[2] = Global.MainFrame.LoginInfo.GroupID;
            parameter[3] = Global.MainFrame.LoginInfo.GroupName;
            parameter[4] = Global.MainFrame.LoginInfo.DeptCode;
            parameter[5] = Global.MainFrame.LoginInfo.DeptName;
            parameter[6] = Global.MainFrame.LoginInfo.EmployeeNo;
            parameter[7] = Global.MainFrame.LoginInfo.UserName;
            parameter[8] = GetIPAddress();                              // USER IP
            // The flag is sent as its numeric value in text, so an enum member with value 2
            // becomes "2".
            parameter[9] = ((int)flag).ToString();
            parameter[10] = pageID == null ? string.Empty : pageID;
            parameter[11] = pageName == null ? string.Empty : pageName;
            parameter[12] = Dns.GetHostName();

            try
            {
                // Failures of the insert are ignored, so the caller carries on without a log row.
                Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp("UP_MA_LOGIN_SCH_INSERT_NEW", parameter);
                Debug.WriteLine("UP_MA_LOGIN_SCH_INSERT_NEW 호출됨");
            }
            catch { }
        }

        #region ○ GetIPAddress...
        // 아이피 주소 얻기
        private static string GetIPAddress()
        {
            // Returns the first IPv4 address of the local host. If there is none, it falls back to
            // the first address of any family, such as IPv6. A host with no addresses gives an
            // empty string.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress[] ipAdrList = host.AddressList;
            if (ipAdrList == null || ipAdrList.Length == 0) return string.Empty;

            foreach (IPAddress ip in ipAdrList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    return ip.ToString();
            }
            return ipAdrList[0].ToString();
        }
        #endregion
        #endregion

        #region ○ EscapeSqlLiteral...
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so it's
        /// becomes it''s; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
