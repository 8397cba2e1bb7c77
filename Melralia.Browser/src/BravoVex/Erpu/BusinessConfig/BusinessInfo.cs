namespace Melralia.BravoVex.Erpu.BusinessConfig
{
	/// <summary>
	/// 업무 설정 (로그인 뒤 Load). 설정을 읽는 곳이 알려져 있지 않으므로 기본값을 쓴다.
	/// </summary>
	public static class BusinessInfo
	{
		private static SystemInfo _sysInfo = new SystemInfo();

		public static SystemInfo SysInfo
		{
			get { return _sysInfo; }
		}

		public static void Load()
		{
			_sysInfo = new SystemInfo();
		}
	}
}
