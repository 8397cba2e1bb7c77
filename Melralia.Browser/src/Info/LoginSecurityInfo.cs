/*
 * Holds the login security settings as static properties shared by the whole process.
 * SetSecurityEnv first resets every property to off, zero or minimum, then loads the first row
 * returned for the company and user. InitRecentFailCount and AddRecentFailCount write the failure
 * counter through the update procedure. CheckUppercaseAndNumberFromPassword tests against the
 * loaded mix type, so its result depends on SetSecurityEnv having run.
 */
using System;
using System.Data;
using Melralia.BravoVex.Erpu.ConnectLib;

namespace Melralia.Browser.Info
{
	/// <summary>
	/// 로그인 보안 설정 (암호 입력 제한, 암호 유효 기간, 암호 규칙, 접속 통제).
	/// 회사의 설정과 사용자의 틀린 암호 횟수, 암호 설정일은 UP_MA_LOGIN_SECURITY_SELECT 로 읽고,
	/// 틀린 암호 횟수는 UP_MA_LOGIN_FAIL_UPDATE 로 쓴다. 회사의 설정이 없으면 모두 사용 안 함.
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

			DataTable table = DataHelperManager.GetDataTable("UP_MA_LOGIN_SECURITY_SELECT", new object[] { company, user });
			// With no table or no row, the reset values stay, so every feature is off.
			if (table == null || table.Rows.Count == 0) return;

			DataRow row = table.Rows[0];
			UseLoginSecurity = row["YN_SECURITY"].ToString() == "Y";
			UseUserControl = row["YN_USERCONTROL"].ToString() == "Y";
			// CNT_LIMIT and TP_MIX are cast straight to enums, so an undefined number gives an
			// unnamed value instead of an error. Only CNT_FAIL and DTS_PWD are checked for DBNull;
			// DBNull in the other numeric columns makes Convert.ToInt32 throw.
			LimiteSecurityInput = (LimiteSecurityInput)Convert.ToInt32(row["CNT_LIMIT"]);
			RecentFailCount = row["CNT_FAIL"] == DBNull.Value ? 0 : Convert.ToInt32(row["CNT_FAIL"]);
			ValidTermDay = Convert.ToInt32(row["DAY_VALID"]);
			SetDate = row["DTS_PWD"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DTS_PWD"]);
			MinLength = Convert.ToInt32(row["LEN_MIN"]);
			CheckRecentPassword = row["YN_RECENT"].ToString() == "Y";
			PasswordMixType = (PasswordMixType)Convert.ToInt32(row["TP_MIX"]);
		}

		public static void InitRecentFailCount(string company, string user)
		{
			DataHelperManager.ExecSp("UP_MA_LOGIN_FAIL_UPDATE", new object[] { company, user, "N" });
			// The local count is reset only after the update call returns. If that call throws,
			// the count keeps its old value.
			RecentFailCount = 0;
		}

		public static void AddRecentFailCount(string company, string user)
		{
			// RecentFailCount 는 이번 시도 전의 횟수로 둔다 (LoginForm.FailPassword 가 남은 횟수에서 이번 것을 뺀다)
			DataHelperManager.ExecSp("UP_MA_LOGIN_FAIL_UPDATE", new object[] { company, user, "Y" });
		}

		public static bool CheckUppercaseAndNumberFromPassword(string password, out string message)
		{
			message = string.Empty;
			string letters = PasswordMixType == PasswordMixType.LowercaseAndNumber ? "abcdefghijklmnopqrstuvwxyz" : "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			bool hasLetter = password.IndexOfAny(letters.ToCharArray()) > -1;
			// For UppercaseAndSpecialCharacter the second class is the listed punctuation; for
			// every other type it is the digits. Example: with LowercaseAndNumber, "abc1" passes,
			// while "ABC1" has no lowercase letter and fails.
			bool hasOther = PasswordMixType == PasswordMixType.UppercaseAndSpecialCharacter
				? password.IndexOfAny("~!@#$%^&*()_+-=[]{};':\",./<>?\\|`".ToCharArray()) > -1
				: password.IndexOfAny("0123456789".ToCharArray()) > -1;
			if (PasswordMixType == PasswordMixType.NONE || (hasLetter && hasOther)) return true;
			message = "비밀번호 조합 규칙에 맞지 않습니다.";
			return false;
		}
	}
}
