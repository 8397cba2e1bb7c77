namespace Melralia.Common.Scheme
{
	/// <summary>
	/// 사용자 화면 구성 설정
	/// </summary>
	public static class CustomScheme
	{
		private static readonly SchemeConfiguration _configuration = new SchemeConfiguration();

		public static SchemeConfiguration Configuration
		{
			get { return _configuration; }
		}
	}
}
