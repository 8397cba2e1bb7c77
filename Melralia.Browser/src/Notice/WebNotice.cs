/*
 * Shows a modal notice page when one is published. It downloads the page once only to confirm it
 * exists and returns silently on any download error. It then opens PopupForm on the same address,
 * but only if PopupForm.NeedShow allows it.
 */
using System.Windows.Forms;
using System.Net;

namespace Melralia.Browser.Notice
{
	class WebNotice
	{
		public static void ShowPopup()
		{
			try
			{
				WebClient wc = new WebClient();
				// URL에 파일이 없으면 Throw Error.
				byte[] data = wc.DownloadData("http://203.0.113.10/ERP-U/shared/WebNotice/notice.html");
			}
			catch
			{
				// Error 처리.
				return;
			}

			if (PopupForm.NeedShow() == true)
			{
                string adr = "http://203.0.113.10/ERP-U/shared/WebNotice/notice.html";

                using (PopupForm frmPopup = new PopupForm(adr))
                {
                    frmPopup.ShowDialog();
                }
			}
		}
	}
}
