/*
 * Wraps a UWebBrowser page in a tab. When the page is a UWebBrowser, the constructor turns off the
 * browser's context menu and drag-and-drop and hooks its new-window and navigate-error events. The
 * two Navigate methods queue a navigation to the tab's URL on the browser's thread. New-window
 * requests are routed into a popup form, and InitPage forces a full reload.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
    internal class UC3TabPage : UTabPage
    {
        private delegate void NavigateDelegate(string url, string target);

        public UC3TabPage(PageTypes pageType, UserControl userControl, string pageID, string pageName, string url)
            : base(pageType, userControl, pageID, pageName, url)
        {
            // The settings and event hooks are applied only when the base class supplied a
            // UWebBrowser; any other control is left as it is.
            if (Page as UWebBrowser != null)
            {
                UWebBrowser tmpPage = Page as UWebBrowser;
                tmpPage.IsWebBrowserContextMenuEnabled = false;
				tmpPage.AllowWebBrowserDrop = false;
                tmpPage.NewWindow2 += new WebBrowserNewWindow2EventHandler(OnWebNewWindow2);
                tmpPage.NewWindow3 += new WebBrowserNewWindow3EventHandler(OnWebNewWindow3);
                tmpPage.NavigateError += new WebBrowserNavigateErrorEventHandler(OnWebNavigateError);
            }
        }

        private delegate void NavigateDelegate2(ref object url);

        /// <summary>
        /// Does nothing when Page is null or URL is empty; otherwise BeginInvoke posts the
        /// navigation to the browser's UI thread, so this may be called from another thread.
        /// </summary>
        public void Navigate(string target)
        {
            if (Page != null)
            {
                if (!string.IsNullOrEmpty(URL))
                {
                    NavigateDelegate nv = new NavigateDelegate(((UWebBrowser)Page).Navigate);
                    ((UWebBrowser)Page).BeginInvoke(nv, new object[] { URL, target });
                }
            }
        }

        public void Navigate2()
        {
            if (Page != null)
            {
                if (!string.IsNullOrEmpty(URL))
                {
                    // Navigate2 takes its argument by ref as an object, so the URL is boxed into a
                    // local before being packed into the BeginInvoke argument array.
                    object url = (object)URL;
                    NavigateDelegate2 nv = new NavigateDelegate2(((UWebBrowser)Page).Navigate2);
                    ((UWebBrowser)Page).BeginInvoke(nv, new object[] { url });
                }
            }
        }

        /// <summary>
        /// Any navigation error sends the browser to about:blank.
        /// </summary>
        private void OnWebNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            ((UWebBrowser)Page).Navigate("about:blank");
        }

        private void OnWebNewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
        }

        private void OnWebNewWindow3(object sender, WebBrowserNewWindow3EventArgs e)
        {
			// 팝업창을 보여줍니다.
			NEOC3Popup web1 = new NEOC3Popup();
			web1.Show();

            // Returning the popup browser's Application object through ppDisp makes the requested
            // window open inside the popup rather than in a separate browser window.
            e.ppDisp = web1.WebBrowser.Application;
            web1.WebBrowser.RegisterAsBrowser = true;
        }

        public void InitPage()
        {
            if (Page as UWebBrowser != null)
            {
                UWebBrowser tmpPage = Page as UWebBrowser;
                // A Completely refresh reloads the page without using cached content.
                tmpPage.Refresh(WebBrowserRefreshOption.Completely);
            }
        }

    }
}
