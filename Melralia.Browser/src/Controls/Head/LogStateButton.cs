/*
 * Login/logout toggle for the browser header: two equal-sized roll-over image buttons sit at the
 * origin, and ChangeLoginState shows one of them according to BrowserManager.IsLogOn. Login opens
 * the manager's login form. Logout asks for confirmation and closes the ERP, NEOC3 and web tabs,
 * stopping if a page refuses. It then saves the splitter layout, tears down the side bar, clears
 * the C3 info, clears IsLogOn and releases the license agent. ApplyLang swaps the button images
 * after a language change.
 */
namespace Melralia.Browser.Controls.Head
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    using Melralia.BravoVex.Erpu.Security;
    using Melralia.BravoVex.Erpu.Resource;
    using Melralia.Browser.Connect;
    using Melralia.Browser.Helpers;
    using Melralia.Browser.Remoting;
    using Melralia.Browser.Resources;
    using Melralia.Browser.Forms;
    using Melralia.Common.Forms;
    using Melralia.Common.Repository;

	/// <summary>
	/// LogStateButton에 대한 요약 설명입니다.
	/// </summary>
	internal class LogStateButton : UserControl, IApplyLang {
        private URollOverButton BtnLogin;
        private URollOverButton BtnLogout;
        /// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public LogStateButton()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true) ;
			
            // Handlers are attached after InitializeComponent because the buttons exist only once
            // it has run.
            InitEvent();
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

	
		#region Component Designer generated code
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.BtnLogin = new Melralia.Browser.Controls.URollOverButton();
            this.BtnLogout = new Melralia.Browser.Controls.URollOverButton();
            this.SuspendLayout();
            // 
            // BtnLogin
            // 
            this.BtnLogin.CacheImages = true;
            this.BtnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnLogin.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGIN_D;
            this.BtnLogin.Location = new System.Drawing.Point(0, 0);
            this.BtnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLogin.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGIN_O;
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGIN_N;
            this.BtnLogin.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGIN_C;
            this.BtnLogin.Size = new System.Drawing.Size(47, 26);
            this.BtnLogin.TabIndex = 0;
            // 
            // BtnLogout
            // 
            this.BtnLogout.CacheImages = true;
            this.BtnLogout.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnLogout.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGOUT_D;
            this.BtnLogout.Location = new System.Drawing.Point(0, 0);
            this.BtnLogout.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLogout.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGOUT_O;
            this.BtnLogout.Name = "BtnLogout";
            this.BtnLogout.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGOUT_N;
            this.BtnLogout.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.LOGOUT_C;
            this.BtnLogout.Size = new System.Drawing.Size(47, 26);
            this.BtnLogout.TabIndex = 0;
            // 
            // LogStateButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.BtnLogin);
            this.Controls.Add(this.BtnLogout);
            this.Name = "LogStateButton";
            this.Size = new System.Drawing.Size(47, 26);
            this.ResumeLayout(false);

		}
        #endregion



        private void InitEvent()
        {
            BtnLogin.Click += new System.EventHandler(BtnLogin_Click);
            BtnLogout.Click += new EventHandler(BtnLogout_Click);
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ShowLoginForm();
        }

        private void BtnLogout_Click(object sender, EventArgs e)
        {
            // Logout does nothing unless a session is active.
            if (BrowserManager.IsLogOn)
            {
                // When the server key starts with JALVABEX (compared upper-cased), the in-place
                // logout below is replaced by sending WM_CLOSE to the main frame's window handle,
                // which asks the whole main window to close.
                if (Global.MainFrame.ServerKey.ToUpper().StartsWith("JALVABEX"))
                {
                    Control uCtrl = Global.MainFrame as Control;
                    Browser.Interop.NativeMethods.SendMessage(uCtrl.Handle, Interop.NativeMethods.WM_CLOSE, 0, 0);
                }
                else
                {

                    // IsLogOut both asks the user and closes the tabs. It returns false when the
                    // user answers No or Cancel, or when a page vetoes closing, and then nothing
                    // else below runs.
                    bool isLogOut = IsLogOut();

                    Application.DoEvents();
                    if (isLogOut)
                    {
                        // The logout is logged, and the splitter distance and collapsed state are
                        // saved to ClientRepository, before the side bar is closed and removed, so
                        // the saved layout is the one the user last had.
                        BrowserDataHelper.UpdateUserLog(null, null, LogFlag.로그아웃);
                        ClientRepository.SplitterDistance = MainBrowser.Manager.UMain.SplitterDistance;
                        ClientRepository.Panel1Collapsed = MainBrowser.Manager.UMain.Panel1Collapsed;
                        MainBrowser.Manager.UMain.CloseSideBar();
                        MainBrowser.Manager.UMain.RemoveSideBar();
                        Global.C3Info.Clear();

                        MainBrowser.Manager.AfterLogout();

                        // IsLogOn is cleared before ChangeLoginState because that method reads it
                        // to show the login button in place of the logout button.
                        BrowserManager.IsLogOn = false;
                        ChangeLoginState();
                        Application.DoEvents();

                        // The agent is logged out once and its reference nulled, so a later logout
                        // skips this step.
                        if (BrowserManager.LicenseAgent != null)
                        {
                            BrowserManager.LicenseAgent.Logout();
                            // 로그아웃.
                            BrowserManager.LicenseAgent = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 로그 아웃
        /// </summary>
        private bool IsLogOut()
        {
            // Starts true, so a dialog result other than Yes, No or Cancel still allows the
            // logout.
            bool CanLogout = true;
            DialogResult msgResult = MsgHandler.ShowCommon(StringResource.GetString("프로그램을 로그아웃 하시겠습니까?"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (msgResult == System.Windows.Forms.DialogResult.Yes)
            {
                // The main toolbar buttons are detached and disabled before any page is closed.
                MainBrowser.Manager.UMainForm.SearchBar.ReleaseMainTooBarButtonEventHandler();
                MainBrowser.Manager.UMainForm.SearchBar.DisableMainToolBarButtons();

                int PageCount = MainBrowser.Manager.UMain.TabControl.TabPages.Count;
                UTabPage objPage = null;
                // Walks the tabs from last to first so removing a tab does not shift the indexes
                // still to be visited; with 3 tabs it visits 2, then 1, then 0.
                for (int i = PageCount - 1; i >= 0; i--)
                {
                    objPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[i];
                    if (objPage.PageType == PageTypes.ERPPage)
                    {
                        // Each ERP page is asked through its toolbar exit handler whether it may
                        // close. The first refusal selects that tab and stops the loop, leaving it
                        // and all lower-index tabs open while the higher ones are already closed,
                        // and the method returns false.
                        CanLogout = ((IToolBarEventHandler)objPage.Page).OnToolBarExitButtonClicked(null, null);
                        if (!CanLogout)
                        {
                            //현재 환경을 원래 경로로 돌려 놓아야 한다.
                            MainBrowser.Manager.UMain.TabControl.SelectedTab = objPage;
                            break;
                        }
                        else
                        {
                            // For PageBase pages the grid state is saved, and a public method
                            // named OnMainLogoutClose is called by reflection with
                            // EventArgs.Empty, but only when the page's type defines one.
                            if (objPage.Page is Melralia.Common.Forms.PageBase)
                            {
                                PageBase pb = objPage.Page as PageBase;
                                //메인 로그아웃일 경우에 한해서 그리드 상태(Ctrl, Column) 저장
                                pb.SaveGridState();

                                MethodInfo method = pb.GetType().GetMethod("OnMainLogoutClose");
                                if (method != null)
                                    method.Invoke(pb, new object[] { EventArgs.Empty });
                            }
                            // The page is disposed first, then its tab is removed from the control
                            // and disposed.
                            objPage.Page.Dispose();
                            MainBrowser.Manager.UMain.TabControl.TabPages.Remove(objPage);
                            objPage.Dispose();
                        }
                    }
                    // NEOC3 and web tabs are removed and disposed without any veto check.
                    if (objPage.PageType == PageTypes.NEOC3Page || objPage.PageType == PageTypes.WebPage)
                    {
                        MainBrowser.Manager.UMain.TabControl.TabPages.Remove(objPage);
                        objPage.Dispose();
                    }
                    Application.DoEvents();
                }
            }
            else if (msgResult == DialogResult.No || msgResult == DialogResult.Cancel)
                CanLogout = false;

            return CanLogout;
        }

        /// <summary>
        /// Shows the logout button while logged on and the login button otherwise; both buttons
        /// occupy the same spot, so only one is visible after this runs.
        /// </summary>
        internal void ChangeLoginState()
        {
            if (BrowserManager.IsLogOn)
            {
                BtnLogout.Visible = true;
                BtnLogin.Visible = false;
            }
            else
            {
                BtnLogout.Visible = false;
                BtnLogin.Visible = true;
            }
        }

        /// <summary>
        /// Re-reads all eight images from MultiLangResource, the same properties
        /// InitializeComponent assigned, so the buttons pick up the resource set in effect at the
        /// time of the call.
        /// </summary>
        public void ApplyLang()
        {
            BtnLogin.DisabledImage = MultiLangResource.LOGIN_D;
            BtnLogin.MouseOverImage = MultiLangResource.LOGIN_O;
            BtnLogin.NormalImage = MultiLangResource.LOGIN_N;
            BtnLogin.PushedImage = MultiLangResource.LOGIN_C;

            BtnLogout.DisabledImage = MultiLangResource.LOGOUT_D;
            BtnLogout.MouseOverImage = MultiLangResource.LOGOUT_O;
            BtnLogout.NormalImage = MultiLangResource.LOGOUT_N;
            BtnLogout.PushedImage = MultiLangResource.LOGOUT_C;
        }
	}
}
