/*
 * Holds the page ID handed to IPageFactory.CreateInstance.
 */
namespace Melralia.Common.Forms
{
	public class PageLoadContext
	{
		public PageLoadContext(string pageID)
		{
			PageID = pageID;
		}

		public string PageID { get; private set; }
	}
}
