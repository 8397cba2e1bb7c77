namespace Melralia.BravoVex.Erpu.BusinessConfig
{
	/// <summary>
	/// 시스템 설정: 기본 홈 탭을 보일지
	/// </summary>
	public class SystemInfo
	{
		public SystemInfo()
		{
			VisibleDefaultHome = true;
		}

		public bool VisibleDefaultHome { get; set; }
	}
}
