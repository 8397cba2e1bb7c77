using System;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 페이지 열기 요청: 화면 ID, 제목, 권한, 넘길 값
	/// </summary>
	public class PageCallArgs : EventArgs
	{
		public PageCallArgs(string pageID, string pageTitle, IGrant grant, object[] args)
		{
			PageID = pageID;
			PageTitle = pageTitle;
			Grant = grant;
			Args = args;
		}

		public string PageID { get; private set; }
		public string PageTitle { get; private set; }
		public IGrant Grant { get; private set; }
		public object[] Args { get; private set; }
	}
}
