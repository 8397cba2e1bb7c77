namespace Melralia.Common.Scheme
{
	/// <summary>
	/// 화면 구성 설정: 사용자가 글꼴을 바꿀 수 있는지
	/// </summary>
	public class SchemeConfiguration
	{
		public SchemeConfiguration()
		{
			EnableUserFont = true;
		}

		public bool EnableUserFont { get; set; }
	}
}
