namespace Melralia.Common.Forms
{
	/// <summary>
	/// 프로그램 전체에서 쓰는 현재 언어와 메인 프레임
	/// </summary>
	public static class Global
	{
		public static Language CurLanguage { get; set; }

		public static IMainFrame MainFrame { get; set; }
	}
}
