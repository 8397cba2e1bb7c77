/*
 * Gathers a hardware and network profile of the client machine and stores it as one row in
 * MA_CLIENT_OSINFO. OperatingSystemInfoCollect fills a nine-slot array through WMI queries,
 * Environment, Screen and DNS, then hands it to OSInformationInsert. OSInformationInsert first
 * deletes any row with the same MAC address and host name and then inserts the new values, so each
 * machine keeps one current row.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;

using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.Forms;

namespace Melralia.Browser.OSInfo
{
    class OperatingSystemInfo
    {
        String _macAddress = String.Empty;
        String _hostName = String.Empty;
        String _osVersion = String.Empty;
        String _cpu = String.Empty;
        String _ram = String.Empty;
        String _graphicCard = String.Empty;
        String _resolution = String.Empty;
        String _ip = String.Empty;

        public OperatingSystemInfo()
        {
            ;
        }

        public void OperatingSystemInfoCollect() 
        {
            // Slots in order: 0 MAC, 1 host name, 2 OS version, 3 CPU name, 4 memory in GB, 5
            // video card, 6 screen count, 7 resolution, 8 IP address; OSInformationInsert relies
            // on this order.
            String[] osInfo = new String[9];

            decimal tphysicalMemory = 0;

            #region 시스템정보획득
            osInfo[0] = GetManagementObject("WIN32_NETWORKADAPTERCONFIGURATION", "MACAddress");
            osInfo[1] = System.Environment.MachineName;
            OperatingSystem os = System.Environment.OSVersion;
            osInfo[2] = os.VersionString.Trim();
            osInfo[3] = (GetManagementObject("WIN32_PROCESSOR", "NAME") ?? String.Empty).Trim();
            // A missing value converts to 0, giving 0 GB; otherwise bytes are divided by 1024
            // three times and rounded to two places, so 17179869184 bytes gives 16.
            tphysicalMemory = Convert.ToDecimal(GetManagementObject("WIN32_COMPUTERSYSTEM", "TOTALPHYSICALMEMORY"));
            osInfo[4] = String.Format("{0} GB", Math.Round((tphysicalMemory / 1024 / 1024 / 1024), 2));
            osInfo[5] = (GetManagementObject("WIN32_VIDEOCONTROLLER", "NAME") ?? String.Empty).Trim();
            osInfo[6] = Screen.AllScreens.Length.ToString();
            // Each pass overwrites slot 7, so only the last screen's size is kept: with 1920 x
            // 1080 followed by 1280 x 1024 the stored value is 1280 x 1024.
            foreach (Screen scr in Screen.AllScreens)
                osInfo[7] = String.Format("{0} x {1}", scr.Bounds.Width, scr.Bounds.Height);
            osInfo[8] = GetIPAddress();
            #endregion

            #region MA_CLIENT_OSINFO 정보 저장
            OSInformationInsert(osInfo);
            #endregion
        }

        /// <summary>
        /// 파라매터로 전달받은 쿼리문으로 부터 Query로 획득한 Data중에서
        /// Parameter로 전달받은 propertyName에 해당하는 값을 획득합니다.
        /// </summary>
        /// <param name="query">수행할 쿼리문</param>
        /// <param name="propertyName">획득 할 Property Name</param>
        /// <returns>프로퍼티 값</returns>
        private string GetManagementObject(string query, string propertyName)
        {
            // Runs SELECT * on the given WMI class and returns, as text, the first instance whose
            // property is not null. It returns null for empty arguments or when no instance has a
            // value, which is why some callers apply ?? String.Empty.
            if (string.IsNullOrEmpty(query) || string.IsNullOrEmpty(propertyName))
                return null;

            ObjectQuery query_transfer = new ObjectQuery(string.Format("SELECT * FROM {0}", query));
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query_transfer))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementObject mo in results)
                {
                    object value = mo[propertyName];
                    if (value != null)
                    {
                        mo.Dispose();
                        return value.ToString();
                    }
                }
            }

            return null;
        }

        private string GetMACAddress()
        {
            ObjectQuery query = new ObjectQuery(
                @"SELECT MACADDRESS FROM WIN32_NETWORKADAPTER WHERE AVAILABILITY = 3 AND CONFIGMANAGERERRORCODE = 0 AND NETCONNECTIONSTATUS = 2");
            ManagementObjectSearcher search = new ManagementObjectSearcher(query);
            string achtrakt = string.Empty;
            foreach (ManagementObject mo in search.Get())
            {
                if (mo != null)
                    achtrakt = mo["MACAddress"].ToString();
                mo.Dispose();
            }

            return achtrakt;
        }

        internal string GetIPAddress()
        {
            // Prefers the first IPv4 address of the local host; if there is none, the first
            // address in the list, such as an IPv6 one, is returned.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress[] ipaddr = host.AddressList;

            if (ipaddr == null || ipaddr.Length == 0)
                return String.Empty;

            foreach (IPAddress ipa in ipaddr)
            {
                if (ipa.AddressFamily == AddressFamily.InterNetwork)
                    return ipa.ToString();
            }

            return ipaddr[0].ToString();
        }

        /// <summary>
        /// 운영체제 정보를 서버에 저장하고자 할 때 사용합니다.
        /// </summary>
        /// <param name="osInfo">수집한 시스템 정보</param>
        private void OSInformationInsert(string[] osInfo)
        {
            string query = String.Empty;

            // Single quotes are doubled so each value stays inside its quoted SQL literal, so it's
            // becomes it''s; a null slot stays null, and String.Format writes it as empty text.
            string[] values = new string[osInfo.Length];
            for (int i = 0; i < osInfo.Length; i++)
                values[i] = osInfo[i] == null ? null : osInfo[i].Replace("'", "''");

            query = String.Format("DELETE FROM MA_CLIENT_OSINFO WHERE MACADDR = '{0}' AND HOSTNAME = '{1}'", values[0], values[1]);

            DataHelperManager.GetDataTable(query);

            // The string array is passed as the format arguments, so {0} to {8} map to the nine
            // slots. The INSERT has no column list, so the values follow the table's column order,
            // with the current time from GETDATE or SYSDATE last.
            if(Global.MainFrame.DatabaseType == EnumDbType.SQLSERVER)
                query = String.Format("INSERT INTO MA_CLIENT_OSINFO VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', GETDATE())", values);
            else
                query = String.Format("INSERT INTO MA_CLIENT_OSINFO VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', SYSDATE)", values);

            DataHelperManager.GetDataTable(query);
        }
    }
}
