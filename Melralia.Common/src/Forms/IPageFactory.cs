namespace Melralia.Common.Forms
{
	/// <summary>
	/// 페이지 DLL 의 {폴더}.PageFactory: 화면 ID 로 페이지를 만든다.
	/// </summary>
	public interface IPageFactory
	{
		PageLoadResult CreateInstance(PageLoadContext context);
	}
}
