using System;

namespace Melralia.Browser.Info
{
	/// <summary>
	/// 사용자 접속 통제 (등록 사용자, 임시 암호, IP, 사용 시간대). 통제 정보를 읽는 곳이 알려져 있지 않으므로
	/// InitConnectionControlInfo 는 접속을 거부한다 (LoginSecurityInfo.UseUserControl 이 켜진 경우에만 불린다).
	/// </summary>
	internal static class ConnectionControlInfo
	{
		public static bool RegisterUser { get; private set; }
		public static bool CertificationUser { get; private set; }
		public static bool ExceptionTimeControl { get; private set; }
		public static int RemainMinutes { get; private set; }

		public static void Init()
		{
			RegisterUser = true;
			CertificationUser = true;
			ExceptionTimeControl = true;
			RemainMinutes = int.MaxValue;
		}

		public static void InitConnectionControlInfo(string company, string user, DateTime serverTime, ref string message)
		{
			Init();
			RegisterUser = false;
			message = "접속 통제 정보를 읽을 수 없습니다.";
		}

		public static bool ValidateIP()
		{
			return RegisterUser;
		}

		public static bool ValidateDateTime(ref string message)
		{
			return RegisterUser;
		}

		/// <summary>
		/// 사용 시간이 남았으면 true. elapsedMinutes 는 지난 분.
		/// </summary>
		public static bool CheckControlTime(ref int elapsedMinutes)
		{
			return ExceptionTimeControl;
		}
	}
}
