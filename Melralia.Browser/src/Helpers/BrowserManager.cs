/*
 * Runs the main browser window's session and tab navigation. It handles login, either through an
 * SSO plug-in found in the startup folder or through the login dialog, then builds the side bar
 * and opens ERP pages, web pages, C3 pages and process views as tabs. The constructor publishes
 * the instance as MainBrowser.Manager, which the tab handler reads back, and hooks tab selection
 * so the main tool bar and address bar follow the active tab. ShowLoginForm initialises the data
 * helper, resolves SSO data, then calls AfterLogin, OpenStartPage and StartTimer depending on the
 * path taken. The static CurrentPageID, CurrentPageName, IsLogOn and LicenseAgent carry state
 * shared with other code, and AfterLogout and Dispose tear down what login set up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.IO;

using DevExpress.XtraEditors;

using Melralia.Browser.Controls;
using Melralia.Browser.Forms;

using Melralia.Common.Forms;
using Melralia.Common.Util;
using Melralia.Common.Controls;
using Melralia.Common.BpControls;
using Melralia.Common.Forms.Help;
using Melralia.Common.Forms.Help.Data;
using Melralia.Common.Forms.Help.Grant;
using Melralia.Common.Data;
using Melralia.Common.Repository;

using Melralia.Windows.Print;

using Melralia.BravoVex.Windows.Process.Forms;
using Melralia.BravoVex.Windows.Process.Forms.WFD.Events;

using Melralia.BravoVex.Erpu;
using Melralia.BravoVex.Erpu.BusinessConfig;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.BravoVex.Erpu.Windows.ContainerServiceLib;

using Melralia.Browser.Forms.Help;

using Melralia.Browser.Parser;
using Melralia.Browser.WebService;
using Melralia.Browser.Config;
using Melralia.Browser.Resources;
using Melralia.Browser.Encrypt;
using Melralia.Browser.Connect;
using Melralia.Browser.Info;

using System.Diagnostics;
using Microsoft.Win32;
using Melralia.Browser.iTextExtension;
using Melralia.BravoVex.Erpu.License;
using Melralia.Browser.WebForm.BasicInfo.Frm;
using Melralia.Browser.Interop;
using Melralia.Browser.UserGroup;
using Melralia.Browser.Floating;
using Melralia.Browser.Connect.BasicInfo;
using Melralia.Browser.DebugObject;
using Melralia.Browser.Util;
using Melralia.Browser.Notice;
using Melralia.Browser.Controls.RecentMenu;
using Melralia.Browser.Controls.NEOC3;

using Melralia.SELNEZA.Erpu.Certification;

namespace Melralia.Browser.Helpers
{
	/// <summary>
	/// BrowserManager에 대한 요약 설명입니다.
	/// </summary>
	class BrowserManager : IDisposable, IDataObserver
	{
		/// <summary>
		/// 기본생성자
		/// </summary>
		private BrowserManager()
		{
		}

		/// <summary>
		/// 오버로드 생성자
		/// </summary>
		/// <param name="mainForm"></param>
		/// <param name="uMain"></param>
		public BrowserManager(MainForm mainForm, UMain uMain, SSOManager ssoManager)
		{
			// The form, tab host and optional SSO manager are kept for the instance lifetime; a
			// null ssoManager selects the interactive login dialog path in ShowLoginForm and lets
			// InitSSOModule run.
			this._MainForm = mainForm;
			this._UMain = uMain;
			this._SSOManager = ssoManager;

			// 삭제하지 말것
			MainBrowser.Manager = this;
			// 삭제하지 말것


			this._UMain.TabControlSelectedIndexChanged += mUMain_TabControlSelectedIndexChanged;
		}

		/// <summary>
		/// Single-sign On Module 초기화
		/// </summary>
		private void InitSSOModule()
		{
			// A plug-in is loaded only when the base certification library sits beside the
			// executable and a matching SSO library is found; every early return leaves _ssoModule
			// as it was, which ShowLoginForm has just set to null.
			try
			{
				if (!File.Exists(Application.StartupPath + "\\Melralia.SELNEZA.Erpu.Certification.dll"))
					return;

				string libfileName = "Melralia.SELNEZA.*_SSO.Certification.dll";
				DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath);
				if (!dirInfo.Exists)
					return;

				// Exactly one match is required, so zero or two matching SSO libraries both end
				// the search without a module instead of picking one.
				FileInfo[] fileInfos = dirInfo.GetFiles(libfileName);
				if (fileInfos.Length != 1)
					return;

				Assembly asm = Assembly.LoadFrom(fileInfos[0].FullName);
				Type[] asmTypes = asm.GetTypes();

				ISSOModule ssoModule = null;

				foreach (Type type in asmTypes)
				{
					// The filter compares full type names as strings, so an implementing type
					// matches ISSOModule by name rather than by Type identity.
					TypeFilter TFilter = new TypeFilter(delegate(Type typeObj, object criteriaObj)
					{
						if (typeObj.ToString() == criteriaObj.ToString())
							return true;
						else
							return false;
					});
					Type[] types = type.FindInterfaces(TFilter, typeof(ISSOModule).FullName);

					if (types.Length == 0)
						continue;


					// DataHelper를 초기화 시킨다.
					this.InitConnectionProxy();

					// The connection proxy is initialised just before the first implementing type
					// is created, so data access is ready when the plug-in constructor runs; the
					// break means only that first type is ever instantiated.
					ssoModule = (ISSOModule)Activator.CreateInstance(type);

					break;
				}

				this._ssoModule = ssoModule;
			}
			catch (Exception ex)
			{
				// Any load, type scan or construction failure is only written to debug output and
				// leaves no module, so ShowLoginForm falls through to the ordinary login dialog.
				System.Diagnostics.Debug.WriteLine("SSO 로드중 에러 : " + ex.ToString());

				this._ssoModule = null;
			}
		}

		/// <summary>
		/// 웹서비스를 로드합니다.
		/// </summary>
		private void InitConnectionProxy()
		{
			// The implementation is chosen from the first Melralia.EFIS.*.WebService.dll in the
			// startup folder; its lower-cased name picks the .NET or the Java reader.
			try
			{
				string dir = Application.StartupPath;
				DirectoryInfo dirInfo = new DirectoryInfo(dir);
				FileInfo[] fileInfos = dirInfo.GetFiles("Melralia.EFIS.*.WebService.dll", SearchOption.TopDirectoryOnly);

				// With no such file, a configured WebService call type is downgraded to Remoting;
				// Database and Remoting settings are left as they are.
				if (fileInfos.Length == 0)
				{
					if (App.DatabaseCallType == DatabaseCallType.WebService)
						App.DatabaseCallType = DatabaseCallType.Remoting;

					return;
				}

				if (fileInfos[0].Name.ToLower() == "melralia.efis.net.webservice.dll")
				{
					this.ReadNetWebService(fileInfos[0].FullName);
				}
				else if (fileInfos[0].Name.ToLower() == "melralia.efis.java.webservice.dll")
				{
					this.ReadJavaWebService(fileInfos[0].FullName);
				}
				else
				{
					// A matching file with any other middle segment cannot be read by either
					// reader, so the call type becomes Remoting whatever it was before.
					App.DatabaseCallType = DatabaseCallType.Remoting;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("웹서비스 로드중 에러 :" + ex.ToString());

				// On any failure the shared proxy is cleared and a WebService call type falls back
				// to Remoting, the same result as the no-file case.
				UProxy.Proxy = null;

				if (App.DatabaseCallType == DatabaseCallType.WebService)
					App.DatabaseCallType = DatabaseCallType.Remoting;
			}
		}

		/// <summary>
		/// Only the error code for an account already signed in on another terminal is handled: the
		/// other host, IP and login time are shown and the application exits. All other license
		/// error codes are ignored by this handler.
		/// </summary>
		private void LicenseAgent_LicenseCheckError(object sender, LicenseCheckErrorEventArgs e)
		{
			if (e.ErrorCode == LicenseErrorCode.MANAGER_TM_IN_USE)
			{
				Global.MainFrame.ShowMessage(string.Format("{0}[{1}] 컴퓨터에서 {2: yyyy-MM-dd HH:mm:ss} 에 로그인 했습니다."
					, e.HostName
					, e.IP
					, e.LoginTime));

				Application.Exit();
			}
		}

		/// <summary>
		/// 로그인 시 폰트 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnFontChanged(object sender, EventArgs e)
		{
			// The sender must be the LoginForm this handler was attached to in ShowLoginForm; the
			// finally closes the init message whether or not the font copy succeeds.
			try
			{
				this._MainForm.Font = ((LoginForm)sender).Font;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
			finally
			{
				MsgHandler.CloseInit();
			}
		}

        /// <summary>
        /// Runs on every tab switch and reconfigures the shared search bar by page type. Plain web
        /// tabs release and disable the ERP tool bar buttons, home and C3 tabs do the same and also
        /// sync back and forward with the browser history, and ERP tabs bind the tool bar to the
        /// page control. Other page types change nothing.
        /// </summary>
        private void mUMain_TabControlSelectedIndexChanged(object sender,EventArgs e)
        {
            try
            {
                // The tab is read through the static MainBrowser.Manager set in the constructor;
                // with no selected tab every update is skipped but the finally still ends the
                // TabChanged message.
                UTabPage selectedTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
                if (selectedTabPage != null)
                {
                    switch (selectedTabPage.PageType)
                    {
                        case PageTypes.DefaultPage:
                        case PageTypes.WebPage:
                            MainBrowser.Manager.UMainForm.SearchBar.ReleaseMainTooBarButtonEventHandler();
                            MainBrowser.Manager.UMainForm.SearchBar.DisableMainToolBarButtons();
                            break;

                        case PageTypes.MainWebPage:
                        case PageTypes.NEOC3Page:
                            MainBrowser.Manager.UMainForm.SearchBar.ReleaseMainTooBarButtonEventHandler();
                            MainBrowser.Manager.UMainForm.SearchBar.DisableMainToolBarButtons();

                            // Page is cast to WebBrowser here, so these two page types must host a
                            // WebBrowser control or the cast throws.
                            _MainForm.AddressBar.AddressPrev.Enabled = ((WebBrowser)selectedTabPage.Page).CanGoBack;
                            _MainForm.AddressBar.AddressNext.Enabled = ((WebBrowser)selectedTabPage.Page).CanGoForward;

                            break;
                        case PageTypes.ERPPage:

                            #region 툴바 이벤트핸들러 설정
                            {
                                // 상단 메뉴 검색에 이벤트 핸들러 추가
                                if (selectedTabPage.Page != null)
                                {
                                    // The cast through object lets Page, whatever its declared
                                    // type, be treated as a UserControl; only pages implementing
                                    // IToolBarEventHandler receive tool bar clicks.
                                    UserControl uc = (UserControl)(object)selectedTabPage.Page;
                                    if (uc is IToolBarEventHandler)
                                    {
                                        IToolBarEventHandler client = (IToolBarEventHandler)uc;
                                        MainBrowser.Manager.UMainForm.SearchBar.SetMainToolBarButtonEventHandler(client);
                                    }
                                    if (uc is IClient)
                                    {
                                        ((IClient)uc).SetToolBarButtonState();
                                        // CurrentPageID is static, so the ERP tab selected last
                                        // defines it for all readers; IClient pages supply their
                                        // own PageID and refresh their button states, other
                                        // controls fall back to the control Name.
                                        CurrentPageID = ((IClient)uc).PageID;
                                    }
                                    else
                                        CurrentPageID = uc.Name;
                                    CurrentPageName = selectedTabPage.PageName;
                                }
                            }
                            #endregion

                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The TabChanged message state is ended in every outcome, including when page
                // setup throws.
                _MainForm.MsgEnd(MsgActionType.TabChanged);
            }
        }

		/// <summary>
		/// Tab Web Page에서 웹 화면 이동 시 SearchBox로 포커스 이동
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			UTabPage uTap = (UTabPage)this._UMain.TabControl.SelectedTab;

			// After each navigation in the Home or search tab, focus returns to the search bar;
			// DoEvents lets the focus change be processed at once.
			UMainForm.SearchBar.Focus();
			Application.DoEvents();
		}

		/// <summary>
		/// 웹 페이지 스크립트 완성 시 상단 검색 창 텍스트 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Back and forward follow the browser that finished loading, which is not necessarily
			// the selected tab.
			_MainForm.AddressBar.AddressPrev.Enabled = ((WebBrowser)sender).CanGoBack;
			_MainForm.AddressBar.AddressNext.Enabled = ((WebBrowser)sender).CanGoForward;

			if (this._SearchWeb != null)
			{
				UTabPage uTab = this._SearchWeb.Parent as UTabPage;

				if (uTab == null)
					return;

				uTab.Text = string.Format("http://{0}", this._SearchWeb.Url.Host);
			}
		}

		/// <summary>
		/// Side Bar 메뉴 클릭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnPageOpen_Click(object sender, EventArgs e)
		{
			// The side bar passes the clicked tree node as sender; any other sender is ignored.
			UTreeNode node = sender as UTreeNode;

			if (node == null)
				return;

			this.OpenNormalMenu(node);
		}

		/// <summary>
		/// C3 Tenant Navigation 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnSideBarC3MenuClick(object sender, EventArgs e)
		{
			// A C3 role change in the side bar reopens the C3 main page with the new values read
			// from Global.C3Info.
			this.OpenC3Menu();
		}
        
		/// <summary>
		/// 이벤트에 StatusBar 이벤트 추가
		/// </summary>
		/// <param name="browser"></param>
		void SetStatusBarEventHandler(WebBrowser browser)
		{
			// Each handler is removed before it is added, so passing the same browser again still
			// leaves exactly one subscription per event; a null browser is ignored.
			if (browser != null)
			{
				browser.StatusTextChanged -= OnStatusTextChanged;
				browser.ProgressChanged -= OnStatusProgressChanged;
				browser.DocumentCompleted -= OnDocumentCompleted;

				browser.StatusTextChanged += OnStatusTextChanged;
				browser.ProgressChanged += OnStatusProgressChanged;
				browser.DocumentCompleted += OnDocumentCompleted;
			}
		}

		/// <summary>
		/// 상태바 텍스트 변경 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnStatusTextChanged(object sender, EventArgs e)
		{
			// The status bar text mirrors the browser status text only when the status bar exists.
			if (this._UMain.StatusBar != null)
				this._UMain.StatusBar.TextMessage = ((WebBrowser)sender).StatusText;

		}

		/// <summary>
		/// 상태바 ProgressBar 변경 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnStatusProgressChanged(object sender,
			WebBrowserProgressChangedEventArgs e)
		{
			// Progress arrives as long values and is narrowed to int, maximum first and current
			// second.
			if (this._UMain.StatusBar != null)
				this._UMain.StatusBar.SetProgressBarValue((int)e.MaximumProgress, (int)e.CurrentProgress);

		}

		// Main Form ToolBar 이벤트 실행
		public void ExecuteToolBar(MainForm.ToolBarAction action)
		{
			// Tool bar actions are passed straight to the main form.
			this._MainForm.ExecuteToolBar(action);
		}

		#region 공지사항 관련 메서드

		/// <summary>
		/// A failure opening the notice window is only written to debug output, so it never
		/// interrupts the caller.
		/// </summary>
		internal void ShowNotice()
		{
			try
			{
				NoticeService.ShowNotice(Global.MainFrame.ServerKey, true);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(string.Format("공지사항 오픈 실패: {0}", ex.ToString()));
			}
		}

		#endregion

		/// <summary>
		/// I-Report View를 위한 COM 객체 등록
		/// </summary>
		private void RegisterCOM()
		{
			// The report viewer and print dialog libraries are registered every time; every other
			// library is registered only when its file exists in the startup folder, each with a
			// new helper whose third flag is true only for DzOle.ocx and capicom.dll.
			RegSvr32Helper regSvr32 = new RegSvr32Helper(true, true, false);

			string[] libNames;
			bool retVal;

			libNames = new string[] { "DZReportViewer.dll", "I_PrintDialog.dll" };
			retVal = regSvr32.Register(libNames);

			if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "NeoportDti.dll")))
			{
				regSvr32 = new RegSvr32Helper(true, true, false);

				libNames = new string[] { "NeoportDti.dll" };
				retVal = regSvr32.Register(libNames);
			}

			if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "UGiroWebEng.ocx")))
			{
				regSvr32 = new RegSvr32Helper(true, true, false);

				libNames = new string[] { "UGiroWebEng.ocx" };
				retVal = regSvr32.Register(libNames);
			}
			if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "OfficeXPI.ocx")))
			{
				regSvr32 = new RegSvr32Helper(true, true, false);

				libNames = new string[] { "OfficeXPI.ocx" };
				retVal = regSvr32.Register(libNames);
			}
			if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "download\\ocx\\DzOle.ocx")))
			{
				regSvr32 = new RegSvr32Helper(true, true, true);

				libNames = new string[] { "DzOle.ocx" };
				retVal = regSvr32.Register(libNames);
			}

			if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "capicom.dll")))
			{
				regSvr32 = new RegSvr32Helper(true, true, true);

				libNames = new string[] { "capicom.dll" };
				retVal = regSvr32.Register(libNames);
			}

			// 금융인 경우
			if (WServer.Key.ToUpper() == "BELSAZA")
			{
				// This pair is registered only for one server key, compared in upper case, and
				// only when SecCiceAx.dll exists; HTTP_CTRL.dll is registered with it without its
				// own existence check.
				if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "SecCiceAx.dll")))
				{
					regSvr32 = new RegSvr32Helper(true, true, false);

					libNames = new string[] { "HTTP_CTRL.dll", "SecCiceAx.dll" };
					retVal = regSvr32.Register(libNames);
				}
			}
		}

		/// <summary>
		/// Web Navigate 통한 Side Bar 페이지 열기
		/// </summary>
		/// <param name="node"></param>
		private void OpenNormalMenu(UTreeNode node)
		{
			// Opens a side bar node by menu type: an open floating copy is activated, main page
			// and folder nodes do nothing, web nodes become web tabs, NEOC3 nodes open the C3 tab
			// after a role check, process nodes open a process view, and every other type loads an
			// ERP page.
			try
			{
				// 한 번만 수행되도록 하는 조건을 걸어 더블클릭 방지
				if (!IsDoubleClick)
				{
					// 글자 색이 회색이면 권한이 없는 화면이다.
					if (node.ForeColor == Color.FromArgb(125, 125, 125))
					{
						// The grey test is an exact ARGB match with 125,125,125, so any other
						// colour is treated as permitted.
						Global.MainFrame.ShowMessage(
							"해당 메뉴를 오픈할 수 있는 권한이 없습니다.\n(그룹/사용자 메뉴에는 포함되어 있지 않습니다.)");
						return;
					}

					// The guard is set only after the permission check and cleared in finally, so
					// a second click arriving while this call is still running is ignored, and the
					// guard never stays set after an error.
					IsDoubleClick = true;

					// 이미 화면이 열려 있는 경우 해당 화면으로 포커스 이동 처리를 한다.
					// 플로팅 유아이를 조회한다.
					bool isExist = FloatingUIController.ExistFloatingUI(node.PageID);

					// A page already floating under the same PageID is brought forward instead of
					// opening a second copy.
					if (isExist == true)
					{
						FloatingUIController.ActivateFloatingUI(node.PageID);
						return;
					}

					if (node.MenuType == MenuTypes.MainPage)
					{
						return;
					}
					if (node.MenuType == MenuTypes.Menu)
					{
						return;
					}
					else if (node.MenuType == MenuTypes.Web)
					{                        
						// A query URL gets ID=@ replaced by the user ID, e.g. page.aspx?ID=@ for
						// user U01 becomes page.aspx?ID=U01; the result is written back into
						// node.PageID, so the node keeps the substituted value.
						if (node.PageID.IndexOf("?") > -1)
							node.PageID = node.PageID.Replace("ID=@", "ID=" + AppBasicInfo.UserID);

						// YnRedirect N navigates to the page ID as is; any other value goes
						// through GetRedirectUrl, while the raw page ID is still passed for tab
						// matching.
						if (node.YnRedirect == "N")
							this.NavigateNew(node.PageID, node.Text, node.PageID, node.OpenNewWindow);
						else
							this.NavigateNew(AppBasicInfo.GetRedirectUrl(node.PageID), node.Text, node.PageID, node.OpenNewWindow);
					}
					else if (node.MenuType == MenuTypes.NEOC3)
					{
						// Unknown NEOC3 IDs return silently. A SYSTEM role skips the check; any
						// other role must occur as a substring of ACS_RGT_GRP.
						if (!NEOC3Info.PageList.ContainsKey(node.PageID))
							return;

						NEOC3Info info = NEOC3Info.PageList[node.PageID];

						if (Global.C3Info["C3ROLE"] != "SYSTEM"
							&& info.ACS_RGT_GRP.IndexOf(Global.C3Info["C3ROLE"]) == -1)
						{
							Global.MainFrame.ShowMessage(StringResource.GetString("접근 권한이 없습니다."));
							return;
						}

						string url = string.Format("{0}/{1}", WServer.C3URL, info.URL);

						OpenC3Menu(url, info.MenuName, info.MenuID);
					}
					else if (node.MenuType == MenuTypes.PROCESS)
					{
						OpenProcessMenu(node.PRID, node.PageID);
					}
					else
					{
						// Tab layout is suspended while the ERP page is loaded and recorded as
						// recent, and resumed afterwards.
						this._UMain.TabControl.SuspendLayout();

						string pageID = node.PageID;
						// Test nodes load through LoadTestPageFrom and others through LoadPageFrom
						// with the same arguments; on success the new page in the selected tab
						// gets focus.
						if (node.TestMenu)
						{
							if (this._MainForm.LoadTestPageFrom(node.PageID, node.FileName, node.Text, node
								, node.GrantMenuUser, node.GroupObject, node.HelpMenu, node.GrantMenuGroup
								, node.Module, node.GrantMenu))
							{
								if (((UTabPage)this._UMain.TabControl.SelectedTab).Page is UserControl)
									((UserControl)((UTabPage)this._UMain.TabControl.SelectedTab).Page).Focus();
							}
						}
						else
						{
							if (this._MainForm.LoadPageFrom(node.PageID, node.FileName, node.Text, node
								, node.GrantMenuUser, node.GroupObject, node.HelpMenu, node.GrantMenuGroup
								, node.Module, node.GrantMenu))
							{
								if (((UTabPage)this._UMain.TabControl.SelectedTab).Page is UserControl)
									((UserControl)((UTabPage)this._UMain.TabControl.SelectedTab).Page).Focus();
							}
						}

						// The recent-menu file path is set before each Add, and the entry is
						// stamped with the current local time as text.
						RecentMenuManager.SetFilePath();
						RecentMenuManager.Add(new RecentMenuItem(node.PageID, node.PageName, DateTime.Now.ToString()));

						this._UMain.TabControl.ResumeLayout();
					}
				}
			}
			catch (Exception ex)
			{
				// When the exception carries an inner exception, that one is shown instead, one
				// level deep.
				MsgHandler.ShowError(ex.InnerException == null ? ex : ex.InnerException);
			}
			finally
			{
				IsDoubleClick = false;
			}
		}

		public void AttachFloatingPage(UserControl ucClient, string pageID, string pageName)
		{
			try
			{
				// Any failure while attaching the floating page is shown with its full exception
				// text.
				_MainForm.AttachFloatingPage(ucClient, pageID, pageName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// 언어 변경 시 해당 리소스로 변경한다.
		/// </summary>
		public void ApplyLanguage()
		{
			// The resource manager must switch first so that ApplyLang on the tab host and the
			// main form reads the new language; both are cast to IApplyLang, so both must
			// implement it.
			MultiLangResource.SetResourceManager(Global.CurLanguage);

			// 사이드바 변경 시에도 언어를 적용
			((IApplyLang)this.UMain).ApplyLang();

			((IApplyLang)this.UMainForm).ApplyLang();
		}

		/// <summary>
		/// 폰트 변경 시 폰트 설정을 다시 한다.
		/// </summary>
		public void ApplyFont()
		{
			// The main form takes the font stored in ClientRepository.
			UMainForm.Font = ClientRepository.Font;
		}

		/// <summary>
		/// Starts post-login timers; ShowLoginForm calls it only while the main form is visible.
		/// </summary>
		internal void StartTimer()
		{
			// 공지사항이 있으면 바로 보여준후 Timer를 시작한다.
			if (Melralia.Common.Forms.Global.MainFrame.LoginInfo.Yn_NTC)
				this._MainForm.NoticeTimer.Start();

			// 사용자 접근제어 기능을 사용하고 아침부터 자정까지 접근가능인 경우에만 사용
			if (LoginSecurityInfo.UseUserControl && !ConnectionControlInfo.ExceptionTimeControl)
			{
				// The access-control timer runs only with user control on and no time exception;
				// below five remaining minutes, e.g. 3, the search bar warns at once that the
				// session ends in 3 minutes.
				this._MainForm.UserControlTimer.Start();

				if (ConnectionControlInfo.RemainMinutes < 5)
					this.UMainForm.SearchBar.ShowWarning(
						string.Format("사용자 접속 정책에 의해 {0}분 후에 종료 됩니다. 저장되지 않으므로 미리 저장하시기 바랍니다.",
							ConnectionControlInfo.RemainMinutes));
			}

			if (SSOManager == null) //SSO는 로그인 창을 띄우지 않기에 금칙어 러닝 화면에서 십수초 끊김 현상이 발생하여 SSO 사용시 로그인창 유무 체크
			{
				if (AppBasicInfo.UseScreenLock)
				{
					// ScreenLockTimeout is in seconds and converted to milliseconds, e.g. 300
					// becomes 300000.
					int timeout = AppBasicInfo.ScreenLockTimeout * 1000;
					this._MainForm.StartMonitor(timeout);
				}
			}
		}

		public void StopUserControlTimer()
		{
			// The timer is stopped only if it exists and runs; any exception is swallowed so
			// logout continues.
			try
			{
				if (this._MainForm.UserControlTimer != null && this._MainForm.UserControlTimer.Enabled)
					this._MainForm.UserControlTimer.Stop();

			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the data helper context from ClientRepository settings, the call type and the
		/// startup path, and registers this manager as the observer.
		/// </summary>
		internal void InitializeDataHelper()
		{
			DataHelperManager.Initialize(
					new DataHelperContext()
					{
						Dictionary = 
						{
							{ "BusinessServer", ClientRepository.BusinessServer },
							{ "AssemblyServer", ClientRepository.AssemblyServer },
							{ "ServerKey", ClientRepository.ServerKey },
							{ "WebHostServer", ClientRepository.WebHostServer },
							{ "C3Server", ClientRepository.C3Server },
							{ "IFRSWSAddress", ClientRepository.IFRSWSAddress },
							{ "DBPort", ClientRepository.DBPort },
							{ "DBAddress", ClientRepository.DBAddress },
							{ "DBPwd", ClientRepository.DBPwd },
							{ "WSPort", ClientRepository.WSPort },
							{ "DBType", ClientRepository.DBType.ToString() },
							{ "ConString", ClientRepository.ConString },
							{ "IsPageRealDown", ClientRepository.IsPageRealDown.ToString() },
							{ "UseLocalRdf", ClientRepository.UseLocalRdf.ToString() },
							{ "IsDirectCall", ClientRepository.IsDirectCall.ToString() },
							{ "WebServiceType", GetWebServiceType() }
						},
						DatabaseCallType = ClientRepository.DatabaseCallType,
						StartupPath = Application.StartupPath
					},
					this);
		}

		/// <summary>
		/// Same context as the instance overload, for callers without a manager; the two key lists
		/// must be kept in step when a setting is added.
		/// </summary>
		internal static void InitializeDataHelper(IDataObserver observer)
		{
			DataHelperManager.Initialize(
					new DataHelperContext()
					{
						Dictionary = 
						{
							{ "BusinessServer", ClientRepository.BusinessServer },
							{ "AssemblyServer", ClientRepository.AssemblyServer },
							{ "ServerKey", ClientRepository.ServerKey },
							{ "WebHostServer", ClientRepository.WebHostServer },
							{ "C3Server", ClientRepository.C3Server },
							{ "IFRSWSAddress", ClientRepository.IFRSWSAddress },
							{ "DBPort", ClientRepository.DBPort },
							{ "DBAddress", ClientRepository.DBAddress },
							{ "DBPwd", ClientRepository.DBPwd },
							{ "WSPort", ClientRepository.WSPort },
							{ "DBType", ClientRepository.DBType.ToString() },
							{ "ConString", ClientRepository.ConString },
							{ "IsPageRealDown", ClientRepository.IsPageRealDown.ToString() },
							{ "UseLocalRdf", ClientRepository.UseLocalRdf.ToString() },
							{ "IsDirectCall", ClientRepository.IsDirectCall.ToString() },
							{ "WebServiceType", GetWebServiceType() }
						},
						DatabaseCallType = ClientRepository.DatabaseCallType,
						StartupPath = Application.StartupPath
					},
					observer);
		}

		/// <summary>
		/// 설치된 웹서비스 타입을 리턴한다.
		/// </summary>
		/// <returns>0 : Java, 1 : .NET, null : 없음</returns>
		private static string GetWebServiceType()
		{
			// Uses the same file pattern as InitConnectionProxy, so both agree on the installed
			// service; no file, a file with another middle segment or an I/O error gives null.
			try
			{
				string dir = Application.StartupPath;
				DirectoryInfo dirInfo = new DirectoryInfo(dir);
				FileInfo[] fileInfos = dirInfo.GetFiles("Melralia.EFIS.*.WebService.dll", SearchOption.TopDirectoryOnly);

				if (fileInfos.Length == 0)
					return null;

				if (fileInfos[0].Name.ToLower().Equals("melralia.efis.java.webservice.dll"))
					return "0";

				if (fileInfos[0].Name.ToLower().Equals("melralia.efis.net.webservice.dll"))
					return "1";
			}
			catch (Exception ex)
			{
				Debug.WriteLine("웹서비스 로드 중 에러 발생 : " + ex);
			}

			return null;
		}

		/// <summary>
		/// 로그인 화면(SSO, BizOn)을 표시한다.
		/// </summary>
		/// <returns>로그인 성공/실패 여부</returns>
		public bool ShowLoginForm()
		{
			// Set when the main form is already visible, as on a re-login; the dialog then stays
			// out of the taskbar and the finally closes the progress message.
			bool isMainFormVisible = false;

			// Any open message window is closed before login starts.
			MsgControl.CloseMsg();

			try
			{
				// The data helper must be ready before the SSO group lookup below, which queries
				// the database.
				InitializeDataHelper(this);

				// SSO 정보가 있고 기본그룹명 미입력 또는 SSO 로그인 사용 시
				if (this._SSOManager != null && (string.IsNullOrEmpty(this._SSOManager.GroupID) || this._SSOManager.UseSSO))
				{
					// 사용자 그룹 조회
					DataTable dt = BrowserDataHelper.SingleSignOnSelect(
																	this._SSOManager.CompanyCode,
																	this._SSOManager.GroupID,
																	this._SSOManager.UserID);

					// 사용자 그룹을 확인하여 로그인에 사용할 기본 사용자 그룹명, 비밀번호를 다시 할당한다.
					if (dt != null &&
						dt.Rows.Count > 0 &&
						dt.Rows[0]["CD_GROUP"] != null &&
						dt.Rows[0]["CD_GROUP"] != System.DBNull.Value &&
						dt.Rows[0]["PASS_WORD"] != null &&
						dt.Rows[0]["PASS_WORD"] != System.DBNull.Value)
					{
						// The first row's group and password replace the SSO manager's values only
						// when both columns hold non-null values; otherwise the manager keeps what
						// it had.
						this._SSOManager.GroupID = dt.Rows[0]["CD_GROUP"].ToString();
						this._SSOManager.Password = dt.Rows[0]["PASS_WORD"].ToString();

						// 암호화된 비밀번호는 복호화한 값으로 세팅
						if (dt.Columns.Contains("YN_CRYPTO"))
						{
							try
							{
								// Only the value Y marks the password as encrypted; it is
								// decrypted with company code followed by user ID as key, e.g.
								// 1000 and U01 give 1000U01, and a failure keeps the stored text.
								if (dt.Rows[0]["YN_CRYPTO"].ToString().Equals("Y"))
									this._SSOManager.Password = Encrypter.DecryptString(this._SSOManager.Password, string.Format("{0}{1}", this._SSOManager.CompanyCode, this._SSOManager.UserID));
							}
							catch { }
						}
					}
				}

				// The module is reset on every call and searched for only when no SSOManager was
				// supplied, so manager-driven logins never use a plug-in.
				this._ssoModule = null;
			
				if (_SSOManager == null)
					this.InitSSOModule();

				// SSO로그인인 경우
				if (this.SSOModule != null)
				{
					try
					{
						// A successful plug-in login builds a LoginForm from the SSO user info,
						// which reports success and message through ref parameters; if it reports
						// failure, or the state is any other value, control falls through to the
						// ordinary dialog below.
						LoginState state = SSOModule.Login();
						string outMessage = string.Empty;

						switch (state)
						{
							// 로그인 성공
							case LoginState.Successful:
								{
									SSOUserInfo userInfo = SSOModule.GetSSOUserInfo();

									if (userInfo == null)
									{
										MsgHandler.ShowCommon(StringResource.GetString("SSO 로그인에 실패하여 프로그램을 종료합니다.\n담당자에게 문의하시기 바랍니다."));
										Application.Exit();
										return false;
									}

									outMessage = string.Empty;
									bool isLoginSuccess = false;

									LoginForm loginFrm = new LoginForm(userInfo, ref isLoginSuccess, ref outMessage);

									if (isLoginSuccess)
									{
										this.AfterLogin(loginFrm);

										BusinessInfo.Load();

										return true;
									}

									break;
								}
							case LoginState.Failed:	// SSO 인증 실패
								{
									// The plug-in's own failure text is used when not empty,
									// otherwise a default text; both end the application.
									if (this.SSOModule.FaildMessage != string.Empty)
										outMessage = this.SSOModule.FaildMessage;
									else
										outMessage = "SSO 로그인에 실패하여 프로그램을 종료합니다.\n담당자에게 문의하시기 바랍니다.";

									MsgHandler.ShowCommon(StringResource.GetString(outMessage));
									Application.Exit();
									return false;
								}
							case LoginState.SSOFailed:	// 미인증
								{
									MsgHandler.ShowCommon(StringResource.GetString("SSO가 설치 되어있지 않아 프로그램을 종료합니다."));
									Application.Exit();
									return false;
								}
						}
					}
					catch (Exception ex)
					{
						// Exceptions from the plug-in are shown raw and the login reports failure
						// without trying the dialog.
						System.Windows.Forms.MessageBox.Show(ex.ToString());
						return false;
					}
				}

				// 기본 로그인인 경우
				LoginForm frm = new LoginForm();

				if (this._MainForm != null && this._MainForm.Visible == true)
				{
					isMainFormVisible = true;
					frm.ShowInTaskbar = false;
				}

				frm.Owner = this._MainForm;
				
				// Without an SSOManager the dialog is shown modally and only OK continues to
				// AfterLogin and the start page; with one, the dialog is passed to AfterLogin
				// unshown, so its ResultSet must already be filled or AfterLogin throws.
				if (this._SSOManager == null)
				{
					// Font changes made in the dialog reach the main form through OnFontChanged.
					frm.FontChanged += this.OnFontChanged;

					if (frm.ShowDialog() == DialogResult.OK)
					{
						MsgControl.ShowMsg(StringResource.GetString("컨테이너를 구성하는 중 입니다."));
						this.AfterLogin(frm);
						this.OpenStartPage();
					}
					else
					{
						return false;
					}
				}
				else
				{
					this.AfterLogin(frm);
				}

				// Timers start only if the main form is visible at this point; otherwise they are
				// not started here.
				if (this._MainForm.Visible)
					StartTimer();

				BusinessInfo.Load();

				// OpenStartPage returns early while this property is still null.
				ULoginForm = frm;
				
				return true;
			}
			catch (Exception ex)
			{
				// Any failure closes the message, shows the error and reports the login as failed.
				MsgControl.CloseMsg();
				MsgHandler.ShowError(ex);
				return false;
			}
			finally
			{
				if (isMainFormVisible)
					MsgControl.CloseMsg();
			}
		}
        
		/// <summary>
		/// 로그인 후 Side bar 구성
		/// </summary>
		/// <param name="form"></param>
		private void AfterLogin(LoginForm form)
		{
			// Login state is set before the result set is checked; then basic info is reset and
			// the side bar is built before handlers are attached to it.
			IsLogOn = true;

			this._MainForm.ChangeLoginState();

			// A null ResultSet throws, which ShowLoginForm catches, shows and turns into a false
			// result.
			if (form.ResultSet == null)
				throw new Exception(StringResource.GetString("로그인 정보를 바르게 입력하세요."));

			AppBasicInfo.ReSetBasicInfo(form.ResultSet);

			object projecthelp;

			try
			{
				// Project help text is read per company; a failure or a null result leaves
				// Global.SetProjectHelp unchanged.
				projecthelp = DataHelperManager.ExecuteScalar(new SpInfo
				{
					SpNameSelect = "UP_MA_EXC_PROJECTHELP_SELECT",
					SpParamsSelect = new object[] { Global.MainFrame.LoginInfo.CompanyCode }
				});

				if (projecthelp != null) 
                    Global.SetProjectHelp = projecthelp.ToString();               
			}
			catch { }

			// Side bar open
			this._UMain.CreateAndOpenSideBar();

			// Handlers are attached to the side bar created just above.
			this._UMain.SideBar.MenuDoubleClick += this.OnPageOpen_Click;
			this._UMain.SideBar.WebNodeDoubleClick += this.OnWeb_Naviagte;

			// Standard Menu 선택
			if (form.ContentsMenu == null)
				this._UMain.SideBar.SelectBody(BodyType.BasicMenu, form.UserMenu);
			else
				this._UMain.SideBar.SelectBody(BodyType.BasicMenu, form.UserMenu, form.ContentsMenu);

			this._UMain.SideBar.C3RoleChanged += this.OnSideBarC3MenuClick;

			//폼이 아직 띄워져 있지 않을수 있기에...
			Application.DoEvents();

			// 서버DB와의 동기화 (SideBar Open 시 필요한 동기화는 여기다가...)
			DateProcess.SetDateTime(form.ResultSet.Tables[4].Rows[0]["TI"].ToString());

			// 버전 및 개정이력 표시
			// 파랑 : 현재 연결된 서버 : server key : version
			this._UMain.StatusBar.TextInformation = AppBasicInfo.UserInformation;
			// The version text is v followed by the last upgrade date as eight digits of year,
			// month and day.
			this._UMain.StatusBar.TextVersion = string.Format("v{0:yyyyMMdd}", AppBasicInfo.LastUpgradeDate);

			try
			{
				// A failure disposing the config is only traced, so login continues.
				BpConfig.DisposeConfig();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}

			IsLogOn = true;

			Application.DoEvents();

			// COM 등록
			this.RegisterCOM();

			// 메뉴권한 Cache를 초기화한다.
			GrantChecker.ReSet(this._MainForm);

			// 특별한 페이지(Home 화면인 경우, 시작화면으로 지정)
			bool isSpecial = !string.IsNullOrEmpty(AppBasicInfo.SpecialPage) && AppBasicInfo.SpecialPage.ToLower() != "false";

			// A special page is used when set and not the text false in any case; it opens with
			// the side bar node's text when found, otherwise with a fixed default caption.
			if (!string.IsNullOrEmpty(AppBasicInfo.SpecialPage) && isSpecial)
			{
				UTreeNode node = this._UMain.SideBar.OutlookBar.FindTreeNode(AppBasicInfo.SpecialPage);

				if (node == null)
					Global.MainFrame.LoadPageFrom(AppBasicInfo.SpecialPage, "기본 사용자 정의 화면", null, null);
				else
					Global.MainFrame.LoadPageFrom(AppBasicInfo.SpecialPage, node.Text, null, null);
			}

			// 보안시스템과 연동
			// 레지스트리 저장 - 실행폴더, 최근접속시간
			string regpath = string.Format("{0}\\{1}", "Software\\MELRALIA SELNEZA\\ERP-U", WServer.Key);
			// CreateSubKey opens or creates the key, and using closes it after the six values are
			// written.
			using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(regpath))
			{
				regKey.SetValue("ExecuteDir", U.Folders.AppFolder);
				regKey.SetValue("BusinessHostServer", WServer.BusinessURL);
				regKey.SetValue("AssemblyHostServer", WServer.AssemblyURL);
				regKey.SetValue("ServerKey", WServer.Key);
				regKey.SetValue("Execute", Path.Combine(U.Folders.AppFolder, "NeoWeb.exe"));
				regKey.SetValue("LastAccess",
					string.Format("{0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString()));
			}

			// Notice timing starts at login; before this the value is DateTime.MaxValue.
			this._noticeTime = DateTime.Now;

			this.UMainForm.SearchBar.Focus();

			Application.DoEvents();

			// Login 로그 처리
			BrowserDataHelper.UpdateUserLog(null, null, LogFlag.로그인);

			// 라이센스 체크
			if (LicenseAgent != null && LicenseAgent.UseCheckOtherLoginTM == true)
			{
				// Duplicate-login checking starts only when a static LicenseAgent was set and asks
				// for it.
				LicenseAgent.LicenseCheckError += new LicenseCheckErrorEventHandler(LicenseAgent_LicenseCheckError);
				LicenseAgent.Start();
			}
		}

		/// <summary>
		/// 로그아웃 시 처리 사항
		/// </summary>
		public void AfterLogout()
		{
			// 기존 연결되어 있는 SSOManager석방시키기
			this._SSOManager = null;
			// Teardown stops the access timer, closes any notice dialog, ends idle monitoring,
			// hides the warning, closes the connection proxy and clears the status bar login text.
			this.StopUserControlTimer();
			// 로그아웃했더라도 공지사항 폼이 닫히지 않아 강제로 닫는다!
			if (MainBrowser.Manager.NoticeForm != null)
			{
				((Form)MainBrowser.Manager.NoticeForm).Close();
				// The reference is cleared so a later logout does not try to close the same dialog
				// again.
				MainBrowser.Manager.NoticeForm = null;
			}

			// 유휴시간 기능 Off
			this._MainForm.StopMonitor();

			// hide slackly message
			this._MainForm.SearchBar.HideWarning();

			// Proxy를 중지시켜준다.
			this._MainForm.CloseConnectionProxy();

			// 상태바에 접속 정보 / 버전 정보 삭제
			this._UMain.StatusBar.TextInformation = string.Empty;
			this._UMain.StatusBar.TextVersion = string.Empty;
		}

		/// <summary>
		/// Opens pages after login from three sources in turn: the SSO manager's page call, the
		/// auto-run menu, then the configured start page. Each menu case needs the ID in column C
		/// of the user's menu table and a P_ prefix, so both may open a page.
		/// </summary>
		internal void OpenStartPage()
		{
			// Login Form이 정상적으로 Load 되지 않았다면 Return한다.
			if (this.ULoginForm == null)
				return;

			// 로그인 완료 후 SSO인 경우 Home 화면 실행
			// CD_SCREEN, NM_SCREEN, TP_SCREEN, URL_SCREEN
			if (this._SSOManager != null)
				this._SSOManager.PageCall(_UMain,
					new BoolDelegate(Global.MainFrame.CallOtherPageMethod));

			string pageID;
			DataRow[] rows;

			// 자동 실행 페이지가 있는 경우
			// 자동 실행 페이지 설정이 있고, 자동 실행 페이지 ID가 입력된 경우에 시작화면으로 가도록 지정
			if (AppBasicInfo.YnAutoRunMenu && !string.IsNullOrEmpty(AppBasicInfo.AutoRunMenuID))
			{
				pageID = AppBasicInfo.AutoRunMenuID;
				// The page ID is quoted inside the filter, e.g. P_A100 gives C = 'P_A100'.
				rows = this.ULoginForm.UserMenu.Select(string.Format("C = '{0}'", pageID));

				if (rows.Length > 0 && pageID.StartsWith("P_"))
					this._UMain.SideBar.PageDirectGo(pageID);
			}

			// 시작 페이지 설정이 지정되어 있는 경우
			if (ClientRepository.StartPage.Trim() != string.Empty)
			{
				// The start page ID is trimmed and upper-cased, e.g. ' p_a100 ' becomes P_A100, so
				// a lower-case setting still passes the P_ prefix test.
				pageID = ClientRepository.StartPage.Trim().ToUpper();
				rows = this.ULoginForm.UserMenu.Select(string.Format("C = '{0}'", pageID));

				if (rows.Length > 0 && pageID.StartsWith("P_"))
					this._UMain.SideBar.PageDirectGo(pageID);
			}
		}

		/// <summary>
		/// The web-node event passes its data as sender: a string is a URL for the search tab; a
		/// two-element string array holds a target and a URL, where NEW launches the URL through
		/// the system shell and any other target uses the search tab. Arrays of other lengths are
		/// ignored, and other sender types fail the cast and are shown as errors.
		/// </summary>
		private void OnWeb_Naviagte(object sender, EventArgs e)
		{
			try
			{
				if (sender is string)
					this.NavigateWeb((string)sender);
				else
				{
					string[] args = (string[])sender;
					if (null != args)
					{
						if (2 == args.Length)
						{
							if ("NEW" == args[0])
								System.Diagnostics.Process.Start(args[1]);
							else
								this.NavigateWeb(args[1]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MsgHandler.ShowError(ex);
			}
		}

		/// <summary>
		/// Main Web 또는 Search Web을 연다.
		/// </summary>
		/// <param name="url">웹 페이지 주소</param>
		public void NavigateWeb(string url)
		{
			this.NavigateWeb(url, string.Empty);
		}

		/// <summary>
		/// Main Web 또는 Search Web을 연다.
		/// </summary>
		/// <param name="url">웹 페이지 주소</param>
		/// <param name="captionName">탭 페이지 이름</param>
		public void NavigateWeb(string url, string captionName)
		{
			// Empty URLs and a disposed main form end the call before any tab work.
			if (string.IsNullOrEmpty(url)) return;
			if (this._MainForm.IsDisposed) return;

			// Reserved words such as {^USER_ID} are replaced before the URL is used.
			string navigateUrl = ReservedWordTransposition(url);

			if (this._SearchWeb == null)
			{
				// The search tab is created through BeginInvoke on the form's thread; DoEvents
				// lets the queued call run.
				this._MainForm.BeginInvoke(new OpenMainWebDelegate(this.OpenSearchWeb), navigateUrl, captionName);
				Application.DoEvents();
			}
			else
			{
				UTabPage tab = this._SearchWeb.Parent as UTabPage;
				// A search browser no longer parented by a tab page is disposed and replaced by a
				// fresh tab.
				if (tab == null)
				{

					this._SearchWeb.Dispose();
					this._SearchWeb = null;

					this._MainForm.BeginInvoke(new OpenMainWebDelegate(this.OpenSearchWeb), navigateUrl, captionName);

					Application.DoEvents();
				}
				else
				{
					// 바이오스 웹서버로 페이지 호출시 접속 계정 세팅	
					if (navigateUrl.IndexOf("?") > -1)
						navigateUrl = navigateUrl.Replace("ID=@", "ID=" + AppBasicInfo.UserID);

					// Otherwise the one search tab is reused: its URL is set, it navigates and it
					// is selected.
					tab.URL = navigateUrl;
					tab.Navigate();
					this._UMain.TabControl.SelectedTab = tab;
				}
			}
		}

		/// <summary>
		/// 매개변수 Url을 System Browser로 오픈한다.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="title"></param>
		/// <param name="pageID"></param>
		private void NavigateNew(string url, string title, string pageID, bool opennewwindow)
		{
			// 연동시 IFRS
			bool canNavigate = true;

			// For server keys starting with one of the four listed prefixes, login context is
			// appended before matching, e.g. page.aspx becomes
			// page.aspx?COMPANY=1000&GROUP=G1&DEPT=D1&USER=U01.
			string _pageID = pageID;

			// SSL웹서버 -> DB 연결 위해 로그인 정보 넘김
			if (Melralia.Common.Forms.Global.MainFrame.ServerKey.StartsWith("ZALLEREL")
				|| Melralia.Common.Forms.Global.MainFrame.ServerKey.StartsWith("PRINEVEL")
				|| Melralia.Common.Forms.Global.MainFrame.ServerKey.StartsWith("MIRARIO")
				|| Melralia.Common.Forms.Global.MainFrame.ServerKey.StartsWith("JH"))
				_pageID = string.Format("{0}?COMPANY={1}&GROUP={2}&DEPT={3}&USER={4}", pageID,
					Melralia.Common.Forms.Global.MainFrame.LoginInfo.CompanyCode,
					Melralia.Common.Forms.Global.MainFrame.LoginInfo.GroupID,
					Melralia.Common.Forms.Global.MainFrame.LoginInfo.DeptCode,
					Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID);

			string navigate_PageID = ReservedWordTransposition(_pageID);

			UTabPage tap = null;

			// An open tab whose PageID equals the transposed ID is selected instead of opening
			// another; CurrentPageID then holds the URL rather than the page ID.
			for (int i = 0; i < this._UMain.TabControl.TabCount; i++)
			{
				tap = (UTabPage)this._UMain.TabControl.TabPages[i];

				if (tap.PageID == navigate_PageID)
				{
					this._UMain.TabControl.SelectedTab = tap;

					BrowserManager.CurrentPageID = url;
					BrowserManager.CurrentPageName = title;

					return;
				}
			}

			// 최대 10개의 화면만 띄우기
			if (this._UMain.TabControl.TabPages.Count >= 10)
			{
				// At ten or more tabs the tab at index 2 is unloaded to make room; if it refuses,
				// nothing is opened.
				UTabPage page = (UTabPage)this._UMain.TabControl.TabPages[2];

				bool isUnloaded = Global.MainFrame.UnLoadPage(page.PageID, true);

				if (!isUnloaded)
				{
					canNavigate = false;

					MsgHandler.ShowCommon(StringResource.GetString("새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."));
				}
			}

			if (canNavigate)
			{
				// The tab gets the transposed ID as both ID and URL; the ID=@ replacement below
				// changes only the url stored in CurrentPageID.
				UTabPage newTap = TabPageInstanceFactory.CreateTabPage(PageTypes.WebPage, null, navigate_PageID, title, navigate_PageID);

				newTap.ImageIndex = 2;

				if (url.IndexOf("?") > -1)
				{
					// 바이오스 웹서버로 페이지 호출시 접속 계정 세팅	
					url = url.Replace("ID=@", "ID=" + AppBasicInfo.UserID);
					Trace.WriteLine("웹페이지 호출 => " + url);
				}

				BrowserManager.CurrentPageID = url;

				this._UMain.TabControl.TabPages.Add(newTap);

				((WebBrowser)newTap.Page).Dock = DockStyle.Fill;

				this._UMain.TabControl.SelectedTab = newTap;

				// Status bar handlers are attached after the tab is added and selected;
				// Navigate(true) is used when the node asks for a new window.
				this.SetStatusBarEventHandler((WebBrowser)newTap.Page);

				// 새창에서 열지 말지 결정
				if (opennewwindow)
					newTap.Navigate(true);
				else
					newTap.Navigate();
			}
		}

		/// <summary>
		/// 문자열을 예약어에 의한 전환
		/// </summary>
		/// <remarks>
		/// 예약어 리스트
		/// 회사		COMPANY_CODE
		/// 회사명	COMPANY_NAME
		/// 그룹		GROUP_ID
		/// 그룹명	GROUP_NAME
		/// 부서		DEPT_CODE
		/// 부서명	DEPT_NAME
		/// 사용자	USER_ID
		/// 사용자명	USER_NAME
		/// </remarks>
		/// <param name="url"></param>
		/// <returns></returns>
		private string ReservedWordTransposition(string url)
		{
			// Each {^NAME} token is replaced by the matching login value, e.g.
			// x.aspx?u={^USER_ID}& for user U01 becomes x.aspx?u=U01.
			Dictionary<string, string> dicReserved = new Dictionary<string, string>();

			dicReserved.Add("{^COMPANY_CODE}", Global.MainFrame.LoginInfo.CompanyCode);
			dicReserved.Add("{^COMPANY_NAME}", Global.MainFrame.LoginInfo.CompanyName);
			dicReserved.Add("{^GROUP_ID}", Global.MainFrame.LoginInfo.GroupID);
			dicReserved.Add("{^GROUP_NAME}", Global.MainFrame.LoginInfo.GroupName);
			dicReserved.Add("{^DEPT_CODE}", Global.MainFrame.LoginInfo.DeptCode);
			dicReserved.Add("{^DEPT_NAME}", Global.MainFrame.LoginInfo.DeptName);
			dicReserved.Add("{^USER_ID}", Global.MainFrame.LoginInfo.UserID);
			dicReserved.Add("{^USER_NAME}", Global.MainFrame.LoginInfo.UserName);

			foreach (KeyValuePair<string, string> kv in dicReserved)
			{
				if (url.IndexOf(kv.Key) > -1)
					url = url.Replace(kv.Key, kv.Value);
			}

			// A single trailing ampersand is dropped; the URL must not be empty, since Substring
			// with length minus one throws on an empty string.
			string lastChar = url.Substring(url.Length - 1);
			if (lastChar.Equals("&"))
				url = url.Substring(0, url.Length - 1);

			return url;
		}

		/// <summary>
		/// C3 System 화면을 가져온다.
		/// </summary>
		private void OpenC3Menu()
		{
			// Opens the C3 main page NeoE.aspx under the C3 base URL with query values from
			// Global.C3Info and the login's employee number; a SYSTEM role sends fixed SYSADMIN
			// values instead.
			string corp = string.Empty;
			string empno = Melralia.Common.Forms.Global.MainFrame.LoginInfo.EmployeeNo;
			string url = string.Empty;
			string max = string.Empty;

			// SysAdmin 은 custom 화면으로 매핑
			if (Global.C3Info["C3ROLE"] == "SYSTEM")
			{
				max = "?CORP_CODE=SYSADMIN&ROLE_CODE=SYSADMIN" +
						"&SES_EMP_NO=SYSADMIN" +
						"&DEPT_CODE=SYSADMIN" +
						"&FYQ_DATE=SYSADMIN";
				url = WServer.C3URL + "/Main/NeoE.aspx" + max;
			}
			else // SysAdmin 이 아닌 경우 C3쿠키 사용
			{
				corp = Global.C3Info["CORP_CODE"];
				string fydate = Global.C3Info["FYQ_DATE"];
				string prole = Global.C3Info["C3ROLE"];
				string department = Global.C3Info["DEPTCODE"];
				// For example corp C1, role R1, employee E1, dept D1 and date Q1 give
				// ?CORP_CODE=C1&ROLE_CODE=R1&SES_EMP_NO=E1&DEPT_CODE=D1&FYQ_DATE=Q1.
				max = "?CORP_CODE=" + corp + "&ROLE_CODE=" + prole + "&SES_EMP_NO=" + empno + "&DEPT_CODE=" + department + "&FYQ_DATE=" + fydate;
				url = WServer.C3URL + "/Main/NeoE.aspx" + max;
			}

			// 기 등록된 C3 텝이 있는경우 열어준다.
			for (int i = 0; i < this._UMain.TabControl.TabCount; i++)
			{
				// Only one C3 tab is kept: the first UC3TabPage found is reused with the new URL,
				// and the current page becomes default with an empty ID.
				if (this._UMain.TabControl.TabPages[i] is UC3TabPage)
				{
					UC3TabPage wPage = this._UMain.TabControl.TabPages[i] as UC3TabPage;

					this._UMain.TabControl.SelectedTab = wPage;
					BrowserManager.CurrentPageID = "";
					BrowserManager.CurrentPageName = "default";
					wPage.URL = url;

					wPage.Navigate2();
					return;
				}
			}

			// 기본화면 2장으로 최대 10장까지 오픈
			// 최대 갯수 오버할때는 기존화면 하나 닫고 오픈
			if (this._UMain.TabControl.TabPages.Count >= 10)
			{
				// The same ten-tab cap as NavigateNew applies, unloading the tab at index 2 or
				// giving up.
				UTabPage uTap = (UTabPage)this._UMain.TabControl.TabPages[2];

				bool isUnloaded = Global.MainFrame.UnLoadPage(uTap.PageID, true);

				if (!isUnloaded)
				{
					MsgHandler.ShowCommon(StringResource.GetString("새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."));

					return;
				}
			}

			// 새화면 열고
			UC3TabPage newTap = new UC3TabPage(PageTypes.NEOC3Page, null, "default", "NEOC3", url);

			newTap.ImageIndex = 2;

			// For a query URL, ID=@ is replaced and the result is set on the tab before it is
			// added.
			if (url.IndexOf("?") > -1)
			{
				// 바이오스 웹서버로 페이지 호출시 접속 계정 세팅	
				url = url.Replace("ID=@", "ID=" + AppBasicInfo.UserID);
				newTap.URL = url;
				Trace.WriteLine("웹페이지 호출 => " + url);
			}

			BrowserManager.CurrentPageID = "";

			this._UMain.TabControl.TabPages.Add(newTap);

			((WebBrowser)newTap.Page).Dock = DockStyle.Fill;

			this._UMain.TabControl.SelectedTab = newTap;

			this.SetStatusBarEventHandler((WebBrowser)newTap.Page);

			newTap.Navigate2();
		}

		/// <summary>
		/// C3 화면을 가져온다.
		/// </summary>
		/// <param name="url">Url</param>
		/// <param name="title">타이틀명</param>
		/// <param name="pageID">화면ID</param>
		private void OpenC3Menu(string url, string title, string pageID)
		{
			// 바이오스 웹서버로 페이지 호출시 접속 계정 세팅 (기등록 된 탭에도 적용)
			if (url.IndexOf("?") > -1)
				url = url.Replace("ID=@", "ID=" + AppBasicInfo.UserID);

			// 기등록 된 c3 탭 처리
			for (int i = 0; i < this._UMain.TabControl.TabCount; i++)
			{
				// Unlike the parameterless overload, a reused tab records the menu's ID and title
				// as current.
				if (this._UMain.TabControl.TabPages[i] is UC3TabPage)
				{
					UC3TabPage wPage = this._UMain.TabControl.TabPages[i] as UC3TabPage;

					this._UMain.TabControl.SelectedTab = wPage;
					BrowserManager.CurrentPageID = pageID;
					BrowserManager.CurrentPageName = title;

					wPage.URL = url;
					wPage.Navigate2();
					return;
				}
			}

			// 기본화면 2장으로 최대 10장까지 오픈
			// 최대 갯수 오버할때는 기존화면 하나 닫고 오픈
			if (this._UMain.TabControl.TabPages.Count >= 10)
			{
				UTabPage uTap = (UTabPage)this._UMain.TabControl.TabPages[2];

				bool isUnloaded = Global.MainFrame.UnLoadPage(uTap.PageID, true);

				if (!isUnloaded)
				{
					MsgHandler.ShowCommon(StringResource.GetString("새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."));

					return;
				}
			}

			// 새화면 열고
			UC3TabPage newTap = new UC3TabPage(PageTypes.NEOC3Page, null, pageID, "NEOC3", url);

			newTap.ImageIndex = 2;

			if (url.IndexOf("?") > -1)
			{
				// 바이오스 웹서버로 페이지 호출시 접속 계정 세팅	
				url = url.Replace("ID=@", "ID=" + AppBasicInfo.UserID);
				newTap.URL = url;
				Trace.WriteLine("웹페이지 호출 => " + url);
			}

			// The new tab's menu ID becomes the current page ID before the tab is added.
			BrowserManager.CurrentPageID = pageID;

			this._UMain.TabControl.TabPages.Add(newTap);

			((WebBrowser)newTap.Page).Dock = DockStyle.Fill;

			this._UMain.TabControl.SelectedTab = newTap;

			this.SetStatusBarEventHandler((WebBrowser)newTap.Page);

			newTap.Navigate2();
		}

		/// <summary>
		/// 프로세스를 연다.
		/// </summary>
		/// <param name="pid">프로세스ID</param>
		/// <param name="name">프로세스명칭</param>
		private void OpenProcessMenu(string pid, string name)
		{
			// The process view is filled with company, group, user, process ID and name, and its
			// item double-click opens the linked page; the view is focused only when the main form
			// loaded it into a tab.
			ViewProcess viewProcess = new ViewProcess();
			string cp = Global.MainFrame.LoginInfo.CompanyCode;
			string user = Global.MainFrame.LoginInfo.UserID;
			string group = Global.MainFrame.LoginInfo.GroupID;
			string prid = pid;

			viewProcess.ItemDoubleClick += new WFDItemDoubleClickHandler(this.OnProcessItemDoubleClick);
			viewProcess.SetInfor(cp, group, user, prid, name, name);

			if (this._MainForm.LoadProcessPageFrom(pid, name, viewProcess))
				((UserControl)((UTabPage)this._UMain.TabControl.SelectedTab).Page).Focus();
		}

		private void OnProcessItemDoubleClick(object sender, WFDItemDoubleClickArgs e)
		{
			// An item code found in the side bar menu list opens with that node's permission data;
			// otherwise it opens by code and name alone.
			if (this._UMain.SideBar.OutlookBar.MenuList.ContainsKey(e.Item.ItemCode))
			{
				UTreeNode node = this._UMain.SideBar.OutlookBar.MenuList[e.Item.ItemCode];
				this._MainForm.LoadPageFrom(node.PageID, node.FileName, node.Text, node
							, node.GrantMenuUser, node.GroupObject, node.HelpMenu, node.GrantMenuGroup
							, node.Module, node.GrantMenu);
			}
			else
				Global.MainFrame.LoadPageFrom(e.Item.ItemCode, e.Item.ItemName, null);
		}

		/// <summary>
		/// Opens the Home tab: the user's start URL is used when local and user settings are on and
		/// it is not empty, else the default web page. Null, empty, about:blank anywhere in the
		/// URL, a disposed form or an existing Home browser all stop it.
		/// </summary>
		internal void OpenMainWeb()
		{
			string url = string.Empty;
			string captionName = "Home";

			if (ClientRepository.LocalSetting && ClientRepository.UserSetting && ClientRepository.StartUrl != string.Empty)
				url = ClientRepository.StartUrl;
			else
				url = AppBasicInfo.WebDefaultPage;

			if (url == null || url.Equals(string.Empty)) return;

			if (url.ToLower().IndexOf("about:blank") > -1)
			{
				return;
			}

			if (string.IsNullOrEmpty(url)) return;
			if (this._MainForm.IsDisposed) return;
			// _MainWeb is set only here and cleared only by Dispose, so Home opens at most once
			// per manager.
			if (this._MainWeb != null) return;

			UTabPage newTap = TabPageInstanceFactory.CreateTabPage(PageTypes.MainWebPage, null, captionName, captionName, url);

			((WebBrowser)newTap.Page).Navigated += new WebBrowserNavigatedEventHandler(WebBrowser_Navigated);

			this.SetStatusBarEventHandler((WebBrowser)newTap.Page);

			newTap.ImageIndex = 0;
			this._UMain.TabControl.TabPages.Add(newTap);

			((WebBrowser)newTap.Page).Dock = DockStyle.Fill;

			this._MainWeb = (WebBrowser)newTap.Page;

			newTap.Navigate();

			// The Home tab is selected last, after focus moves to the search bar and DoEvents
			// runs.
			UMainForm.SearchBar.Focus();
			Application.DoEvents();
			this._UMain.TabControl.SelectedTab = newTap;
		}

		/// <summary>
		/// Search Web Open
		/// </summary>
		/// <param name="url"></param>
		/// <param name="captionName"></param>
		private void OpenSearchWeb(string url, string captionName)
		{
			// Target of the BeginInvoke in NavigateWeb; it builds the search tab and stores its
			// browser in _SearchWeb, which NavigateWeb reuses and OnDocumentCompleted uses for the
			// caption.
			if (string.IsNullOrEmpty(url)) return;
			if (this._MainForm.IsDisposed) return;

			UTabPage newTap = TabPageInstanceFactory.CreateTabPage(PageTypes.WebPage, null, captionName, captionName, url);
			((WebBrowser)newTap.Page).Navigated += new WebBrowserNavigatedEventHandler(WebBrowser_Navigated);

			this.SetStatusBarEventHandler((WebBrowser)newTap.Page);

			newTap.ImageIndex = 0;
			this._UMain.TabControl.TabPages.Add(newTap);

			((WebBrowser)newTap.Page).Dock = DockStyle.Fill;

			this._SearchWeb = (WebBrowser)newTap.Page;

			newTap.Navigate();
			UMainForm.SearchBar.Focus();
			Application.DoEvents();

			this._UMain.TabControl.SelectedTab = newTap;
		}

		private void ReadJavaWebService(string filename)
		{
			// A missing file downgrades WebService calls to Remoting with a message; other call
			// types stay.
			if (!File.Exists(filename))
			{
				if (App.DatabaseCallType == DatabaseCallType.WebService)
				{
					MessageBox.Show(StringResource.GetString("웹서비스에 문제가 있어 리모팅으로 전환 됩니다. 담당자에게 문의하세요."));
					App.DatabaseCallType = DatabaseCallType.Remoting;
				}
			}
			else
			{
				// The first type implementing IConnectionProxy by name is created; the SSO plug-in
				// above uses LoadFrom, this reader LoadFile.
				Assembly asm = Assembly.LoadFile(filename);
				Type[] asmTypes = asm.GetTypes();

				foreach (Type type in asmTypes)
				{
					TypeFilter TFilter = new TypeFilter(delegate(Type typeObj, object criteriaObj)
					{
						if (typeObj.ToString() == criteriaObj.ToString())
							return true;
						else
							return false;
					});
					Type[] types = type.FindInterfaces(TFilter, typeof(IConnectionProxy).FullName);

					if (types.Length == 0)
						continue;

					IConnectionProxy cp = (IConnectionProxy)Activator.CreateInstance(type);

					string conString = ClientRepository.ConString;
					string webserver = string.IsNullOrEmpty(ClientRepository.WSPort) ?
						ClientRepository.IFRSWSAddress :
						string.Format("{0}:{1}", ClientRepository.IFRSWSAddress, ClientRepository.WSPort);

					// Database mode opens a DB proxy with the connection string and WebService
					// mode a web proxy with Cert\IFRS.cer; Remoting mode calls neither init method
					// but still stores the proxy in UProxy.Proxy.
					if (App.DatabaseCallType == DatabaseCallType.Database)
						cp.InitConnectionDBProxy(App.DatabaseType, conString);
					else if (App.DatabaseCallType == DatabaseCallType.WebService)
						cp.InitConnectionWebProxy(webserver, Path.Combine(Application.StartupPath, "Cert", "IFRS.cer"));

					UProxy.Proxy = cp;
					break;
				}
			}
		}

		private void ReadNetWebService(string filename)
		{
			// The .NET reader also needs Cert\IFRS.cer before loading; without it WebService mode
			// falls back to Remoting just as for a missing assembly.
			if (!File.Exists(filename) || !File.Exists(Path.Combine(Application.StartupPath, "Cert", "IFRS.cer")))
			{
				if (App.DatabaseCallType == DatabaseCallType.WebService)
				{
					MessageBox.Show(StringResource.GetString("웹서비스에 문제가 있어 리모팅으로 전환 됩니다. 담당자에게 문의하세요."));
					App.DatabaseCallType = DatabaseCallType.Remoting;
				}
			}
			else
			{
				Assembly asm = Assembly.LoadFile(filename);
				Type[] asmTypes = asm.GetTypes();

				foreach (Type type in asmTypes)
				{
					TypeFilter TFilter = new TypeFilter(delegate(Type typeObj, object criteriaObj)
					{
						if (typeObj.ToString() == criteriaObj.ToString())
							return true;
						else
							return false;
					});
					Type[] types = type.FindInterfaces(TFilter, typeof(IConnectionProxy).FullName);

					if (types.Length == 0)
						continue;

					IConnectionProxy cp = (IConnectionProxy)Activator.CreateInstance(type);

					string conString = ClientRepository.ConString;

					if (App.DatabaseCallType == DatabaseCallType.Database)
						cp.InitConnectionDBProxy(App.DatabaseType, conString);
					else if (App.DatabaseCallType == DatabaseCallType.WebService)
						cp.InitConnectionWebProxy(ClientRepository.IFRSWSAddress, Path.Combine(Application.StartupPath, "Cert", "IFRS.cer"));

					UProxy.Proxy = cp;
					break;
				}
			}
		}

		/// <summary>
		/// Set at the end of the dialog and manager login paths; the SSO plug-in path returns
		/// before setting it.
		/// </summary>
		public LoginForm ULoginForm { get; private set; }

		public UMain UMain
		{
			get
			{
				return this._UMain;
			}
		}

		public MainForm UMainForm
		{
			get
			{
				return this._MainForm;
			}
		}

		public SSOManager SSOManager
		{
			get
			{
				return this._SSOManager;
			}
		}

		/// <summary>
		/// Static, so the logged-on flag is shared process-wide; AfterLogin sets it to true.
		/// </summary>
		public static bool IsLogOn
		{
			set
			{
				_isLogOn = value;
			}
			get
			{
				return _isLogOn;
			}
		}

		private static bool _isLogOn = false;

		/// <summary>
		/// Starts at DateTime.MaxValue and is reset to the login time by AfterLogin.
		/// </summary>
		public DateTime NoticeTime
		{
			set
			{
				_noticeTime = value;
			}
			get
			{
				return _noticeTime;
			}
		}

		/// <summary>
		/// AfterLogout closes and clears this dialog.
		/// </summary>
		public NoticeDialog NoticeForm
		{
			set
			{
				_notice = value;
			}
			get
			{
				return _notice;
			}
		}

		/// <summary>
		/// Static agent; AfterLogin starts it only when set and configured to check logins from
		/// other terminals.
		/// </summary>
		public static Melralia.Browser.License.LicenseAgent LicenseAgent
		{
			set
			{
				_agent = value;
			}
			get
			{
				return _agent;
			}
		}

		/// <summary>
		/// Null unless InitSSOModule found a plug-in during the current ShowLoginForm call.
		/// </summary>
		public ISSOModule SSOModule { get { return this._ssoModule; } }

		/// <summary>
		/// Signature matching OpenSearchWeb so it can be queued with BeginInvoke.
		/// </summary>
		private delegate void OpenMainWebDelegate(string url, string captionName);

		#region Variables

		MainForm _MainForm;

		UMain _UMain;

		SSOManager _SSOManager = null;

		/// <summary>
		/// Static ID of the last activated page; depending on the caller it holds an ERP page ID, a
		/// web URL, a C3 menu ID or an empty string.
		/// </summary>
		public static string CurrentPageID;

		public static string CurrentPageName;

		private DateTime _noticeTime = DateTime.MaxValue;

		private NoticeDialog _notice = null;

		private static Melralia.Browser.License.LicenseAgent _agent = null;

		WebBrowser _SearchWeb;

		WebBrowser _MainWeb;

		/// <summary>
		/// Guards OpenNormalMenu against re-entry on the UI thread.
		/// </summary>
		bool IsDoubleClick = false;

		private ISSOModule _ssoModule = null;

		#endregion


		/// <summary>
		/// ConnectionStart and ConnectionEnd bracket a data call with the main form's wait-cursor
		/// message and are meant to be called in pairs.
		/// </summary>
		public void ConnectionStart()
		{
			UMainForm.MsgStart(MsgActionType.ConnectionStart, Cursors.WaitCursor);
		}

		public void ConnectionEnd()
		{
			UMainForm.MsgEnd(MsgActionType.ConnectionEnd);
		}

		#region IDisposable 멤버
		/// <summary>
		/// Dispose 구문
		/// </summary>
		public void Dispose()
		{
			// Disposes only the Home and search browsers this manager created; other tabs and the
			// form are not disposed here.
			if (this._SearchWeb != null)
			{
				this._SearchWeb.Dispose();
				this._SearchWeb = null;
			}
			if (this._MainWeb != null)
			{
				this._MainWeb.Dispose();
				this._MainWeb = null;
			}
		}
		#endregion


	}
}
