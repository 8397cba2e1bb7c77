using System.Collections.Generic;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 프로그램 전체에서 쓰는 현재 언어와 메인 프레임
	/// </summary>
	public static class Global
	{
		private static Dictionary<string, string> _C3Info = new Dictionary<string, string>();
		private static Dictionary<string, string> _UserConfig = new Dictionary<string, string>();

		public static Language CurLanguage { get; set; }

		public static IMainFrame MainFrame { get; set; }

		/// <summary>
		/// NEO C3 연결 정보 (C3ROLE, CORP_CODE, FYQ_DATE, DEPTCODE)
		/// </summary>
		public static Dictionary<string, string> C3Info
		{
			get { return _C3Info; }
		}

		/// <summary>
		/// 사용자 설정 (HelpTitle: 도움창 제목)
		/// </summary>
		public static Dictionary<string, string> UserConfig
		{
			get { return _UserConfig; }
		}

		/// <summary>
		/// 조회 이력 기록 여부
		/// </summary>
		public static bool YN_LOGIN_SCH { get; set; }

		public static string MyBoxsURL { get; set; }

		/// <summary>
		/// 프로젝트 도움창 구분 ("001")
		/// </summary>
		public static string SetProjectHelp { get; set; }
	}
}
