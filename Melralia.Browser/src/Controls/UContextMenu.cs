/*
 * Context menu for the tree views holding one command chosen by the source tree: a basic-menu tree
 * gets an add-to-my-menu item and the my-menu tree gets a remove item. Both handlers take the
 * current node of the tree the menu was shown on. They confirm with a yes/no dialog whose text
 * says whether sub-menus are included, then pass the node to the side bar.
 */
namespace Melralia.Browser.Controls {
    using System;
    using System.Text;
    using System.Windows.Forms;
    
    using Melralia.Browser.Forms;
    using Melralia.Browser.Helpers;
    using Melralia.Browser.Resources;

    /// <summary>
    /// UContextMenu에 대한 요약 설명입니다.
    /// </summary>
    internal class UContextMenu : System.Windows.Forms.ContextMenu {
		/// <summary>
		/// Private, so a menu can only be built with a SourceType.
		/// </summary>
		private UContextMenu() {}

		public UContextMenu(SourceType source) {
			// Any SourceType other than BasicMenu or Mymenu leaves the menu with no items.
			switch (source) {
				case SourceType.BasicMenu :
					this.MenuItems.Add(StringResource.GetString("마이메뉴에 추가"), new System.EventHandler(AddMenu));
					break;
				case SourceType.Mymenu :
					this.MenuItems.Add(StringResource.GetString("마이메뉴에서 제거"  ), new System.EventHandler(DeleteMenu));
					break;
			}
		}

		private void AddMenu(object sender, System.EventArgs e) {
			//소스검색
			UTreeView objTreeView = this.SourceControl as UTreeView;

			// The tree is the control the menu was opened on, read through SourceControl.
			UTreeNode TargetMenu = objTreeView.CurrentNode;
			
			if (TargetMenu == null) {
				MsgHandler.ShowCommon(StringResource.GetString("마이메뉴에 추가할 메뉴를 선택해야 합니다."));
			} else {
				string msg = null;
				// A node with children gets a prompt that mentions its sub-menus; either way the
				// whole node is passed to AddMyMenu.
				if (TargetMenu.Nodes.Count > 0)
					msg = "<" + TargetMenu.PageName + "> " + StringResource.GetString("메뉴와 하위메뉴들을 마이메뉴에 추가하시겠습니까?");
				else
					msg = "<" + TargetMenu.PageName + "> " + StringResource.GetString("메뉴를 마이메뉴에 추가하시겠습니까?");
				if (DialogResult.Yes == MsgHandler.ShowCommon(msg, StringResource.GetString("마이메뉴추가"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
					MainBrowser.Manager.UMain.SideBar.AddMyMenu(TargetMenu);
				}
			}
		}

		private void DeleteMenu(object sender, System.EventArgs e) {
			//소스검색
			UTreeView objTreeView = this.SourceControl as UTreeView;

			UTreeNode TargetMenu = objTreeView.CurrentNode;
			
			if (TargetMenu == null) {
				MsgHandler.ShowCommon(StringResource.GetString("마이메뉴에서 삭제할 메뉴를 선택해야 합니다."));
			} else {
				string msg = null;
				// Same choice of prompt as AddMenu, but these texts are built inline instead of
				// through StringResource.
				if (TargetMenu.Nodes.Count > 0)
					msg = "<" + TargetMenu.PageName + "> 메뉴와 하위메뉴들을 마이메뉴에서 삭제하시겠습니까?";
				else
					msg = "<" + TargetMenu.PageName + "> 메뉴를 마이메뉴에서 삭제하시겠습니까?";
				if (DialogResult.Yes == MsgHandler.ShowCommon(msg, StringResource.GetString("마이메뉴삭제"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
					MainBrowser.Manager.UMain.SideBar.DeleteMyMenu(TargetMenu);
				}
			}
		}
	}
}
