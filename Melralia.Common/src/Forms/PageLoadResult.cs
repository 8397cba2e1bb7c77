/*
 * Wraps the page object that IPageFactory.CreateInstance returns, typed as object.
 */
namespace Melralia.Common.Forms
{
	public class PageLoadResult
	{
		public PageLoadResult(object pageInstance)
		{
			PageInstance = pageInstance;
		}

		public object PageInstance { get; private set; }
	}
}
