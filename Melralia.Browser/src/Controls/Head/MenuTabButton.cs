/*
 * Provides the header strip of four rollover buttons: side bar hide and show toggles, a menu popup
 * button and a business guide popup button. Every click handler does nothing until BrowserManager
 * reports a logged-on user. The hide and show buttons share one location and swap visibility, and
 * they also close or open the main window's side bar. The two popup buttons open a new popup just
 * below the strip. ApplyLang reloads only the language-dependent images, and ShowNoticeToolTip
 * shows a long-lived hint anchored to the business guide button.
 */
using System;
using System.Drawing;
using Melralia.Browser.Controls.Menu;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Helpers;
using DevExpress.Utils;
using System.Windows.Forms;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;

namespace Melralia.Browser.Controls.Head
{
    partial class MenuTabButton : UserControl, IApplyLang
    {
        /// <summary>
        /// Created in the components container, so Dispose releases it together with the designer
        /// components.
        /// </summary>
        private ToolTipController _toolTipController;

        #region Instance

        internal MenuTabButton()
        {
            InitializeComponent();
            _toolTipController = new ToolTipController(this.components);

            InitEvent();
        }

        #endregion

        #region Override
        /// <summary>
        /// 컨트롤 할당 해제 중
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tooltip controller registered into it in the
            // constructor.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Event

        /// <summary>
        /// Must run after InitializeComponent, since the buttons do not exist before it.
        /// </summary>
        private void InitEvent()
        {
            BtnMenuHide.Click += new EventHandler(BtnMenuHide_Click);
            BtnMenuShow.Click += new EventHandler(BtnMenuShow_Click);
            BtnMenu.Click += new EventHandler(BtnMenu_Click);
            BtnBusinessGuide.Click += new EventHandler(BtnBusinessGuide_Click);
        }

        private void BtnMenuHide_Click(object sender, EventArgs e)
        {
            if (!BrowserManager.IsLogOn)
                return;

            // The side bar is closed first, then the toggle buttons swap so the show button
            // replaces the hide button.
            MainBrowser.Manager.UMain.CloseSideBar();
            MenuButtonHide();
        }
        private void BtnMenuShow_Click(object sender, EventArgs e)
        {
            if (!BrowserManager.IsLogOn)
                return;

            MainBrowser.Manager.UMain.OpenSideBar();
            MenuButtonShow();
        }
        private void BtnMenu_Click(object sender, EventArgs e)
        {
            if (!BrowserManager.IsLogOn)
                return;

            // The popup's top-left is BtnMenuShow's X and one pixel below BtnMenu; with the
            // designer values (0,1) and height 24 this is the screen point of (0, 26).
            Point ClickPoint = this.PointToScreen(new Point(this.BtnMenuShow.Location.X, this.BtnMenu.Location.Y + this.BtnMenu.Height + 1));
            MenuPopup _MenuPopup = new MenuPopup();
            _MenuPopup.Location = ClickPoint;
            _MenuPopup.Show();
        }
        private void BtnBusinessGuide_Click(object sender, EventArgs e)
        {
            if (!BrowserManager.IsLogOn)
                return;

            Point ClickPoint = this.PointToScreen(new Point(this.BtnMenuShow.Location.X, this.BtnMenu.Location.Y + this.BtnMenu.Height + 1));
            // Uses the same anchor as the menu popup and creates a new popup on every click.
            BusinessGuidePopup _BusinessplPopup = new BusinessGuidePopup();
            _BusinessplPopup.Location = ClickPoint;
            _BusinessplPopup.Show();
        }

        #endregion

        #region Function

        internal void ShowNoticeToolTip(string message)
        {
            // Any hint already showing is hidden first, so only one notice is visible at a time.
            _toolTipController.HideHint();

            _toolTipController.AllowHtmlText = false;
            _toolTipController.AutoPopDelay = 600000;	//표시하는 시간 10분
            _toolTipController.CloseOnClick = DefaultBoolean.True;
            _toolTipController.Rounded = true;
            _toolTipController.ShowBeak = true;
            _toolTipController.ToolTipType = ToolTipType.Default;

            // The hint carries the application's main title as caption and points at the lower
            // left of BtnBusinessGuide.
            _toolTipController.ShowHint(
                message, 
                MainResource.MainTitle, 
                this.BtnBusinessGuide, 
                ToolTipLocation.BottomLeft);
        }

        #endregion

        #region Method

        /// <summary>
        /// True shows the show button and hides the hide button; false does the opposite.
        /// </summary>
        internal void MenuButtonStateChange(bool menuState)
        {
            BtnMenuHide.Visible = !menuState;
            BtnMenuShow.Visible = menuState;
        }
        internal void MenuButtonHide()
        {
            BtnMenuHide.Visible = false;
            BtnMenuShow.Visible = true;
        }
        internal void MenuButtonShow()
        {
            BtnMenuHide.Visible = true;
            BtnMenuShow.Visible = false;
        }

        #endregion

        #region IApplyLang
        /// <summary>
        /// 언어팩 적용
        /// </summary>
        public void ApplyLang()
        {
            // Only the menu and business guide buttons use MultiLangResource images; the hide and
            // show toggles use MainResource images, so they are not reloaded here.
            BtnMenu.DisabledImage = MultiLangResource.GMT_MENU_D;
            BtnMenu.NormalImage = MultiLangResource.GMT_MENU_N;
            BtnMenu.MouseOverImage = MultiLangResource.GMT_MENU_O;
            BtnMenu.PushedImage = MultiLangResource.GMT_MENU_C;

            BtnBusinessGuide.DisabledImage = MultiLangResource.GMT_HELPER_D;
            BtnBusinessGuide.NormalImage = MultiLangResource.GMT_HELPER_N;
            BtnBusinessGuide.MouseOverImage = MultiLangResource.GMT_HELPER_O;
            BtnBusinessGuide.PushedImage = MultiLangResource.GMT_HELPER_C;
        }

        #endregion
    }
}
