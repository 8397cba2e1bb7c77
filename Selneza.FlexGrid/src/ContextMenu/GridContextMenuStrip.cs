/*
 * Context menu for the grid that builds its entries on request. The CreateMenuItem overloads all
 * end in the six-argument version, which makes a ToolStripMenuItem and adds it to the menu or to a
 * parent item's drop-down. AddPopup and CreateMenuSeperator add a ready-made submenu or a
 * separator in the same way.
 */
namespace Selneza.FlexGrid.ContextMenu
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    

    /// <summary>
    /// 버젼 업그레이드시 UI수정될 수 있다.
    /// 기존 MenuStrip 에 중복해서 컨텍스트 메뉴를 만드는 현상 제거와
    /// SQL 개선 팝업 메뉴 기능 추가하기 위해서 싱글톤으로 구현하지 않는다.
    /// </summary>
    [ToolboxItem(false)]
    internal class GridContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        public GridContextMenuStrip()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }

        /// <summary>
        /// 상하위 구분이 없는 기본 메뉴 생성
        /// </summary>
        internal void CreateMenuItem(string name, string text, System.Drawing.Image image, EventHandler eventHandler)
        {
            CreateMenuItem(null, name, text, image, eventHandler);
        }

        //상하위 구분이 있는 메뉴 생성
        internal void CreateMenuItem(ToolStripMenuItem parent, string name, string text, System.Drawing.Image image, EventHandler eventHandler)
        {
			CreateMenuItem(parent, name, text, image, eventHandler, false);
        }

		//상하위 구분이 있는 메뉴 생성
		internal void CreateMenuItem(ToolStripMenuItem parent, string name, string text, System.Drawing.Image image, EventHandler eventHandler, bool isChecked)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem();
			menu.Name = name;
			menu.Text = text;
			menu.Image = image;
			if (eventHandler != null)
				menu.Click += eventHandler;
			menu.Checked = isChecked;
			if (parent == null)
				this.Items.Add(menu);
			else
				parent.DropDownItems.Add(menu);
		}

        internal void AddPopup(ToolStripMenuItem popup)
        {
            // Adds an already built submenu, with its children, at the top level.
            this.Items.Add(popup);
        }

        //메뉴 분리자 만들기
        internal void CreateMenuSeperator(ToolStripMenuItem parent)
        {
            // Follows the same rule: a null parent adds the separator at the top level, otherwise
            // it goes into the parent's drop-down.
            ToolStripSeparator bar = new ToolStripSeparator();
            if (parent == null)
                this.Items.Add(bar);
            else
                parent.DropDownItems.Add(bar);
        }
    }
}
