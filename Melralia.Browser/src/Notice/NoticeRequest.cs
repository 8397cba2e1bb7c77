/*
 * Fetches a short key:value text file from a fixed server folder on a worker thread and may then
 * open a popup showing a notice page. The popup opens only when the file names a notice folder and
 * an eight-digit expiry date that is still in the future. The popup shows that folder's
 * notice.html, is owned by the main frame and is sized by optional WIDTH and HEIGHT entries.
 * ShowPopup drives the flow: DoTransaction starts the worker and waits for it, GetResponseData
 * fills the shared _result or records _exception, and ShowPopup rethrows that exception or returns
 * quietly when a field is missing or invalid.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Threading;

namespace Melralia.Browser.Notice
{
    /// <summary>
    /// 공지사항 팝업을 출력하기 위한 HTTP Web Requset 처리 클래스
    /// </summary>
    class NoticeRequest
    {
        /// <summary>
        /// Base URL for both path.html and the notice folders; URLs are built by plain
        /// concatenation, so it must end with a slash.
        /// </summary>
        private string _serveraddress = null;
        /// <summary>
        /// 요청 결과
        /// </summary>
        private Dictionary<string, string> _result = null;

        /// <summary>
        /// 예외
        /// </summary>
        private Exception _exception = null;

        public NoticeRequest()
        {
            _serveraddress = "http://203.0.113.10/ERP-U/shared/WebNotice/";

            _result = null;
            _exception = null;
        }

        /// <summary>
        /// 팝업화면을 출력합니다.
        /// </summary>
        public void ShowPopup()
        {
            // DoTransaction blocks until the worker ends, so _result and _exception are settled
            // when read here.
            Dictionary<string, string> data = DoTransaction();

            if (_exception != null)
                throw _exception;

            if (data == null)
                return;

            string path = data.ContainsKey("PATH") ? data["PATH"].Trim() : null;

            if (path == null || path == string.Empty)
                return;

            // For example, "PATH:abc" gives the base address followed by "abc/notice.html".
            string url = _serveraddress + path + "/notice.html";

            string date = data.ContainsKey("DATE") ? data["DATE"].Trim() : null;

            // DATE is read as yyyyMMdd and rearranged to yyyy/MM/dd before parsing; any other
            // length skips the popup.
            if (date == null || date == string.Empty || date.Length != 8)
                return;

            DateTime valid = DateTime.Now;

            if (!DateTime.TryParse(date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2), out valid))
                return;

            // 유효성 체크
            if (valid.Ticks <= DateTime.Now.Ticks)
                return;

            PopupForm _popup = new PopupForm(url);
            _popup.Owner = Melralia.Common.Forms.Global.MainFrame as System.Windows.Forms.Form;

            string width = data.ContainsKey("WIDTH") ? data["WIDTH"].Trim() : null;
            int _width = 0;
            // A missing or non-numeric width leaves the form's own width; TryParse returns false
            // for null.
            if (int.TryParse(width, out _width))
                _popup.Width = _width;

            int _height = 0;
            string height = data.ContainsKey("HEIGHT") ? data["HEIGHT"].Trim() : null;
            if (int.TryParse(height, out _height))
                _popup.Height = _height;

            _popup.Show();
        }

        private Dictionary<string, string> DoTransaction()
        {
            // A fresh dictionary per request keeps keys from an earlier call from lingering.
            _result = new Dictionary<string, string>();
            _exception = null;

            // 별도의 스레드를 구성하여 요청처리를 한다.
            ThreadStart dojob = new ThreadStart(GetResponseData);
            Thread doThread = new Thread(dojob);
            doThread.Start();
            doThread.Priority = ThreadPriority.Highest;
            // Join makes the request synchronous for the caller even though it runs on another
            // thread.
            doThread.Join();
            doThread = null;

            return _result;
        }

        private void GetResponseData()
        {
            try
            {
                string url = _serveraddress + "path.html";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                request.KeepAlive = false;
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5)";
                request.AllowWriteStreamBuffering = true;

                //서버로부터 수신한 응답객체
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //응답객체로부터 응답Stream을 구함
                Stream strm = response.GetResponseStream();

                // Encoding.Default is the system's default code page on .NET Framework.
                using (StreamReader reader = new StreamReader(strm, Encoding.Default))
                {
                    string text = null;
                    while ((text = reader.ReadLine()) != null)
                    {
                        // Splitting on every colon skips lines with no colon or with more than
                        // one, so "KEY:a:b" is ignored. A repeated key keeps its last value, and
                        // values are trimmed later in ShowPopup.
                        string[] data = text.Split(':');
                        if (data.Length != 2)
                            continue;

                        _result[data[0]] = data[1];
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure _result becomes null and the exception is kept for ShowPopup to
                // rethrow on the calling thread.
                _exception = ex;
                _result = null;
            }
        }
    }
}
