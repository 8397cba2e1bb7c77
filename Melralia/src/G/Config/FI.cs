namespace Melralia.G.Config
{
	/// <summary>
	/// 회계(FI) 모듈 설정
	/// </summary>
	public static class FI
	{
		/// <summary>
		/// 사업계획 사용 여부
		/// </summary>
		public static bool 사업계획사용여부 { get; set; }

		/// <summary>
		/// 예산 도움창의 기본 연결계정 선택 (One: 연결계정, All: 전체)
		/// </summary>
		public static AllOrOne 예산도움창디폴트연결계정 { get; set; }
	}
}
