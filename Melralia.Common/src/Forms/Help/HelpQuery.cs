/*
 * Reads company-level settings and department codes with SQL text built for the current database
 * type. SQL Server queries use ISNULL and others use NVL. The company and business-area codes are
 * captured from the login info when the instance is created, and every value inserted into the SQL
 * passes through EscapeSql.
 */
using System;
using System.Data;

namespace Melralia.Common.Forms.Help
{
    internal class HelpQuery
    {
        /// <summary>
        /// These fields are read once per instance, so a HelpQuery created before a login change
        /// keeps the old codes.
        /// </summary>
        private string _CompanyCode = Global.MainFrame.LoginInfo.CompanyCode;
        private string _BizAreaCode = Global.MainFrame.LoginInfo.BizAreaCode;

        internal HelpQuery()
        {

        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, e.g. O'Neil
        /// becomes O''Neil; null stays null and string.Format inserts it as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        internal string GetAccountConfiguration(string envType, string defaultValue)
        {
            string sSql = string.Empty;
            if (Global.MainFrame.DatabaseType == EnumDbType.SqlServer)
                sSql = string.Format("SELECT ISNULL(CD_ENV, '0') CD_ENV FROM MA_ENVD WHERE CD_COMPANY = '{0}' AND TP_ENV = '{1}'", EscapeSql(_CompanyCode), EscapeSql(envType));
            else
                sSql = string.Format("SELECT NVL(CD_ENV, '0') CD_ENV FROM MA_ENVD WHERE CD_COMPANY = '{0}' AND TP_ENV = '{1}'", EscapeSql(_CompanyCode), EscapeSql(envType));


            DataTable dt = Global.MainFrame.FillDataTable(sSql);

            string rtnValue = string.Empty;
            // Only the first matching row is used. A stored NULL comes back as "0" from the query
            // itself, so defaultValue is returned only when the table is null or has no rows.
            if (dt != null && dt.Rows.Count > 0)
                rtnValue = (dt.Rows[0]["CD_ENV"].ToString() == null ? defaultValue : dt.Rows[0]["CD_ENV"].ToString());
            else
                rtnValue = defaultValue;
            return rtnValue;
        }

        /// <summary>
        /// 관리항목 관련 설정
        /// </summary>
        internal string GetControlEnvironment(string excTitle, string defaultValue)
        {
            string sSql = string.Empty;
            if (Global.MainFrame.DatabaseType == EnumDbType.SqlServer)
                sSql = string.Format("SELECT ISNULL(CD_EXC, 'N') CD_EXC FROM MA_EXC WHERE CD_COMPANY = '{0}' AND EXC_TITLE = '{1}'", EscapeSql(_CompanyCode), EscapeSql(excTitle));
            else
                sSql = string.Format("SELECT NVL(CD_EXC, 'N') CD_EXC FROM MA_EXC WHERE CD_COMPANY = '{0}' AND EXC_TITLE = '{1}'", EscapeSql(_CompanyCode), EscapeSql(excTitle));

            DataTable dt = Global.MainFrame.FillDataTable(sSql);

            string rtnValue = string.Empty;
            // Same lookup against MA_EXC, except that a NULL CD_EXC comes back as "N" instead of
            // "0".
            if (dt != null && dt.Rows.Count > 0)
                rtnValue = (dt.Rows[0]["CD_EXC"].ToString() == null ? defaultValue : dt.Rows[0]["CD_EXC"].ToString());
            else
                rtnValue = defaultValue;
            return rtnValue;
        }

        internal DataTable GetDepartmentCode()
        {
            // Returns every department code for the login company and business area; the result
            // may have zero rows.
            string strSql = string.Format("SELECT CD_DEPT FROM MA_DEPT WHERE CD_COMPANY = '{0}' AND CD_BIZAREA= '{1}'", EscapeSql(_CompanyCode), EscapeSql(_BizAreaCode));
            return Global.MainFrame.FillDataTable(strSql);
        }
    }
}
