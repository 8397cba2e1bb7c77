using System;

namespace Melralia.BravoVex.Erpu.License
{
	public delegate void QuestionOtherLoginEventHandler(object sender, QuestionOtherLoginEventArgs e);

	/// <summary>
	/// 같은 사용자가 다른 곳에 로그인해 있을 때 묻는다. Cancel 이면 이 로그인을 그만둔다.
	/// </summary>
	public class QuestionOtherLoginEventArgs : EventArgs
	{
		public QuestionOtherLoginEventArgs(string ip, string host, DateTime loginTime)
		{
			IP = ip;
			HostName = host;
			LoginTime = loginTime;
		}

		public string IP { get; private set; }
		public string HostName { get; private set; }
		public DateTime LoginTime { get; private set; }
		public bool Cancel { get; set; }
	}
}
