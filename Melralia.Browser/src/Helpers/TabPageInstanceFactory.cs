/*
 * Builds the tab page for a page type. Web types get a new UWebBrowser, and ERP or any other type
 * wraps the supplied user control.
 */
using System.Windows.Forms;
using Melralia.Browser.Controls;

namespace Melralia.Browser.Helpers
{
	class TabPageInstanceFactory
	{
		public static UTabPage CreateTabPage(PageTypes pageType, UserControl userControl, string pageID, string pageName, string url)
		{
			UTabPage page = null;

			switch (pageType)
			{
				case PageTypes.MainWebPage:
				case PageTypes.WebPage:
				case PageTypes.NEOC3Page:
                    // Web types get a page only when no control is supplied. Otherwise page stays
                    // null and null is returned.
                    if (userControl == null)
                        page = new UTabPage(pageType, new UWebBrowser(), pageID, pageName, url);
					break;
				case PageTypes.ERPPage:
				default:
					page = new UTabPage(
                        pageType
                        , userControl
                        , pageID
                        , pageName
                        , url);
					break;
			}

			return page;
		}
	}
}
