using System.Windows.Forms;

namespace Melralia.Browser.Controls.RecentMenu
{
	/// <summary>
	/// 최근 사용 메뉴 목록 (로그인한 회사/사용자의 파일, 최근 것부터). 누르면 사이드 바에서 그 화면을 연다.
	/// </summary>
	internal class RecentMenuContext : ContextMenuStrip
	{
		public static RecentMenuContext CreateInstance()
		{
			RecentMenuContext menu = new RecentMenuContext();
			RecentMenuManager.SetFilePath();
			foreach (RecentMenuItem item in RecentMenuManager.Read())
			{
				string id = item.MenuID;
				menu.Items.Add(item.MenuName, null, delegate { Helpers.MainBrowser.Manager.UMain.SideBar.PageDirectGo(id); });
			}
			return menu;
		}
	}
}
