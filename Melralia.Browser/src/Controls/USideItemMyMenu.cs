using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Browser.Connect;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 마이 메뉴 트리: 사용자의 화면 목록을 서버(SP_MA_MYMENU_*)에 두고, 기본 메뉴 트리의 화면으로 보여준다.
	/// 오른쪽 단추: 마이메뉴에서 제거. 두 번 누르면 그 화면을 연다.
	/// </summary>
	internal class USideItemMyMenu : Panel
	{
		public event EventHandler MenuDoubleClick;

		private UTreeView _tree = new UTreeView();

		public USideItemMyMenu()
		{
			this.BackColor = Color.FromArgb(240, 243, 246);
			this.Margin = new Padding(0);
			this.Padding = new Padding(5);
			_tree.Dock = DockStyle.Fill;
			_tree.ContextMenu = new UContextMenu(SourceType.Mymenu);
			_tree.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				// 오른쪽 단추의 메뉴가 그 노드에 대해 열리도록 (Mono 는 단추를 놓기 전에 메뉴를 연다)
				TreeNode node = _tree.GetNodeAt(e.X, e.Y);
				if (e.Button == MouseButtons.Right && node != null) _tree.SelectedNode = node;
			};
			_tree.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e)
			{
				UTreeNode node = e.Node as UTreeNode;
				if (node != null && MenuDoubleClick != null) MenuDoubleClick(node, EventArgs.Empty);
			};
			this.Controls.Add(_tree);
		}

		/// <summary>
		/// 서버의 마이 메뉴 (열 C: 화면 ID) 로 트리를 만든다. 기본 메뉴에 없는 화면은 뺀다.
		/// </summary>
		public void CreateTreeNode()
		{
			_tree.Nodes.Clear();
			DataTable table = BrowserDataHelper.GetMyMenu();
			if (table == null) return;
			foreach (DataRow row in table.Rows)
			{
				UTreeNode node = Helpers.MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(row["C"].ToString());
				if (node != null) _tree.Nodes.Add(node.Copy());
			}
		}

		/// <summary>
		/// 화면을 (메뉴이면 그 아래 화면들을) 마이 메뉴에 더한다.
		/// </summary>
		public void AddMyMenu(UTreeNode node)
		{
			if (node.MenuType == MenuTypes.Menu)
			{
				foreach (UTreeNode child in node.Nodes)
					AddMyMenu(child);
				return;
			}

			foreach (UTreeNode item in _tree.Nodes)
				if (item.PageID == node.PageID) return;
			BrowserDataHelper.AddMyMenu(node.PageID);
			_tree.Nodes.Add(node.Copy());
		}

		public void DeleteMyMenu(UTreeNode node)
		{
			foreach (UTreeNode item in _tree.Nodes)
				if (item.PageID == node.PageID)
				{
					BrowserDataHelper.DeleteMyMenu(node.PageID);
					_tree.Nodes.Remove(item);
					return;
				}
		}
	}
}
