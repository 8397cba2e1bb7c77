/*
 * Composes the side menu from a header label and a body panel. Double-clicks from the basic,
 * my-menu and NEOC3 trees all go out through one MenuDoubleClick event, and favorites
 * double-clicks through WebNodeDoubleClick. SelectBody rebuilds the chosen body and re-captions
 * the header. PageDirectGo opens a page by ID by raising the same event a tree double-click would.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 왼쪽 메뉴 영역: 머리글과 메뉴 본문 (기본 메뉴, 마이 메뉴, 즐겨찾기, NEOC3)
	/// </summary>
	internal class USideBar : UserControl
	{
		private USideBarHeader _header = new USideBarHeader();
		private USideBarBody _body = new USideBarBody();

		public event EventHandler MenuDoubleClick;
		public event EventHandler WebNodeDoubleClick;
		public event EventHandler C3RoleChanged;

		public USideBar()
		{
			_body.Dock = DockStyle.Fill;
			// The body is added before the header because Windows Forms docks later-added controls
			// first. That way the top-docked header claims its strip and the filled body takes the
			// rest.
			this.Controls.Add(_body);
			this.Controls.Add(_header);

			_body.OutlookBar.MenuDoubleClick += OnMenuDoubleClick;
			_body.SideItemNEOC3.MenuDoubleClick += OnMenuDoubleClick;
			_body.SideItemMyMenu.MenuDoubleClick += OnMenuDoubleClick;
			_body.SideItemFavor.WebNodeDoubleClick += delegate(object sender, EventArgs e) { if (WebNodeDoubleClick != null) WebNodeDoubleClick(sender, e); };
		}

		private void OnMenuDoubleClick(object sender, EventArgs e)
		{
			if (MenuDoubleClick != null) MenuDoubleClick(sender, e);
		}

		public USideBarHeader Header
		{
			get { return _header; }
		}

		public UOutlookBar OutlookBar
		{
			get { return _body.OutlookBar; }
		}

		public void SelectBody(BodyType body)
		{
			SelectBody(body, null, null);
		}

		public void SelectBody(BodyType body, DataTable menu)
		{
			SelectBody(body, menu, null);
		}

		public void SelectBody(BodyType body, DataTable menu, DataSet processMenu)
		{
			switch (body)
			{
				case BodyType.MyMenu: _body.CreateMyMenu(); break;
				case BodyType.Favorites: _body.CreateFavor(); break;
				// C3RoleChanged fires only after the NEOC3 menu has been rebuilt.
				case BodyType.NEOC3: _body.CreateNEOC3Menu(); if (C3RoleChanged != null) C3RoleChanged(this, EventArgs.Empty); break;
				default:
					// The basic tree is refreshed in place only when a menu table is given and
					// that item is already attached to a parent; CreateBasicMenu runs in every
					// case.
					if (menu != null && _body.SideItemBasic.Parent != null) _body.SideItemBasic.CreateTreeNode(menu, processMenu);
					_body.CreateBasicMenu(menu, processMenu);
					break;
			}
			_header.ChangeCaption(body);
		}

		public void ModuleButtonClick(BodyType body)
		{
			SelectBody(body);
		}

		public void AddMyMenu(UTreeNode node)
		{
			_body.AddMyMenu(node);
		}

		public void DeleteMyMenu(UTreeNode node)
		{
			_body.DeleteMyMenu(node);
		}

		public void PageDirectGo(string pageID)
		{
			UTreeNode node = OutlookBar.FindTreeNode(pageID);
			// Unknown IDs, and IDs of plain menu folders (which the lookup excludes), are ignored
			// without any message.
			if (node != null) OnMenuDoubleClick(node, EventArgs.Empty);
		}
	}
}
