using System;
using System.Net;
using System.Runtime.Remoting;
using System.Security.Permissions;

namespace Melralia.Browser.Remoting
{
	/// <summary>
	/// 원격 컴포넌트 이니셜라이저
	/// </summary>
	internal class RemotingInitializer
	{
		/// <summary>
		/// 원격 서비스 초기화
		/// </summary>
		/// <param name="configfile">설정파일 경로</param>
		public static void InitializeRemoteService(string configfile)
		{
			try
			{
				// 서버로 부터 데이터를 수신할 때, 서버까지 접속할 수 있는 최대 수
				ServicePointManager.DefaultConnectionLimit = 3000;
				RemotingConfiguration.Configure(configfile, false);
			}
			catch(Exception)
			{
				throw;
			}
		}
	}
}
