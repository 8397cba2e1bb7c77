using System;

namespace Melralia.BravoVex.Erpu.Net.Mail
{
	/// <summary>
	/// 메일 창을 만든다. 메일 서비스가 설정되지 않은 설치에서는 NotSupportedException.
	/// </summary>
	public class MailBoxFactory
	{
		public IMailBox CreateInstance()
		{
			throw new NotSupportedException("메일 서비스가 설정되지 않았습니다.");
		}
	}
}
