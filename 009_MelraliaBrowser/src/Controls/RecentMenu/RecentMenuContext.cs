using System.Windows.Forms;

namespace Melralia.Browser.Controls.RecentMenu
{
	/// <summary>
	/// 최근 사용 메뉴 목록. 누르면 사이드 바에서 그 화면을 연다.
	/// </summary>
	internal class RecentMenuContext : ContextMenuStrip
	{
		public static RecentMenuContext CreateInstance()
		{
			RecentMenuContext menu = new RecentMenuContext();
			foreach (RecentMenuItem item in RecentMenuManager.Read())
			{
				string id = item.MenuID;
				menu.Items.Add(item.MenuName, null, delegate { Helpers.MainBrowser.Manager.UMain.SideBar.PageDirectGo(id); });
			}
			return menu;
		}
	}
}
