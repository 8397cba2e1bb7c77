using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 마이 메뉴 트리 (이번 실행 동안만 보관)
	/// </summary>
	internal class USideItemMyMenu : Panel
	{
		private UTreeView _tree = new UTreeView();

		public USideItemMyMenu()
		{
			_tree.Dock = DockStyle.Fill;
			this.Controls.Add(_tree);
		}

		public void CreateTreeNode()
		{
			_tree.Nodes.Clear();
		}

		public void AddMyMenu(UTreeNode node)
		{
			foreach (UTreeNode item in _tree.Nodes)
				if (item.PageID == node.PageID) return;
			_tree.Nodes.Add(node.Copy());
		}

		public void DeleteMyMenu(UTreeNode node)
		{
			foreach (UTreeNode item in _tree.Nodes)
				if (item.PageID == node.PageID) { _tree.Nodes.Remove(item); return; }
		}
	}
}
