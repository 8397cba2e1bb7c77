using System;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 사용자 도구 모음 동작에 넘기는 값. Cancel 이면 기본 동작을 하지 않는다.
	/// </summary>
	public class ToolbarEventArgs : EventArgs
	{
		public ToolbarEventArgs(bool cancel, string pageID)
		{
			Cancel = cancel;
			PageID = pageID;
		}

		public bool Cancel { get; set; }
		public string PageID { get; private set; }
	}
}
