/*
 * Fetches notices over HTTP and shows them. ShowNotice asks for compressed notice data, and
 * CheckEmergencyNotice asks whether a newer notice exists. Both share one WebClient, so a request
 * made while another is still running is dropped. The user state sent with each request, a bool or
 * a DateTime, tells the shared completion handler which kind of reply it holds.
 */
namespace Melralia.Browser.Notice
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.IO;
    using System.Net;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    using Melralia.Common.Repository;
    using Melralia.IO.Compression;

    /// <summary>
    /// 공지사항 조회
    /// </summary>
    internal class NoticeService
    {
        /// <summary>
        /// Shared by both requests. A proxy set by CheckEmergencyNotice stays in place for later
        /// ShowNotice calls.
        /// </summary>
        private static WebClient _client;

        static NoticeService()
        {
            _client = new WebClient();
            _client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(OnDownloadStringCompleted);
        }

        private static void OnDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null) return;

            if (e.UserState is bool)
            {
                DataTable table = ReadNoticeTable(e.Result);
                if (table == null) return;

                // When start is false, the dialog opens as soon as the data parses, even with no
                // rows. When start is true, CanShowNotice must also agree.
                bool start = (bool)e.UserState;
                if (CanShowNotice(table) || !start)
                {
                    NoticeDialog dialog = new NoticeDialog(table);
                    Helpers.MainBrowser.Manager.NoticeForm = dialog;
                    dialog.Show((IWin32Window)Melralia.Common.Forms.Global.MainFrame);
                }
            }
            else if (e.UserState is DateTime)
            {
                // Any reply other than exactly "true" counts as no new notice.
                bool hasNotice = e.Result == "true";
                if (hasNotice)
                    Helpers.MainBrowser.Manager.UMainForm.MenuTab.ShowNoticeToolTip(Resources.StringResource.GetString("새로운 공지사항이 있습니다."));
            }
        }

        /// <summary>
        /// 압축된 공지사항 데이터에서 첫번째 테이블을 읽어옵니다.
        /// </summary>
        private static DataTable ReadNoticeTable(string data)
        {
            byte[] bytes;
            try
            {
                // The reply is expected as Base64 text of gzip bytes. Text that is not valid
                // Base64, or bytes without the gzip header, yield null.
                bytes = Convert.FromBase64String(data);
            }
            catch (FormatException)
            {
                return null;
            }
            if (!GZipHelper.IsGzipFile(bytes)) return null;

            byte[] decompressed = GZipHelper.GetDecompressGzipBytes(bytes);
            using (MemoryStream stream = new MemoryStream(decompressed))
            {
                stream.Position = 0L;

                BinaryFormatter formatter = new BinaryFormatter();
                // The binder throws SerializationException for any type not on its list, and the
                // catch below turns that into null.
                formatter.Binder = new NoticeDataBinder();

                DataSet dataSet;
                try
                {
                    dataSet = (DataSet)formatter.Deserialize(stream);
                }
                catch (SerializationException)
                {
                    return null;
                }
                dataSet.RemotingFormat = SerializationFormat.Binary;

                if (dataSet.Tables.Count > 0)
                    return dataSet.Tables[0];
            }

            return null;
        }

        /// <summary>
        /// 공지사항을 보여줍니다.
        /// </summary>
        public static void ShowNotice(string serverkey, bool start)
        {
            // An open notice dialog is brought to the front instead of fetching again.
            if (Helpers.MainBrowser.Manager.NoticeForm != null)
            {
                Helpers.MainBrowser.Manager.NoticeForm.Activate();
                return;
            }

            // An exception from building the URI or starting the download is swallowed, so nothing
            // is shown.
            try
            {
                // Only the scheme, host and port of WServer.AssemblyURL are kept for the page URL.
                Uri uri = new Uri(string.Format("{0}/ErpuNoticeService/NoticeChecker.aspx?SERVER_KEY={1}", new Uri(WServer.AssemblyURL).GetLeftPart(UriPartial.Authority), Melralia.Common.Forms.Global.MainFrame.ServerKey));
                if (!_client.IsBusy)
                    _client.DownloadStringAsync(uri, start);
            }
            catch { }
        }

        /// <summary>
        /// Used when start is true. Returns false for an empty table or when the login info turns
        /// notices off. Returns true when there is no read list, the list is empty, or ShowNotice
        /// in the client repository is off. Otherwise returns true only when the highest SEQ is not
        /// yet in the read list.
        /// </summary>
        private static bool CanShowNotice(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
                return false;

            if (!Melralia.Common.Forms.Global.MainFrame.LoginInfo.Yn_NTC)
                return false;

            StringCollection readList = ClientRepository.ReadCollection;
            if (readList == null)
                return true;

            if (readList.Count == 0 && dt.Rows.Count > 0)
                return true;

            if (!ClientRepository.ShowNotice)
                return true;

            // MAX(SEQ) is compared as text, so a maximum of 12 is looked up as "12" in the read
            // list.
            string lastSeq = dt.Compute("MAX(SEQ)", "").ToString();
            return !readList.Contains(lastSeq);
        }

        /// <summary>
        /// 긴급 공지사항이 있는지 확인합니다.
        /// </summary>
        public static void CheckEmergencyNotice(string serverkey, DateTime now)
        {
            if (Helpers.MainBrowser.Manager.NoticeForm != null) return;

            // For one particular common key, the shared client goes through a fixed proxy with
            // credentials from the app settings; for any other key the proxy is cleared.
            if (WServer.KeyCommon == "RENVENOR")
            {
                NetworkCredential credential = new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["ProxyUser"], System.Configuration.ConfigurationManager.AppSettings["ProxyPassword"]);
                WebProxy proxy = new WebProxy("203.0.113.10", 8088);
                proxy.Credentials = credential;
                _client.Proxy = proxy;
            }
            else
                _client.Proxy = null;

            try
            {
                Uri uri = new Uri(string.Format("{0}/ErpuNoticeService/LastNoticeChecker.aspx?SERVER_KEY={1}&DATE={2}", new Uri(WServer.AssemblyURL).GetLeftPart(UriPartial.Authority), WServer.Key, now));
                // The DateTime user state tells the completion handler that this reply is a yes/no
                // check.
                if (!_client.IsBusy)
                    _client.DownloadStringAsync(uri, now);
            }
            catch { }
        }

        /// <summary>
        /// 공지사항 DataSet에 필요한 형식만 허용합니다.
        /// </summary>
        private sealed class NoticeDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes GetType return null for a type it cannot load, and that null
                // ends in the exception below.
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName), false);
                if (type != null && IsAllowed(type))
                    return type;

                throw new SerializationException("허용되지 않은 형식입니다: " + typeName);
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their innermost element type, so string[][] is checked as
                // string.
                while (type.IsArray)
                    type = type.GetElementType();

                // Xml 형식의 DataSet만 받는다. Binary 형식은 SerializationFormat을 함께 쓴다.
                if (type == typeof(DataSet))
                    return true;

                return type.IsPrimitive
                    || type == typeof(string)
                    || type == typeof(decimal)
                    || type == typeof(DateTime)
                    || type == typeof(TimeSpan)
                    || type == typeof(Guid)
                    || type == typeof(Version)
                    || type == typeof(object);
            }
        }
    }
}
