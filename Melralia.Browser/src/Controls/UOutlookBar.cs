using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Melralia.Browser.Controls.Head;
using Melralia.Browser.Forms.UserTestMenu;
using Melralia.Browser.Resources;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 메뉴 트리. 메뉴 표(UP_BROWSER_USERMENU_SELECT)의 열: C 메뉴/화면 ID, N 이름, P 상위 ID (최상위는 빈 값),
	/// T 종류 (MenuTypes 이름), F 파일 이름, M 모듈, GU 사용자 권한, GG 그룹 권한 (조회/추가/저장/삭제/인쇄 순
	/// Y/N 다섯 자; 사용자 권한이 있으면 그것, 없으면 그룹 권한, 둘 다 없으면 권한 없음).
	/// 오른쪽 단추: 마이메뉴에 추가. PageSearch: 이름(일부) 또는 화면 ID 로 찾아 한 화면이면 열고, 여럿이면 고르게 한다.
	/// </summary>
	internal class UOutlookBar : Panel
	{
		private UTreeView _tree = new UTreeView();
		private Dictionary<string, UTreeNode> _menuList = new Dictionary<string, UTreeNode>();
		private UTreeNode _testMenu;

		public event EventHandler MenuDoubleClick;

		public UOutlookBar()
		{
			_tree.Dock = DockStyle.Fill;
			_tree.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e)
			{
				UTreeNode node = e.Node as UTreeNode;
				if (node != null && node.MenuType != MenuTypes.Menu && MenuDoubleClick != null) MenuDoubleClick(node, EventArgs.Empty);
			};
			_tree.ContextMenu = new UContextMenu(SourceType.BasicMenu);
			_tree.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				// 오른쪽 단추의 메뉴가 그 노드에 대해 열리도록 (Mono 는 단추를 놓기 전에 메뉴를 연다)
				TreeNode node = _tree.GetNodeAt(e.X, e.Y);
				if (e.Button == MouseButtons.Right && node != null) _tree.SelectedNode = node;
			};
			this.Controls.Add(_tree);
		}

		public int SelectedIndex { get; set; }

		public IDictionary<string, UTreeNode> MenuList
		{
			get { return _menuList; }
		}

		public void SetMenu(DataTable menuTable)
		{
			SetMenu(menuTable, null);
		}

		public void SetMenu(DataTable menuTable, DataSet processMenu)
		{
			_tree.BeginUpdate();
			_tree.Nodes.Clear();
			_menuList.Clear();
			Dictionary<string, UTreeNode> all = new Dictionary<string, UTreeNode>();
			List<UTreeNode> nodes = new List<UTreeNode>();
			List<string> parents = new List<string>();
			if (menuTable != null)
			{
				foreach (DataRow row in menuTable.Rows)
				{
					UTreeNode node = new UTreeNode(Text(row, "N"), Text(row, "C"), Text(row, "N"));
					string type = Text(row, "T");
					node.MenuType = type.Length == 0 ? MenuTypes.Page : (MenuTypes)Enum.Parse(typeof(MenuTypes), type, true);
					node.FileName = Text(row, "F");
					node.Module = Text(row, "M");
					// 사용자 권한이 곧 최종 권한(GrantMenu)이다: 사용자에게 준 권한, 없으면 그룹의 권한
					node.GrantMenuUser = Text(row, "GU").Length > 0 ? Text(row, "GU") : Text(row, "GG");
					node.GrantMenuGroup = Text(row, "GG");
					string grant = node.GrantMenu.PadRight(5, 'N');
					node.SetMenuGrant(grant[0] == 'Y', grant[1] == 'Y', grant[2] == 'Y', grant[3] == 'Y', grant[4] == 'Y');
					all[node.PageID] = node;
					if (node.MenuType != MenuTypes.Menu) _menuList[node.PageID] = node;
					nodes.Add(node);
					parents.Add(Text(row, "P"));
				}
			}
			for (int i = 0; i < nodes.Count; i++)
			{
				UTreeNode parent;
				if (all.TryGetValue(parents[i], out parent)) parent.Nodes.Add(nodes[i]);
				else _tree.Nodes.Add(nodes[i]);
			}
			_tree.EndUpdate();
			SetTestMenu();
		}

		/// <summary>
		/// 사용자 테스트 메뉴 (ERPU_MENU.xml, UTestMenuConfigDialog 가 저장한다)를 트리 끝의 "테스트메뉴" 아래에 다시 붙인다:
		/// 메뉴 폴더와 그 안의 화면 (TestMenu 노드, 메뉴 트리에 있는 화면이면 그 노드의 복사본).
		/// </summary>
		public void SetTestMenu()
		{
			if (_testMenu != null) _testMenu.Remove();
			_testMenu = null;
			if (!File.Exists(U.Files.UserTestMenu)) return;

			UserTestMenuSchema menu = new UserTestMenuSchema();
			menu.ReadXml(U.Files.UserTestMenu);
			if (menu.TREEMENU.Rows.Count == 0) return;

			_testMenu = new UTreeNode("테스트메뉴", string.Empty, string.Empty);
			_testMenu.MenuType = MenuTypes.Menu;
			Dictionary<int, UTreeNode> folders = new Dictionary<int, UTreeNode>();
			foreach (UserTestMenuSchema.TREEMENURow row in menu.TREEMENU.Rows)
			{
				UTreeNode folder = new UTreeNode(row.NAME, string.Empty, row.NAME);
				folder.MenuType = MenuTypes.Menu;
				(row.IsNull("PARENTID") ? _testMenu : folders[row.PARENTID]).Nodes.Add(folder);
				folders[row.ID] = folder;
			}
			foreach (UserTestMenuSchema.MENURow row in menu.MENU.Rows)
			{
				UserTestMenuSchema.MENULISTRow page = menu.MENULIST.FindByPAGEID(row.PAGEID);
				UTreeNode found = FindTreeNode(row.PAGEID);
				UTreeNode node = found != null ? found.Copy() : new UTreeNode(page.PAGENAME, page.PAGEID, page.PAGENAME);
				if (found == null) node.MenuType = MenuTypes.Page;
				node.TestMenu = true;
				folders[row.PARENTID].Nodes.Add(node);
			}
			_tree.Nodes.Add(_testMenu);
		}

		private static string Text(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : string.Empty;
		}

		public UTreeNode FindTreeNode(string pageID)
		{
			UTreeNode node;
			return pageID != null && _menuList.TryGetValue(pageID, out node) ? node : null;
		}

		public bool IsFindTreeViewProcessMenu(string pageID)
		{
			UTreeNode node = FindTreeNode(pageID);
			return node != null && node.MenuType == MenuTypes.PROCESS;
		}

		public void PageSearch(string textOrPageCode)
		{
			UTreeNode found = _tree.CreateTreeNode(textOrPageCode);
			if (found == null)
			{
				Common.Forms.Global.MainFrame.ShowMessage(StringResource.GetString("검색된 메뉴가 없습니다."));
				return;
			}

			using (UTreeView result = new UTreeView())
			{
				result.Nodes.Add(found);
				if (result.HasOnePageNode())
				{
					UTreeNode node = FindTreeNode(result.GetOnePageNode().PageID);
					_tree.SelectedNode = node;
					if (MenuDoubleClick != null) MenuDoubleClick(node, EventArgs.Empty);
					return;
				}
			}

			List<MenuSearchItem> items = new List<MenuSearchItem>();
			foreach (UTreeNode copy in found.Nodes)
			{
				List<string> history = new List<string>();
				for (TreeNode parent = FindTreeNode(copy.PageID).Parent; parent != null; parent = parent.Parent)
					history.Insert(0, parent.Text);
				items.Add(new MenuSearchItem(copy.PageID, copy.Text, history.ToArray()));
			}

			Control bar = Helpers.MainBrowser.Manager.UMainForm.AddressBar.SearchBar;
			MenuSearchPopup popup = new MenuSearchPopup();
			popup.SearchText = textOrPageCode;
			popup.SetMenuItems(items);
			popup.StartPosition = FormStartPosition.Manual;
			popup.Location = bar.PointToScreen(new Point(0, bar.Height));
			popup.Show(Helpers.MainBrowser.Manager.UMainForm);
		}
	}
}
