/*
 * Collects who created and who last changed the grid's current row and shows it in a modal dialog.
 * ShowUserInfo reads four optional columns into a list in a fixed order (creator ID, creation
 * time, changer ID, change time). It turns the IDs into "ID [name]" text with a company-scoped
 * lookup and the timestamps into readable text. It then hands the list to frmUserInfo.
 */
using System;
using Melralia.Common.Forms;
using C1.Win.C1FlexGrid;
using System.Data;
using System.Collections.Generic;
using Melralia.BravoVex.Erpu.Forms;

namespace Selneza.FlexGrid.UserInfo
{
    class UserInfoProcessHandler : IDisposable
    {
        FlexGrid _flex = null;

        public UserInfoProcessHandler()
        {
        }

        /// <summary>
        /// Needs a grid with a data source, and reads the grid's current Row. A missing column
        /// gives an empty string, which the helpers turn into " [ Unknown ]".
        /// </summary>
        internal void ShowUserInfo(FlexGrid flex)
        {
            _flex = flex;

            if (_flex.DataSource != null)
            {
                List<string> strList = new List<string>();

                DataTable dtSource = _flex.DataTable;
                DataRow drSource = _flex.GetDataRow(flex.Row);

                strList.Add(!dtSource.Columns.Contains("ID_INSERT") ? string.Empty : drSource["ID_INSERT"].ToString());
                strList.Add(!dtSource.Columns.Contains("DTS_INSERT") ? string.Empty : drSource["DTS_INSERT"].ToString());
                strList.Add(!dtSource.Columns.Contains("ID_UPDATE") ? string.Empty : drSource["ID_UPDATE"].ToString());
                strList.Add(!dtSource.Columns.Contains("DTS_UPDATE") ? string.Empty : drSource["DTS_UPDATE"].ToString());

                strList[0] = GetUserData(strList[0]);
                strList[2] = GetUserData(strList[2]);

                strList[1] = GetDateFormatString(strList[1]);
                strList[3] = GetDateFormatString(strList[3]);

                frmUserInfo frmUser = new frmUserInfo(strList);
                frmUser.ShowDialog();
            }
            else
            {
                Global.MainFrame.ShowMessage("입력자 정보를 확인할 수 없습니다.");
            }
        }
        
        /// <summary>
        /// Doubles single quotes before putting the values into the query. If no user matches, the
        /// scalar is null, which string.Format writes as nothing, so the result is "ID []".
        /// </summary>
        private string GetUserData(string str)
        {
            if (str != string.Empty)
            {
                string com = Global.MainFrame.LoginInfo.CompanyCode.ToString();
                string query = string.Format("SELECT NM_USER FROM MA_USER WHERE CD_COMPANY = '{0}' AND ID_USER = '{1}'", com.Replace("'", "''"), str.Replace("'", "''"));

                object obj = Global.MainFrame.ExecuteScalar(query);

                return string.Format("{0} [{1}]", str, obj);
            }
            else
            {
                return " [ Unknown ]";
            }
        }

        /// <summary>
        /// Expects at least 14 characters laid out as yyyyMMddHHmmss. Shorter input makes Substring
        /// throw.
        /// </summary>
        private string GetDateFormatString(string str)
        {
            if (str != string.Empty)
            {
                string year = str.Substring(0, 4);
                string month = str.Substring(4, 2);
                string day = str.Substring(6, 2);
                string hour = str.Substring(8, 2);
                string minute = str.Substring(10, 2);
                string second = str.Substring(12, 2);
                string strHour = string.Empty;

                // Converts to a 12-hour clock. Hour 14 gives the afternoon marker and "2", hour 12
                // keeps "12", and hour 00 stays "00" with the morning marker.
                if (int.Parse(hour) >= 12)
                {
                    strHour = "오후";

                    if (int.Parse(hour) > 12)
                        hour = (int.Parse(hour) - 12).ToString();
                }
                else
                {
                    strHour = "오전";
                }

                // The arguments are strings, so the numeric specifiers have no effect and each
                // part is inserted exactly as sliced.
                return string.Format("{0:000#}-{1:0#}-{2:0#}  {3} {4:0#}:{5:0#}:{6:0#}", year, month, day, strHour, hour, minute, second);
            }
            else
            {
                return " [ Unknown ]";
            }
        }

        #region IDisposable

        public void Dispose()
        {
            
        }

        #endregion
    }
}
