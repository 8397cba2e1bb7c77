namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메인 화면의 탭에 열리는 페이지
	/// </summary>
	public interface IClient
	{
		string PageID { get; }

		string PageName { get; }

		void SetArgs(string pageID);

		void SetGrant(IGrant grant);

		void SetMainFrameInterface(IMainFrame mainFrame, string pageID, string pageName);

		PageEventHandler GetPageEventHandler();

		/// <summary>
		/// 페이지의 도구 모음 단추 상태를 메인 화면에 알린다.
		/// </summary>
		void SetToolBarButtonState();
	}
}
