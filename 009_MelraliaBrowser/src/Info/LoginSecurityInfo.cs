using System;

namespace Melralia.Browser.Info
{
	/// <summary>
	/// 로그인 보안 설정 (암호 입력 제한, 암호 유효 기간, 암호 규칙, 접속 통제).
	/// 설정을 저장하는 곳이 알려져 있지 않으므로 SetSecurityEnv 는 모두 사용 안 함으로 둔다.
	/// </summary>
	internal static class LoginSecurityInfo
	{
		public static bool UseLoginSecurity { get; private set; }
		public static bool UseUserControl { get; private set; }
		public static LimiteSecurityInput LimiteSecurityInput { get; private set; }
		public static int RecentFailCount { get; private set; }
		public static int ValidTermDay { get; private set; }
		public static DateTime SetDate { get; private set; }
		public static int MinLength { get; private set; }
		public static bool CheckRecentPassword { get; private set; }
		public static PasswordMixType PasswordMixType { get; private set; }

		public static void SetSecurityEnv(string company, string user)
		{
			UseLoginSecurity = false;
			UseUserControl = false;
			LimiteSecurityInput = LimiteSecurityInput.NONE;
			RecentFailCount = 0;
			ValidTermDay = 0;
			SetDate = DateTime.MinValue;
			MinLength = 0;
			CheckRecentPassword = false;
			PasswordMixType = PasswordMixType.NONE;
		}

		public static void InitRecentFailCount(string company, string user)
		{
			RecentFailCount = 0;
		}

		public static void AddRecentFailCount(string company, string user)
		{
			RecentFailCount++;
		}

		public static bool CheckUppercaseAndNumberFromPassword(string password, out string message)
		{
			message = string.Empty;
			string letters = PasswordMixType == PasswordMixType.LowercaseAndNumber ? "abcdefghijklmnopqrstuvwxyz" : "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			bool hasLetter = password.IndexOfAny(letters.ToCharArray()) > -1;
			bool hasOther = PasswordMixType == PasswordMixType.UppercaseAndSpecialCharacter
				? password.IndexOfAny("~!@#$%^&*()_+-=[]{};':\",./<>?\\|`".ToCharArray()) > -1
				: password.IndexOfAny("0123456789".ToCharArray()) > -1;
			if (PasswordMixType == PasswordMixType.NONE || (hasLetter && hasOther)) return true;
			message = "비밀번호 조합 규칙에 맞지 않습니다.";
			return false;
		}
	}
}
