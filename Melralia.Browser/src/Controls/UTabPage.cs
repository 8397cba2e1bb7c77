/*
 * Hosts one tab's content: the constructor docks the given control to fill the tab, creating a
 * UWebBrowser when none is given for the three web page types, and stores the page's ID, name and
 * URL, with the name also shown as the tab text. Navigate sends the stored URL to the content only
 * when it is a WebBrowser and the URL is not empty, and Activate selects this tab in its parent
 * TabControl.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// 탭 하나: ERP 페이지(UserControl) 또는 웹 브라우저를 담는다.
    /// </summary>
    public class UTabPage : TabPage, IPageContainer
    {
        public PageTypes PageType { get; private set; }
        public Control Page { get; private set; }
        public string PageID { get; private set; }
        public string PageName { get; private set; }
        public string URL { get; set; }

        public UTabPage(PageTypes pageType, Control page, string pageID, string pageName, string url)
        {
            // A browser is created here only for MainWebPage, WebPage and NEOC3Page. Any other
            // type with a null page leaves the tab with no content.
            if (page == null && (pageType == PageTypes.MainWebPage || pageType == PageTypes.WebPage || pageType == PageTypes.NEOC3Page))
                page = new UWebBrowser();

            this.PageType = pageType;
            this.Page = page;
            this.PageID = pageID;
            this.PageName = pageName;
            this.URL = url;
            this.Text = pageName;

            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                this.Controls.Add(page);
            }
        }

        public void Navigate()
        {
            Navigate(false);
        }

        public void Navigate(bool newWindow)
        {
            WebBrowser browser = this.Page as WebBrowser;
            if (browser != null && !string.IsNullOrEmpty(this.URL))
                browser.Navigate(this.URL, newWindow);
        }

        void IPageContainer.Activate()
        {
            TabControl tab = this.Parent as TabControl;
            if (tab != null) tab.SelectedTab = this;
        }
    }
}
