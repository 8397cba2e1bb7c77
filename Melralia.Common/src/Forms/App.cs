namespace Melralia.Common.Forms
{
	/// <summary>
	/// 이번 실행의 서버 호출 방식과 직접 연결 정보
	/// </summary>
	public static class App
	{
		public static DatabaseCallType DatabaseCallType { get; set; }

		public static DatabaseType DatabaseType { get; set; }

		public static string ConnectionString { get; set; }

		public static string DatabaseAddress { get; set; }
	}
}
