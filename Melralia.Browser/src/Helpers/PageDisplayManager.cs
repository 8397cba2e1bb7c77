namespace Melralia.Browser.Helpers
{
	/// <summary>
	/// 항목 설명 보기: 페이지가 알린 사용자 그리드 (마지막 것)
	/// </summary>
	internal static class PageDisplayManager
	{
		private static Selneza.FlexGrid.FlexGrid _userGrid;

		public static void SetUserControl(Selneza.FlexGrid.FlexGrid grid)
		{
			_userGrid = grid;
		}
	}
}
