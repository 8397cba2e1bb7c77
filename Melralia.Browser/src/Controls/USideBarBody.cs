/*
 * Hosts four side-bar panels (a basic tree menu, my menu, favorites and NEOC3) in one panel. Each
 * panel is docked to fill, and only one is shown at a time. Each Create method attaches its panel
 * to Controls the first time it is used, using a null Parent as the "not yet built" test. On later
 * calls it hides the other three panels, shows the chosen one and passes the matching BodyType to
 * the side-bar header, which it reaches through the global manager chain. Only the basic panel
 * starts visible. Properties give callers direct access to the four panels and to the basic
 * panel's OutlookBar.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// Keeps this control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    internal class USideBarBody : Panel
    {
        /// <summary>
        /// The four panels are built with this control but only added to Controls by their Create
        /// methods; until then their Parent is null.
        /// </summary>
        private USideItemBasic _basic = new USideItemBasic();
        private USideItemMyMenu _mymenu = new USideItemMyMenu();
        private USideItemFavor _favor = new USideItemFavor();
        private USideItemNEOC3 _neoc3 = new USideItemNEOC3();

        public USideBarBody()
        {
            InitializeControl();
        }

        /// <summary>
        /// Dock and visibility are set before any panel is attached, so each panel takes its final
        /// state when first added.
        /// </summary>
        private void InitializeControl()
        {
            this.SuspendLayout();
            this.Margin = new Padding(0);

            _basic.Dock = DockStyle.Fill;

            _mymenu.Dock = DockStyle.Fill;
            _mymenu.Visible = false;

            _favor.Dock = DockStyle.Fill;
            _favor.Visible = false;

            _neoc3.Dock = DockStyle.Fill;
            _neoc3.Visible = false;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// 기본형 메뉴 UI 를 생성(Tree-View 기반)
        /// </summary>
        public void CreateBasicMenu(DataTable menuTable)
        {
            // On the first call the tree is built from menuTable and the panel is added already
            // visible, with no hiding and no caption change; on later calls menuTable is ignored
            // and the method only switches back to the basic panel.
            if (_basic.Parent == null)
            {
                _basic.CreateTreeNode(menuTable);
                this.Controls.Add(_basic);
            }
            else
            {
                if (_mymenu != null) _mymenu.Visible = false;
                if (_favor != null) _favor.Visible = false;
                if (_neoc3 != null) _neoc3.Visible = false;

                _basic.Visible = true;

                Helpers.MainBrowser.Manager.UMain.SideBar.Header.ChangeCaption(BodyType.BasicMenu);
            }
        }
        /// <summary>
        /// 기본형 메뉴 UI 를 생성(Tree-View 기반)
        /// </summary>
        public void CreateBasicMenu(DataTable menuTable, DataSet contentsMenu)
        {
            // Both overloads share the same _basic instance, so whichever runs first builds the
            // tree and the other then only switches to it.
            if (_basic.Parent == null)
            {
                _basic.CreateTreeNode(menuTable,contentsMenu);
                this.Controls.Add(_basic);
            }
            else
            {
                if (_mymenu != null) _mymenu.Visible = false;
                if (_favor != null) _favor.Visible = false;
                if (_neoc3 != null) _neoc3.Visible = false;

                _basic.Visible = true;

                Helpers.MainBrowser.Manager.UMain.SideBar.Header.ChangeCaption(BodyType.BasicMenu);
            }
        }

        /// <summary>
        /// 마이 메뉴 UI 를 생성
        /// </summary>
        public void CreateMyMenu()
        {
            // Unlike the basic menu, the switching below runs on every call, including the first,
            // so the header caption is always updated.
            if (_mymenu.Parent == null)
            {
                _mymenu.CreateTreeNode();
                this.Controls.Add(_mymenu);
            }

            if (_basic != null) _basic.Visible = false;
            if (_favor != null) _favor.Visible = false;
            if (_neoc3 != null) _neoc3.Visible = false;

            _mymenu.Visible = true;

            Helpers.MainBrowser.Manager.UMain.SideBar.Header.ChangeCaption(BodyType.MyMenu);
        }

        /// <summary>
        /// 마이 메뉴 항목을 추가
        /// </summary>
        public void AddMyMenu(UTreeNode node)
        {
            // Calling CreateMyMenu first makes sure the panel is built, attached and shown, so
            // adding an item also switches the side bar to my menu.
            CreateMyMenu();

            _mymenu.AddMyMenu(node);
        }

        /// <summary>
        /// 마이 메뉴 항목을 제거
        /// </summary>
        public void DeleteMyMenu(UTreeNode node)
        {
            // Forwards straight to the panel without building or showing it, even if my menu has
            // never been opened.
            _mymenu.DeleteMyMenu(node);
        }

        /// <summary>
        /// 즐겨찾기 UI 를 생성
        /// </summary>
        public void CreateFavor()
        {
            if (_favor.Parent == null)
            {
                _favor.CreateTreeNode();
                this.Controls.Add(_favor);
            }

            if (_basic != null) _basic.Visible = false;
            if (_mymenu != null) _mymenu.Visible = false;
            if (_neoc3 != null) _neoc3.Visible = false;

            _favor.Visible = true;

            Helpers.MainBrowser.Manager.UMain.SideBar.Header.ChangeCaption(BodyType.Favorites);
        }

        /// <summary>
        /// The first call builds the NEOC3 panel; later calls run ChangeNEOC3Menu on the existing
        /// panel before showing it.
        /// </summary>
        public void CreateNEOC3Menu()
        {
            if (_neoc3.Parent == null)
            {
                _neoc3.CreateNEOC3Menu();
                this.Controls.Add(_neoc3);
            }
            else
                _neoc3.ChangeNEOC3Menu();

            if (_basic != null) _basic.Visible = false;
            if (_mymenu != null) _mymenu.Visible = false;
            if (_favor != null) _favor.Visible = false;

            _neoc3.Visible = true;

            Helpers.MainBrowser.Manager.UMain.SideBar.Header.ChangeCaption(BodyType.NEOC3);
        }

        protected override Size DefaultSize
        {
            get
            {
                // Size used when the container sets none: 194 wide by 300 high.
                return new Size(194, 300);
            }
        }
        /// <summary>
        /// 메뉴 트리가 그려지는 윈도우 콤포넌트
        /// </summary>
        public UOutlookBar OutlookBar
        {
            get
            {
                // Reads through to the basic panel whatever panel is currently visible.
                return _basic.OutlookBar;
            }
        }
        /// <summary>
        /// 기본형 메뉴 트리
        /// </summary>
        public USideItemBasic SideItemBasic
        {
            get
            {
                return _basic;
            }
        }
        /// <summary>
        /// 마이메뉴 트리 콤포넌트
        /// </summary>
        public USideItemMyMenu SideItemMyMenu
        {
            get
            {
                return _mymenu;
            }
        }
        /// <summary>
        /// 즐겨찾기 트리 콤포넌트를 반환합니다.
        /// </summary>
        public USideItemFavor SideItemFavor
        {
            get
            {
                return _favor;
            }
        }
        /// <summary>
        /// NEOC3 트리 콤포넌트를 반환합니다.
        /// </summary>
        public USideItemNEOC3 SideItemNEOC3
        {
            get
            {
                return _neoc3;
            }
        }
    }
}
