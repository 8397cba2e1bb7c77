using System;

namespace UWeb.Encryption
{
	/// <summary>
	/// 웹 전환 주소 인자의 암호화. 웹 서버와 나누는 암호 방식이 알려져 있지 않아 NotSupportedException.
	/// </summary>
	public static class UEncryto
	{
		public static class UEncrytoServiceProvider
		{
			public static string Encryption(string key, string text)
			{
				throw new NotSupportedException("전환 주소 암호화 방식이 설정되지 않았습니다.");
			}
		}
	}
}
