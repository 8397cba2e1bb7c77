using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 메뉴 트리. 메뉴 표(UP_BROWSER_USERMENU_SELECT)의 열: C 메뉴/화면 ID, N 이름, P 상위 ID (최상위는 빈 값),
	/// T 종류 (MenuTypes 이름), F 파일 이름, M 모듈, GU 사용자 권한, GG 그룹 권한 (조회/추가/저장/삭제/인쇄 순
	/// Y/N 다섯 자; 사용자 권한이 있으면 그것, 없으면 그룹 권한, 둘 다 없으면 권한 없음).
	/// </summary>
	internal class UOutlookBar : Panel
	{
		private UTreeView _tree = new UTreeView();
		private Dictionary<string, UTreeNode> _menuList = new Dictionary<string, UTreeNode>();

		public event EventHandler MenuDoubleClick;

		public UOutlookBar()
		{
			_tree.Dock = DockStyle.Fill;
			_tree.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e)
			{
				UTreeNode node = e.Node as UTreeNode;
				if (node != null && node.MenuType != MenuTypes.Menu && MenuDoubleClick != null) MenuDoubleClick(node, EventArgs.Empty);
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
					node.GrantMenuUser = Text(row, "GU");
					node.GrantMenuGroup = Text(row, "GG");
					string grant = (node.GrantMenuUser.Length > 0 ? node.GrantMenuUser : node.GrantMenuGroup).PadRight(5, 'N');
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
			UTreeNode node = FindTreeNode(textOrPageCode);
			if (node == null)
			{
				foreach (UTreeNode item in _menuList.Values)
					if (item.Text.IndexOf(textOrPageCode) > -1) { node = item; break; }
			}
			if (node != null) _tree.SelectedNode = node;
		}
	}
}
