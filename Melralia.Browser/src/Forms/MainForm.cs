/*
 * Hosts the main browser window: it opens ERP pages as tabs, routes toolbar shortcuts and
 * page-to-page calls to them, and gives pages the shared services they reach through
 * Global.MainFrame, which is set to this form before the designer controls are built. The public
 * LoadPageFrom and CallOtherPageMethod overloads check the licence first. They then either reuse
 * an open page or reserve its ID in _list, create the page type by reflection directly or through
 * an IPageFactory, apply grants, and hand the control to LoadPage. LoadPage enforces a ten-tab
 * limit, wires the page to the header toolbar and logs the visit. The data-access wrappers and
 * page loads bracket their work with MsgStart and MsgEnd, which set the busy cursor, the progress
 * bar and the status-bar text before a call and reset them after it. Exit confirmation, idle
 * screen locking and timed usage limits run through overridden form events and through timer or
 * monitor callbacks on this same form.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using System.Resources;
using System.Media;
using System.Web.Services.Protocols;

using DevExpress.XtraEditors;

using Melralia.Common.Forms;
using PageBase = Melralia.Common.Forms.PageBase;
using HelpParam = Melralia.Common.Forms.Help.HelpParam;
using HelpParamMode = Melralia.Common.Forms.Help.HelpParamMode;
using Timer = System.Windows.Forms.Timer;

using Melralia.Browser.Controls;
using Melralia.Browser.Forms.MainBase;
using Melralia.Browser.Interop;
using Melralia.Browser.Monitor;
using Melralia.Browser.Reflection;
using Melralia.Browser.Remoting;
using Melralia.Browser.Resources;
using Melralia.Browser.Service.QueryManager;
using Melralia.Browser.Connect;
using Melralia.Browser.Updating;
using Melralia.Browser.WebService;

using Melralia.Browser.Helpers;
using Melralia.Browser.Remoting.Connection;


namespace Melralia.Browser.Forms
{
	internal partial class MainForm : MainFormBase, Melralia.Common.Forms.IApplyLang, Melralia.Common.Forms.IGroupInfo, Melralia.Common.Forms.IMainFrame, Melralia.Common.Forms.ILoginInfo
	{
		#region Private Members
		/// <summary>
		/// Built in the constructor from this form, the main tab host and the SSO manager. Other
		/// code reaches it through the BrowserManager property for the login state, the current
		/// page ID and name, and the licence agent.
		/// </summary>
		BrowserManager _browserManager;
		/// <summary>
		/// Stays null unless the start parameter carries a company code. Because the field is
		/// readonly, that choice is fixed for the life of the form. WndProc uses its own message
		/// parsing when this is null.
		/// </summary>
		readonly SSOManager _ssoManager;
		/// <summary>
		/// Emergency-notice timer. It ticks every 600000 ms (10 minutes) and checks for notices
		/// only while a user is logged on.
		/// </summary>
		Timer _timer;
		/// <summary>
		/// Usage-limit timer. It ticks every 60000 ms (1 minute), warns while five or fewer minutes
		/// remain, and exits the application once the allowed time has run out.
		/// </summary>
		Timer _userControlTimer;
		/// <summary>
		/// Idle monitor created in the constructor. StartMonitor arms it, and its Elapsed event
		/// locks the screen through Lock.
		/// </summary>
		IInactivityMonitor _monitor;
        /// <summary>
        /// Re-entry guard for OnClosing. It is true while the exit prompt and the Application.Exit
        /// it triggers are running, and other code can read or set it through IsClosing.
        /// </summary>
        bool _isClosing = false;
        /// <summary>
        /// IDs of ERP pages that are open or currently loading. ControlAdded and ControlRemoved add
        /// and remove entries as ERP tabs come and go. The LoadPageFrom bodies add an ID before
        /// building its page, so a second request for the same ID is refused while the first is
        /// still running.
        /// </summary>
        List<string> _list = new List<string>();
        #endregion
        /// <summary>
        /// True only for the duration of a CallOtherPageMethod call. While it is set, a page opened
        /// or reselected during that call has CallOtherOpen invoked on it.
        /// </summary>
        bool _callotherpageOpen = false;		

		#region Constructors & Destructors

		/// <summary>
		/// InitializeConfig must run first, because every line after it uses mUMain and the header
		/// controls that InitializeComponent creates.
		/// </summary>
		public MainForm(MainParameter parameter)
		{
			// Any failure in the constructor closes the initial progress message before the
			// exception propagates, so the message does not stay on screen over a form that was
			// never built.
			try
			{
				InitializeConfig();

				this.Icon = Melralia.BravoVex.Erpu.Resource.Resource_Icon.ERPUICon;

				// The SSO manager is created only when a company code is given. It receives the
				// group, user, password, start page, extra parameters and the SSO flag from the
				// same start parameter.
				if (parameter.CompanyCode != null)
					_ssoManager = new SSOManager(parameter.CompanyCode, parameter.GroupID, parameter.UserID, parameter.Password, parameter.Page, parameter.Parameters, parameter.UseSSO);

				// The manager receives the possibly null SSO manager and must cope with it.
				// WndProc makes the same check later.
				_browserManager = new BrowserManager(this, mUMain, _ssoManager);
				
				// Restores the saved window position. OnClosing saves it again with SavePositionEx
				// once the user confirms exit.
				FormState.LoadFormPosition(this);

				// Keeps _list in step with the tab control: the two handlers add and drop ERP page
				// IDs as tabs are added and removed, whether by LoadPage, AttachFloatingPage or
				// ClosePage.
				MainBrowser.Manager.UMain.TabControl.ControlAdded += new ControlEventHandler(TabControl_ControlAdded);
				MainBrowser.Manager.UMain.TabControl.ControlRemoved += new ControlEventHandler(TabControl_ControlRemoved);

				// Both timers are only created and wired here. They are exposed through
				// NoticeTimer and UserControlTimer, and they are stopped and disposed in OnClosed.
				_timer = new Timer();
				_timer.Interval = 600000;
				_timer.Tick += new EventHandler(OnTimerTick);
				
				_userControlTimer = new Timer();
				_userControlTimer.Interval = 60000;
				_userControlTimer.Tick += new EventHandler(OnUserControlTimerTick);

			    // Creates the idle monitor without arming it. StartMonitor later sets its interval
			    // and enables it.
			    _monitor = MonitorCreator.CreateInstance(MonitorType.ApplicationMonitor);

				// Applies the current language once the manager and its controls exist.
				MainBrowser.Manager.ApplyLanguage();
			}
			catch (Exception ex)
			{
				MsgHandler.CloseInit();
				throw ex;
			}
		}

		/// <summary>
		/// Sets the font and registers this form as Global.MainFrame before InitializeComponent
		/// runs. Controls built by the designer code therefore inherit the ambient font, and any
		/// code they run during construction already finds this form through Global.MainFrame.
		/// </summary>
		private void InitializeConfig()
		{
			this.Font = Melralia.Common.Repository.ClientRepository.Font;
			Melralia.Common.Forms.Global.MainFrame = this;
			
			InitializeComponent();
		}
		#endregion

		#region Control Event (Override)
		/// <summary>
        /// 단축키를 처리한다.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Each handled key validates the control that is losing focus first, and returns true
			// even when validation fails, so the key is consumed and never reaches the focused
			// control. Only unmatched keys go on to base.ProcessCmdKey.
			switch(keyData)
			{
				// F1 opens help for the selected tab through ShowHelp, which does nothing before
				// login.
				case Keys.F1:
                    if (!this.Validate()) return true;
                    ShowHelp();
					return true;
				// F2, F4, F6, F7 and F8 map to Add, Search, Delete, Save and Print on the selected
				// page through ExecuteToolBar. ExecuteToolBar validates again before it
				// dispatches.
				case Keys.F2:
                    if (!this.Validate()) return true;
                    ExecuteToolBar(ToolBarAction.Add);
					return true;
				case Keys.F4:
                    if (!this.Validate()) return true;
                    ExecuteToolBar(ToolBarAction.Search);
					return true;
				case Keys.F6:
                    if (!this.Validate()) return true;
                    ExecuteToolBar(ToolBarAction.Delete);
					return true;
				case Keys.F7:
                    if (!this.Validate()) return true;
                    ExecuteToolBar(ToolBarAction.Save);
					return true;
				case Keys.F8:
                    if (!this.Validate()) return true;
                    ExecuteToolBar(ToolBarAction.Print);
					return true;
				// F10 calls ExitButtonClick directly. It closes the selected page, or the whole
				// form when the default or main web page is selected.
				case Keys.F10:
					if (!this.Validate()) return true;
					ExitButtonClick();
					return true;
				case Keys.F12:
                    if (!this.Validate()) return true;
					// 사용자 테스트 메뉴 구성: 저장하면 메뉴 트리에 다시 붙인다
					if (new UserTestMenu.UTestMenuConfigDialog().ShowDialog(this) == DialogResult.OK)
						mUMain.SideBar.OutlookBar.SetTestMenu();
					return true;
				// Ctrl+Shift+Q opens the query manager over this form, but only while logged on.
				// The key is swallowed either way.
				case Keys.Control | Keys.Shift | Keys.Q:
					if (BrowserManager.IsLogOn)
					{
						QueryManagerService service = new QueryManagerService();
						service.OpenUQueryManager(this);
					}
					return true;
				// Alt+Shift+V starts the debug-view executable at U.Files.DebugView, only if that
				// file exists.
				case Keys.Alt | Keys.Shift | Keys.V:
					if (File.Exists(U.Files.DebugView))
						UProcess.ProcessStart(U.Files.DebugView);
					return true;
                default:
					break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}


        /// <summary>
        /// Handles WM_COPYDATA sent by another process; the payload is either a page request for
        /// the SSO manager or a company-and-user identity.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_COPYDATA)
            {
                // The payload is only read while logged on. A copy-data message that arrives while
                // logged out ends the application after a notice.
                if (BrowserManager.IsLogOn)
                {
                    // Copies the COPYDATASTRUCT out of lParam and reads its lpData as a
                    // null-terminated ANSI string. An empty or null payload is ignored.
                    NativeMethods.COPYDATASTRUCT cds = (NativeMethods.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam,
                                                        typeof(NativeMethods.COPYDATASTRUCT));
                    string message = Marshal.PtrToStringAnsi(cds.lpData);

                    if (message != null && message != "")
                    {
                        string[] parameters = message.Split(':');
                        // With an SSO manager, the whole message goes to PageCallAdd.
                        // CallOtherPageMethod(PageCallArgs) is passed as the callback that opens
                        // the requested page.
                        if (_ssoManager != null)
                            _ssoManager.PageCallAdd(mUMain, message, new BoolDelegate(CallOtherPageMethod));
                        else
                        {
                            // Without SSO, the payload is split on "~!" with empty parts dropped,
                            // and only the second part is examined. For example,
                            // "X~![COM:C01ID:U01]" yields company "C01" and ID "U01". Fewer than
                            // two parts means nothing happens.
                            string[] list = message.Split(new string[] { "~!" }, StringSplitOptions.RemoveEmptyEntries);
                            if (list.Length > 1)
                            {
                                Match match = Regex.Match(list[1], @"\[COM:(?<COMPANY>.*?)ID:(?<ID>.*?)\]",
                                    RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

                                if (match.Success)
                                {
                                    string company = match.Groups["COMPANY"].Value;
                                    string id = match.Groups["ID"].Value;

                                    // If the sender names a different company or user from the
                                    // current login, the user is asked whether to exit. Answering
                                    // No keeps this session running unchanged.
                                    if (company != Melralia.Common.Forms.Global.MainFrame.LoginInfo.CompanyCode || 
                                        id != Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID)
                                    {
                                        string message2 = Melralia.Browser.Resources.StringResource.GetString("다른 사용자가 로그인 중 입니다. 프로그램을 종료 하시겠습니까?");
                                        if (DevExpress.XtraEditors.XtraMessageBox.Show(message2, 
                                               Melralia.BravoVex.Erpu.Resource.MainResource.MainTitle,
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            Application.Exit();
                                        }
                                    }
                                }
                            }
                        } 
                    }
                }
                else
                {
                    // 로그아웃된 상태에서는 쌩뚱맞게 들어오면 로그인이 아닌 종료.
                    DevExpress.XtraEditors.XtraMessageBox.Show(Melralia.Browser.Resources.StringResource.GetString("로그인 되어 있지 않아 프로그램을 종료합니다."));
               
                    Application.Exit();
                }
            }

            // Runs for every message, including a handled WM_COPYDATA, so default window
            // processing always follows.
            base.WndProc(ref m);
        }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Recentres the middle header control horizontally on every paint and keeps its
			// designed y position. For a 1024-pixel client width and a 560-pixel control, x =
			// (1024 - 560) / 2 = 232.
			GlobalButton.Location = new Point((ClientSize.Width - GlobalButton.Width)/2, GlobalButton.Location.Y);
		}
		
		/// <summary>
		/// Startup order: set the title, run the session call, start the manager's timer, open the
		/// default main page, then the main web page and the start page. A failure at any step
		/// shows the error wrapped in a browser-initialisation message and exits the application.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			try
			{
                this.Text = Melralia.BravoVex.Erpu.Resource.MainResource.MainTitle;
				
				// Runs before any page opens. It only acts when the server key matches one fixed
				// value.
				SessionCall();

                BrowserManager.StartTimer();
				mUMain.OpenDefaultMainPage();

				BrowserManager.OpenMainWeb();
                BrowserManager.OpenStartPage();

            } 
			catch (Exception exception)
			{
                Melralia.Common.Forms.MsgControl.CloseMsg();
				string message = Melralia.Browser.Resources.StringResource.GetString("브라우저 초기화 중 오류가 발생했습니다.");
				MsgHandler.ShowError(new Exception(message, exception));
				Application.Exit();
			} 
			finally
			{
				// Runs even after a failed start. The initial message is closed, focus goes to the
				// header bar and pending messages are pumped in both cases.
				MsgHandler.CloseInit();
                SearchBar.Focus();
                Application.DoEvents();  //이걸 넣어야 띵하는 깜빡임 사라짐
                Melralia.Common.Forms.MsgControl.CloseMsg();
			}

		}

        /// <summary>
        /// Notices are shown only once the form is displayed for the first time, after OnLoad has
        /// already opened the start pages.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            BrowserManager.ShowNotice();
        }

        /// <summary>
        /// Asks once whether to exit. On Yes it logs the logout, saves the window position and
        /// calls Application.Exit. Any other answer cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (_isClosing) return; // 아래 Application.Exit() 가 다시 닫는 때: 이미 묻고 답했다
            try
            {
                // The guard is set before the prompt. It is cleared in finally, so a cancelled
                // close leaves the form able to ask again the next time the user tries to close.
                _isClosing = true;
                bool closing = IsClosingApplication();
               
                if (closing)
                {
                    // The logout entry is written before the application starts to exit, with no
                    // page ID or name.
                    BrowserDataHelper.UpdateUserLog(null, null, LogFlag.로그아웃);

                    e.Cancel = false;
                    FormState.SavePositionEx(this);

					Application.Exit(); // 강제 종료
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            finally
            {
                _isClosing = false;
            }
        }
		
		/// <summary>
		/// Stops and disposes both timers, skipping any that was never created, before the base
		/// class raises Closed.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (_timer != null)
			{
				if (_timer.Enabled)
					_timer.Stop();
				
				_timer.Dispose();
			}
			
			if (_userControlTimer != null)
			{
                if (_userControlTimer.Enabled)
                    _userControlTimer.Stop();
				
				_userControlTimer.Dispose();
			}

			base.OnClosed(e);
		}
		#endregion

		#region Timer Event
		/// <summary>
		/// Skips the check while logged out. Otherwise it passes the server key and the manager's
		/// notice time to the emergency-notice check.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e)
		{
			if (!BrowserManager.IsLogOn)
				return;

			Melralia.Browser.Notice.NoticeService.CheckEmergencyNotice(Melralia.Common.Forms.Global.MainFrame.ServerKey, _browserManager.NoticeTime);
		}

		private void OnNotifyWindowTextClick(object sender, EventArgs e)
		{
			if (!BrowserManager.IsLogOn)
				return;
		}

		/// <summary>
		/// elapsedTime starts at int.MaxValue, so if CheckControlTime leaves it untouched no
		/// warning is shown. A false return means the allowed usage time is over.
		/// </summary>
		private void OnUserControlTimerTick(object sender, EventArgs e)
		{
			int elapsedTime = int.MaxValue;
			bool terminated = Melralia.Browser.Info.ConnectionControlInfo.CheckControlTime(ref elapsedTime);

			if (terminated == false)
			{
				// The timer is stopped first; otherwise the next tick would run this expiry block
				// again while the modal message box is still open, because Windows Forms timers
				// keep ticking during modal dialogs.
				_userControlTimer.Stop();
				
				string message = Melralia.Browser.Resources.StringResource.GetString("사용시간이 만료되어 종료됩니다.");
				SearchBar.ShowWarning(message);
				MsgHandler.ShowCommon(message, Melralia.BravoVex.Erpu.Resource.MainResource.MainTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Application.Exit();
			}
			else
			{
				// Warns on every tick while five or fewer minutes remain. For example, elapsedTime
				// 3 is put into the message as three minutes before shutdown.
				if (elapsedTime <= 5)
					SearchBar.ShowWarning(String.Format(Melralia.Browser.Resources.StringResource.GetString("사용자 접속 정책에 의해 {0}분 후에 종료 됩니다. 저장되지 않으므로 미리 저장하시기 바랍니다."), elapsedTime));
			}
		}
		#endregion

		/// <summary>
		/// Gives other code a way to refresh the header login-state button without reaching into
		/// the designer field.
		/// </summary>
		internal void ChangeLoginState()
		{
			StateButton.ChangeLoginState();
		}

		#region IMainFrame 멤버
		public void UpdateFrame()
		{
		}

		/// <summary>
		/// Routes a toolbar action to the selected tab. The default and main web pages honour only
		/// Exit. Every other page type is validated and then served through the header bar's Invoke
		/// methods.
		/// </summary>
		public void ExecuteToolBar(ToolBarAction action)
		{
			UTabPage tabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;

			if (tabPage != null)
			{
                switch (tabPage.PageType)
				{
                    case PageTypes.DefaultPage:
                    case PageTypes.MainWebPage:
						if (action == ToolBarAction.Exit)
						{
							ExitButtonClick();
						}
						else
						{
						}
						break;
					default :
                        // Validate(false) validates regardless of the form's AutoValidate setting.
                        // A false result means a control rejected its value, and the action is
                        // dropped.
                        if (!this.Validate(false)) return;

						switch (action)
						{
							case ToolBarAction.Search:
								MainBrowser.Manager.UMainForm.SearchBar.InvokeSearch();
								break;
							case ToolBarAction.Add:
								MainBrowser.Manager.UMainForm.SearchBar.InvokeAdd();
								break;
							case ToolBarAction.Delete:
								MainBrowser.Manager.UMainForm.SearchBar.InvokeDelete();
								break;
							case ToolBarAction.Print:
								MainBrowser.Manager.UMainForm.SearchBar.InvokePrint();
								break;
							case ToolBarAction.Save:
								MainBrowser.Manager.UMainForm.SearchBar.InvokeSave();
								break;
							case ToolBarAction.Exit:
								ExitButtonClick();
								break;
							default:
								break;
						}
						break;
				}
			}
			else
			{
				// With no selected tab, only Exit is acted on, and only when the selected index is
				// 0 or less.
				int count = MainBrowser.Manager.UMain.TabControl.SelectedIndex;

				if (count > 0)
				{
				}
				else
				{
					if (action == ToolBarAction.Exit)
					{
						ExitButtonClick();
					}
					else
					{
					}
				}
			}
		}
        #endregion

		#region Private Methods

		/// <summary>
		/// Returns true unless the user answers No or Cancel. On Yes it also saves the splitter
		/// layout, closes every tab and logs the licence agent out before returning.
		/// </summary>
		private bool IsClosingApplication()
		{
			bool ret = true;
			DialogResult result = MsgHandler.ShowCommon(Melralia.Browser.Resources.StringResource.GetString("프로그램을 종료하시겠습니까?"), String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				Melralia.Common.Repository.ClientRepository.SplitterDistance = MainBrowser.Manager.UMain.SplitterDistance;
				
				// The side panel's collapsed state is stored only while logged on. The splitter
				// distance is stored either way.
				if(BrowserManager.IsLogOn) Melralia.Common.Repository.ClientRepository.Panel1Collapsed = MainBrowser.Manager.UMain.Panel1Collapsed;

				int count = MainBrowser.Manager.UMain.TabControl.TabPages.Count;
				UTabPage uTabPage = null;

				// Walks from the last tab to the first, so removing a tab does not shift the
				// indices still to be visited. With tabs 0..3, the loop closes 3, 2, 1 and then 0.
				for (int i = count - 1; i >= 0; i--)
				{
					uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[i];
					ClosePage(uTabPage, true, true, false);
				}

				if (BrowserManager.LicenseAgent != null)
					BrowserManager.LicenseAgent.Logout();
			}
			else if(result == DialogResult.No || result == DialogResult.Cancel)
            {
				ret = false;
			}

            return ret;
		}

		/// <summary>
		/// Closes one tab according to its page type; any exception is shown through MsgHandler
		/// rather than thrown to the caller.
		/// </summary>
		private void ClosePage(UTabPage page, bool notifyCloseEvent, bool mainClose, bool maxclosepage)
		{
			if (page == null)
				return;

			try
			{
                switch (page.PageType)
				{
                    case PageTypes.MainWebPage:
                    case PageTypes.WebPage:
						// Web and main web tabs are removed and disposed without asking the page.
						MainBrowser.Manager.UMain.TabControl.TabPages.Remove(page);
						if (page != null) page.Dispose();
						break;
                    // NEOC3 tabs are not removed here. Unless the whole form is closing
                    // (mainClose), the side bar switches back to the basic menu instead.
                    case PageTypes.NEOC3Page:
						if (!mainClose)
							_browserManager.UMain.SideBar.ModuleButtonClick(BodyType.BasicMenu);
						break;
                    case PageTypes.ERPPage:
						UserControl userControl = page.Page as UserControl;
						int index = MainBrowser.Manager.UMain.TabControl.TabPages.IndexOf(page);
						bool result = false;

						// result becomes true only through the page's own exit handler, which is
						// consulted when notifyCloseEvent is true. The page's grid state is saved
						// at the same time.
						if (notifyCloseEvent)
						{
							IToolBarEventHandler toolBarHandler = userControl as IToolBarEventHandler;
							result = toolBarHandler.OnToolBarExitButtonClicked(this, new EventArgs());
							if (userControl is PageBase) ((PageBase)userControl).SaveGridState();
						}

						// A refusal from the page reselects its tab instead, so the user sees the
						// page that declined to close.
						if (result)
						{
							// If the closing page is the selected tab, the header toolbar is
							// detached from it and its buttons disabled before the control is
							// disposed.
							if (index == MainBrowser.Manager.UMain.TabControl.SelectedIndex)
							{
								MainBrowser.Manager.UMainForm.SearchBar.ReleaseMainTooBarButtonEventHandler();
								MainBrowser.Manager.UMainForm.SearchBar.DisableMainToolBarButtons();
							}

                            // The page-out log entry uses the tab's ID and name and is written
                            // before the control is disposed.
                            BrowserDataHelper.UpdateUserLog(page.PageID, page.PageName, LogFlag.페이지아웃);

							if (userControl != null) userControl.Dispose();
							// The tab is removed by reference when the exit handler was consulted,
							// and by the index captured earlier otherwise. Either way it is
							// removed only when it was found in the collection (index >= 0).
							if (notifyCloseEvent && index >= 0) MainBrowser.Manager.UMain.TabControl.TabPages.Remove(page);
							else if (!notifyCloseEvent && index >= 0) MainBrowser.Manager.UMain.TabControl.TabPages.RemoveAt(index);
							if (page != null) page.Dispose();
						}
						else MainBrowser.Manager.UMain.TabControl.SelectedTab = page;
						break;
				}
			}
			catch (Exception exception)
			{
				MsgHandler.ShowError(exception);
			}
		}

		/// <summary>
		/// mainClose is true when this is the only tab, which stops a NEOC3 page from switching the
		/// side bar. With nothing selected, or with the default or main web page selected, the
		/// whole form closes through OnClosing.
		/// </summary>
		private void ExitButtonClick()
		{
			UTabPage uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
			
			if (uTabPage != null)
			{
				bool mainClose = MainBrowser.Manager.UMain.TabControl.TabCount == 1? true : false;
                if (uTabPage.PageType == PageTypes.MainWebPage || uTabPage.PageType == PageTypes.DefaultPage)
					Close();
				else ClosePage(uTabPage, true, mainClose, false);
			}
			else
			{
				Close();
			}
		}
		#endregion

		/// <summary>
		/// When the server key equals one fixed value, this passes the user ID, department,
		/// business area and employee number to a fixed web address. It does so by navigating a
		/// WebBrowser that is never added to the form. For any other key, or an empty one, nothing
		/// happens.
		/// </summary>
		private void SessionCall()
		{
			if (!string.IsNullOrEmpty(WServer.Key))
			{
				if (WServer.Key.Trim().ToUpper() == "ALNELIO")  // Key 만으로 처리하는 것은 비교적 안전하지 못한데...
				{
					string url = "http://203.0.113.10/Food/Session.asp?userid=" + AppBasicInfo.UserID + "&co_dept=" + AppBasicInfo.DeptCode + "&cd_bizarea=" + AppBasicInfo.BizAreaCode + "&no_emp=" + AppBasicInfo.EmployeeNo;
					WebBrowser browser = new WebBrowser();
					browser.Navigate(url);
					Debug.WriteLine(url);
				}
			}
		}

		#region 서비스 사용
		/// <summary>
		/// Closes the shared connection proxy and clears UProxy.Proxy. A later call finds it null
		/// and returns at once.
		/// </summary>
		public void CloseConnectionProxy()
		{
			if (UProxy.Proxy == null)
				return;

			UProxy.Proxy.CloseConnectionProxy();
			UProxy.Proxy = null;
		}
		#endregion

		#region Monitor
		/// <summary>
		/// Resets the idle count, sets the interval (Lock passes seconds times 1000) and subscribes
		/// both handlers before enabling, so an Elapsed event cannot arrive with no handler
		/// attached.
		/// </summary>
		internal void StartMonitor(double interval)
		{
			_monitor.Reset();
			_monitor.Interval = interval;
			_monitor.Elapsed += new System.Timers.ElapsedEventHandler(OnMonitorElapsed);
			_monitor.Reactivated += new EventHandler(OnMonitorReactivated);
			_monitor.Enabled = true;
		}

		/// <summary>
		/// Disables the monitor first, then unsubscribes. Removing freshly created delegates works
		/// because delegates with the same target and method compare equal.
		/// </summary>
		internal void StopMonitor()
		{
			_monitor.Enabled = false;
			_monitor.Elapsed -= new System.Timers.ElapsedEventHandler(OnMonitorElapsed);
			_monitor.Reactivated -= new EventHandler(OnMonitorReactivated);
		}

		private void OnMonitorReactivated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Stops the monitor before locking, so it cannot fire again while the unlock dialog is up.
		/// It marshals Lock onto the UI thread through Invoke when the event arrives on another
		/// thread.
		/// </summary>
		private void OnMonitorElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (_monitor != null && _monitor.Enabled)
			{
				StopMonitor();

				if (this.InvokeRequired)
					base.Invoke(new MethodInvoker(Lock));
				else
					Lock();
			}
		}

		/// <summary>
		/// Hides this form and every form it owns, then blocks on a modal unlock dialog. Only an OK
		/// result shows them again and re-arms the idle monitor. Any other result leaves them
		/// hidden and the monitor off.
		/// </summary>
		public void Lock()
		{
			this.Hide();

			List<Form> hiddenForms = new List<Form>();

			foreach (Form form in Application.OpenForms)
			{
				// Only forms owned by this one are hidden, and they are remembered so that exactly
				// those are shown again after unlocking.
				if (form != this && form.Owner == this)
				{
					hiddenForms.Add(form);
					form.Hide();
				}
			}

			UnLockDialog dialog = new UnLockDialog();
			// Reading Handle creates the dialog's window, so it can be brought to the foreground
			// before ShowDialog runs.
			NativeMethods.SetForegroundWindow(dialog.Handle);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				foreach (Form form in hiddenForms)
				{
					form.Show();
					Melralia.Common.Forms.MsgControl.CloseMsg();
				}

				base.Show();

				// The timeout is converted by multiplying by 1000: a ScreenLockTimeout of 300
				// re-arms the monitor with 300000.
				int timeout = AppBasicInfo.ScreenLockTimeout * 1000;
				StartMonitor(timeout);
				NativeMethods.SetForegroundWindow(this.Handle);
			}
		}
		#endregion

		#region Attributes
		/// <summary>
		/// Single access point to the manager. Code in this form reads the login state, the current
		/// page ID and name, and the licence agent through it.
		/// </summary>
		internal BrowserManager BrowserManager
		{
			get { return _browserManager; }
		}

		internal Timer NoticeTimer
		{
			get { return _timer; }
		}

		internal Timer UserControlTimer
		{
			get { return _userControlTimer; }
		}

        /// <summary>
        /// Public names for the designer header controls. StateButton is the login-state button,
        /// SearchBar carries the toolbar Invoke and button-state methods, AddressBar is the search
        /// box and MenuTab is the menu tab button.
        /// </summary>
        public Melralia.Browser.Controls.Head.LogStateButton StateButton
        {
            get { return LogStateButton; }
        }

        public Melralia.Browser.Controls.Head.GlobalButton SearchBar
        {
            get { return GlobalButton; }
        }

        public Melralia.Browser.Controls.Head.GlobalSearch AddressBar
        {
            get { return GlobalSearch; }
        }

        public Melralia.Browser.Controls.Head.MenuTabButton MenuTab
        {
            get { return MenuTabButton; }
        }

		#endregion

		#region ApplyLang
		/// <summary>
		/// Re-applies the language to the three header controls that implement IApplyLang;
		/// AddressBar is not among them. It then invalidates the form so it repaints, which also
		/// recentres SearchBar through OnPaint.
		/// </summary>
		public void ApplyLang()
		{
            IApplyLang menuTab = (IApplyLang)MenuTab;
            menuTab.ApplyLang();

            IApplyLang globalbutton = (IApplyLang)SearchBar;
            globalbutton.ApplyLang();

            IApplyLang logStateButton = (IApplyLang)StateButton;
            logStateButton.ApplyLang();

			this.Invalidate();
		}
		#endregion

        #region - IGroupInfo 인터페이스 -

        /// <summary>
        /// Every IGroupInfo member returns the AppBasicInfo field with the same suffix. The values
        /// change only when AppBasicInfo itself is reset, as ChangeUseInfo does.
        /// </summary>
        string Melralia.Common.Forms.IGroupInfo.SA             // #영업   
        {
            get
            {
                return AppBasicInfo.GroupInfoSA;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.PU             // #구매   
        {
            get
            {
                return AppBasicInfo.GroupInfoPU;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.AS             // #자산   
        {
            get
            {
                return AppBasicInfo.GroupInfoAS;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.PR             // #그룹웨어
        {
            get
            {
                return AppBasicInfo.GroupInfoPR;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.OU             // #T메일(외부)
        {
            get
            {
                return AppBasicInfo.GroupInfoOU;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.QU             // #인터넷설문
        {
            get
            {
                return AppBasicInfo.GroupInfoQU;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.FI             // #회계      
        {
            get
            {
                return AppBasicInfo.GroupInfoFI;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.HR             // #인사      
        {
            get
            {
                return AppBasicInfo.GroupInfoHR;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.CO             // #원가      
        {
            get
            {
                return AppBasicInfo.GroupInfoCO;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.TR             // #자금      
        {
            get
            {
                return AppBasicInfo.GroupInfoTR;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.EI             // #경영정보  
        {
            get
            {
                return AppBasicInfo.GroupInfoEI;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.SU             // #감사      
        {
            get
            {
                return AppBasicInfo.GroupInfoSU;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.WF             // #그룹웨어E-mail
        {
            get
            {
                return AppBasicInfo.GroupInfoWF;
            }
        }
        string Melralia.Common.Forms.IGroupInfo.PE             // #인터넷설문
        {
            get
            {
                return AppBasicInfo.GroupInfoPE;
            }
        }

        #endregion

        /// <summary>
        /// Holds the target page's event handler while a CallOtherPageMethod overload raises it.
        /// Each call assigns it anew, so handlers are never accumulated.
        /// </summary>
        private event PageEventHandler OnPageEvent;


		#region IMainFrame 속성
		
        /// <summary>
        /// Maps AppBasicInfo.DBType to the enum. Only the exact upper-case strings "MSSQL" and
        /// "ORACLE" match. Anything else, including null or "oracle", falls back to MSSQL.
        /// </summary>
        public Melralia.Common.Forms.EnumDbType DatabaseType
        {
            get
            {
                string dbtype = AppBasicInfo.DBType;

                switch (dbtype)
                {
                    case "MSSQL":
                        return Melralia.Common.Forms.EnumDbType.MSSQL;
                    case "ORACLE":
                        return Melralia.Common.Forms.EnumDbType.ORACLE;
                    default:
                        return Melralia.Common.Forms.EnumDbType.MSSQL;
                }
            }
        }

        /// <summary>
        /// GroupInfo and LoginInfo both return this form, which implements those interfaces
        /// explicitly, so pages read login and group data from the main frame itself.
        /// </summary>
        Melralia.Common.Forms.IGroupInfo Melralia.Common.Forms.IMainFrame.GroupInfo
		{
			get 
			{
				return (IGroupInfo)this;
			}
		}

        Melralia.Common.Forms.ILoginInfo Melralia.Common.Forms.IMainFrame.LoginInfo
		{
			get 
			{
				return (ILoginInfo)this;
			}
		}

		/// <summary>
		/// ServerKey, ServerKeyCommon and HostURL forward WServer values. WebServerURL comes from
		/// AppBasicInfo and HostBizLogicDir from U.Folders.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.ServerKey
		{
			get 
			{
				return WServer.Key;
			}
		}

        string Melralia.Common.Forms.IMainFrame.ServerKeyCommon
        {
            get 
            {
                return WServer.KeyCommon;
            }
        }

		string Melralia.Common.Forms.IMainFrame.HostURL
		{
            get { return WServer.BusinessURL; }
		}

		string Melralia.Common.Forms.IMainFrame.WebServerURL
		{
			get { return AppBasicInfo.WebHostServer; }
		}

		string Melralia.Common.Forms.IMainFrame.HostBizLogicDir
		{
            get { return U.Folders.HostBizLogicFolder; }
		}

		string Melralia.Common.Forms.IMainFrame.CurrentPageID
		{
            get { return BrowserManager.CurrentPageID; }
		}

        /// <summary>
        /// Finds the ERP or NEOC3 tab whose ID equals the current page ID and returns that page's
        /// grant menu string. When no such tab exists, or any step throws, the result is "N".
        /// </summary>
        string Melralia.Common.Forms.IMainFrame.CurrentGrantMenu
        {
            get
            {
                try
                {                                          
                    for (int i = 0; i < MainBrowser.Manager.UMain.TabControl.TabPages.Count; i++)
                    {
                        UTabPage uTabPage = MainBrowser.Manager.UMain.TabControl.TabPages[i] as UTabPage;

                        // Tabs that are not UTabPage are skipped, and the scan goes on.
                        if (uTabPage == null) continue;

                        switch (uTabPage.PageType)
                        {
                            case PageTypes.ERPPage:
                            case PageTypes.NEOC3Page:
                                if (uTabPage.PageID == Melralia.Common.Forms.Global.MainFrame.CurrentPageID)
                                {
                                    // The hard cast expects the tab's Page to be a PageBase. If it
                                    // is not, the exception lands in the catch and "N" is
                                    // returned.
                                    PageBase pb = (PageBase)uTabPage.Page;
                                    return pb.CurrentGrantMenu;
                                }
                                break;
                        }
                    }                    
                    return "N"; 
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                    return "N";
                }
            }
        }         
        #endregion

        #region REGISTRY OCX

        /// <summary>
        /// Re-registers every .ocx file found in download\ocx under the startup folder, bracketed
        /// by two information boxes and the busy status. The LoadPageFrom catch blocks call it when
        /// an ActiveX menu page fails to load.
        /// </summary>
        private void RegistryOCXs()
        {
            MsgHandler.ShowCommon(Melralia.Browser.Resources.StringResource.GetString("레지스트리 정보가 정상적으로 처리되지 않았습니다.\n확인버튼을 누르면 레지스트리 초기화를 수행합니다.\n약 20초 ~ 2분정도 소요됩니다."));
                
            MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
            string sDownFileFolder = Path.Combine(Application.StartupPath, "download\\ocx");
            string fileText = "*.ocx";

            string[] strFileName = Directory.GetFiles(sDownFileFolder, fileText);
            // With no matching files the registration step is skipped, and only the two messages
            // and the status change remain.
            if (strFileName != null && strFileName.Length > 0)
            {                                
                RegSvr32Helper regHelper = new RegSvr32Helper(true, false, true);
                regHelper.RegisterUI(strFileName);
            }

            Thread.Sleep(50);                
            MsgEnd(Melralia.Common.Forms.MsgActionType.MsgClear);
            
            MsgHandler.ShowCommon(Melralia.Browser.Resources.StringResource.GetString("레지스트리 초기화가 완료되었습니다."));
        }
        #endregion
         

        /// <summary>
        /// Opens a process view as an ERP tab unless a page with the same ID already exists, in
        /// which case that page is activated. It returns true whether the page is added, reused or
        /// held back by the tab-limit step.
        /// </summary>
        public bool LoadProcessPageFrom(string pageID, string pageName,
            Melralia.BravoVex.Erpu.Windows.ContainerServiceLib.ViewProcess viewProcess)
        {
            if (IsExistPage(pageID, true)) // 이미 같은 프로세스가 생성되어 있다.
                return true;
            else
            // 새로운 프로세스 페이지 생성
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgPageCall, Cursors.WaitCursor);

                string oldPageID = BrowserManager.CurrentPageID;
                BrowserManager.CurrentPageID = pageID;
                BrowserManager.CurrentPageName = pageName;
                bool sucess = true;

                // With ten or more tabs open, the tab at index 2 is asked to close first to make
                // room. For example, opening an eleventh page closes the third tab, and the page
                // there may refuse.
                if (MainBrowser.Manager.UMain.TabControl.TabPages.Count >= 10)
                {
                    UTabPage uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[2];

                    if (!UnLoadMaxOverPage(uTabPage))
                    {
                        // When the make-room step reports failure, the previous current page ID is
                        // restored and the new page is not added.
                        BrowserManager.CurrentPageID = oldPageID;
                        sucess = false;

                        MsgHandler.ShowCommon(Melralia.Browser.Resources.StringResource.GetString("새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."));
                    }
                }

                if (sucess)
                {
                    // The view process must implement IClient. It receives this form as its main
                    // frame before its tab is created, and the header toolbar is pointed at its
                    // toolbar handler.
                    IClient Iclient = viewProcess as IClient;
                    Iclient.SetMainFrameInterface(this, pageID, pageName);

                    IToolBarEventHandler toolBarHandler = Iclient as IToolBarEventHandler;
                    MainBrowser.Manager.UMainForm.SearchBar.SetMainToolBarButtonEventHandler(toolBarHandler);

                    UTabPage uTabPage = TabPageInstanceFactory.CreateTabPage(PageTypes.ERPPage, viewProcess, pageID, pageName, "");
                    uTabPage.ImageIndex = 1;
                    // The tab's Tag stores the page's event handler, which GetPageEventHandler
                    // supplies.
                    uTabPage.Tag = Iclient.GetPageEventHandler();

                    MainBrowser.Manager.UMain.TabControl.TabPages.Add(uTabPage);
                    // DoEvents after the add and after the selection lets the tab control process
                    // layout and paint messages before the dock style is set and the visit is
                    // logged.
                    Application.DoEvents();
                    uTabPage.Dock = DockStyle.Fill;
                    MainBrowser.Manager.UMain.TabControl.SelectedTab = uTabPage;
                    Application.DoEvents();

                    BrowserDataHelper.UpdateUserLog(pageID, pageName, LogFlag.페이지접속);
                }

                return true;
            }
        }

        /// <summary>
        /// Drops the ID when an ERP tab leaves the tab control, so the same page can be loaded
        /// again later.
        /// </summary>
        void TabControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is UTabPage && ((UTabPage)e.Control).PageType == PageTypes.ERPPage)
            {
                UTabPage uTabPage = e.Control as UTabPage;
                _list.Remove(uTabPage.PageID);
            }
        }

        /// <summary>
        /// Adds the ID when an ERP tab joins. IDs already present, such as one reserved by a
        /// running LoadPageFrom, are not added twice.
        /// </summary>
        void TabControl_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is UTabPage && ((UTabPage)e.Control).PageType == PageTypes.ERPPage)
            {
                UTabPage uTabPage = e.Control as UTabPage;

                if (!_list.Contains(uTabPage.PageID))
                    _list.Add(uTabPage.PageID);
            }
        }

        /// <summary>
        /// Core page loader. It activates an existing page or refuses a load already in progress,
        /// registers the page's ActiveX file for some menus, and resolves the page type by
        /// reflection. It then creates the control directly or through an IPageFactory, applies
        /// grants and hands the control to LoadPage.
        /// </summary>
        private bool LoadPageFrom(string pageID, string dllName, string pageName, Melralia.Common.Forms.IGrant grant,
            object[] args, bool isCalledByUI,
            string grantMenuUser, string groupObject, string helpMenu, string grantMenuGroup, string module, string grantMenu, bool testMenu)
        {
            // isAdded becomes true only after LoadPage is reached. The finally block uses it to
            // release the _list reservation on every other way out.
            bool isAdded = false;

            try
            {
                if (IsExistPage(pageID, true))
                    return true;
                else
                {
                    // The ID is already reserved or recorded, so this request is refused without
                    // creating anything.
                    if (_list.Contains(pageID))
                        return false;

                    // Reserves the ID before any slow work, so a nested or repeated call for the
                    // same page stops at the check above.
                    _list.Add(pageID);

                    // 화면ID와 OCX 파일명의 체계가 맞지 않아서 직접 처리
                    if (pageID.Length > 8)
                    {
                        // IsOCXMenu reads the first eight characters, hence the length check
                        // above. The file name drops the first five characters and appends
                        // "X.ocx", so "P_HR_HRF0012" becomes "HRF0012X.ocx".
                        if (IsOCXMenu(pageID))
                        {
                            RegSvr32Helper regHelper = new RegSvr32Helper(true, true, true);
                            string fileName = String.Format("{0}X.ocx", pageID.Substring(5, pageID.Length - 5));
                            regHelper.RegisterUI(new string[] { fileName });
                        }
                    }

                    MsgStart(Melralia.Common.Forms.MsgActionType.MsgPageCall, Cursors.WaitCursor);

                    // The previous page ID is kept so LoadPage can restore it if the tab limit
                    // blocks the new page. The current ID and name are switched before the type is
                    // loaded.
                    string oldPageID = BrowserManager.CurrentPageID;
                    BrowserManager.CurrentPageID = pageID;
                    BrowserManager.CurrentPageName = pageName;

                    Type t = null;
                    MELRALIA.BIZON.Enterprise.Global.PresentationMapper.IGlobalMapper mapper
                        = MELRALIA.BIZON.Enterprise.Global.PresentationMapper.GlobalMapper.CreateInstance();

                    mapper.Load("ERPU");

                    // Page IDs listed in the mapper are loaded from one fixed interop assembly
                    // instead of dllName. The reassigned dllName is also what the factory lookup
                    // below uses.
                    if (mapper.Contains(pageID))
                    {
                        dllName = "Interop.Enterprise.Presentation.Erpu";
                        t = TypeLoader.SemuGetType(dllName);
                    }
                    else
                        t = TypeLoader.GetType(dllName, testMenu);

                    // When no type is found, nothing is created or added and isAdded stays false.
                    if (t != null)
                    {
                        UserControl client = null;

                        //IPageFactory 를 가진 dll의 경우 위치나 PageID 정보를 재로드 하게 되므로 Factory 를 통해 페이지를 생성한다.
                        Type PageFactoryType = TypeLoader.GetPageFactoryType(dllName);

                        // A factory is used only when its type implements IPageFactory. The filter
                        // compares type names as strings, so any interface whose full name matches
                        // counts.
                        if (PageFactoryType != null)
                        {
                            TypeFilter filter = new TypeFilter(
                                delegate(Type typeObj, Object criteriaObj)
                                {
                                    if (typeObj.ToString().Equals(criteriaObj.ToString()))
                                        return true;
                                    else
                                        return false;

                                }
                            );

                            Type[] list = PageFactoryType.FindInterfaces(filter, typeof(Melralia.Common.Forms.IPageFactory).FullName);

                            if (list.Length > 0)
                            {
                                Melralia.Common.Forms.IPageFactory pageFactory = null;

                                // When args are present they become constructor arguments for the
                                // factory or page type. The factory itself only receives the page
                                // ID through its load context.
                                if (args == null)
                                    pageFactory = (Melralia.Common.Forms.IPageFactory)Activator.CreateInstance(PageFactoryType);
                                else
                                    pageFactory = (Melralia.Common.Forms.IPageFactory)Activator.CreateInstance(PageFactoryType, args);

                                Melralia.Common.Forms.PageLoadContext context = new Melralia.Common.Forms.PageLoadContext(pageID);
                                Melralia.Common.Forms.PageLoadResult result = pageFactory.CreateInstance(context);
                                
                                // A null factory result ends the load with false.
                                if (result != null)
                                    client = (UserControl)result.PageInstance;
                                else
                                    return false;
                            }
                        }
                        else
                        {
                            if (args == null)
                                client = (UserControl)Activator.CreateInstance(t);
                            else
                                client = (UserControl)Activator.CreateInstance(t, args);
                        }

                        // The created control must implement IClient and, further down, PageBase.
                        // SetArgs receives the page ID.
                        Melralia.Common.Forms.IClient client_ = (Melralia.Common.Forms.IClient)client;
                        client_.SetArgs(pageID);

                        // Without args, the grant strings and grant come from the caller. With
                        // args, they come from the menu tree node for the ID, and the node itself
                        // becomes the grant.
                        if (args == null)
                        {
                            ((PageBase)client_).Menu_LevelString = grantMenuUser;
                            ((PageBase)client_).Menu_GroupObject = groupObject;
                            ((PageBase)client_).Menu_HelpMenu = helpMenu;
                            ((PageBase)client_).Object_LevelString = grantMenuGroup;
                            ((PageBase)client_).Object_Module = module;
                            ((PageBase)client_).CurrentGrantMenu = grantMenu;

                            client_.SetGrant(grant);
                        }
                        else
                        {
                            // A page that is not in the menu tree keeps the caller's grant object.
                            // A page that is in the tree takes all six menu settings from its
                            // node.
                            UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(pageID);
                            if (node == null)
                            {
                                // ESS 와 같은 매뉴에 등록되지 않는 로그인 없는 매뉴의 경우 grant는 Node외의 새로운 객체여야 한다.
                                client_.SetGrant(grant);
                            }
                            else
                            {
                                ((PageBase)client_).Menu_LevelString = node.GrantMenuUser;
                                ((PageBase)client_).Menu_GroupObject = node.GroupObject;
                                ((PageBase)client_).Menu_HelpMenu = node.HelpMenu;
                                ((PageBase)client_).Object_LevelString = node.GrantMenuGroup;
                                ((PageBase)client_).Object_Module = node.Module;
                                ((PageBase)client_).CurrentGrantMenu = node.GrantMenu;

                                client_.SetGrant(node);
                            }

                        }

                        // isCalledByUI is forwarded only when args were given. Otherwise LoadPage
                        // always receives false.
                        if (args == null)
                            LoadPage(client, pageID, pageName, oldPageID, false);
                        else
                            LoadPage(client, pageID, pageName, oldPageID, isCalledByUI);
                        isAdded = true;

                        // This status reset runs only on the success path. The general catch
                        // resets the status through MsgEnd(ex) instead.
                        MsgEnd(Melralia.Common.Forms.MsgActionType.MsgPageCall);
                    }

                }
            }
            catch (System.Security.Policy.PolicyException policyException)
            {
                // Security-policy failures get their own dialog, with the policy message appended
                // after two blank lines, and the load returns false.
                StringBuilder strbuild = new StringBuilder();
                strbuild.AppendLine(Melralia.Browser.Resources.StringResource.GetString("보안정책으로 인하여 현재 화면을 실행할 수 없습니다."));
                strbuild.AppendLine(Melralia.Browser.Resources.StringResource.GetString("보안정책을 확인하시기 바랍니다."));
                strbuild.AppendLine("");
                strbuild.AppendLine("");
                strbuild.Append(policyException.Message);

                MsgHandler.ShowCommon(strbuild.ToString(), Melralia.Browser.Resources.StringResource.GetString("보안정책 오류"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception ex)
            {
                // For ActiveX menu IDs, any other failure triggers re-registration of all
                // downloaded .ocx files instead of an error report. The call still returns false,
                // and the page has to be requested again.
                if (!string.IsNullOrEmpty(pageID))
                {
                    if (IsOCXMenu(pageID))
                    {
                        RegistryOCXs();
                        return false;
                    }
                }
                
                ((Melralia.Common.Forms.IMainFrame)this).MsgEnd(ex);
                return false;
            }
            finally
            {
                // Releases the reservation when no tab was added, so a later request for the same
                // ID can try again.
                if (!isAdded)
                    _list.Remove(pageID);
            }

            return true;
        }

        /// <summary>
        /// 호환성을 위해 남겨둔다. (대부분의 건은 테스트용)
        /// </summary>
        private bool LoadPageFrom(string pageID, string dllName, string pageName, Melralia.Common.Forms.IGrant grant,
            object[] args, bool isCalledByUI,
            string grantMenuUser, string groupObject, string helpMenu, string grantMenuGroup, string module, string grantMenu)
        {
            // Forwards with testMenu false.
            return LoadPageFrom(pageID, dllName, pageName, grant,
                        args, isCalledByUI,
                        grantMenuUser, groupObject, helpMenu, grantMenuGroup, module, grantMenu, false);
        }

        /// <summary>
        /// Upper-cases the ID and compares its first eight characters with six fixed prefixes, so
        /// "p_hr_hrt01" matches through "P_HR_HRT". Callers must pass an ID of at least eight
        /// characters, because a shorter one makes Substring throw.
        /// </summary>
        private bool IsOCXMenu(string pageID)
        {
            string menuid = pageID.ToUpper().Substring(0, 8);

            switch (menuid)
            {
                case "P_FI_ACF":
                case "P_HR_HRF":
                case "P_HR_HRG":
                case "P_HR_HRJ":
                case "P_HR_HRT":
                case "P_HR_HRU":
                   return true;
            }

            return false;            
        }

   

        /// <summary>
        /// Checks the licence, then runs the core loader with no args and isCalledByUI false, using
        /// the grant strings supplied by the caller.
        /// </summary>
        public bool LoadPageFrom(string pageID, string dllname, string pageName, Melralia.Common.Forms.IGrant grant,
            string grantMenuUser, string groupObject, string helpMenu, string grantMenuGroup, string module, string grantMenu)
        {
            if (!IsPageLicense(pageID))
                return false;

            return LoadPageFrom(pageID, dllname, pageName, grant, null, false,
                grantMenuUser, groupObject, helpMenu, grantMenuGroup, module, grantMenu);
        }

        /// <summary>
        /// Skips the licence check and loads with testMenu true, so TypeLoader resolves the type as
        /// a test menu.
        /// </summary>
        internal bool LoadTestPageFrom(string pageID, string dllname, string pageName, Melralia.Common.Forms.IGrant grant,
            string grantMenuUser, string groupObject, string helpMenu, string grantMenuGroup, string module, string grantMenu)
        {
            return LoadPageFrom(pageID, dllname, pageName, grant, null, false,
                grantMenuUser, groupObject, helpMenu, grantMenuGroup, module, grantMenu, true);
        }

        /// <summary>
        /// Uses the page ID as the assembly name and blank grant strings. With args present, the
        /// core loader takes the grants from the menu tree node instead.
        /// </summary>
        private bool LoadPageFrom(string pageID, string pageName, Melralia.Common.Forms.IGrant grant,
            object[] args, bool isCalledByUI)
        {
            if (!IsPageLicense(pageID))
                return false;

            return LoadPageFrom(pageID, pageID, pageName, grant, args, isCalledByUI, "", "", "", "", "", "");
        }

        public bool LoadPageFrom(string pageID, string pageName, Melralia.Common.Forms.IGrant grant, object[] args)
        {
            if (!IsPageLicense(pageID))
                return false;

            return LoadPageFrom(pageID, pageName, grant, args, false);
        }

        /// <summary>
        /// Goes through the three-argument overload with a null page name, so the name is later
        /// taken from the menu tree node. That overload checks the licence again.
        /// </summary>
        public bool LoadPageFrom(string pageID, object[] args)
        {
            if (!IsPageLicense(pageID))
                return false;

            return LoadPageFrom(pageID, null, args);
        }

        /// <summary>
        /// Reselects an open tab for the ID, or loads the page fresh from its menu tree node. A
        /// licence failure returns false after the licence notice.
        /// </summary>
        public bool LoadPageFrom(string pageID, string pageName, object[] args)
        {
            if (!IsPageLicense(pageID))
                return false;

            try
            {
                // IsExistPage also finds floating windows, but only tab pages are reselected here.
                // A page that exists only as a floating window finishes with false.
                if (IsExistPage(pageID, false))
                {
                    // 이미 호출된 페이지
                    UTabPage uTabPage = null;
                    for (int i = 0; i < MainBrowser.Manager.UMain.TabControl.TabCount; i++)
                    {
                        uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[i];
                        if (uTabPage.PageID == pageID)
                        {
                            MainBrowser.Manager.UMain.TabControl.SelectedTab = uTabPage;

                            BrowserManager.CurrentPageID = pageID;
                            if (!string.IsNullOrEmpty(pageName)) BrowserManager.CurrentPageName = pageName;
                            // CallOtherOpen runs only when this call is nested inside a
                            // CallOtherPageMethod call.
                            if (uTabPage.Page != null && uTabPage.Page is PageBase && _callotherpageOpen) ((PageBase)uTabPage.Page).CallOtherOpen();
                            return true;
                        }
                    }
                }
                else
                {
                    // 처음 호출된 페이지
                    UTreeNode treeNode = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(pageID);
                    // An empty page name is replaced by the tree node's text, and the node is also
                    // passed as the grant.
                    if (string.IsNullOrEmpty(pageName)) pageName = treeNode.Text;
                    LoadPageFrom(pageID, pageName, treeNode, args, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }

            return false;
        }

        /// <summary>
        /// Places a created page into a new ERP tab. It enforces the tab limit, wires the page to
        /// this frame and the header toolbar, adds, selects and docks the tab, then sets the
        /// toolbar states and logs the visit.
        /// </summary>
        private void LoadPage(UserControl ucClient, string pageID, string pageName, string oldPage, bool isCalledByUI)
        {
            bool iok = true;

            // Same limit as LoadProcessPageFrom: with ten or more tabs, the one at index 2 is
            // closed first. A reported failure restores oldPage as the current page ID and skips
            // the add.
            if (MainBrowser.Manager.UMain.TabControl.TabPages.Count >= 10)
            {
                UTabPage uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[2];
                
                if (!UnLoadMaxOverPage(uTabPage))
                {
                    BrowserManager.CurrentPageID = oldPage;
                    iok = false;
                    
                    MsgHandler.ShowCommon(Melralia.Browser.Resources.StringResource.GetString("새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."));
                }
            }

            if (iok)
            {
                Melralia.Common.Forms.IClient Iclient = (Melralia.Common.Forms.IClient)ucClient;
                // SetMainFrameInterface runs before the tab exists, so the page already has its
                // frame and font when it is first shown.
                Iclient.SetMainFrameInterface(this, pageID, pageName);
                ((UserControl)Iclient).Font = Melralia.Common.Repository.ClientRepository.Font;

                IToolBarEventHandler toolBarHandler = ucClient as IToolBarEventHandler;
                MainBrowser.Manager.UMainForm.SearchBar.SetMainToolBarButtonEventHandler(toolBarHandler);

                UTabPage uTabPage = TabPageInstanceFactory.CreateTabPage(PageTypes.ERPPage, ucClient, pageID, pageName, "");
                uTabPage.ImageIndex = 1;

                uTabPage.Tag = Iclient.GetPageEventHandler();

                MainBrowser.Manager.UMain.TabControl.TabPages.Add(uTabPage);
                Application.DoEvents();
                MainBrowser.Manager.UMain.TabControl.SelectedTab = uTabPage;
                Application.DoEvents();
                uTabPage.Dock = DockStyle.Fill;

                // Button states are set after the tab has been selected, so they apply to the new
                // page.
                Iclient.SetToolBarButtonState();

                if (ucClient is PageBase &&  _callotherpageOpen ) ((PageBase)ucClient).CallOtherOpen();
                BrowserDataHelper.UpdateUserLog(pageID, pageName, LogFlag.페이지접속);
            }
        }

        /// <summary>
        /// Puts an existing page control back into a new ERP tab. Unlike LoadPage, it applies no
        /// tab limit, frame wiring, button-state update or visit log. The control must implement
        /// both IClient and IToolBarEventHandler, or the casts throw.
        /// </summary>
        public void AttachFloatingPage(UserControl ucClient, string pageID, string pageName)
        {
            Melralia.Common.Forms.IClient Iclient = (Melralia.Common.Forms.IClient)ucClient;

            IToolBarEventHandler toolBarHandler = (IToolBarEventHandler)ucClient;

            MainBrowser.Manager.UMainForm.SearchBar.SetMainToolBarButtonEventHandler(toolBarHandler);

            UTabPage uTabPage = TabPageInstanceFactory.CreateTabPage(PageTypes.ERPPage, ucClient, pageID, pageName, "");
            uTabPage.ImageIndex = 1;

            uTabPage.Tag = Iclient.GetPageEventHandler();

            MainBrowser.Manager.UMain.TabControl.TabPages.Add(uTabPage);
            Application.DoEvents();
            uTabPage.Dock = DockStyle.Fill;

            MainBrowser.Manager.UMain.TabControl.SelectedTab = uTabPage;
            Application.DoEvents();
        }

        /// <summary>
        /// Looks for the ID among tab pages first, then among floating windows. With activate true,
        /// the match is selected or brought forward. Errors are shown and reported as not found.
        /// </summary>
        public bool IsExistPage(string pageID, bool activate)
        {
            try
            {
                UTabPage uTabPage = null;
                bool exist = false;

                // Every tab is cast to UTabPage, so a tab of another type ends in the catch and
                // reads as not found.
                for (int i = 0; i < MainBrowser.Manager.UMain.TabControl.TabCount; i++)
                {
                    uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[i];

                    if (uTabPage.PageID == pageID)
                    {
                        if (activate) MainBrowser.Manager.UMain.TabControl.SelectedTab = uTabPage;
                        return true;
                    }
                }

                // TabPage 가 아니라 Floating 페이지라면
                exist = Melralia.Browser.Floating.FloatingUIController.ExistFloatingUI(pageID);
                if (exist && activate) Melralia.Browser.Floating.FloatingUIController.ActivateFloatingUI(pageID);

                return exist;
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the first tab whose ID matches, or null. Unlike IsExistPage, it ignores floating
        /// windows and stops with null at the first tab that is not a UTabPage.
        /// </summary>
        private UTabPage GetTabPage(string pageID)
        {
            UTabPage uTabPage = null;

            for (int i = 0; i < MainBrowser.Manager.UMain.TabControl.TabCount; i++)
            {
                uTabPage = MainBrowser.Manager.UMain.TabControl.TabPages[i] as UTabPage;
                if (uTabPage == null) return null;

                if (uTabPage.PageID == pageID)
                    return uTabPage;
            }

            return null;
        }

        /// <summary>
        /// Returns the page's IClient and sets pageContainer to the tab page or floating window
        /// that holds it. Tabs are searched first, and floating windows are tried only when no tab
        /// matches.
        /// </summary>
        public Melralia.Common.Forms.IClient GetExistPage(ref IPageContainer pageContainer, string pageID)
        {
            try
            {
                UTabPage uTabPage = null;
                Melralia.Common.Forms.IClient Iclient = null;
                
                // TabPage 가 있다면
                for (int i = 0; i < MainBrowser.Manager.UMain.TabControl.TabCount; i++)
                {
                    uTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.TabPages[i];

                    if (uTabPage.PageID == pageID)
                    {
                        pageContainer = uTabPage;
                        Iclient = uTabPage.Page as Melralia.Common.Forms.IClient;
                        return Iclient;
                    }
                }
                
                // TabPage 가 아니라 Floating 페이지라면
                Iclient = Melralia.Browser.Floating.FloatingUIController.GetPageBase(pageID);
                pageContainer = Melralia.Browser.Floating.FloatingUIController.GetFloatingUI(pageID);
                return Iclient;
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Page-call callback also handed to the SSO manager. It reselects an open tab and lets
        /// that page handle the call itself, or loads the page through its menu tree node.
        /// _callotherpageOpen stays true throughout and is cleared in finally.
        /// </summary>
        public bool CallOtherPageMethod(Melralia.Common.Forms.PageCallArgs args)
        {
            if (!IsPageLicense(args.PageID))
                return false;

            try
            {
                _callotherpageOpen = true;

                UTabPage tabPage = GetTabPage(args.PageID);
                if (tabPage != null)
                {
                    MainBrowser.Manager.UMain.TabControl.SelectedTab = tabPage;

                    BrowserManager.CurrentPageID = args.PageID;
                    BrowserManager.CurrentPageName = args.PageTitle;

                    PageBase pb = tabPage.Page as PageBase;

                    if (pb != null)
                    {
                        // The existing page receives the call arguments through
                        // OnCallExistingPageMethod instead of being recreated.
                        pb.OnCallExistingPageMethod(args);
                    }

                    return true;
                }
                else
                {
                    LoadPageFrom(args);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
            finally
            {
                _callotherpageOpen = false;
            }

            return false;
        }

        /// <summary>
        /// Loads a page requested through PageCallArgs. The ID must be in the menu tree, which
        /// supplies the assembly file name. Otherwise a no-permission message naming the page title
        /// is shown and false is returned.
        /// </summary>
        private bool LoadPageFrom(Melralia.Common.Forms.PageCallArgs args)
        {
            UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(args.PageID);

            if(node == null)
            {
				MsgHandler.ShowMessage(string.Format("{0} 의 권한이 없습니다.", args.PageTitle), this.Font);
				return false;
			}

            bool isAdded = false;

            string pageID = args.PageID;
            string dllName = node.FileName;
            string pageName = args.PageTitle;
            Melralia.Common.Forms.IGrant grant = args.Grant;

            try
            {
                UTabPage uTabPage = GetTabPage(pageID);

                if (uTabPage != null) // 기존에 등록된 페이지가 있으면..
                {
                    MainBrowser.Manager.UMain.TabControl.SelectedTab = uTabPage;
                    return true;
                }

                // Same reservation rule as the core loader: an ID already in _list is refused, and
                // the finally block releases a reservation that never became a tab.
                if (_list.Contains(pageID))
                    return false;

                _list.Add(pageID);

                // 화면ID와 OCX 파일명의 체계가 맞지 않아서 직접 처리
                if (pageID.Length > 8)
                {
                    if (IsOCXMenu(pageID))
                    {
                        RegSvr32Helper regHelper = new RegSvr32Helper(true, true, true);
                        string fileName = String.Format("{0}X.ocx", pageID.Substring(5, pageID.Length - 5));
                        regHelper.RegisterUI(new string[] { fileName });
                    }
                }

                MsgStart(Melralia.Common.Forms.MsgActionType.MsgPageCall, Cursors.WaitCursor);

                string oldPageID = BrowserManager.CurrentPageID;
                BrowserManager.CurrentPageID = pageID;
                BrowserManager.CurrentPageName = pageName;

                // The type is resolved from the node's file name only, without the test-menu flag
                // or the mapper lookup that the core loader uses.
                Type t = TypeLoader.GetType(dllName);

                if (t != null)
                {
                    UserControl client = null;
                    // The PageCallArgs object itself becomes the single constructor argument of
                    // the page type.
                    if (args == null)
                        client = (UserControl)Activator.CreateInstance(t);
                    else
                        client = (UserControl)Activator.CreateInstance(t, args);

                    Melralia.Common.Forms.IClient client_ = (Melralia.Common.Forms.IClient)client;
                    client_.SetArgs(pageID);

                    UTreeNode node_ = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(pageID);
                    if (node_ == null)
                    {
                        // ESS 와 같은 매뉴에 등록되지 않는 로그인 없는 매뉴의 경우 grant는 Node외의 새로운 객체여야 한다.
                        client_.SetGrant(grant);
                    }
                    else
                    {
                        ((PageBase)client_).Menu_LevelString = node_.GrantMenuUser;
                        ((PageBase)client_).Menu_GroupObject = node_.GroupObject;
                        ((PageBase)client_).Menu_HelpMenu = node_.HelpMenu;
                        ((PageBase)client_).Object_LevelString = node_.GrantMenuGroup;
                        ((PageBase)client_).Object_Module = node_.Module;
                        ((PageBase)client_).CurrentGrantMenu = node_.GrantMenu;

                        client_.SetGrant(node_);
                    }

                    // Always passes isCalledByUI true, and relies on LoadPage for the tab limit
                    // and the visit log.
                    LoadPage(client, pageID, pageName, oldPageID, true);
                    isAdded = true;
                    MsgEnd(Melralia.Common.Forms.MsgActionType.MsgPageCall);
                }
            }
            catch (System.Security.Policy.PolicyException policyException)
            {
                StringBuilder strbuild = new StringBuilder();
                strbuild.AppendLine(Melralia.Browser.Resources.StringResource.GetString("보안정책으로 인하여 현재 화면을 실행할 수 없습니다."));
                strbuild.AppendLine(Melralia.Browser.Resources.StringResource.GetString("보안정책을 확인하시기 바랍니다."));
                strbuild.AppendLine("");
                strbuild.AppendLine("");
                strbuild.Append(policyException.Message);

                MsgHandler.ShowCommon(strbuild.ToString(), Melralia.Browser.Resources.StringResource.GetString("보안정책 오류"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(pageID))
                {
                    if (IsOCXMenu(pageID))
                    {
                        RegistryOCXs();
                        return false;
                    }
                }

                ((Melralia.Common.Forms.IMainFrame)this).MsgEnd(ex);
                return false;
            }
            finally
            {
                if (!isAdded)
                    _list.Remove(pageID);
            }

            return true;
        }

		/// <summary>
		/// Delivers a page event to an open page, or opens the page from fileName with the event's
		/// Args as constructor arguments. This overload names the assembly directly instead of
		/// deriving it from the ID.
		/// </summary>
		public bool CallOtherPageMethod(string pageID, string pageName, string fileName, 
			Melralia.Common.Forms.IGrant grant, Melralia.Common.Forms.PageEventArgs args)
		{
            if (!IsPageLicense(pageID))
				return false;

			try
			{
                _callotherpageOpen = true;

				#region 이미 호출 됀 ..
				// For an open page, it activates the page's container, makes it current, fetches
				// its page event handler and raises it with args. It then pumps messages so the
				// page reacts before the call returns.
				if (IsExistPage(pageID, false))
				{
                    IPageContainer pageContainer = null;
                    Melralia.Common.Forms.IClient Iclient = GetExistPage(ref pageContainer, pageID);

                    if (Iclient != null)
                    {
                        if (pageContainer != null)
                            pageContainer.Activate();

                        BrowserManager.CurrentPageID = pageID;
                        BrowserManager.CurrentPageName = pageName;

                        OnPageEvent = Iclient.GetPageEventHandler();

                        if (OnPageEvent != null)
                        {
                            OnPageEvent(null, args);
                            Application.DoEvents();
                        }

                        return true;
                    }
				}	
				#endregion
				else
				{
					// args.Args is cast to object[], so the event payload must be an object array
					// or null.
					LoadPageFrom(pageID, fileName, pageName, grant, (object[])args.Args, true,
                        "", "", "", "", "", "");
					return true;
				}
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
			finally
			{
                _callotherpageOpen = false;
			}

			return false;
		}



        /// <summary>
        /// Same flow as the file-name overload, but a page that is not yet open is loaded with the
        /// whole PageEventArgs wrapped as its single constructor argument and the page ID as its
        /// assembly name.
        /// </summary>
        public bool CallOtherPageMethod(string pageID, string pageName, Melralia.Common.Forms.IGrant grant, Melralia.Common.Forms.PageEventArgs args)
        {
            if (!IsPageLicense(pageID))
                return false;

            try
            {
                _callotherpageOpen = true;

                #region 이미 호출 됀 ..
                if (IsExistPage(pageID, false))
                {
                    IPageContainer pageContainer = null;
                    Melralia.Common.Forms.IClient Iclient = GetExistPage(ref pageContainer, pageID);

                    if (Iclient != null)
                    {
                        if (pageContainer != null)
                            pageContainer.Activate();

                        BrowserManager.CurrentPageID = pageID;
                        BrowserManager.CurrentPageName = pageName;

                        OnPageEvent = Iclient.GetPageEventHandler();

                        if (OnPageEvent != null)
                        {
                            OnPageEvent(null, args);
                            Application.DoEvents();
                        }

                        return true;
                    }
                }
                #endregion
                else
                {
                    LoadPageFrom(pageID, pageName, grant, new object[] { args }, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
            finally
            {
                _callotherpageOpen = false;
            }

            return false;
        }


        /// <summary>
        /// Raises the event for an open page, with args wrapped in a new PageEventArgs. A page
        /// missing from the user's menu tree is first looked up in the base menu table, and is
        /// refused with a no-permission message when it is defined there.
        /// </summary>
        public bool CallOtherPageMethod(string pageID, string pageName, Melralia.Common.Forms.IGrant grant, object[] args)
        {
            if (!IsPageLicense(pageID))
                return false;

            try
            {
                _callotherpageOpen = true;

                #region 이미 호출 됀 ..
                if (IsExistPage(pageID, false))
                {
                    IPageContainer pageContainer = null;
                    Melralia.Common.Forms.IClient Iclient = GetExistPage(ref pageContainer, pageID);

                    if (Iclient != null)
                    {
                        if (pageContainer != null) pageContainer.Activate();

                        BrowserManager.CurrentPageID = pageID;
                        BrowserManager.CurrentPageName = pageName;

                        OnPageEvent = Iclient.GetPageEventHandler();
                        if (OnPageEvent != null)
                        {
                            OnPageEvent(null, new Melralia.Common.Forms.PageEventArgs(null, null, args));
                            Application.DoEvents();
                        }
                        return true;
                    }
                }
                #endregion
                else
                {
                    // 다른 사용자 권한으로 Notice, PageMay 등으로 액세스 했을 때
                    // FindTreeNode 했을 때 null이 리턴되었지만, 로그인 사용자의 권한이 없어서 전부 접근할 수 없는데 열림.
                    // 그래서 원인을 수정.
                    #region ERP 가 아닌 경우..

                    UTreeNode treenode = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(pageID);

                    if (treenode == null)
                    {
                        // Single quotes in the ID are doubled before it goes into the literal, so
                        // O'B becomes O''B. String.Format turns a null ID into an empty literal.
                        object isExist = ExecuteScalar(String.Format("SELECT COUNT(*) FROM MA_N_BASEMENU WHERE ID_MENU = '{0}'", pageID == null ? null : pageID.Replace("'", "''")));

                        // Only an int count above zero blocks the load. Any other result lets it
                        // continue with the caller's grant.
                        if (isExist is int && (int)isExist > 0)
                        {
                            // 이를 통해서 MA_N_BASEMENU 에 정의된 메뉴가 존재함을 알 수 있다(일종의 시스템 메뉴이다). 단지 사용자의 GrantMenu 에 없을 뿐이다.

                            MsgHandler.ShowMessage(string.Format("{0} 의 권한이 없습니다.", pageName), this.Font);
                            return false;
                        }
                    }

                    #endregion

                    LoadPageFrom(pageID, pageName, grant, args , true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
            finally
            {
                _callotherpageOpen = false;
            }

            return false;
        }

        /// <summary>
        /// Like the other overloads, except that an open page only gets its current ID updated, not
        /// its name. A new page takes its name and grant from its menu tree node, which therefore
        /// has to exist.
        /// </summary>
        public bool CallOtherPageMethod(string pageID, object[] args)
        {
            if (!IsPageLicense(pageID))
                return false;

            try
            {
                _callotherpageOpen = true;

                #region 이미 호출 됀 ..
                if (IsExistPage(pageID, false))
                {
                    IPageContainer pageContainer = null;
                    Melralia.Common.Forms.IClient Iclient = GetExistPage(ref pageContainer, pageID);

                    if (Iclient != null)
                    {
                        if (pageContainer != null)
                            pageContainer.Activate();

                        BrowserManager.CurrentPageID = pageID;

                        OnPageEvent = Iclient.GetPageEventHandler();
                        if (OnPageEvent != null)
                        {
                            OnPageEvent(null, new Melralia.Common.Forms.PageEventArgs(null, null, args));
                            Application.DoEvents();
                        }
                        return true;
                    }
                }
                #endregion
                else
                {
                    UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(pageID);
                    LoadPageFrom(pageID, node.Text, node, args, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
            finally
            {
                _callotherpageOpen = false;
            }

            return false;
        }

        /// <summary>
        /// Differs from the other overloads in order: the page event is raised first, then the
        /// container is activated and the current ID and name are switched.
        /// </summary>
        public bool CallOtherPageMethod(string pageID, string pageName, object[] args)
        {
            if (!IsPageLicense(pageID))
                return false;

            try
            {
                _callotherpageOpen = true;

                #region 이미 호출 됀 ..
                if (IsExistPage(pageID, false))
                {
                    IPageContainer pageContainer = null;
                    Melralia.Common.Forms.IClient Iclient = GetExistPage(ref pageContainer, pageID);

                    if (Iclient != null)
                    {
                        OnPageEvent = Iclient.GetPageEventHandler();
                        if (OnPageEvent != null)
                        {
                            OnPageEvent(null, new Melralia.Common.Forms.PageEventArgs(null, null, args));
                            Application.DoEvents();
                        }

                        if (pageContainer != null) pageContainer.Activate();

                        BrowserManager.CurrentPageID = pageID;
                        BrowserManager.CurrentPageName = pageName;

                        return true;
                    }
                }
                #endregion
                else
                {
                    UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(pageID);
                    LoadPageFrom(pageID, pageName, node, args, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
            finally
            {
                _callotherpageOpen = false;
            }

            return false;
        }
        
		/// <summary>
		/// Closes the first tab whose ID matches through ClosePage, which lets the page refuse. It
		/// returns true in every case.
		/// </summary>
		public bool UnLoadPage(string pageID, bool notifyCloseEvent)
		{
			UTabPage uTabPage = null;
			int index = -1;

			foreach (UTabPage page in MainBrowser.Manager.UMain.TabControl.TabPages)
			{
				if (page.PageID == pageID)
				{
					uTabPage = page;
					index = MainBrowser.Manager.UMain.TabControl.TabPages.IndexOf(page);
					break;
				}
			}

			if (uTabPage != null) ClosePage(uTabPage, true, true, false);
			return true;
		}

		/// <summary>
		/// Closes the given tab to make room for a new one; the page is still asked and may refuse.
		/// It returns true in every case.
		/// </summary>
		private bool UnLoadMaxOverPage(UTabPage uTabPage)
		{
			if (uTabPage != null) ClosePage(uTabPage, true, true, true);
			return true;
		}

		// MainForm 을 Resource 로 표시하는 도움창 등이며 단순 Client 가 Call 하는 경우이다. 인증체크에서 제외..
		public object LoadHelpWindow(string subPageID, object[] args)
		{
			// Creates the type named by subPageID with args as constructor arguments and returns
			// it without showing it. An unknown type yields null. Policy errors get their own
			// dialog, and other errors go through MsgEnd(ex). Both paths return null.
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgHelpWndLoad, Cursors.WaitCursor);

				object t = null;
				Type type = TypeLoader.GetType(subPageID);

				if (type != null)
					t = Activator.CreateInstance(type, args);

				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgHelpWndLoad);

				return t;
			}
			catch (System.Security.Policy.PolicyException policyException)
			{
				StringBuilder strbuild = new StringBuilder();
				strbuild.AppendLine(Melralia.Browser.Resources.StringResource.GetString("보안정책으로 인하여 현재 화면을 실행할 수 없습니다."));
				strbuild.AppendLine(Melralia.Browser.Resources.StringResource.GetString("보안정책을 확인하시기 바랍니다."));
				strbuild.AppendLine("");
				strbuild.AppendLine("");
				strbuild.Append(policyException.Message);

				MsgHandler.ShowCommon(strbuild.ToString(), Melralia.Browser.Resources.StringResource.GetString("보안정책 오류"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			catch (Exception ex)
			{
				((Melralia.Common.Forms.IMainFrame)this).MsgEnd(ex);
			}

			return null;
		}
		#region - 권한 체크 -

		/// <summary>
		/// Shows the no-licence message and returns false when HasAuthorityPage refuses. While
		/// licensing is off, HasAuthorityPage lets every page through.
		/// </summary>
		private bool IsPageLicense(string pageID)
		{
			if (!HasAuthorityPage(pageID))
			{
				this.ShowMessage(Melralia.Browser.Resources.StringResource.GetString("해당페이지에 대한 라이센스가 없습니다."), Melralia.BravoVex.Erpu.Resource.MainResource.MainTitle);
				return false;
			}

			return true;
		}
		 #endregion


        /// <summary>
        /// Calls the remote method at the business URL synchronously while the busy status is
        /// shown. finally restores the status even when the call throws, and the exception still
        /// reaches the caller.
        /// </summary>
        public object InvokeRemoteMethod(string assemblyFile, string classType, string objectUri, string methodName, object[] args)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
                return RemoteInvoker.InvokeRemoteMethod(WServer.BusinessURL, assemblyFile, 
                    classType, objectUri, methodName, args);
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }


        /// <summary>
        /// Starts the remote call through BeginInvoke on a delegate, which runs it on the thread
        /// pool, and returns at once. The busy status stays until the completion callback fires the
        /// combined handler, where OnRemoteInvokeEnd runs before the caller's handler because it
        /// was added first.
        /// </summary>
        public void InvokeRemoteMethod(string assemblyFile, string classType, string objectUri, string methodName,
            object[] args, Melralia.Common.Forms.InvokeEventHandler handler)
        {
            try
            {
                Melralia.Common.Forms.InvokeEventHandler eh = OnRemoteInvokeEnd;
                eh += handler;

                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                AsyncRemoteInvoker remoteInvoker = new AsyncRemoteInvoker();
                AsyncRemoteInvokeDelegate rid = remoteInvoker.RemoteInvokeMethod;
                string typeName = classType.Remove(0, classType.LastIndexOf(".") + 1);

                InvokeRemoteProcess irp = new InvokeRemoteProcess(eh);
                AsyncCallback acb = new AsyncCallback(irp.InvokeRemoteMethod);

                object stateObject = new object();
                rid.BeginInvoke(WServer.BusinessURL, U.Folders.HostBizLogicFolder, assemblyFile, 
                    classType, objectUri, methodName, args, acb, stateObject);
            }
            catch (Exception ex)
            {
                // If starting the call fails, the status is cleared and the error is rethrown
                // wrapped, with the original as inner exception.
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Clears the busy status when the asynchronous call ends, whatever the outcome. An
        /// exception raised while clearing is shown, not rethrown.
        /// </summary>
        private void OnRemoteInvokeEnd(object sender, Melralia.Common.Forms.InvokeEventArgs e)
        {
            try
            {              
                if (e.IsComplete)
                    MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
                else
                    MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

		public object InvokeRemote_TX(string objectUri, string methodName, object[] args)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}

		public object InvokeRemote_NTX(string objectUri, string methodName, object[] args)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}

        #region #BizOn 실행

        /// <summary>
        /// SP_SelectData 를 실행을 함.
        /// </summary>
        /// <param name="spinfo"></param>
        /// <returns></returns>
        public object ExecuteDataReader(Melralia.Common.Util.SpInfo spinfo)
        {
            // Every data wrapper in this region follows one pattern: set the busy status, call
            // DataHelperManager, clear the status in finally, and let any exception reach the
            // caller.
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecuteDataReader(spinfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }


        public object ExecuteScalar(Melralia.Common.Util.SpInfo spinfo)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecuteScalar(spinfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        public object FillDataSet(Melralia.Common.Util.SpInfoCollection spCollection)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataSet(spCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        /// <summary>
        /// SP_SelectData 를 실행하고 DataSet 을 가져옴
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object FillDataSet(string spname, object[] parameters)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataSet(spname, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        /// <summary>
        /// SP_SelectData 를 실행하고 DataTable 를 가져옴
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string query)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                // The query overloads cast the result to DataTable here and to DataSet in
                // FillDataSet(string), while the SpInfo overloads return the helper's object as it
                // is.
                return (DataTable)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataTable(query);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        public object FillDataTable(Melralia.Common.Util.SpInfo spinfo)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataTable(spinfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        /// <summary>
        /// SP_SelectData 를 실행하고 DataSet 를 가져옴
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataSet FillDataSet(string query)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return (DataSet)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataSet(query);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        /// <summary>
        /// SP_SelectData 를 실행하고 DataTable 의 첫번째 행을 가져옴
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public object ExecuteScalar(string query)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecuteScalar(query);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }


        public object Save(Melralia.Common.Util.SpInfoCollection spCollection)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.Save(spCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }


        public object Save(Melralia.Common.Util.SpInfo spinfo)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.Save(spinfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

        /// <summary>
        /// SP_Execute 를 실행을 함.
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecSp(string spname, object[] parameters)
        {
            try
            {
                MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);

                // Passes the procedure name and the positional parameters through unchanged, under
                // the same busy-status bracket.
                return Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp(spname, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
            }
        }

		#endregion

		#region Invoke

		public object Invoke(string[] sQuerys)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}

		public object Invoke(string sQuery)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}

		public object Invoke(string sProcedureName, object[] oParam)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}

		public object Invoke(string[] sProcedureNames, object[] oParams)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}

		public object Invoke(string assemblyName, string classType, string methodName, object[] param)
		{
			try
			{
				MsgStart(Melralia.Common.Forms.MsgActionType.MsgRun, Cursors.WaitCursor);
				return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				MsgEnd(Melralia.Common.Forms.MsgActionType.MsgRun);
			}
		}
		#endregion

		#region DD
		/// <summary>
		/// 컨테이너에 들어있는 컨트롤의 텍스트를 DD로 변환한다.
		/// </summary>
		/// <param name="container"></param>
		public void InitDD(Control container)
		{
			// 1. VIEW단에 들어있는 컨트롤을 모두 검색
			foreach (Control ctr in container.Controls)
			{
				#region #항목설명보기-1 : 검색
				Type ct = ctr.GetType();
				// Controls whose type name contains the common Title path are left untouched.
				// Layout controls are walked item by item between BeginUpdate and EndUpdate, so
				// they lay out once at the end instead of after every caption change.
				int i1 = ct.FullName.IndexOf("Melralia.Common.Forms.Title");
				if (i1 > -1)
				{ }
				else if (ctr is DevExpress.XtraLayout.LayoutControl)
				{
					DevExpress.XtraLayout.LayoutControl gbx = (DevExpress.XtraLayout.LayoutControl)ctr;

					gbx.BeginUpdate();
					foreach (DevExpress.XtraLayout.BaseLayoutItem baseitem in gbx.Items)
					{
						if (baseitem.IsGroup)
							InitDD22((DevExpress.XtraLayout.LayoutControlGroup)baseitem);
						else
							InitDD33(baseitem);
					}
					gbx.EndUpdate();

				}
				else if ((ctr is System.Windows.Forms.Panel && !(ctr is TabPage)) || ctr is TabControl || ctr is TableLayoutPanel || ctr is FlowLayoutPanel)
				{
					// Containers are walked recursively. TabPage is excluded here because it
					// derives from Panel; InitDD3 handles it instead and also translates its
					// caption.
					InitDD2(ctr);
				}
				else if (ctr is SplitContainer)
				{
					SplitContainer splitContainer = ctr as SplitContainer;

					// Both panels of a split container are walked separately.
					InitDD2(splitContainer.Panel1);
					InitDD2(splitContainer.Panel2);
				}
				else
					InitDD3(ctr);
				#endregion
			}
		}
		#region LayoutControl
		/// <summary>
		/// gbx가 layout control이면 gbx에 속한 LayoutControlGroup을 마치 Panel처럼 처리해준다.
		/// </summary>	
		private void InitDD22(DevExpress.XtraLayout.LayoutControlGroup container)
		{
			//Panel처럼 취급하되, Panel 의 Controls 프로퍼티 대신 Items 프로퍼티를 사용한다.
			foreach (DevExpress.XtraLayout.BaseLayoutItem item in container.Items)
			{
				// Each item goes through InitDD33 first. Its own caption is then translated when
				// visible, and the customization text is kept equal to the translated caption.
				InitDD33(item);	// 컨트롤 별로 분리.
				if (item.TextVisible)
				{
                    item.Text = DD(item.Text);
					item.CustomizationFormText = item.Text;
				}
			}
		}
		
		/// <summary>
		/// 여기서 올라오는 item이 group일경우에 InitDD22(LayoutControlGroup container) 를 불러주고
		/// 그렇지 않은 InitDD3 메소드로 가서 ctr이 item인지 컨트롤인지 확인한다.
		/// </summary>
		/// <param name="item"></param>
		private void InitDD33(DevExpress.XtraLayout.BaseLayoutItem item)
		{
			//Ctrl에서 item 을 받아왔으니 item이 group인지 확인한다.( ex 옵션적용 - gbx - group으로 해당건 InitDD22호출)
			if (item.IsGroup)
			{
				// Groups recurse back into InitDD22. Any other item is cast to LayoutControlItem,
				// and the control it hosts is handled by InitDD3.
				InitDD22((DevExpress.XtraLayout.LayoutControlGroup)item);
			}
			//group이 아니면 InitDD3 메소드 호출 후 DD 적용
			else
			{
				DevExpress.XtraLayout.LayoutControlItem item2 = (DevExpress.XtraLayout.LayoutControlItem)item;
				Control ctr = item2.Control;

				InitDD3(ctr);
				if (item2.TextVisible)
				{
                    item2.Text = DD(item2.Text);
					item2.CustomizationFormText = item2.Text;
				}
			}
		}
		#endregion

		/// <summary>
		/// Translates the text of buttons, check boxes, radio buttons, labels and tab pages, and
		/// recurses into containers. Other control types are left as they are.
		/// </summary>
		private void InitDD3(Control ctr)
		{
			// A layout control reaching this point has its child controls walked through InitDD2.
			if (ctr is DevExpress.XtraLayout.LayoutControl)
			{
				InitDD2(ctr);
			}
			if (ctr is System.Windows.Forms.Panel && !(ctr is TabPage) || ctr is TabControl || ctr is TableLayoutPanel || ctr is FlowLayoutPanel)
			{
				InitDD2(ctr);
			}
			#region change
			else if (ctr is SplitContainer)
			{
				SplitContainer splitContainer = ctr as SplitContainer;

				InitDD2(splitContainer.Panel1);
				InitDD2(splitContainer.Panel2);
			}
			else if (ctr is TabPage)
			{
				ctr.Text = DD(ctr.Text);
				InitDD2(ctr);
			}
			#endregion
			else if (ctr is Button || ctr is CheckBox || ctr is RadioButton)
			{
				ctr.Text = DD(ctr.Text);
			}
			else if (ctr is Label)
			{
				ctr.Text = DD(ctr.Text);
				
				#region #BIT - #다국어
				// For languages other than Language.KR, labels stop resizing to their text and
				// show an ellipsis instead, so a longer translation keeps the designed layout.
				if (Melralia.Common.Forms.Global.CurLanguage != Melralia.Common.Forms.Language.KR)
				{
					((Label)ctr).AutoSize = false;
					((Label)ctr).AutoEllipsis = true;
				}
				#endregion
			}
		}

		/// <summary>
		/// Walks the direct children of a container. Layout controls are handled item by item;
		/// everything else goes through InitDD3, which recurses further.
		/// </summary>
		private void InitDD2(Control container)
		{
			#region change
			foreach (Control ctr in container.Controls)
			{
				if (ctr is DevExpress.XtraLayout.LayoutControl)
				{
					DevExpress.XtraLayout.LayoutControl gbx = (DevExpress.XtraLayout.LayoutControl)ctr;
					gbx.BeginUpdate();
					//gbx 를 처리할 필드 생성
					foreach (DevExpress.XtraLayout.BaseLayoutItem item in gbx.Items)
					{
						if (item.IsGroup)
							InitDD22((DevExpress.XtraLayout.LayoutControlGroup)item);
						else
							InitDD33(item);
					}
					gbx.EndUpdate();
				}
				else
				{
					InitDD3(ctr);
				}
			}
			#endregion
		}

        /// <summary>
        /// Looks up dictionary text for a caption. The original caption comes back when the
        /// dictionary is not loaded, the result is empty, the result starts with "MA" and is longer
        /// than two characters, or any step throws.
        /// </summary>
        public string DD(string ddKey)
		{
			try
			{
                if (LoginForm.DDData == null)
                    return ddKey;
                    
				string key = ddKey.Trim();
                string module = Melralia.Common.Forms.Global.MainFrame.CurrentModule;

                if(string.IsNullOrEmpty(Melralia.Common.Forms.Global.MainFrame.CurrentModule))
                    module = "MA";

                // The trimmed key is prefixed with the current module, or "MA" when there is none.
                // For module "FI" and caption " Name ", the lookup key is "FIName".
                // DDConverter.GapAdd then adjusts the result against the untrimmed caption.
                string result = LoginForm.DDData.NM_KR(string.Format("{0}{1}", module, key)); // DD Cache 프록시
                result = Melralia.BravoVex.Erpu.Util.DDConverter.GapAdd(ddKey, result);

                // A result such as "MAName", longer than two characters and starting with "MA", is
                // discarded, and the original caption is kept.
                if (result.Length > 2 && result.Substring(0, 2) == "MA")
                    return ddKey;

                return string.IsNullOrEmpty(result) ? ddKey : result;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
                return ddKey;
			}
		}

        [Obsolete("대신 DD(string) 을 사용하세요.")]
        public string GetDataDictionaryItem(string ddKey)
		{
			return DD(ddKey);
		}

		/// <summary>
		/// The key is the module plus the upper-cased, trimmed name, so "FI" and " name " give
		/// "FINAME". Setting DataDictionaryDebug to "true" prefixes "D_" so dictionary-sourced text
		/// can be spotted on screen.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.GetDataDictionaryItem(string module, string name)
		{
			try
			{
				if (LoginForm.DDData == null)
					return name;

                if (ConfigurationManager.AppSettings["DataDictionaryDebug"] == "true")
                    return "D_" + LoginForm.DDData.NM_KR(module + name.ToUpper().Trim());
                else
                    return LoginForm.DDData.NM_KR(module + name.ToUpper().Trim());
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return name;
			}
		}

		/// <summary>
		/// Same lookup with the enum's name as the prefix, since concatenating an enum with a
		/// string uses its ToString name. There is no dictionary null check here, so a missing
		/// dictionary returns the name through the catch.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.GetDataDictionaryItem(Melralia.Common.Forms.DataDictionaryTypes dicType, string name)
		{
			try
			{
                if (ConfigurationManager.AppSettings["DataDictionaryDebug"] == "true")
                    return "D_" + LoginForm.DDData.NM_KR(dicType + name.ToUpper().Trim());
                else
                    return LoginForm.DDData.NM_KR(dicType + name.ToUpper().Trim());
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return name;
			}
		}

		/// <summary>
		/// Forwards to the private lookup; any failure returns the name unchanged.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.GetMessageDictionaryItem(string name)
		{
			try
			{
				return GetMessageDictionaryItem(name);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return name;
			}
		}

		/// <summary>
		/// The replacement overloads fill placeholders through MessageConverter.Replace and skip
		/// the debug prefix.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.GetMessageDictionaryItem(string name, object replace)
		{
			try
			{
				return Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(name, replace);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return name;
			}
		}

		string Melralia.Common.Forms.IMainFrame.GetMessageDictionaryItem(string name, object[] replace)
		{
			try
			{
				return Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(name, replace);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return name;
			}
		}

		/// <summary>
		/// Trims the name and looks it up as a system message. Setting MessageDictionaryDebug to
		/// "true" prefixes "M_". Any failure returns the name unchanged.
		/// </summary>
		private string GetMessageDictionaryItem(string name)
		{
			try
			{
				string key = name.Trim();
				
				if (ConfigurationManager.AppSettings["MessageDictionaryDebug"] == "true")
					return string.Format("M_{0}", LoginForm.MessageData.SystemMessage(key));
				else
					return LoginForm.MessageData.SystemMessage(key);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return name;
			}
		}

		/// <summary>
		/// The existence checks upper-case the name, or the name after replacement, before asking
		/// the message store. Errors count as not found.
		/// </summary>
		bool Melralia.Common.Forms.IMainFrame.Contains_MessageDictionaryItem(string name)
		{
			try
			{
				return LoginForm.MessageData.ContainsMessage(name.ToUpper());
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return false;
			}
		}

		bool Melralia.Common.Forms.IMainFrame.Contains_MessageDictionaryItem(string name, object replace)
		{
			try
			{
				return LoginForm.MessageData.ContainsMessage(Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(name, replace).ToUpper());
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return false;
			}
		}

		bool Melralia.Common.Forms.IMainFrame.Contains_MessageDictionaryItem(string name, object[] replace)
		{
			try
			{
				return LoginForm.MessageData.ContainsMessage(Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(name, replace).ToUpper());
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return false;
			}
		}
		#endregion

		#region #항목검사-13 : 공통메세지
		/// <summary>
		/// Maps each common message to its dictionary code and passes up to two parameters. Callers
		/// must supply as many paras as the chosen case reads, or indexing throws. Unmapped values
		/// return DialogResult.None without showing anything.
		/// </summary>
		public DialogResult ShowMessage(Melralia.Common.Forms.공통메세지 msg, params string[] paras)
		{
			switch (msg)
			{
				case Melralia.Common.Forms.공통메세지.입력되지않았습니다://
					// The code prefix decides the style: WK1 codes show OK with a warning icon,
					// QY2 codes show Yes/No with a question icon, and IK1 codes show OK with an
					// information icon.
					return this.ShowMessage("WK1_001", paras[0]);

				case Melralia.Common.Forms.공통메세지.은는필수입력항목입니다://
					return this.ShowMessage("WK1_002", paras[0]);

				case Melralia.Common.Forms.공통메세지.필수입력항목이입력되지않았습니다://
					return this.ShowMessage("WK1_003");

				case Melralia.Common.Forms.공통메세지.값이입력되지않았습니다://
					return this.ShowMessage("WK1_004", paras[0]);

				case Melralia.Common.Forms.공통메세지.을를확인하세요://
					return this.ShowMessage("WK1_005", paras[0]);

				case Melralia.Common.Forms.공통메세지.선택되지않았습니다://
					return this.ShowMessage("WK1_006", paras[0]);

				case Melralia.Common.Forms.공통메세지.필수사항이모두선택되지않았습니다://
					return this.ShowMessage("WK1_007");

				case Melralia.Common.Forms.공통메세지.이는그값과같지않습니다://
					// Two-value messages are passed as an object[], so both placeholders get
					// filled.
					return this.ShowMessage("WK1_008", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.를선택하세요://
					return this.ShowMessage("WK1_009", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.해당데이타가존재하지않습니다://
					return this.ShowMessage("EK1_001");

				case Melralia.Common.Forms.공통메세지.이미사용중인값입니다://
					return this.ShowMessage("EK1_002");

				case Melralia.Common.Forms.공통메세지.저장하시겠습니까://
					return this.ShowMessage("QY2_001");

				case Melralia.Common.Forms.공통메세지.프로그램을종료하시겠습니까://
					return this.ShowMessage("QY2_003");

				case Melralia.Common.Forms.공통메세지.삭제하시겠습니까://
					return this.ShowMessage("QY2_004");

				case Melralia.Common.Forms.공통메세지.삭제되었습니다://
					return this.ShowMessage("IK1_001");

				case Melralia.Common.Forms.공통메세지.저장되었습니다://
					return this.ShowMessage("IK1_002");

				case Melralia.Common.Forms.공통메세지.선택된데이터가없습니다://
					return this.ShowMessage("IK1_003");

				case Melralia.Common.Forms.공통메세지.총건이조회되었습니다://
					return this.ShowMessage("IK1_004", paras[0]);

				case Melralia.Common.Forms.공통메세지.조회건이없습니다://
					return this.ShowMessage("IK1_005");

				case Melralia.Common.Forms.공통메세지.조회조건을정확히입력하세요://
					return this.ShowMessage("IK1_007");

				case Melralia.Common.Forms.공통메세지.조회할데이터가없습니다://
					return this.ShowMessage("IK1_008");

				case Melralia.Common.Forms.공통메세지.인쇄할목록이없습니다://
					return this.ShowMessage("IK1_013");

				case Melralia.Common.Forms.공통메세지.건을인쇄합니다://
					return this.ShowMessage("IK1_014", paras[0]);
				case Melralia.Common.Forms.공통메세지.이는그값과같습니다://
					return this.ShowMessage("WK1_015", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.이는그값보다작습니다://
					return this.ShowMessage("WK1_016", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.이는그값보다작거나같습니다://
					return this.ShowMessage("WK1_017", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.이는그값보다큽니다://
					return this.ShowMessage("WK1_008", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.이는그값보다크거나같습니다://
					return this.ShowMessage("WK1_018", new object[] { paras[0], paras[1] });

				case Melralia.Common.Forms.공통메세지.최대File크기를초과하였습니다:
					return this.ShowMessage("IK1_016", paras[0]);

				default:
					return DialogResult.None;
			}
		}
		#endregion

		public void ShowHistoryDialog(string pageID, string pageName)
		{
		}

		public System.Drawing.Font GetFont
		{
			get { return Melralia.Common.Repository.ClientRepository.Font; }
		}

		#region #항목설명보기-19
		/// <summary>
		/// Runs the grid's own verification. On failure it shows a message naming the offending
		/// columns, selects the failing cell, focuses the grid and returns false. A grid with a
		/// null DataSource passes without checks. The argument is expected to be that grid type.
		/// </summary>
		public bool VerifyGrid(Control flexGrid)
		{
			Selneza.FlexGrid.FlexGrid grid = flexGrid as Selneza.FlexGrid.FlexGrid;

			if (grid.DataSource == null)
				return true;

			int nRow;
			string[] strColName;

			switch (grid.Check_Verify(out nRow, out strColName))
			{
				// 1 means valid. -1 and -2 report one or more columns with their captions joined
				// by " + ", so captions Qty and Price give "Qty + Price".
				case 1:
					break;

				case -1:
					string strColNameKor;
					strColNameKor = grid.Cols[strColName[0]].Caption;
					for (int nCnt = 1; nCnt < strColName.Length; nCnt++)
					{
						strColNameKor = strColNameKor + " + " + grid.Cols[strColName[nCnt]].Caption;
					}
					// -1 reports the joined caption with WK1_004, and -2 with WK1_001.
					this.ShowMessage("WK1_004", strColNameKor);
					grid.Select(nRow, strColName[0]);
					grid.Focus();
					return false;

				case -2:
					strColNameKor = grid.Cols[strColName[0]].Caption;
					for (int nCnt = 1; nCnt < strColName.Length; nCnt++)
					{
						strColNameKor = strColNameKor + " + " + grid.Cols[strColName[nCnt]].Caption;
					}
					this.ShowMessage("WK1_001", strColNameKor);
					grid.Select(nRow, strColName[0]);
					grid.Focus();
					return false;

				case -3:
					// -3 is a comparison failure. strColName holds the left column, then the right
					// column or a literal value, then the comparator name.
					string comparator = strColName[2];
					string strColNameKor2, strColNameKor3;
					// Header text is read from the last fixed row when sums sit at the top, and
					// otherwise from the row before it.
					if (grid.SumPosition == Selneza.FlexGrid.SumPositionEnum.Top) strColNameKor2 = grid[grid.Rows.Fixed - 1, strColName[0]].ToString();
					else strColNameKor2 = grid[grid.Rows.Fixed - 2, strColName[0]].ToString();

					// When the right operand is not a column of the grid, it is shown as the
					// literal text itself.
					if (grid.Cols[strColName[1]] != null)
						if (grid.SumPosition == Selneza.FlexGrid.SumPositionEnum.Top) strColNameKor3 = grid[grid.Rows.Fixed - 1, strColName[1]].ToString();
						else strColNameKor3 = grid[grid.Rows.Fixed - 2, strColName[1]].ToString();
					else strColNameKor3 = strColName[1];

					// Each comparator name selects one common message. An unknown name shows
					// nothing, but the cell is still selected and false returned.
					switch (comparator)
					{
						case "Equal":
							this.ShowMessage(Melralia.Common.Forms.공통메세지.이는그값과같습니다, strColNameKor2, strColNameKor3);
							break;
						case "NotEqual":
							this.ShowMessage(Melralia.Common.Forms.공통메세지.를선택하세요, strColNameKor2, strColNameKor3);
							break;
						case "Less":
							this.ShowMessage(Melralia.Common.Forms.공통메세지.이는그값보다작습니다, strColNameKor2, strColNameKor3);
							break;
						case "LessOrEqual":
							this.ShowMessage(Melralia.Common.Forms.공통메세지.이는그값보다작거나같습니다, strColNameKor2, strColNameKor3);
							break;
						case "Greater":
							this.ShowMessage(Melralia.Common.Forms.공통메세지.이는그값보다큽니다, strColNameKor2, strColNameKor3);
							break;
						case "GreaterOrEqual":
							this.ShowMessage(Melralia.Common.Forms.공통메세지.이는그값보다크거나같습니다, strColNameKor2, strColNameKor3);
							break;
					}
					grid.Select(nRow, strColName[0]);
					grid.Focus();
					return false;
			}

			// Any verification code other than -1, -2 or -3 counts as valid.
			return true;
		}
		#endregion

		/// <summary>
		/// Module of the current page: the menu tree node's Module when the ID is in the tree,
		/// otherwise the text between the first and second underscore of the ID. For "P_FI_ACF01",
		/// i = 1 and j = 4, giving "FI".
		/// </summary>
		public string CurrentModule
		{
			get
			{
                if ((object)BrowserManager.CurrentPageID == null)
                    return String.Empty;

                if (MainBrowser.Manager.UMain.SideBar == null)
					return String.Empty;

                UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(BrowserManager.CurrentPageID);

				if (node == null)
				{
                    if (BrowserManager.CurrentPageID == null || BrowserManager.CurrentPageID.Trim().Equals(""))
						return String.Empty;

                    // An ID with no underscore gives an empty module.
                    int i = BrowserManager.CurrentPageID.IndexOf("_");
					if (i < 0)
						return String.Empty;

                    int j = BrowserManager.CurrentPageID.IndexOf("_", i + 1);
                    return BrowserManager.CurrentPageID.Substring(i + 1, j - i - 1);
				}
				else
				{
					return node.Module;
				}
			}
		}

		public string CurrentPageName
		{
            get { return BrowserManager.CurrentPageName; }
		}

		/// <summary>
		/// Delegates to the static ShowMessage helper with this form as owner. Errors are shown and
		/// None is returned.
		/// </summary>
		DialogResult Melralia.Common.Forms.IMainFrame.ShowMessageBox(int messageType, string message)
		{
			try
			{
				return Melralia.Browser.ShowMessage.ShowMessageBox(messageType, message, this);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		#region #항목설명보기-24, 25, 26

		/// <summary>
		/// Codes that start with one of the twenty recognised prefixes (I, E, Q, S or W followed by
		/// K1, Y2, K2 or Y3) take their buttons and icon from the code. Any other code is shown as
		/// an information box with OK.
		/// </summary>
		public DialogResult ShowMessage(string code)
		{
			try
			{
				if (code.StartsWith("IK1") ||
					code.StartsWith("IY2") ||
					code.StartsWith("IK2") ||
					code.StartsWith("IY3") ||
					code.StartsWith("EK1") ||
					code.StartsWith("EY2") ||
					code.StartsWith("EK2") ||
					code.StartsWith("EY3") ||
					code.StartsWith("QK1") ||
					code.StartsWith("QY2") ||
					code.StartsWith("QK2") ||
					code.StartsWith("QY3") ||
					code.StartsWith("SK1") ||
					code.StartsWith("SY2") ||
					code.StartsWith("SK2") ||
					code.StartsWith("SY3") ||
					code.StartsWith("WK1") ||
					code.StartsWith("WY2") ||
					code.StartsWith("WK2") ||
					code.StartsWith("WY3")
				   )
				{
					// For example, "EK2_010" gives OK/Cancel through "K2" and the stop icon
					// through "E".
					return ShowMsg(code, null, GetMsgButton(code), GetMsgIcon(code));
				}
				else
				{
					// GetMsgButton("IK1") yields OK, and GetMsgIcon("I") the information icon.
					return ShowMsg(code, null, GetMsgButton("IK1"), GetMsgIcon("I"));
				}
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		/// <summary>
		/// No prefix check here. An unrecognised code still runs through GetMsgButton and
		/// GetMsgIcon, which fall back to OK and the information icon.
		/// </summary>
		public DialogResult ShowMessage(string code, object replace)
		{
			try
			{
				return ShowMsg(code, replace, GetMsgButton(code), GetMsgIcon(code));
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		public DialogResult ShowMessage(string code, object[] replace)
		{
			try
			{
				return ShowMsg(code, replace, GetMsgButton(code), GetMsgIcon(code));
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		/// <summary>
		/// iconbuttontype does double duty. If it starts with a recognised prefix, it only chooses
		/// buttons and icon. Otherwise it is used as the replacement value and the code decides the
		/// style. A null value gives OK and the information icon.
		/// </summary>
		DialogResult Melralia.Common.Forms.IMainFrame.ShowMessage(string code, string iconbuttontype)
		{
			try
			{
				if (iconbuttontype != null)
				{
					if (iconbuttontype.StartsWith("IK1") ||
						iconbuttontype.StartsWith("IY2") ||
						iconbuttontype.StartsWith("IK2") ||
						iconbuttontype.StartsWith("IY3") ||
						iconbuttontype.StartsWith("EK1") ||
						iconbuttontype.StartsWith("EY2") ||
						iconbuttontype.StartsWith("EK2") ||
						iconbuttontype.StartsWith("EY3") ||
						iconbuttontype.StartsWith("QK1") ||
						iconbuttontype.StartsWith("QY2") ||
						iconbuttontype.StartsWith("QK2") ||
						iconbuttontype.StartsWith("QY3") ||
						iconbuttontype.StartsWith("SK1") ||
						iconbuttontype.StartsWith("SY2") ||
						iconbuttontype.StartsWith("SK2") ||
						iconbuttontype.StartsWith("SY3") ||
						iconbuttontype.StartsWith("WK1") ||
						iconbuttontype.StartsWith("WY2") ||
						iconbuttontype.StartsWith("WK2") ||
						iconbuttontype.StartsWith("WY3")
					   )
					{
						return ShowMsg(code, null, GetMsgButton(iconbuttontype), GetMsgIcon(iconbuttontype));
					}
					else
					{
						return ShowMsg(code, iconbuttontype, GetMsgButton(code), GetMsgIcon(code));
					}
				}
				else
				{
					return ShowMsg(code, null, GetMsgButton(iconbuttontype), GetMsgIcon(iconbuttontype));
				}
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		/// <summary>
		/// Here iconbuttontype always chooses the style, while replace fills the message.
		/// </summary>
		DialogResult Melralia.Common.Forms.IMainFrame.ShowMessage(string code, object replace, string iconbuttontype)
		{
			try
			{
				return ShowMsg(code, replace, GetMsgButton(iconbuttontype), GetMsgIcon(iconbuttontype));
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		DialogResult Melralia.Common.Forms.IMainFrame.ShowMessage(string code, object[] replace, string iconbuttontype)
		{
			try
			{
				return ShowMsg(code, replace, GetMsgButton(iconbuttontype), GetMsgIcon(iconbuttontype));
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}


		/// <summary>
		/// Fills placeholders through MessageConverter.Replace and removes every '@' from the
		/// result before showing the box with an empty caption.
		/// </summary>
		private DialogResult ShowMsg(string code, object replace, MessageBoxButtons button, MessageBoxIcon icon)
		{
			try
			{
				string message = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
				return MsgHandler.ShowCommon(message.Replace("@", ""), "", button, icon);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private DialogResult ShowMsg(string code, object[] replace, MessageBoxButtons button, MessageBoxIcon icon)
		{
			try
			{
				string message = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
				return MsgHandler.ShowCommon(message.Replace("@", ""), "", button, icon);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region #항목설명보기-27

		/// <summary>
		/// Shows the message through MsgHandler.ShowInit instead of a modal box. CloseMessage2
		/// later closes it through CloseInit.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.ShowMessage2(string code, object replace)
		{
			try
			{
				string message = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
				MsgHandler.ShowInit(message);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		void Melralia.Common.Forms.IMainFrame.ShowMessage2(string code, object[] replace)
		{
			try
			{
				string message = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
				MsgHandler.ShowInit(message);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		void Melralia.Common.Forms.IMainFrame.ShowMessageKor(string msg)
		{
			try
			{
				MsgHandler.ShowCommon(msg);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		void Melralia.Common.Forms.IMainFrame.CloseMessage2()
		{
			try
			{
				MsgHandler.CloseInit();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Reads characters 1 and 2 of the code: "K1" gives OK, "K2" OK/Cancel, "Y2" Yes/No, "Y3"
		/// Yes/No/Cancel, and anything else OK. A null code, or one whose trimmed length is one or
		/// less, keeps OK.
		/// </summary>
		private MessageBoxButtons GetMsgButton(string code)
		{
			MessageBoxButtons button = MessageBoxButtons.OK;
			if (code != null && code.Trim().Length > 1)//IK1,EK1,QK1,WK1,SK1
			{
				switch (code.Substring(1, 2))
				{
					case "K1":
						button = MessageBoxButtons.OK;
						break;
					case "K2":
						button = MessageBoxButtons.OKCancel;
						break;
					case "Y2":
						button = MessageBoxButtons.YesNo;
						break;
					case "Y3":
						button = MessageBoxButtons.YesNoCancel;
						break;
				}
			}
			return button;
		}

		private MessageBoxIcon GetMsgIcon(string code)
		{
			MessageBoxIcon icon = MessageBoxIcon.Asterisk;
			if (code != null)
			{
				switch (code.Substring(0, 1))
				{
					case "I":
						icon = MessageBoxIcon.Asterisk;
						break;
					case "E":
						icon = MessageBoxIcon.Hand;
						break;
					case "Q":
						icon = MessageBoxIcon.Question;
						break;
					case "S":
						icon = MessageBoxIcon.Hand;
						break;
					case "W":
						icon = MessageBoxIcon.Exclamation;
						break;

				}
			}
			return icon;
		}
		#endregion

		#region #항목설명보기-28
		/// <summary>
		/// Detail messages follow the same code-based style rules and pass the detail text to
		/// MsgHandler.ShowDetail together with the filled message.
		/// </summary>
		DialogResult Melralia.Common.Forms.IMainFrame.ShowDetailMessage(string code, string detail)
		{
			try
			{
				return ShowDetailMsg(code, null, detail);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		DialogResult Melralia.Common.Forms.IMainFrame.ShowDetailMessage(string code, object replace, string detail)
		{
			try
			{
				return ShowDetailMsg(code, replace, detail);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		DialogResult Melralia.Common.Forms.IMainFrame.ShowDetailMessage(string code, object replace, string detail, string iconbuttontype)
		{
			try
			{
				return ShowDetailMsg(code, replace, detail, iconbuttontype);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		DialogResult Melralia.Common.Forms.IMainFrame.ShowDetailMessage(string code, object[] replace, string detail)
		{
			try
			{
				return ShowDetailMsg(code, replace, detail);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		DialogResult Melralia.Common.Forms.IMainFrame.ShowDetailMessage(string code, object[] replace, string detail, string iconbuttontype)
		{
			try
			{
				return ShowDetailMsg(code, replace, detail, iconbuttontype);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return DialogResult.None;
			}
		}

		/// <summary>
		/// Works like ShowMsg, but it does not strip '@' and it passes the detail text through.
		/// </summary>
		private DialogResult ShowDetailMsg(string code, object replace, string detail)
		{
			string text = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
			return MsgHandler.ShowDetail(text, detail, GetMsgButton(code), GetMsgIcon(code));
		}

		private DialogResult ShowDetailMsg(string code, object replace, string detail, string iconbuttontype)
		{
			string text = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
			return MsgHandler.ShowDetail(text, detail, GetMsgButton(iconbuttontype), GetMsgIcon(iconbuttontype));
		}

		private DialogResult ShowDetailMsg(string code, object[] replace, string detail)
		{
			string text = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
			return MsgHandler.ShowDetail(text, detail, GetMsgButton(code), GetMsgIcon(code));
		}

		private DialogResult ShowDetailMsg(string code, object[] replace, string detail, string iconbuttontype)
		{
			string text = Melralia.BravoVex.Erpu.Util.MessageConverter.Replace(code, replace);
			return MsgHandler.ShowDetail(text, detail, GetMsgButton(iconbuttontype), GetMsgIcon(iconbuttontype));
		}
		#endregion

		#region #항목설명보기-31
		void Melralia.Common.Forms.IMainFrame.ShowStatusBarMessage(int messageType, string message)
		{
			try
			{
				Melralia.Browser.ShowMessage.ShowStatusBarMessage(messageType, message, this);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}
		#endregion

		#region #항목설명보기-32
		/// <summary>
		/// Enables or disables one header toolbar button by its ID. Errors are shown, not thrown.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.SetToolBarButtonState(string toolBarID, bool enabled)
		{
			try
			{
				MainBrowser.Manager.UMainForm.SearchBar.SetMainToolBarButtonState(toolBarID, enabled);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// The status-bar setters do nothing when the main view has no status bar.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.SetStatusBarMessage(string message)
		{
			try
			{
				if (MainBrowser.Manager.UMain.StatusBar != null)
					MainBrowser.Manager.UMain.StatusBar.TextMessage = message;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		void Melralia.Common.Forms.IMainFrame.SetProgressBarValue(int progressMax, int progressValue)
		{
			try
			{
				if (MainBrowser.Manager.UMain.StatusBar != null)
					MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(progressMax, progressValue);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// The shorter MsgStart overloads all funnel into the (msgID, replace, cursor) form, using
		/// the wait cursor unless one is given.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.MsgStart(string msgID)
		{
			try
			{
				((Melralia.Common.Forms.IMainFrame)this).MsgStart(msgID, null, Cursors.WaitCursor);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		void Melralia.Common.Forms.IMainFrame.MsgStart(string msgID, string replace)
		{
			try
			{
				((Melralia.Common.Forms.IMainFrame)this).MsgStart(msgID, replace, Cursors.WaitCursor);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		void Melralia.Common.Forms.IMainFrame.MsgStart(string msgID, Cursor cursor)
		{
			try
			{
				((Melralia.Common.Forms.IMainFrame)this).MsgStart(msgID, null, cursor);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// Sets the cursor on the form and on the selected page, then puts the dictionary message
		/// for msgID in the status bar, with every '@' replaced by replace.ToString(). DoEvents
		/// lets the change paint before a long call starts.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.MsgStart(string msgID, string replace, Cursor cursor)
		{
			try
			{
				this.Cursor = cursor;
				object userControl = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
				if (userControl != null)
				{
					if (userControl is UserControl)
						((UserControl)userControl).Cursor = cursor;
				}
				if (MainBrowser.Manager.UMain.StatusBar != null)
				{
					string message = this.GetMessageDictionaryItem(msgID);
					if (replace != null)
						message = message.Replace("@", replace.ToString());
					MainBrowser.Manager.UMain.StatusBar.TextMessage = message;
				}

				Application.DoEvents();
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// Marks the status as an error first, then shows the exception through ShowErrorMessage,
		/// using the help-window title as caption.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.MsgEnd(System.Exception ex)
		{
			try
			{
				this.MsgEnd(Melralia.Common.Forms.MsgActionType.MsgError);
				((Melralia.Common.Forms.IMainFrame)this).ShowErrorMessage(ex, Melralia.BravoVex.Erpu.Resource.HelpFormResource.HelpTitle);
			}
			catch (Exception e)
			{
				MsgHandler.ShowError(e);
			}
		}

		void Melralia.Common.Forms.IMainFrame.MsgEnd(string msgID)
		{
			try
			{
				((Melralia.Common.Forms.IMainFrame)this).MsgEnd(msgID, null);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// Mirror of MsgStart: the default cursor on the form and the selected page, and the
		/// dictionary message for msgID in the status bar.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.MsgEnd(string msgID, string replace)
		{
			try
			{
				this.Cursor = Cursors.Default;
				object userControl = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
				if (userControl != null)
				{
					if (userControl is UserControl)
						((UserControl)userControl).Cursor = Cursors.Default;
				}
				if (MainBrowser.Manager.UMain.StatusBar != null)
				{
					string message = this.GetMessageDictionaryItem(msgID);
					if (replace != null)
						message = message.Replace("@", replace.ToString());
					MainBrowser.Manager.UMain.StatusBar.TextMessage = message;
				}

				Application.DoEvents();
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// Progress goes to 25 of 100 at once, and to 50 for the run, page-call and help-window
		/// types. The text depends on the type, and MsgClear empties it. Unlike the IMainFrame
		/// overloads, there is no status-bar null check.
		/// </summary>
		internal void MsgStart(MsgActionType type, Cursor cursor)
		{
			this.Cursor = cursor;
			MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(100, 25);
			object userControl = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
			if (userControl != null)
			{
				if (userControl is UserControl)
					((UserControl)userControl).Cursor = cursor;
			}
			switch (type)
			{
				case MsgActionType.MsgClear:
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = string.Empty;
					break;

				case MsgActionType.MsgRun:
					MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(100, 50);
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = StringResource.GetString("작업 중입니다. 잠시만 기다리세요.");
					break;

				case MsgActionType.MsgPageCall:
					MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(100, 50);
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = StringResource.GetString("페이지를 호출하는 중입니다. 잠시만 기다리세요.");
					break;

				case MsgActionType.MsgHelpWndLoad:
					MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(100, 50);
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = StringResource.GetString("도움창을 호출하는 중입니다. 잠시만 기다려세요.");
					break;
			}

			Application.DoEvents();
		}

		/// <summary>
		/// Progress goes to 75, the text is set or cleared by type, then progress goes to 100. A
		/// completed start/end pair therefore always leaves a full bar.
		/// </summary>
		public void MsgEnd(MsgActionType type)
		{
			this.Cursor = Cursors.Default;
			MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(100, 75);
			object userControl = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
			if (userControl != null)
			{
				if (userControl is UserControl)
					((UserControl)userControl).Cursor = Cursors.Default;
			}
			switch (type)
			{
				case MsgActionType.MsgClear:
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = string.Empty;
					break;

				case MsgActionType.MsgRun:
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = string.Empty;
					break;

				case MsgActionType.MsgPageCall:
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = StringResource.GetString("페이지 호출을 완료하였습니다.");
					break;

				case MsgActionType.MsgHelpWndLoad:
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = string.Empty;
					break;

				case MsgActionType.MsgError:
                    MainBrowser.Manager.UMain.StatusBar.TextMessage = StringResource.GetString("오류가 발생하였습니다.");
					break;
			}
			MainBrowser.Manager.UMain.StatusBar.SetProgressBarValue(100, 100);

			Application.DoEvents();
		}
		#endregion

		#region #항목설명보기-33
		/// <summary>
		/// Every ShowErrorMessage overload ends in ShowError, passing null for the arguments it
		/// does not take.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.ShowErrorMessage(object ex, string pageTitle)
		{
			ShowError(ex, pageTitle, null, null, null, null);
		}

		void Melralia.Common.Forms.IMainFrame.ShowErrorMessage(object ex, string pageTitle, string customCode)
		{
			ShowError(ex, pageTitle, null, null, null, customCode);
		}

		void Melralia.Common.Forms.IMainFrame.ShowErrorMessage(object ex, string pageTitle, string nullName, string primaryKeyName)
		{
			ShowError(ex, pageTitle, nullName, primaryKeyName, null, null);
		}

		void Melralia.Common.Forms.IMainFrame.ShowErrorMessage(object ex, string pageTitle, string nullName, string primaryKeyName, string customName)
		{
			ShowError(ex, pageTitle, nullName, primaryKeyName, customName, null);
		}

		void Melralia.Common.Forms.IMainFrame.ShowErrorMessage(Melralia.Common.Util.coDbException ex, string pageTitle, string customName)
		{
			ShowError(ex, pageTitle, null, null, customName, null);
		}
        #endregion

        #region - ShowError 보조 함수 -

        /// <summary>
        /// Database exceptions with a DbErrorNo of 100000 or more get a detail dialog built here.
        /// Every other error, database or not, goes to MsgHandler.ShowError together with all the
        /// names and this form.
        /// </summary>
        private void ShowError(object ex, string caption, string nullName, string primaryKeyName, string customName, string customCode)
        {
            try
            {
                if (ex is Melralia.Common.Util.coDbException)
                {
                    if (((Melralia.Common.Util.coDbException)ex).DbErrorNo >= 100000)
                    {
                        string message = ((Melralia.Common.Util.coDbException)ex).Message;

                        // detail starts as null. Concatenating onto null treats it as an empty
                        // string, so the first += simply starts the text.
                        string detail = null;
                        Melralia.Common.Util.coDbException coException = (Melralia.Common.Util.coDbException)ex;

                        // 상세정보
                        if (coException.HelpLink != null)
                        {
                            detail += "===========================\n";
                            detail += "▼▼ Help Link Message ▼▼";
                            detail += "\n" + coException.HelpLink + "\n";
                            detail += "===========================\n";
                        }

                        detail += "\n===========================\n";
                        detail += "▼▼ Exception Trace ▼▼";
                        detail += "\n===========================\n";
                        detail += coException.ToString();

                        // The inner exception's help link and full text follow the outer
                        // exception's trace.
                        if (coException.InnerException != null)
                        {
                            if (coException.InnerException.HelpLink != null)
                            {
                                detail += "===========================\n";
                                detail += "▼▼ Inner Exception Help Link Message ▼▼";
                                detail += "\n" + coException.InnerException.HelpLink + "\n";
                                detail += "===========================\n";
                            }
                            detail += "\n\n=========================";
                            detail += "\n▼▼ Inner Exception ▼▼";
                            detail += "\n=========================";
                            detail += "\n" + coException.InnerException.HelpLink;
                            detail += "\n" + coException.InnerException.ToString();
                        }

                        // Only the first line is used as the headline, and Substring(0, pos - 1)
                        // also drops the character before the line feed: "Error\r\nMore" has pos 6
                        // and yields "Error". customName fills the headline's placeholder.
                        int pos = message.IndexOf("\n");
                        if (pos > -1)
                            ShowDetailMsg(message.Substring(0, pos - 1), customName, detail);
                        else
                            ShowDetailMsg(message, customName, detail);
                    }
                    else
                    {
                        MsgHandler.ShowError(ex, caption, nullName, primaryKeyName, customName, customCode, this);
                    }
                }
                else
                {
                
                    MsgHandler.ShowError(ex, caption, nullName, primaryKeyName, customName, customCode, this);
                }
            }
            catch (Exception e)
            {
                MsgHandler.ShowError(e);
            }
        }

        #endregion

		#region #항목설명보기-34
		/// <summary>
		/// Only the flex grid type is handed to PageDisplayManager. Any other object is ignored.
		/// </summary>
		void Melralia.Common.Forms.IMainFrame.SetUserGrid(object grid)
		{
			try
			{
                if (grid is Selneza.FlexGrid.FlexGrid)
                    PageDisplayManager.SetUserControl((Selneza.FlexGrid.FlexGrid)grid);
            }
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		void Melralia.Common.Forms.IMainFrame.SetUserControl(object userControl)
		{
			try
			{
				if (userControl is C1.Win.C1Chart.C1Chart)
				{
				}
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}
		#endregion

		DateTime Melralia.Common.Forms.IMainFrame.GetDateTimeToday()
		{
			return DateProcess.GetDateTimeToday;
		}

		DateTime Melralia.Common.Forms.IMainFrame.GetDateTimeFirstMonth
		{
			get
			{
				return DateProcess.GetDateTimeFirstMonth;
			}
		}

		string Melralia.Common.Forms.IMainFrame.GetStringToday
		{
			get
			{
				return DateProcess.GetStringToday;
			}
		}

		string Melralia.Common.Forms.IMainFrame.GetStringFirstDayInMonth
		{
			get
			{
				return DateProcess.GetStringFirstDayInMonth;
			}
		}

		string Melralia.Common.Forms.IMainFrame.GetStringDetailToday
		{
			get
			{
				return DateProcess.GetStringDetailToday;
			}
		}

		string Melralia.Common.Forms.IMainFrame.GetStringYearMonth
		{
			get
			{
				return DateProcess.GetStringYearMonth;
			}
		}

		/// <summary>
		/// Format lookups key on the enum value's name plus the type and flag. Errors are shown and
		/// false is returned.
		/// </summary>
		bool Melralia.Common.Forms.IMainFrame.Contains_FormatItem(Melralia.Common.Forms.DataDictionaryTypes type, Melralia.Common.Forms.FormatTpType tpType, Melralia.Common.Forms.FormatFgType fgType)
		{
			try
			{
				return LoginForm.FormatData.Contains_FormatItem(type.ToString(), tpType, fgType);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return false;
			}
		}

		/// <summary>
		/// Copies the utility FormatItem field by field into the common FormatItem, so pages only
		/// ever receive the common type.
		/// </summary>
		Melralia.Common.Forms.FormatItem Melralia.Common.Forms.IMainFrame.GetFormatItem(Melralia.Common.Forms.DataDictionaryTypes type, Melralia.Common.Forms.FormatTpType tpType, Melralia.Common.Forms.FormatFgType fgType)
		{
			try
			{
				Melralia.BravoVex.Erpu.Util.FormatItem item = LoginForm.FormatData.GetFormatItem(type.ToString(), tpType, fgType);

				return new Melralia.Common.Forms.FormatItem() {
					DcFormat = item.DcFormat,
					FormatFg = item.FormatFg,
					FormatFgUpdown = item.FormatFgUpdown,
					FormatTp = item.FormatTp,
					Module = item.Module,
					QtSize = item.QtSize
				};
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// For types other than QUERY and SEARCH, the first non-'#' character of the format is
		/// escaped with a backslash everywhere it occurs, so "#,##0.00" becomes #\,##0.00. A format
		/// made only of '#' characters ends in the catch, which returns null.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.GetFormatDescription(Melralia.Common.Forms.DataDictionaryTypes type, Melralia.Common.Forms.FormatTpType tpType, Melralia.Common.Forms.FormatFgType fgType)
		{
			string retStr;
			try
			{
				Melralia.BravoVex.Erpu.Util.FormatItem item = LoginForm.FormatData.GetFormatItem(type.ToString(), tpType, fgType);

				string str = item.DcFormat;
				if (tpType != Melralia.Common.Forms.FormatTpType.QUERY && tpType != Melralia.Common.Forms.FormatTpType.SEARCH)
				{
					string tmp = str.Replace("#", "");
					tmp = tmp.Substring(0, 1);
					str = str.Replace(tmp, "\\" + tmp);
				}
				retStr = str;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				retStr = null;
			}
			return retStr;
		}

		/// <summary>
		/// Falls back to ROUND when the lookup fails. GetFormatSize below falls back to 0 in the
		/// same way.
		/// </summary>
		Melralia.Common.Forms.FormatFgUpdownType Melralia.Common.Forms.IMainFrame.GetFormatUpDownType(Melralia.Common.Forms.DataDictionaryTypes type, Melralia.Common.Forms.FormatTpType tpType, Melralia.Common.Forms.FormatFgType fgType)
		{
			try
			{
				Melralia.BravoVex.Erpu.Util.FormatItem item = LoginForm.FormatData.GetFormatItem(type.ToString(), tpType, fgType);
				return item.FormatFgUpdown;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return Melralia.Common.Forms.FormatFgUpdownType.ROUND;
			}
		}

		decimal Melralia.Common.Forms.IMainFrame.GetFormatSize(Melralia.Common.Forms.DataDictionaryTypes type, Melralia.Common.Forms.FormatTpType tpType, Melralia.Common.Forms.FormatFgType fgType)
		{
			try
			{
				Melralia.BravoVex.Erpu.Util.FormatItem item = LoginForm.FormatData.GetFormatItem(type.ToString(), tpType, fgType);
				return item.QtSize;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return 0;
			}
		}

		/// <summary>
		/// Also writes the format onto the given column, which must be the flex grid column type
		/// cast below. The same format string is returned.
		/// </summary>
		string Melralia.Common.Forms.IMainFrame.SetFormat(object gridColumn, Melralia.Common.Forms.DataDictionaryTypes type, Melralia.Common.Forms.FormatTpType tpType, Melralia.Common.Forms.FormatFgType fgType)
		{
			try
			{
				Melralia.BravoVex.Erpu.Util.FormatItem item = LoginForm.FormatData.GetFormatItem(type.ToString(), tpType, fgType);
				((C1.Win.C1FlexGrid.Column)gridColumn).Format = item.DcFormat;

				return item.DcFormat;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// Forces SearchPopup mode on the caller's HelpParam before showing it, overwriting any
		/// mode the caller set. CodeSearch below forces CodeSearch mode in the same way.
		/// </summary>
		object Melralia.Common.Forms.IMainFrame.ShowHelp(object helpParam)
		{
			try
			{
				((Melralia.Common.Forms.Help.HelpParam)helpParam).HelpParamMode = Melralia.Common.Forms.Help.HelpParamMode.SearchPopup;

				return Melralia.Common.Forms.Help.HelpGenerator.ShowHelp((Melralia.Common.Forms.Help.HelpParam)helpParam);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		object Melralia.Common.Forms.IMainFrame.CodeSearch(object helpParam)
		{
			try
			{
				((Melralia.Common.Forms.Help.HelpParam)helpParam).HelpParamMode = Melralia.Common.Forms.Help.HelpParamMode.CodeSearch;

				return Melralia.Common.Forms.Help.HelpGenerator.CodeSearch((Melralia.Common.Forms.Help.HelpParam)helpParam);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}


		/// <summary>
		/// Passes this form along with the requested codes to the help generator. Errors are shown
		/// and null is returned.
		/// </summary>
		System.Data.DataSet Melralia.Common.Forms.IMainFrame.GetComboData(params string[] code)
		{
			try
			{
				return Melralia.Common.Forms.Help.HelpGenerator.GetComboData(code, this);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		System.Data.DataTable Melralia.Common.Forms.IMainFrame.GetComboDataCombine(params string[] code)
		{
			try
			{
				return Melralia.Common.Forms.Help.HelpGenerator.GetComboDataCombine(code, this);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// Asks CP_GETNO for one number in the current year-month and returns the first output
		/// parameter. Errors are shown and null is returned.
		/// </summary>
		object Melralia.Common.Forms.IMainFrame.GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS)
		{
			try
			{
				Melralia.Common.Util.SpInfo sp = new Melralia.Common.Util.SpInfo();
				sp.SpNameSelect = "CP_GETNO";
				sp.SpParamsSelect = new object[] { CD_COMPANY, CD_MODULE, CD_CLASS, Melralia.Common.Forms.Global.MainFrame.GetStringYearMonth };

				Melralia.Common.Util.ResultData ret = (Melralia.Common.Util.ResultData)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataTable(sp);
				Melralia.Common.Util.OutParameters out_param = ret.OutParamsSelect;

                return out_param[0, 0];
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

	    object Melralia.Common.Forms.IMainFrame.GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string DOCU_YM)
		{
			try
			{
				Melralia.Common.Util.SpInfo sp = new Melralia.Common.Util.SpInfo();
				sp.SpNameSelect = "CP_GETNO";
				sp.SpParamsSelect = new object[] {CD_COMPANY, CD_MODULE, CD_CLASS, DOCU_YM};

				Melralia.Common.Util.ResultData ret = (Melralia.Common.Util.ResultData)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataTable(sp);
				Melralia.Common.Util.OutParameters out_param = ret.OutParamsSelect;

				return out_param[0, 0];
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// Builds one pipe-terminated month entry per requested number, so month X and count 3 give
		/// "X|X|X|". It returns every row of the result table. A null month means the current
		/// year-month, and a count of 0 sends an empty string.
		/// </summary>
		object Melralia.Common.Forms.IMainFrame.GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string DOCU_YM, int count)
		{
			try
			{
				if(DOCU_YM == null)
					DOCU_YM = Melralia.Common.Forms.Global.MainFrame.GetStringYearMonth;
				string YMs = string.Empty;
				for(int i=0;i<count;i++)
					YMs += string.Format("{0}|", DOCU_YM);

				Melralia.Common.Util.SpInfo sp = new Melralia.Common.Util.SpInfo();
				sp.SpNameSelect = "CP_GETNO_ROWS_1";
				sp.SpParamsSelect = new object[] {CD_COMPANY, CD_MODULE, CD_CLASS, YMs};

                Melralia.Common.Util.ResultData ret = (Melralia.Common.Util.ResultData)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataTable(sp);

                return ((DataTable)ret.DataValue).Select();
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// Joins the given months, each followed by a pipe. A null array falls back to the
		/// single-number overload.
		/// </summary>
		object Melralia.Common.Forms.IMainFrame.GetSeq(string CD_COMPANY, string CD_MODULE, string CD_CLASS, string[] DOCU_YM)
		{
			try
			{
				if(DOCU_YM == null)
                    return Global.MainFrame.GetSeq(CD_COMPANY, CD_MODULE, CD_CLASS);
				string YMs = string.Empty;
				for(int i=0;i<DOCU_YM.Length;i++)
					YMs += string.Format("{0}|", DOCU_YM[i]);

				Melralia.Common.Util.SpInfo sp = new Melralia.Common.Util.SpInfo();
				sp.SpNameSelect = "CP_GETNO_ROWS_1";
				sp.SpParamsSelect = new object[] {CD_COMPANY, CD_MODULE, CD_CLASS, YMs};

                Melralia.Common.Util.ResultData ret = (Melralia.Common.Util.ResultData)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.FillDataTable(sp);

                return ((DataTable)ret.DataValue).Select();
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// Pairs each class with the month at the same position; without months, every class uses
		/// the current year-month. A length mismatch is reported and processing continues, reading
		/// DOCU_YM at every CD_CLASS position.
		/// </summary>
		object Melralia.Common.Forms.IMainFrame.GetSeq(string CD_COMPANY, string CD_MODULE, string[] CD_CLASS, string[] DOCU_YM)
		{
			try
			{
				if(DOCU_YM == null)
				{
					DOCU_YM = new string[CD_CLASS.Length];
					for(int i=0;i<CD_CLASS.Length;i++)
						DOCU_YM[i] = Melralia.Common.Forms.Global.MainFrame.GetStringYearMonth;
				}
				else
				{
					if(DOCU_YM.Length != CD_CLASS.Length)
                        MsgHandler.ShowCommon(StringResource.GetString("CD_CLASS 와 DOCU_YM의 배열 개수가 다릅니다."));
				}

				string YMs = string.Empty;
				string CLASSs = string.Empty;
				for(int i=0;i<CD_CLASS.Length;i++)
				{
					YMs += string.Format("{0}|", DOCU_YM[i]);
					CLASSs += string.Format("{0}|", CD_CLASS[i]);
				}

				// Unlike the single-class overloads, this one goes through ExecSp.
				Melralia.Common.Util.ResultData ret = (Melralia.Common.Util.ResultData)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp("CP_GETNO_ROWS_2", new object[] {CD_COMPANY, CD_MODULE, CLASSs, YMs});

                return ((DataTable)ret.DataValue).Select();
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		/// <summary>
		/// Pairs modules, classes and months the same way, indexing all three by CD_CLASS
		/// positions. Modules {A, B} and classes {1, 2} give "A|B|" and "1|2|".
		/// </summary>
		object Melralia.Common.Forms.IMainFrame.GetSeq(string CD_COMPANY, string[] CD_MODULE, string[] CD_CLASS, string[] DOCU_YM)
		{
			try
			{
				if(DOCU_YM == null)
				{
					DOCU_YM = new string[CD_CLASS.Length];
					for(int i=0;i<CD_CLASS.Length;i++)
						DOCU_YM[i] = Melralia.Common.Forms.Global.MainFrame.GetStringYearMonth;
				}
				else
				{
					if(DOCU_YM.Length != CD_CLASS.Length || CD_MODULE.Length != CD_CLASS.Length)
                        MsgHandler.ShowCommon(StringResource.GetString("파라미터의 배열 개수가 다릅니다."));
				}

				string YMs = string.Empty;
				string CLASSs = string.Empty;
				string MODULEs = string.Empty;
				for(int i=0;i<CD_CLASS.Length;i++)
				{
					YMs += string.Format("{0}|", DOCU_YM[i]);
					CLASSs += string.Format("{0}|", CD_CLASS[i]);
					MODULEs += string.Format("{0}|", CD_MODULE[i]);
				}

				Melralia.Common.Util.ResultData ret = (Melralia.Common.Util.ResultData)Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.ExecSp("CP_GETNO_ROWS_3", new object[] {CD_COMPANY, MODULEs, CLASSs, YMs});

                return ((DataTable)ret.DataValue).Select();
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
				return null;
			}
		}

		// #인증관련
		#region #인증관련
		public bool UseLicense
		{
            // False when there is no licence agent, otherwise the agent's setting.
            // HasAuthorityPage lets every page through while this is false.
            get { return BrowserManager.LicenseAgent == null ? false : BrowserManager.LicenseAgent.UseCheckOtherLoginTM; }
		}
		#endregion

		/// <summary>
		/// Subscriptions are forwarded to the shared proxy only in web-service mode. In any other
		/// mode, adding or removing a handler has no effect.
		/// </summary>
		public event System.ComponentModel.ProgressChangedEventHandler FileDataProgressChanged
		{
			add
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					UProxy.Proxy.FileDataProgressChanged += value;
			}
			remove
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					UProxy.Proxy.FileDataProgressChanged -= value;
			}
		}

		public event System.ComponentModel.RunWorkerCompletedEventHandler FileDataProgressCompleted
		{
			add
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					UProxy.Proxy.FileDataProgressCompleted += value;
			}
			remove
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					UProxy.Proxy.FileDataProgressCompleted -= value;
			}
		}

		#region 파일 전송
		/// <summary>
		/// The file operations act only in web-service mode. In any other mode they return false,
		/// -1 or null, or do nothing.
		/// </summary>
		public bool DownloadFile(string sSaveDir, string remoteFileName, string localSaveFileName)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
				{
					// A missing proxy returns false instead of throwing.
					if (UProxy.Proxy == null) return false;
					return UProxy.Proxy.DownloadFile(sSaveDir, remoteFileName, localSaveFileName);
				}
				else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool DownloadFile(string sSaveDir, string remoteFileName)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
				{
					if (UProxy.Proxy == null) return false;
					return UProxy.Proxy.DownloadFile(sSaveDir, remoteFileName);
				}
				else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void RenameFile(string remoteFileName, string renameFileName)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					UProxy.Proxy.RenameFile(remoteFileName, renameFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void DeleteFile(string remoteFileName)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
				{
					if (UProxy.Proxy == null) return;
					UProxy.Proxy.DeleteFile(remoteFileName);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void CopyFile(string sourceFileName, string destFileName, bool overwrite)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
				{
					if (UProxy.Proxy == null) return;
					UProxy.Proxy.CopyFile(sourceFileName, destFileName, overwrite);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public string[] GetFileList(string searchPath)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					return UProxy.Proxy.GetFileList(searchPath);
				else return null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public long GetFileSize(string filename)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					return UProxy.Proxy.GetFileSize(filename);
				else return -1;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool IsExistFile(string filename)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					return UProxy.Proxy.IsExistFile(filename);
				else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void StopFile()
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					UProxy.Proxy.StopFile();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#region #기타1
		public bool UploadFile(string fulllPathLocalFileName, string remoteSaveFileName)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					return UProxy.Proxy.UploadFile(fulllPathLocalFileName, remoteSaveFileName);
				else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool UploadFile(string fulllPathLocalFileName)
		{
			try
			{
				// WebService 일 경우만 처리한다.
				if (Melralia.Common.Forms.App.DatabaseCallType == Melralia.Common.Forms.DatabaseCallType.WebService)
					return UProxy.Proxy.UploadFile(fulllPathLocalFileName);

				else return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		#endregion
		#endregion

        #region 메뉴바 / 사용자 변경

        public void MenubarHide()
        {
            MainBrowser.Manager.UMain.CloseSideBar();
        }

        public void MenubarShow()
        {
            MainBrowser.Manager.UMain.OpenSideBar();
        }

        /// <summary>
        /// Switches the session to another company, group or user. It logs in again with the
        /// current server key, resets AppBasicInfo and the grant checker, and rebuilds the side bar
        /// and its menus.
        /// </summary>
        public void ChangeUseInfo(string companyCode, string groupID, string userID)
        {
            string businessURL = WServer.BusinessURL;
            string serverKey = WServer.Key;

            // login
            DataSet dt = BrowserDataHelper.Login(companyCode, groupID, userID, serverKey);

            // Set Basic Info. from login DataSet
            AppBasicInfo.ReSetBasicInfo(dt);
            _browserManager.UMain.StatusBar.TextInformation = AppBasicInfo.UserInformation;

            // 로그인할 때마다 새로 초기화 해 주어야 한다.
            Melralia.Common.Forms.Help.Grant.GrantChecker.ReSet(this);

            // The old side bar is removed before the new one is created, and the new one's
            // double-click handler is subscribed at the end.
            MainBrowser.Manager.UMain.RemoveSideBar();

            DataGenerator dataGenerator = new DataGenerator();
            DataTable menuData = dataGenerator.GetMenu(companyCode, groupID, userID);
            mUMain.CreateAndOpenSideBar();

            string queryCol = string.Empty;
            // The process-menu query runs only when PRO_MENU_H reports columns. That is checked
            // with SP_COLUMNS on MSSQL and with USER_TAB_COLUMNS otherwise.
            if (Global.MainFrame.DatabaseType == EnumDbType.MSSQL)
                queryCol = "SP_COLUMNS PRO_MENU_H";
            else
                queryCol = "SELECT * FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'PRO_MENU_H'";

            DataTable dtTemp = Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable(queryCol);
            DataSet pdData = null;
            if (dtTemp != null && dtTemp.Rows.Count != 0)
                pdData = Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataSet("UP_BROWSER_PROCESSMENU_SELECT", new object[] { companyCode, groupID, userID });

            // Without process-menu data, the side bar is filled from the basic menu data alone.
            if (pdData == null || pdData.Tables[0] == null)
                mUMain.SideBar.SelectBody(BodyType.BasicMenu, menuData);
            else
                mUMain.SideBar.SelectBody(BodyType.BasicMenu, menuData, pdData);

            mUMain.SideBar.MenuDoubleClick += new EventHandler(_browserManager.OnPageOpen_Click);
        }
        #endregion

        #region 작업선택모드
        public void NavigateWebPage(string url, bool activate)
        {
            Melralia.Browser.Helpers.MainBrowser.Manager.NavigateWeb(url);
        }
        #endregion

        #region 도움창

        /// <summary>
        /// Does nothing before login. With no tab, or on the default or main web page, it shows the
        /// licence information dialog. On an ERP page it shows the menu information dialog, unless
        /// the page is missing from the tree or is a process menu. Web and NEOC3 pages get nothing.
        /// </summary>
        public void ShowHelp()
        {
            try
            {
                if (!BrowserManager.IsLogOn)
                    return;

                UTabPage tabPage = MainBrowser.Manager.UMain.TabControl.SelectedTab as UTabPage;

                if (tabPage == null)
                {
                    Melralia.Browser.UserControls.LicenseInformation licenseInfoDialog = new Melralia.Browser.UserControls.LicenseInformation();
                    licenseInfoDialog.ShowDialog();
                    return;
                }

                switch (tabPage.PageType)
                {
                    case PageTypes.DefaultPage:
                    case PageTypes.MainWebPage:
                        Melralia.Browser.UserControls.LicenseInformation licenseInfoDialog = new Melralia.Browser.UserControls.LicenseInformation();
                        licenseInfoDialog.ShowDialog();
                        break;

                    case PageTypes.ERPPage:
                        UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(tabPage.PageID);
                        if (node == null || node.MenuType == MenuTypes.PROCESS)
                            return;

                        using (Melralia.Browser.UserControls.MenuInformation menuinfoDialog = new Melralia.Browser.UserControls.MenuInformation())
                            menuinfoDialog.ShowDialog();
                        break;

                    case PageTypes.WebPage:
                    case PageTypes.NEOC3Page:
                        return;
                }
            }
            catch
            {
                // Any error ends in one generic message. The exception itself is not shown.
                MsgHandler.ShowMessage(StringResource.GetString("도움창 호출 중 에러가 발생했습니다."), this.Font);
            }
        }
        #endregion

        #region 인증

        /// <summary>
        /// 기본적으로 true 를 반환한다.
        /// </summary>
        /// <param name="pageid"></param>
        /// <returns></returns>
        private bool HasAuthorityPage(string pageid)
        {
            // Returns true while licensing is off. Otherwise the licence info decides for each
            // page ID.
            if (!UseLicense) return true;
            return LicenseInfo.HasAuthorityPage(pageid);
        }

        #endregion

        /// <summary>
        /// Setting this to true from outside makes the next OnClosing return at once without asking
        /// the user.
        /// </summary>
        public bool IsClosing
        { 
            get { return _isClosing; }
            set { _isClosing = value; }
        }

        #region 라이센스

        /// <summary>
        /// 라이센스 정보, UseLicense 가 false 일 경우에는 개체는 없다.
        /// </summary>
        public Melralia.Common.Forms.ILicenseInfo LicenseInfo
        {
            // Null whenever the manager has no licence agent.
            get
            {
                if (BrowserManager.LicenseAgent != null)
                    return BrowserManager.LicenseAgent.LicenseInfo;
                else
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// The numeric values are explicit. The function keys map to Add, Search, Delete, Save and
        /// Print, while F10 calls ExitButtonClick directly rather than passing Exit.
        /// </summary>
        public enum ToolBarAction
        {
            Add = 0,
            Search = 1,
            Delete = 2,
            Save = 3,
            Print = 4,
            Exit = 5,
        }
    }
}
