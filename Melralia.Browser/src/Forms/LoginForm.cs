/*
 * Shows a borderless login window that collects company, group, user and password, checks them
 * against the data set returned by BrowserDataHelper.Login, and on success loads menu, control,
 * dictionary, message and help data for the rest of the client. The interactive path runs through
 * the parameterless constructor, which wires the handlers, then Shown, then BtnLogin_Click; the
 * SSOUserInfo constructor calls SSOLogin at once and reports back through its ref parameters. Both
 * paths need at least six result tables, read the server clock with a scalar query, run
 * CheckUserControl, compare passwords, then call DataGenerator with the timestamps in table 4.
 * Results are exposed through instance properties and through the static FormatData, DDData and
 * MessageData, which every instance shares. DialogResult.OK signals success, and the entered
 * company, group and user are saved to ClientRepository.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Browser.Connect;
using Melralia.Browser.Controls;
using Melralia.Browser.Encrypt;
using Melralia.Browser.Helpers;
using Melralia.Browser.Info;
using Melralia.Browser.Interop;
using Melralia.Browser.License;
using Melralia.Browser.Remoting;
using Melralia.Browser.Resources;
using Melralia.Browser.Updating;
using Melralia.Browser.WebService;
using Melralia.Common.Forms;
using Melralia.Common.Repository;

using Melralia.BravoVex.Erpu.Security;
using Melralia.SELNEZA.Erpu.Certification;

using Melralia.BravoVex.Erpu.Resource;
#endregion

namespace Melralia.Browser.Forms
{
	using Melralia.BravoVex.Erpu.License;
	using Melralia.BravoVex.Erpu;

	/// <summary>
	/// IApplyLang is met by ApplyLang, which reloads every language-dependent image; IDataObserver
	/// is met by ConnectionStart and ConnectionEnd, whose bodies are empty. The form is passed to
	/// BrowserManager.InitializeDataHelper during login.
	/// </summary>
	internal class LoginForm : System.Windows.Forms.Form, IApplyLang, IDataObserver
	{
		#region Control
		/// <summary>
		/// The four input boxes get TabIndex 0 to 3 in the order company, group, user, password,
		/// not in declaration order; KeyDownEventHandler treats 0 as the first box and 3 as the
		/// last.
		/// </summary>
		private UTextBox txtUserID;
		private UTextBox txtPassword;
		private UTextBox txtGroupID;
		private UTextBox txtCompanyCode;
		private URollOverButton btnLogin;
		private URollOverButton btnCancel;
		private URollOverButton btnPassword;
		private URollOverButton btnSetting;
		private URollOverButton btnNeoRS;
		/// <summary>
		/// Status and error text for the interactive path goes here; SSOLogin reports through its
		/// message parameter instead.
		/// </summary>
		private System.Windows.Forms.Label lblLoginMessage;
		#endregion

		#region Member Variables

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Point.Empty means no drag is in progress. A left press at exactly client point (0,0)
		/// equals Empty and so starts no drag.
		/// </summary>
		private Point mDownPoint = Point.Empty;
		/// <summary>
		/// Set only as the last step of a fully successful login and returned by ResultSet.
		/// </summary>
		private DataSet mResultSet;
		private DataTable _userMenu;
		/// <summary>
		/// Taken from column ME of result table 4 and exposed through UserMenuUpdateTime.
		/// </summary>
		private string mUserMenuUpdateTime;
		/// <summary>
		/// These three are static, so every LoginForm instance shares them. Each login overwrites
		/// them one by one, and a value set by an earlier step stays even if a later step fails.
		/// </summary>
		private static FormatObject sFormatData;
		private static DDObject sDDData;
		private static MessageObject sMessageData;
		/// <summary>
		/// True when the user ID is MASTER or SYSTEM. CheckUserControl then skips access control,
		/// and the license agent is created without exclusive locking.
		/// </summary>
		private bool _specialUser = false;
		/// <summary>
		/// Holds the theme bitmap the form owns, so ChangeTheme can dispose the previous one after
		/// assigning a new BackgroundImage.
		/// </summary>
		private Bitmap mThemeImage;

		#region 프로세스 권한을 위한 변수
		private System.Data.DataTable _processMainList;
		private System.Data.DataTable _processMainMenu;
		private System.Data.DataTable _processSubList;
		private System.Data.DataTable _processSubMenu;
		#endregion

		/// <summary>
		/// Backing field of ContentsMenu.
		/// </summary>
		private System.Data.DataSet q;
		#endregion

		#region Dispose / InitializeComponent
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The MaxLength values limit company and group to 7 characters, user to 15 and password to
		/// 50. The button images set here come from MultiLangResource and are assigned again by
		/// ApplyLang after a language change. btnCancel carries DialogResult.Cancel, while the
		/// other buttons use None so that their click handlers decide.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtGroupID = new UTextBox();
			this.txtCompanyCode = new UTextBox();
			this.txtUserID = new UTextBox();
			this.txtPassword = new UTextBox();
			this.lblLoginMessage = new System.Windows.Forms.Label();
			this.btnNeoRS = new URollOverButton();
			this.btnSetting = new URollOverButton();
			this.btnPassword = new URollOverButton();
			this.btnCancel = new URollOverButton();
			this.btnLogin = new URollOverButton();
			this.SuspendLayout();
			// 
			// txtCompanyCode
			// 
			this.txtCompanyCode.AcceptsTab = true;
			this.txtCompanyCode.Location = new System.Drawing.Point(247, 161);
			this.txtCompanyCode.MaxLength = 7;
			this.txtCompanyCode.Name = "txtCompanyCode";
			this.txtCompanyCode.Size = new System.Drawing.Size(164, 21);
			this.txtCompanyCode.TabIndex = 0;
			this.txtCompanyCode.Tag = "txtCompanyCode";
			// 
			// txtGroupID
			// 
			this.txtGroupID.AcceptsTab = true;
			this.txtGroupID.Location = new System.Drawing.Point(247, 188);
			this.txtGroupID.MaxLength = 7;
			this.txtGroupID.Name = "txtGroupID";
			this.txtGroupID.Size = new System.Drawing.Size(164, 21);
			this.txtGroupID.TabIndex = 1;
			this.txtGroupID.Tag = "txtGroupID";
			// 
			// txtUserID
			// 
			this.txtUserID.AcceptsTab = true;
			this.txtUserID.Location = new System.Drawing.Point(247, 215);
			this.txtUserID.MaxLength = 15;
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(164, 21);
			this.txtUserID.TabIndex = 2;
			this.txtUserID.Tag = "txtUserID";
			// 
			// txtPassword
			// 
			this.txtPassword.AcceptsTab = true;
			this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtPassword.Location = new System.Drawing.Point(247, 242);
			this.txtPassword.MaxLength = 50;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '●';
			this.txtPassword.Size = new System.Drawing.Size(164, 21);
			this.txtPassword.TabIndex = 3;
			// 
			// lblLoginMessage
			// 
			this.lblLoginMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblLoginMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblLoginMessage.ForeColor = System.Drawing.Color.White;
			this.lblLoginMessage.Location = new System.Drawing.Point(22, 325);
			this.lblLoginMessage.Name = "lblLoginMessage";
			this.lblLoginMessage.Size = new System.Drawing.Size(513, 37);
			this.lblLoginMessage.TabIndex = 19;
			this.lblLoginMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnLogin
			// 
			this.btnLogin.BackColor = System.Drawing.Color.Transparent;
			this.btnLogin.CacheImages = true;
			this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLogin.DisabledImage = MultiLangResource.LOGINFORM_LOGIN_D;
			this.btnLogin.Location = new System.Drawing.Point(417, 161);
			this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
			this.btnLogin.MouseOverImage = MultiLangResource.LOGINFORM_LOGIN_O;
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.NormalImage = MultiLangResource.LOGINFORM_LOGIN_N;
			this.btnLogin.PushedImage = MultiLangResource.LOGINFORM_LOGIN_C;
			this.btnLogin.Size = new System.Drawing.Size(97, 73);
			this.btnLogin.TabIndex = 25;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.CacheImages = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisabledImage = MultiLangResource.LOGINFORM_CANCEL_D;
			this.btnCancel.Location = new System.Drawing.Point(417, 235);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.MouseOverImage = MultiLangResource.LOGINFORM_CANCEL_O;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormalImage = MultiLangResource.LOGINFORM_CANCEL_N;
			this.btnCancel.PushedImage = MultiLangResource.LOGINFORM_CANCEL_C;
			this.btnCancel.Size = new System.Drawing.Size(97, 32);
			this.btnCancel.TabIndex = 26;
			// 
			// btnPassword
			// 
			this.btnPassword.BackColor = System.Drawing.Color.Transparent;
			this.btnPassword.CacheImages = true;
			this.btnPassword.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPassword.DisabledImage = MultiLangResource.LOGINFORM_PWD_D;
			this.btnPassword.Location = new System.Drawing.Point(246, 272);
			this.btnPassword.Margin = new System.Windows.Forms.Padding(0);
			this.btnPassword.MouseOverImage = MultiLangResource.LOGINFORM_PWD_O;
			this.btnPassword.Name = "btnPassword";
			this.btnPassword.NormalImage = MultiLangResource.LOGINFORM_PWD_N;
			this.btnPassword.PushedImage = MultiLangResource.LOGINFORM_PWD_C;
			this.btnPassword.Size = new System.Drawing.Size(94, 24);
			this.btnPassword.TabIndex = 27;
			// 
			// btnSetting
			// 
			this.btnSetting.BackColor = System.Drawing.Color.Transparent;
			this.btnSetting.CacheImages = true;
			this.btnSetting.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSetting.DisabledImage = MultiLangResource.LOGINFORM_SET_D;
			this.btnSetting.Location = new System.Drawing.Point(340, 272);
			this.btnSetting.Margin = new System.Windows.Forms.Padding(0);
			this.btnSetting.MouseOverImage = MultiLangResource.LOGINFORM_SET_O;
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.NormalImage = MultiLangResource.LOGINFORM_SET_N;
			this.btnSetting.PushedImage = MultiLangResource.LOGINFORM_SET_C;
			this.btnSetting.Size = new System.Drawing.Size(79, 24);
			this.btnSetting.TabIndex = 28;
			// 
			// btnNeoRS
			// 
			this.btnNeoRS.BackColor = System.Drawing.Color.Transparent;
			this.btnNeoRS.CacheImages = true;
			this.btnNeoRS.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNeoRS.DisabledImage = MultiLangResource.LOGINFORM_NEORS_D;
			this.btnNeoRS.Location = new System.Drawing.Point(419, 272);
			this.btnNeoRS.Margin = new System.Windows.Forms.Padding(0);
			this.btnNeoRS.MouseOverImage = MultiLangResource.LOGINFORM_NEORS_O;
			this.btnNeoRS.Name = "btnNeoRS";
			this.btnNeoRS.NormalImage = MultiLangResource.LOGINFORM_NEORS_N;
			this.btnNeoRS.PushedImage = MultiLangResource.LOGINFORM_NEORS_C;
			this.btnNeoRS.Size = new System.Drawing.Size(94, 24);
			this.btnNeoRS.TabIndex = 29;
			// 
			// LoginForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = MultiLangResource.LOGIN_BG;
			this.ClientSize = new System.Drawing.Size(555, 395);
			this.ControlBox = false;
			this.Controls.Add(this.txtCompanyCode);
			this.Controls.Add(this.txtGroupID);
			this.Controls.Add(this.txtUserID);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.btnPassword);
			this.Controls.Add(this.btnSetting);
			this.Controls.Add(this.btnNeoRS);
			this.Controls.Add(this.lblLoginMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = Resource_Icon.ERPUICon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(555, 395);
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contoso Suite";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The constructor for interactive use. When an SSO manager is present it fills the boxes
		/// from it and logs in at once, before the form is shown.
		/// </summary>
		public LoginForm()
		{
			try
			{
				// User painting with optimized double buffering draws the background image and
				// transparent controls in one pass, which avoids flicker.
				this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
				InitializeComponent();

				// Reading Handle forces the password box's window handle to exist before it is
				// given to MyNativeWindow. The instance is not kept in a field.
				MyNativeWindow imeReset = new MyNativeWindow(this.txtPassword.Handle);

				// Restores company, group and user from ClientRepository; the password is never
				// restored.
				this.InitBasicInfo();

				this.InitializeKeyPressEventSync();

				this.ShowInTaskbar = true;
				this.Text = HelpFormResource.HelpTitle;

                // Mouse dragging, Shown and the button clicks are wired only when there is no SSO
                // manager. In the SSO case the buttons have no handlers.
                if (MainBrowser.Manager.SSOManager == null)
                {
					this.Shown += new EventHandler(LoginForm_Shown);
					this.MouseDown += new MouseEventHandler(this.LoginForm_MouseDown);
					this.MouseMove += new MouseEventHandler(this.LoginForm_MouseMove);
					this.MouseUp += new MouseEventHandler(this.LoginForm_MouseUp);

					this.btnLogin.Click += new EventHandler(BtnLogin_Click);
					this.btnCancel.Click += new EventHandler(BtnCancel_Click);
					this.btnPassword.Click += new EventHandler(BtnPassword_Click);
					this.btnSetting.Click += new EventHandler(BtnSetting_Click);
					this.btnNeoRS.Click += new EventHandler(BtnNeoRS_Click);
				}
				else
				{
					this.txtCompanyCode.Text = MainBrowser.Manager.SSOManager.CompanyCode;
					this.txtGroupID.Text = MainBrowser.Manager.SSOManager.GroupID;

					this.txtUserID.Text = MainBrowser.Manager.SSOManager.UserID;
					this.txtPassword.Text = MainBrowser.Manager.SSOManager.Password;

					// Runs the full login inside the constructor; on success DialogResult becomes
					// OK before the caller shows the form.
					this.BtnLogin_Click(null, null);
				}

				this.lblLoginMessage.ForeColor = MainResource.LoginMessageForeColor;

				// Reapplies the current language's images after InitializeComponent, then the
				// stored font is applied.
				this.ApplyLang();

				this.Font = ClientRepository.Font;
			}
			catch (Exception ex)
			{
				// A failure is shown to the user but still lets construction finish, so the caller
				// gets a form whose DialogResult has not been set.
				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
		}

		/// <summary>
		/// The SSO constructor. It wires no drag, Shown or button handlers and does not call
		/// ApplyLang. The caller reads the result from sucess and message once construction
		/// returns.
		/// </summary>
		public LoginForm(SSOUserInfo userInfo, ref bool sucess, ref string message)
		{
			try
			{
				this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
				InitializeComponent();

				this.InitBasicInfo();

				this.InitializeKeyPressEventSync();

				this.txtCompanyCode.Text = userInfo.CompanyID;
				this.txtGroupID.Text = userInfo.GroupID;

				this.txtUserID.Text = userInfo.UserID;
				this.txtPassword.Text = userInfo.Password;

				this.ShowInTaskbar = true;
				this.Text = HelpFormResource.HelpTitle;

				// The boxes were filled just above, but SSOLogin reads its values from userInfo
				// directly rather than from the boxes.
				this.SSOLogin(userInfo, ref sucess, ref message);

				lblLoginMessage.ForeColor = MainResource.LoginMessageForeColor;
			}
			catch (Exception ex)
			{
				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
		}

		#endregion
		#region Load VersionCheck

		/// <summary>
		/// Every input box shares the same Enter and arrow-key handling; the password box also gets
		/// TxtPassword_KeyDown for its own shortcuts.
		/// </summary>
		private void InitializeKeyPressEventSync()
		{
			this.txtCompanyCode.KeyPress += new KeyPressEventHandler(KeyPressEventHandler);
			this.txtGroupID.KeyPress += new KeyPressEventHandler(KeyPressEventHandler);
			this.txtUserID.KeyPress += new KeyPressEventHandler(KeyPressEventHandler);
			this.txtPassword.KeyPress += new KeyPressEventHandler(KeyPressEventHandler);

			this.txtCompanyCode.KeyDown += new KeyEventHandler(KeyDownEventHandler);
			this.txtGroupID.KeyDown += new KeyEventHandler(KeyDownEventHandler);
			this.txtUserID.KeyDown += new KeyEventHandler(KeyDownEventHandler);
			this.txtPassword.KeyDown += new KeyEventHandler(KeyDownEventHandler);
			this.txtPassword.KeyDown += new KeyEventHandler(TxtPassword_KeyDown);
		}

		/// <summary>
		/// Each chained assignment copies the stored repository value into AppBasicInfo first and
		/// then into the text box, so both hold the same value.
		/// </summary>
		private void InitBasicInfo()
		{
			this.txtCompanyCode.Text = AppBasicInfo.CompanyCode = ClientRepository.Company;

			this.txtGroupID.Text = AppBasicInfo.GroupID = ClientRepository.Group;

			this.txtUserID.Text = AppBasicInfo.UserID = ClientRepository.User;
		}

		/// <summary>
		/// Alt+Shift+D opens DebugSettingForm modally, and Alt+Shift+V starts U.Files.DebugView if
		/// that file exists. Every key, these included, is still passed to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Alt | Keys.Shift | Keys.D: //환경 설정
					DebugSettingForm debugForm = new DebugSettingForm();
					debugForm.ShowDialog();
					break;
				case Keys.Alt | Keys.Shift | Keys.V:	//디블로그 프로그램 실행
					if (File.Exists(U.Files.DebugView))
						UProcess.ProcessStart(U.Files.DebugView);
					break;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion
		#region Event Handler
		/// <summary>
		/// Enter in the password box starts the login. In any other box, Enter sends Tab so focus
		/// moves to the next box. The match uses the control Name set in InitializeComponent, and
		/// sender is cast to TextBox.
		/// </summary>
		private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
		{
			int key = (int)e.KeyChar;

			if (key != (int)Keys.Enter)
				return;

			if (((TextBox)sender).Name == "txtPassword")
				this.BtnLogin_Click(sender, e);
			else
				SendKeys.Send("{TAB}");
		}

		/// <summary>
		/// Up sends Shift+Tab unless the box is the first (TabIndex 0), and Down sends Tab unless
		/// it is the last (TabIndex 3). Escape sets DialogResult to Cancel, which closes the form
		/// when it is shown modally. Right is listed but does nothing.
		/// </summary>
		private void KeyDownEventHandler(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					if (((TextBox)sender).TabIndex != 0)
						SendKeys.Send("+{TAB}");
					break;
				case Keys.Down:
					if (((TextBox)sender).TabIndex != 3)
						SendKeys.Send("{TAB}");
					break;
				case Keys.Escape:
					this.DialogResult = DialogResult.Cancel;
					break;
				case Keys.Right:
					break;
			}
		}

		/// <summary>
		/// Alt+Shift+S opens the user finder, which works only for certain server settings. Ctrl+V
		/// is marked handled here, and all other keys pass through unchanged.
		/// </summary>
		private void TxtPassword_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.Alt | Keys.Shift | Keys.S:
					this.ShowUserFind();
					break;
				case Keys.Control | Keys.V:
					e.Handled = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// A left press records the grab point in client coordinates, and that point anchors the
		/// drag of this borderless window.
		/// </summary>
		private void LoginForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				mDownPoint = new Point(e.X, e.Y);
		}

		/// <summary>
		/// Moves the form so that the grab point stays under the cursor. Example: form at
		/// (300,200), grab at (100,50), mouse now at client (110,55) gives a new location of
		/// (310,205).
		/// </summary>
		private void LoginForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (mDownPoint != Point.Empty)
			{
				Point delta = new Point(this.Left + e.X - mDownPoint.X,
										this.Top + e.Y - mDownPoint.Y);

				Location = delta;
			}
		}

		/// <summary>
		/// Releasing the left button ends the drag by going back to Point.Empty.
		/// </summary>
		private void LoginForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				mDownPoint = Point.Empty;
		}

		/// <summary>
		/// Focus goes to the first empty box in tab order. A password that already has text starts
		/// the login at once, and the theme image is loaded without falling back to language
		/// images.
		/// </summary>
		private void LoginForm_Shown(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(this.txtCompanyCode.Text))
					this.txtCompanyCode.Focus();
				else if (string.IsNullOrEmpty(this.txtGroupID.Text))
					this.txtGroupID.Focus();
				else if (string.IsNullOrEmpty(this.txtUserID.Text))
					this.txtUserID.Focus();
				else if (string.IsNullOrEmpty(this.txtPassword.Text))
					this.txtPassword.Focus();

				if (!string.IsNullOrEmpty(this.txtPassword.Text))
					this.BtnLogin_Click(null, null);

				this.ChangeTheme(false);

			}
			catch (Exception ex)
			{
				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
		}

		/// <summary>
		/// DataGenerator reports progress by passing the text as sender. DoEvents repaints the
		/// label while the generator's work blocks the UI thread.
		/// </summary>
		private void OnSendMessage(object sender, EventArgs e)
		{
			lblLoginMessage.Text = sender.ToString();
			Application.DoEvents();
		}
		#endregion

		/// <summary>
		/// The interactive login. It checks inputs and server data, validates the user, password
		/// and license, caches reference data, saves settings and finally sets DialogResult.OK. Any
		/// failed step writes to lblLoginMessage and returns, leaving the form open, and the
		/// finally block restores the cursor on every exit.
		/// </summary>
		private void BtnLogin_Click(object sender, EventArgs e)
		{
			// Reset so that a previous attempt with MASTER or SYSTEM does not carry over.
			this._specialUser = false;
			try
			{
				#region >MainFrame 상태 Setting
				Cursor.Current = Cursors.WaitCursor;
				this.Cursor = Cursors.WaitCursor;
				#endregion

				#region >Empty Check
				// Inputs are checked in tab order. The first empty one gets focus and a message,
				// and the method returns before any server call.
				if (string.IsNullOrEmpty(this.txtCompanyCode.Text))
				{
					this.txtCompanyCode.Focus();
					this.lblLoginMessage.Text = StringResource.GetString("회사 코드를 입력하세요.");
					return;
				}
				if (string.IsNullOrEmpty(this.txtGroupID.Text))
				{
					this.txtGroupID.Focus();
					this.lblLoginMessage.Text = StringResource.GetString("그룹 코드를 입력하세요.");
					return;
				}
				if (string.IsNullOrEmpty(this.txtUserID.Text))
				{
					this.txtUserID.Focus();
					this.lblLoginMessage.Text = StringResource.GetString("아이디를 입력하세요.");
					return;
				}
				if (string.IsNullOrEmpty(this.txtPassword.Text))
				{
					this.txtPassword.Focus();
					this.lblLoginMessage.Text = StringResource.GetString("비밀 번호를 입력하세요.");
					return;
				}
				#endregion

				#region App 정보 입력
				// Enum.Parse throws if the stored text is not a DatabaseCallType member name; the
				// outer catch then shows the error.
				App.DatabaseCallType = (DatabaseCallType)Enum.Parse(typeof(DatabaseCallType), ClientRepository.DatabaseCallType);

				App.ConnectionString = ClientRepository.ConString;
				App.DatabaseType = (DatabaseType)ClientRepository.DBType;
				#endregion

				// DoEvents lets the label paint before the blocking Login call.
				this.lblLoginMessage.Text = StringResource.GetString("서버로 부터 인증을 받는 중입니다.");
				Application.DoEvents();

				BrowserManager.InitializeDataHelper(this);

				string url = WServer.BusinessURL;
				// Only the company code is upper-cased; group, user and password are sent exactly
				// as typed.
				string companyCode = this.txtCompanyCode.Text.ToUpper();
				string groupID = this.txtGroupID.Text;
				string userID = this.txtUserID.Text;
				string password = this.txtPassword.Text;
				string serverKey = WServer.Key;

				DataSet dsReturn = BrowserDataHelper.Login(companyCode, groupID, userID, serverKey); //Use AP

				string strReturn = string.Empty;

				// The special-user check ignores case here, whereas SSOLogin compares with exact
				// case.
				if (userID.ToUpper() == "MASTER" || userID.ToUpper() == "SYSTEM")
				{
					this._specialUser = true;
				}
				else
				{
					this._specialUser = false;
				}

				// dsReturn.Table[0] - MainFrame, dsReturn.Table[1] - MA_USER, dsReturn.Table[2] - USERMENU_REG
				// dsReturn.Table[4] - Time Stamps, dsReturn.Table[5] - MA_CompanyInfo
				if (dsReturn.Tables.Count < 6)
				{
					// Tables 0, 1 and 4 are read by fixed index below, so a result with fewer than
					// six tables stops the login.
					this.lblLoginMessage.Text = StringResource.GetString("서버로부터 로그인 데이터를 모두 가져오지 못하였습니다.");
					return;
				}

				// An empty table 0 is reported as a server key mismatch.
				if (dsReturn.Tables[0] == null || dsReturn.Tables[0].Rows.Count < 1)	//프로시저콜 방식은 DS의 0번 테이블은 MainFrame 서버에서 조회해 가져와야 함..
				{
					this.lblLoginMessage.Text = StringResource.GetString("서버키가 일치하지 않습니다. 환경설정에서 서버키를 다시 입력하시기 바랍니다.");
					return;
				}
				// No row in table 1 means no user matched the company, group and ID.
				if (dsReturn.Tables[1].Rows.Count <= 0)
				{
					this.lblLoginMessage.Text = StringResource.GetString("사용자 ID 또는 그룹을 잘못 입력하였습니다.");
					return;
				}

				// 비밀번호 유효기간 체크를 위한 서버날짜 구하기
				string dbtype = dsReturn.Tables[0].Rows[0]["DBTYPE"].ToString();

				// Only the exact value MSSQL selects the SQL Server query; any other DBTYPE uses
				// the Oracle form.
				string sqlQueryStr = dbtype == "MSSQL" ? "SELECT GETDATE()" : "SELECT SYSDATE FROM DUAL";

				// The local clock is the fallback. If the query throws or its result cannot be
				// converted, the empty catch keeps the local time and the login goes on.
				DateTime serverTime = DateTime.Now;

				try
				{
					object date = DataHelperManager.ExecuteScalar(sqlQueryStr);
					serverTime = Convert.ToDateTime(date);
				}
				catch (Exception)
				{

				}

				// Loads the per-company, per-user security settings that the lockout, expiry,
				// reset and user-control checks below read, so it has to run before them.
				LoginSecurityInfo.SetSecurityEnv(companyCode, userID);

				// 로그인 사용자 통제
				if (!CheckUserControl(companyCode, userID, serverTime)) return;

				#region >암호 틀림 회수 체크.
				// The numeric value of LimiteSecurityInput is the allowed number of failures.
				// Example: a limit of 5 with RecentFailCount 5 blocks the login before the
				// password is even compared.
				if (LoginSecurityInfo.UseLoginSecurity && LoginSecurityInfo.LimiteSecurityInput != LimiteSecurityInput.NONE)
				{
					int checkInt = (int)LoginSecurityInfo.LimiteSecurityInput;
					int recentCount = LoginSecurityInfo.RecentFailCount;
					if (checkInt <= recentCount)
					{
						strReturn = string.Format(Melralia.Browser.Resources.StringResource.GetString("암호입력 제한 횟수 {0}회를 초과했습니다.\n서버 관리자에게 문의 후 비밀번호를 변경해주세요."), (int)LoginSecurityInfo.LimiteSecurityInput);
						this.lblLoginMessage.Text = strReturn;
						return;
					}
				}
				#endregion

				#region >암호 사용 유효기간 체크.
				// The password expires ValidTermDay days after SetDate, measured against server
				// time. Example: set 100 days ago with a 90-day term, so the login is refused.
				if (LoginSecurityInfo.UseLoginSecurity && LoginSecurityInfo.ValidTermDay > 0)
				{
					if (LoginSecurityInfo.SetDate.AddDays(LoginSecurityInfo.ValidTermDay) < serverTime)
					{
						strReturn = Melralia.Browser.Resources.StringResource.GetString("암호 유효기간이 만료되었습니다. 암호를 변경하시기 바랍니다.");
						this.lblLoginMessage.Text = strReturn;
						return;
					}
				}
				#endregion

				string DbPassword = dsReturn.Tables[1].Rows[0]["PASS_WORD"].ToString();

				#region >암호 체크.
				// With encryption on, PasswordEncrypter2 both decides whether a new password is
				// needed and verifies the typed one against the stored value.
				bool applyEncrypt = SecurityConfiguration.ApplyPasswordEncrypt;
				if (applyEncrypt)
				{
					PasswordEncrypter2 passEncrypter = new PasswordEncrypter2();

					// The password-change dialog is modal, but verification afterwards still uses
					// the password typed before it opened.
					bool requireNewPassword = passEncrypter.IsRequireNewPassword(DbPassword);
					if (requireNewPassword)
						this.PassFormShow(companyCode, groupID, userID);

					// -1 reports a decryption failure, and 0 counts a failure through
					// FailPassword. The switch has no default, so any other result continues like
					// 1.
					switch (passEncrypter.Verify(password, DbPassword, companyCode, userID))
					{
						case -1: // 비밀번호 복호화 실패..
							lblLoginMessage.Text = StringResource.GetString("암호 복호화 중 오류가 발생했습니다.");
							return;
						case 0:
							lblLoginMessage.Text = FailPassword(companyCode, userID);
							return;
						case 1:
							break;
					}
				}
				else
				{
					// YN_CRYPTO is optional. When it is Y, the stored value is decrypted with
					// company code plus user ID as the key and written back into table 1, so
					// ResultSet then holds the decrypted value. A decryption exception is
					// swallowed and the raw stored value is compared.
					if (dsReturn.Tables[1].Columns.Contains("YN_CRYPTO"))
					{
						string cryptoEncryption = dsReturn.Tables[1].Rows[0]["YN_CRYPTO"].ToString().ToUpper();
						try
						{
							if (cryptoEncryption == "Y")
							{
								DbPassword = Encrypter.DecryptString(DbPassword, string.Format("{0}{1}", companyCode, userID));
								dsReturn.Tables[1].Rows[0]["PASS_WORD"] = DbPassword;
							}
						}
						catch
						{
						}
					}

					// FailPassword updates the label, the failure count and the password box;
					// strReturn is not used after this.
					if (DbPassword != password)
					{
						strReturn = FailPassword(companyCode, userID);
						return;
					}
				}
				#endregion	// 암호 체크.

				// A successful match resets the failure counter, but only when there were failures
				// before.
				if (LoginSecurityInfo.UseLoginSecurity && LoginSecurityInfo.RecentFailCount > 0)
					LoginSecurityInfo.InitRecentFailCount(companyCode, userID);

				#region 라이센스 체크
				// The license block runs only where an SDBCFG table exists. It is looked up in
				// INFORMATION_SCHEMA for SQL Server and in USER_TABLES otherwise.
				object obj = null;
				if (dbtype == "MSSQL")
					obj = DataHelperManager.ExecuteScalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'NEOE' AND TABLE_NAME = 'SDBCFG'");
				else
					obj = DataHelperManager.ExecuteScalar("SELECT COUNT(*) FROM USER_TABLES WHERE TABLE_NAME = 'SDBCFG'");

				// Only a count of exactly 1 enters; a null or any other result skips license
				// handling entirely.
				if (obj != null && obj.ToString() == "1") //SDBCFG 테이블이 존재하는 회사..
				{
					try
					{
						DataTable LicenseTable = DataHelperManager.GetDataTable("SELECT * FROM SDBCFG");
						// An empty SDBCFG gets a fixed default row in the database, and the same
						// values are added to the local table so that the single-row branch below
						// handles it.
						if (LicenseTable.Rows.Count == 0)
						{
							DataHelperManager.GetDataTable("INSERT INTO SDBCFG (PRD_CD, MOD_CNT, MOD_CNT_ENC, MOD_DT) VALUES ('0000000000', 'N2001002003002', '20010020030022011063020110630NU1111-Z01-N42980NU1111-Z01-N42980NN', '20010022011063020110630')");

							DataRow dr = LicenseTable.NewRow();
							dr["PRD_CD"] = "0000000000";
							dr["MOD_CNT"] = "N2001002003002";
							dr["MOD_CNT_ENC"] = "20010020030022011063020110630NU1111-Z01-N42980NU1111-Z01-N42980NN";
							dr["MOD_DT"] = "20010022011063020110630";
							LicenseTable.Rows.Add(dr);
						}

						if (LicenseTable.Rows.Count == 1)
						{
							string PrdCode = LicenseTable.Rows[0]["PRD_CD"].ToString();

							//0000000000 : 라이센스 체크 안함. , 'Y'점유함, 'N'미점유
							bool lockAvail = false;
							// All zeros in PRD_CD means no lock. Otherwise the first character of
							// MOD_CNT decides, and an empty MOD_CNT throws into the catch below,
							// which shows the exception message.
							if (PrdCode.Trim() == "0000000000")
								lockAvail = false;
							else
								lockAvail = LicenseTable.Rows[0]["MOD_CNT"].ToString()[0] == 'Y' ? true : false;

							//에이전트 생성..
							Guid seque = Guid.NewGuid();

							// Each attempt uses a new GUID as the session value. The last argument
							// is true for special users or when no lock is held.
							LicenseAgent agent = new LicenseAgent(companyCode, groupID, userID, seque.ToString(), (this._specialUser == true || lockAvail == false));
							LicenseErrorCode NeoILLicenseError = 0;
							string ErrorMsg = string.Empty;

							// Only an ordinary user under a held lock is asked whether to go on
							// when another session is logged in.
							if (this._specialUser == false && lockAvail == true)
								agent.QuestionOtherLogin += new QuestionOtherLoginEventHandler(OnAgentQuestionOtherLogin);

							agent.Login(ref NeoILLicenseError, ref ErrorMsg, serverTime);

							// A specific marker text in ErrorMsg clears
							// BrowserManager.LicenseAgent, and the login continues without an
							// agent.
							if (ErrorMsg.IndexOf("{7B85C03C-5983-47CA-9519-19F5FD7FF1FA}") != -1)
							{
								BrowserManager.LicenseAgent = null;
							}
							else if (NeoILLicenseError != LicenseErrorCode.NONE)
							{
								// Any other license error is shown. Under an SSO manager the
								// application is told to exit; otherwise the login returns.
								lblLoginMessage.Text = ErrorMsg;

								if (MainBrowser.Manager.SSOManager != null)
									Application.Exit();
								else
									return;
							}

							// The agent is kept only when Login reported no error.
							if (NeoILLicenseError == LicenseErrorCode.NONE)
								BrowserManager.LicenseAgent = agent;
						}
						else if (LicenseTable.Rows.Count > 1)
							throw new Exception(Melralia.Browser.Resources.StringResource.GetString("키락정보가 잘못되었습니다. 관리자에게 문의하세요."));
					}
					catch (Exception ex)
					{
						lblLoginMessage.Text = ex.Message;
						return;
					}
				}
				#endregion

				// Row 0 of table 4 must hold a non-empty TI value; its other columns (ME, CON,
				// DIC, MS, BP) supply the cache timestamps used below.
				if (string.IsNullOrEmpty(dsReturn.Tables[4].Rows[0]["TI"].ToString()))
				{
					strReturn = StringResource.GetString("서버 날짜를 얻지 못하였습니다.");
					this.lblLoginMessage.Text = strReturn;
					return;
				}

				#region [==-->>> 사용자 검증 By Customized Handler 호출 <<<--==]
				// Optional customer validation from a plug-in assembly; when none is found, the
				// check passes.
				if (!CheckUserValidate(companyCode, groupID, userID, password))
					return;
				#endregion

				// _currRow is set only for the two procedure-call types, and every later read of
				// it is guarded by the same condition.
				DataRow _currRow = null;
				if (App.DatabaseCallType == DatabaseCallType.ProcedureByRemoting ||
					App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
				{
					_currRow = dsReturn.Tables[0].Rows[0];
				}

				// The cache folder is created before DataGenerator runs.
				if (!Directory.Exists(U.Folders.CacheFolder))
					Directory.CreateDirectory(U.Folders.CacheFolder);

				DataGenerator generator = new DataGenerator();
				generator.SendMessage += new System.EventHandler(this.OnSendMessage);
				// Each generator step below aborts the login on a null result. Progress text
				// reaches the label through OnSendMessage.
				_userMenu = generator.GetMenu(companyCode, groupID, userID);
				this.mUserMenuUpdateTime = dsReturn.Tables[4].Rows[0]["ME"].ToString();
				if (_userMenu == null)
				{
					this.lblLoginMessage.Text = StringResource.GetString("사용자 메뉴 데이터를 가져오지 못하였습니다.");
					return;
				}

				// 통제환경 정보 캐쉬 작업
				sFormatData = generator.GetMaControl(companyCode, dsReturn.Tables[4].Rows[0]["CON"].ToString());
				// Control, dictionary, message and help data each take their timestamp from a
				// table 4 column (CON, DIC, MS, BP). A null result stops the login, while the
				// static fields set by earlier steps keep their values.
				if (sFormatData == null)
				{
					this.lblLoginMessage.Text = StringResource.GetString("통제환경 데이터를 세팅 중 오류가 발생하였습니다.");
					return;
				}

				// 시스템코드 정보 캐쉬 작업	
				sDDData = generator.GetDiction(dsReturn.Tables[4].Rows[0]["DIC"].ToString());
				if (sDDData == null)
				{
					this.lblLoginMessage.Text = StringResource.GetString("시스템코드 세팅 중 오류가 발생 하였습니다.");
					return;
				}

				// 메세지 정보 캐쉬 작업
				sMessageData = generator.GetMessage(dsReturn.Tables[4].Rows[0]["MS"].ToString());
				if (sMessageData == null)
				{
					this.lblLoginMessage.Text = StringResource.GetString("메세지코드 세팅 중 오류가 발생 하였습니다.");
					return;
				}

				// 도움창 정보 캐쉬 작업
				Hashtable helpInfo = null;
				helpInfo = generator.GetHelpInfo(dsReturn.Tables[4].Rows[0]["BP"].ToString());
				if (helpInfo == null)
				{
					this.lblLoginMessage.Text = StringResource.GetString("도움창 설정 정보 세팅 중 오류가 발생하였습니다.");
					return;
				}

				// From here on the server key comes from ClientRepository. The assembly and
				// business URLs are replaced in every case except when UseOnlyWeb is set and the
				// call type is ProcedureByRemoting.
				WServer.Key = ClientRepository.ServerKey;
				if (!ClientRepository.UseOnlyWeb || App.DatabaseCallType != DatabaseCallType.ProcedureByRemoting)
				{
					WServer.AssemblyURL = ClientRepository.AssemblyServer;
					WServer.BusinessURL = ClientRepository.BusinessServer;
				}

				WServer.C3URL = ClientRepository.C3Server;

				// For procedure-call types, the web and help settings come from table 0, row 0;
				// the other types set only the identity values.
				if (App.DatabaseCallType == DatabaseCallType.ProcedureByRemoting || App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
				{
					AppBasicInfo.CustomWeb = _currRow["CUSTOM_WEB"].ToString();
					AppBasicInfo.WebHostServer = _currRow["DEFAULT_WEB_PAGE"].ToString();
					AppBasicInfo.HelpServer = _currRow["HELP_SERVER"].ToString();
					AppBasicInfo.SpecialPage = _currRow["SPECIAL_PAGE"].ToString();
					AppBasicInfo.CompanyCode = companyCode;
					AppBasicInfo.GroupID = groupID;
					AppBasicInfo.UserID = userID;
					AppBasicInfo.Password = password;
				}
				else
				{
					WServer.Key = ClientRepository.ServerKey;

					AppBasicInfo.CompanyCode = companyCode;
					AppBasicInfo.GroupID = groupID;
					AppBasicInfo.UserID = userID;
					AppBasicInfo.Password = password;
				}

				// Only company, group, user and web host are saved; the password is not written to
				// ClientRepository.
				ClientRepository.Company = companyCode;
				ClientRepository.Group = groupID;
				ClientRepository.User = userID;
				ClientRepository.WebHostServer = AppBasicInfo.WebHostServer;
				ClientRepository.Save();

				Application.DoEvents();

				if (App.DatabaseCallType == DatabaseCallType.ProcedureByRemoting || App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
					AppBasicInfo.DBType = _currRow["DBType"].ToString();
				else
					AppBasicInfo.DBType = App.DatabaseType.ToString();

				// The contents menu is loaded only when the container service library is present
				// in the application folder.
				string filename = Path.Combine(U.Folders.AppFolder, "Melralia.BizOn.Erpu.Windows.ContainerServiceLib.dll");
				if (File.Exists(filename))
				{
					this.GetContentsMenu(companyCode, groupID, userID);
				}

				// The result set is stored only here, after every check has passed.
				this.mResultSet = dsReturn;

				Global.UserConfig["HelpTitle"] = HelpFormResource.HelpTitle;
				if (ClientRepository.LocalSetting)
					Global.UserConfig["HelpTitle"] = ClientRepository.HelpTitle;

				// DialogResult.OK closes a modal form and tells the caller that the login
				// succeeded.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// An exception anywhere in the login is traced and shown; DialogResult stays
				// unset, so the form remains open.
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;

				Trace.WriteLine(ex.ToString());
				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The license agent raises this event when another session is active; answering anything
		/// but Yes sets Cancel.
		/// </summary>
		private void OnAgentQuestionOtherLogin(object sender, QuestionOtherLoginEventArgs e)
		{
			string msg = Melralia.Browser.Resources.StringResource.GetString("다른 사용자가 로그인 중입니다. 계속 진행하시겠습니까?");

			e.Cancel = !(MessageBox.Show(msg, "Contoso Suite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Opens the password-change dialog. Unlike the login, it upper-cases the group code too,
		/// and it requires company and user but not group.
		/// </summary>
		private void BtnPassword_Click(object sender, EventArgs e)
		{
			try
			{
				string companyCode = this.txtCompanyCode.Text.ToUpper();
				string groupID = this.txtGroupID.Text.ToUpper();
				string userID = this.txtUserID.Text;
				LoginSecurityInfo.SetSecurityEnv(companyCode, userID);

				#region >암호 틀림 회수 체크.
				// Once the failure limit is reached, the password change is refused too.
				if (LoginSecurityInfo.UseLoginSecurity && LoginSecurityInfo.LimiteSecurityInput != LimiteSecurityInput.NONE)
				{
					int checkInt = (int)LoginSecurityInfo.LimiteSecurityInput;
					int recentCount = LoginSecurityInfo.RecentFailCount;
					if (checkInt <= recentCount)
					{
						string errMsg = string.Format(Melralia.Browser.Resources.StringResource.GetString("암호입력 제한 횟수 {0}회를 초과하여 비밀번호를 변경할 수 없습니다."),
							(int)LoginSecurityInfo.LimiteSecurityInput);
						MsgHandler.ShowMessage(errMsg, this.Font);
						return;
					}
				}
				#endregion

				if (string.IsNullOrEmpty(companyCode))
				{
					MsgHandler.ShowMessage(Melralia.Browser.Resources.StringResource.GetString("Company 를 입력하세요."), this.Font);
					return;
				}
				if (string.IsNullOrEmpty(userID))
				{
					MsgHandler.ShowMessage(Melralia.Browser.Resources.StringResource.GetString("User 를 입력하세요."), this.Font);
					return;
				}

				// AppBasicInfo.UserID is filled only when it is still empty, and the change dialog
				// is shown after that.
				if (string.IsNullOrEmpty(AppBasicInfo.UserID))
					AppBasicInfo.UserID = userID;

				this.PassFormShow(companyCode, groupID, userID);
			}
			catch (Exception ex)
			{
				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
		}

		/// <summary>
		/// LocalSetting is captured before the dialog opens and restored on cancel, because the
		/// dialog can change it. On OK the chosen settings are copied to ClientRepository, the
		/// theme and font are reapplied, and MainBrowser applies the font as well.
		/// </summary>
		private void BtnSetting_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				Cursor.Current = Cursors.WaitCursor;

				ConfigurationForm configurationForm = new ConfigurationForm();
				bool usedLocalSetting = ClientRepository.LocalSetting;
				if (configurationForm.ShowDialog(this) == DialogResult.OK)
				{
					ClientRepository.UserSetting = configurationForm.UserSetting;
					ClientRepository.StartUrl = configurationForm.URL;
					ClientRepository.HelpTitle = configurationForm.HelpTitle;
					ClientRepository.StartPage = configurationForm.StartMenu;
					ClientRepository.UseOnlyWeb = configurationForm.UseOnlyWeb;

					lblLoginMessage.Text = string.Empty;

					this.ChangeTheme(true);

					this.Font = ClientRepository.Font;
					MainBrowser.Manager.ApplyFont();
				}
				else
				{
					ClientRepository.LocalSetting = usedLocalSetting;
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;

				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Starts either the user-defined process with its arguments or U.Files.NeoRS through the
		/// shell. The started process is neither stored nor awaited.
		/// </summary>
		private void BtnNeoRS_Click(object sender, EventArgs e)
		{
			try
			{
				ProcessStartInfo paInfo = null;

				if (MainToolBarGenerator.NeoRSButtonInfo.UserDefine)
					paInfo = new ProcessStartInfo(MainToolBarGenerator.NeoRSButtonInfo.ProcessName,
						MainToolBarGenerator.NeoRSButtonInfo.Arguments);
				else
					paInfo = new ProcessStartInfo(U.Files.NeoRS);

				paInfo.UseShellExecute = true;
				paInfo.RedirectStandardError = false;
				paInfo.RedirectStandardOutput = false;
				paInfo.CreateNoWindow = true;

				Process pa = new Process();
				pa.StartInfo = paInfo;
				pa.Start();
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;

				MsgHandler.ShowDetailMessage(ex, this.Font);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The dialog is modal and uses this form's font; its result is ignored.
		/// </summary>
		private void PassFormShow(string companyCode, string groupCode, string userID)
		{
			PassForm pass = new PassForm(companyCode, groupCode, userID);
			pass.Font = this.Font;
			pass.ShowDialog(this);
		}

		/// <summary>
		/// When lockout is active, the counter is raised first and the remaining tries are shown as
		/// limit minus RecentFailCount minus 1. Example: limit 5 and RecentFailCount 2 gives 2.
		/// Either way the password box is cleared and the text is returned.
		/// </summary>
		private string FailPassword(string companyCode, string userID)
		{
			string strReturn = string.Empty;
			if (LoginSecurityInfo.UseLoginSecurity && LoginSecurityInfo.LimiteSecurityInput != LimiteSecurityInput.NONE)
			{
				LoginSecurityInfo.AddRecentFailCount(companyCode, userID);

				int checkInt = (int)LoginSecurityInfo.LimiteSecurityInput;
				int recentCount = LoginSecurityInfo.RecentFailCount;

				strReturn = string.Format(StringResource.GetString("패스워드가 일치하지 않습니다.({0})회 남았습니다."), checkInt - recentCount - 1);
			}
			else
				strReturn = StringResource.GetString("패스워드가 일치하지 않습니다.");

			this.lblLoginMessage.Text = strReturn;
			this.txtPassword.Clear();
			return strReturn;
		}

		/// <summary>
		/// A non-empty LoginImage loads that file from the Theme folder and changes nothing when
		/// the file is missing. Without LoginImage, User\Images\main.png is tried, and when it is
		/// also missing and change is true, ApplyLang restores the language background.
		/// </summary>
		private void ChangeTheme(bool change)
		{
			if (ClientRepository.LoginImage != string.Empty)
			{
				string ImgPath = Application.StartupPath + "\\Theme\\" + ClientRepository.LoginImage;
				FileInfo fi = new FileInfo(ImgPath);

				if (fi.Exists)
				{
					Bitmap bmp;
					// Copying into a new Bitmap lets the source file be released when src is
					// disposed.
					using (Bitmap src = new Bitmap(fi.FullName))
						bmp = new Bitmap(src);
					this.BackgroundImage = bmp;
					if (mThemeImage != null)
						mThemeImage.Dispose();
					mThemeImage = bmp;
				}
			}
			else
			{
				string path = Path.Combine(Application.StartupPath, "User\\Images\\main.png");
				if (File.Exists(path))
				{
					Bitmap bmp;
					using (Bitmap src = new Bitmap(path))
						bmp = new Bitmap(src);
					this.BackgroundImage = bmp;
					if (mThemeImage != null)
						mThemeImage.Dispose();
					mThemeImage = bmp;
				}
				else
				{
					if (change)
						this.ApplyLang();
				}
			}
		}

		/// <summary>
		/// Only certain server keys together with certain business server URLs open FindUserForm;
		/// any other combination does nothing.
		/// </summary>
		private void ShowUserFind()
		{
			switch (ClientRepository.ServerKey)
			{
				case "DZSQL":
				case "DZORA":
				case "SQL_108":
				case "124":
				case "119":
				case "49":
					switch (ClientRepository.BusinessServer)
					{
						case "http://203.0.113.84/ERP-U":
						case "http://203.0.113.40/ERP-U":
						case "http://203.0.113.108/ERP-U":
						case "http://203.0.113.124/ERP-U":
						case "http://203.0.113.119/ERP-U":
						case "http://203.0.113.49/ERP-U":
							break;
						default:
							return;
					}

					FindUserForm findUserForm = new FindUserForm();
					if (findUserForm.ShowDialog(this) == DialogResult.OK)
					{
						// ReturnValues is read at indexes 0 to 3 for company, group, user and
						// password.
						this.txtCompanyCode.Text = findUserForm.ReturnValues[0];
						this.txtGroupID.Text = findUserForm.ReturnValues[1];
						this.txtUserID.Text = findUserForm.ReturnValues[2];
						this.txtPassword.Text = findUserForm.ReturnValues[3];
						this.txtPassword.Focus();
					}
					break;
			}
		}

		/// <summary>
		/// 로그인 사용자 통제
		/// </summary>
		private bool CheckUserControl(string company, string user, DateTime serverTime)
		{
			// Special users, or configurations with user control off, stop the control timer,
			// reset ConnectionControlInfo and pass. Otherwise the account, registration, temporary
			// password, IP and time window are checked in that order, and the first failure
			// returns false.
			if (_specialUser || !LoginSecurityInfo.UseUserControl)
			{
				#region 접속 통제관련 정보 설정.
				// 접속 시간 체크를 위해 타이머 종료.
				MainBrowser.Manager.StopUserControlTimer();
				ConnectionControlInfo.Init();
				return true;
				#endregion
			}

			string strReturn = string.Empty;

			#region >계정 체크.
			// InitConnectionControlInfo reports an account problem through a non-empty strReturn.
			ConnectionControlInfo.InitConnectionControlInfo(company, user, serverTime, ref strReturn);
			if (strReturn != string.Empty)
			{
				// Under an SSO manager, failures go to a message box because the form may never be
				// shown; otherwise they go to the label.
				if (MainBrowser.Manager.SSOManager != null)
					DevExpress.XtraEditors.XtraMessageBox.Show(strReturn, MainResource.MainTitle);
				else
					this.lblLoginMessage.Text = strReturn;

				return false;
			}
			#endregion

			#region >사용 유저 체크
			strReturn = string.Empty;
			// UseUserControl is always true at this point because of the early return, so the
			// decision rests on RegisterUser.
			if (LoginSecurityInfo.UseUserControl && !ConnectionControlInfo.RegisterUser)
			{
				strReturn = Melralia.Browser.Resources.StringResource.GetString("사용자 접속정책 때문에 접속할 수 없는 사용자 입니다. 시스템 관리자에게 문의하세요.");

				if (MainBrowser.Manager.SSOManager != null)
					DevExpress.XtraEditors.XtraMessageBox.Show(strReturn, MainResource.MainTitle);
				else
					this.lblLoginMessage.Text = strReturn;

				return false;
			}
			else if (!ConnectionControlInfo.CertificationUser)
			{
				strReturn = Melralia.Browser.Resources.StringResource.GetString("임시 암호 사용자 입니다. 패스워드를 변경해 주세요.");

				if (MainBrowser.Manager.SSOManager != null)
					DevExpress.XtraEditors.XtraMessageBox.Show(strReturn, MainResource.MainTitle);
				else
					this.lblLoginMessage.Text = strReturn;

				return false;
			}
			#endregion

			#region >ip 체크.
			if (!ConnectionControlInfo.ValidateIP())
			{
				strReturn = Melralia.Browser.Resources.StringResource.GetString("사용 가능한 IP주소가 아닙니다. 시스템 관리자에게 문의 해주세요.");

				if (MainBrowser.Manager.SSOManager != null)
					DevExpress.XtraEditors.XtraMessageBox.Show(strReturn, MainResource.MainTitle);
				else
					this.lblLoginMessage.Text = strReturn;

				return false;
			}
			#endregion

			#region >시간 체크.
			strReturn = string.Empty;
			if (!ConnectionControlInfo.ValidateDateTime(ref strReturn))
			{
				if (MainBrowser.Manager.SSOManager != null)
					DevExpress.XtraEditors.XtraMessageBox.Show(strReturn, MainResource.MainTitle);
				else
					this.lblLoginMessage.Text = strReturn;
				return false;
			}
			#endregion

			return true;
		}

		/// <summary>
		/// 고객사에서 추가될 수 있는 사용자 검증 함수..
		/// </summary>
		private bool CheckUserValidate(string company, string group, string user, string password)
		{
			// Looks in the startup folder for a plug-in whose file name starts with the customer
			// prefix and the server key, and uses only the first match. The first type in it that
			// implements IUserValidate decides the result; if no file or type is found, the check
			// passes.
			string dllFilter = string.Format(@"Melralia.CZ.{0}*.dll", Global.MainFrame.ServerKey);
			DirectoryInfo asmFolder = new DirectoryInfo(Application.StartupPath);
			FileInfo[] cztFile = asmFolder.GetFiles(dllFilter, SearchOption.TopDirectoryOnly);
			if (cztFile.Length == 0)
				return true; //고객사 검증 파일이 없는 경우엔 자동 true..

			string fileFullName = cztFile[0].FullName;
			Assembly ASM = Assembly.LoadFile(fileFullName);
			Type[] typeArr = ASM.GetTypes();
			foreach (Type eachType in typeArr)
			{
				// The filter compares type names as strings, so an interface matches by its full
				// name rather than by type identity.
				TypeFilter filter = new TypeFilter(delegate(Type typeObj, Object criteriaObj)
				{
					return typeObj.ToString() == criteriaObj.ToString() ? true : false;
				});

				Type[] Interfaces = eachType.FindInterfaces(filter, typeof(IUserValidate).FullName);
				if (Interfaces.Length == 0)
					continue;

				IUserValidate handler = (IUserValidate)Activator.CreateInstance(eachType);
				UserValidateErrorType es = handler.Validate(company, group, user);
				if (!es.Success)
				{
					// A failed validation shows the handler's message and clears the password box.
					this.lblLoginMessage.Text = es.Message;
					this.txtPassword.Clear();
					return false;
				}
				else
					return true;
			}

			return true;
		}

		/// <summary>
		/// 사용자 정의 웹서버에 대한 정보로 설정해준다.
		/// </summary>
		private void SetRemoingInfo()
		{
			string filename = string.Format(@"{0}\Remoingconfig.xml", Application.StartupPath);
			string tmpKey = string.Empty;
			string tmpIP = string.Empty;
			if (File.Exists(filename))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(filename);
				XmlNode node = doc.SelectSingleNode("REMOTE/URL");
				if (node != null) 
					ERPiURemotingHelper.RemotingURL = node.InnerText;
				else
					throw new Exception(StringResource.GetString("사용자정의 웹서버 설정이 되어있지 않았습니다."));

				#region [==-->>> 사용자 정의 웹서버 주소가 없는 경우 예외날림 <<<--==]
				if (ERPiURemotingHelper.RemotingURL.Trim() == string.Empty)
					throw new Exception(StringResource.GetString("사용자정의 웹서버 설정이 되어있지 않았습니다."));
				#endregion

				node = doc.SelectSingleNode("REMOTE/KEY");
				if (node != null) 
					ERPiURemotingHelper.RemotingKey = node.InnerText;
				else
					ERPiURemotingHelper.RemotingKey = Global.MainFrame.ServerKey;

				if (ERPiURemotingHelper.RemotingURL.Trim() == string.Empty)
					ERPiURemotingHelper.RemotingKey = Global.MainFrame.ServerKey;
			}
			else
			{
				throw new Exception(StringResource.GetString("사용자정의 웹서버 설정이 되어있지 않았습니다."));
			}
		}

		/// <summary>
		/// The SSO variant of the login. It fixes the call type to WebService, builds the
		/// connection string from userInfo, checks the password only when PasswordCheck is set, and
		/// skips lockout, expiry, license and plug-in validation. success is set true only at the
		/// end; the exits for a short data set and for CheckUserControl return without assigning
		/// it.
		/// </summary>
		private void SSOLogin(SSOUserInfo userInfo, ref bool success, ref string message)
		{
			this._specialUser = false;
			try
			{
				#region >MainFrame 상태 Setting
				Cursor.Current = Cursors.WaitCursor;
				this.Cursor = Cursors.WaitCursor;
				#endregion

				#region >Empty Check
				if (string.IsNullOrEmpty(userInfo.CompanyID))
				{
					success = false;
					message = Melralia.Browser.Resources.StringResource.GetString("회사 코드를 입력하세요.");
					return;
				}
				if (string.IsNullOrEmpty(userInfo.GroupID))
				{
					success = false;
					message = Melralia.Browser.Resources.StringResource.GetString("그룹 코드를 입력하세요.");
					return;
				}
				if (string.IsNullOrEmpty(userInfo.UserID))
				{
					success = false;
					message = Melralia.Browser.Resources.StringResource.GetString("아이디를 입력하세요.");
					return;
				}
				// A blank password is accepted when PasswordCheck is false.
				if (userInfo.PasswordCheck && string.IsNullOrEmpty(userInfo.Password))
				{
					success = false;
					message = Melralia.Browser.Resources.StringResource.GetString("비밀 번호를 입력하세요.");
					return;
				}
				#endregion

				#region App 정보 입력
				SSOConnectionType connectionType = userInfo.ConeectionType;

				App.DatabaseCallType = DatabaseCallType.WebService;

				if (userInfo.DBType == SSODBType.MSSQL)
				{
					// Both connection string forms are built from the SSO server and password;
					// only the SQL Server form names a database.
					App.ConnectionString = string.Format(@"SERVER={0};DATABASE=NEOE;UID=z;PWD={1};", userInfo.DBServer, userInfo.DBPassword);
				}
				else
				{
					App.ConnectionString = string.Format(@"SERVER={0};UID=NEOE;PWD={1};Unicode=true", userInfo.DBServer, userInfo.DBPassword);
				}

				App.DatabaseType = userInfo.DBType == SSODBType.MSSQL ? DatabaseType.MsSql : DatabaseType.Oracle;
				#endregion

				// For WebServerWithWS, a stored IFRSWSAddress that holds an IPv4 address (four
				// dot-separated numbers of 0 to 255) is kept. Anything else is replaced by the SSO
				// web service address before the proxy is set up.
				if (connectionType == SSOConnectionType.WebServerWithWS)
				{
					string strIP = ClientRepository.IFRSWSAddress;

					string pattern = @"\b(?:(?:25[0-5]|2[0-4]\d|[01]?\d\d?)\.){3}(?:25[0-5]|2[0-4]\d|[01]?\d\d?)\b";
					if (Regex.IsMatch(strIP, pattern))
					{
						this.InitConnectionProxy();
					}
					else
					{
						ClientRepository.IFRSWSAddress = userInfo.WebServiceAddress;
						this.InitConnectionProxy();
					}
				}

				message = Melralia.Browser.Resources.StringResource.GetString("서버로 부터 인증을 받는 중입니다.");
				Application.DoEvents();

				string url = userInfo.BusinessServer;
				string companyCode = userInfo.CompanyID;
				string groupID = userInfo.GroupID;
				string userID = userInfo.UserID;
				string password = userInfo.Password;
				string serverKey = userInfo.ServerKey;

				DataSet dsReturn = BrowserDataHelper.Login(companyCode, groupID, userID, serverKey); //Use AP

				// Exact-case comparison, so lower-case master or system is not treated as a
				// special user here.
				if (userID == "MASTER" || userID == "SYSTEM")
				{
					this._specialUser = true;
				}
				else
				{
					this._specialUser = false;
				}

				// dsReturn.Table[0] - MainFrame, dsReturn.Table[1] - MA_USER, dsReturn.Table[2] - USERMENU_REG
				// dsReturn.Table[4] - Time Stamps, dsReturn.Table[5] - MA_CompanyInfo
				if (dsReturn.Tables.Count < 6)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("서버로부터 로그인 데이터를 모두 가져오지 못하였습니다.");
					return;
				}

				// Table 0 is checked only for the two web service connection types; for the
				// others, an empty table 0 surfaces as an exception at the DBTYPE read and goes to
				// the catch.
				if (connectionType == SSOConnectionType.IFRSWithWS || connectionType == SSOConnectionType.WebServerWithWS)
				{
					if (dsReturn.Tables[0] == null)	//프로시저콜 방식은 DS의 0번 테이블은 MainFrame 서버에서 조회해 가져와야 함..
					{
						message = Melralia.Browser.Resources.StringResource.GetString("서버키가 일치하지 않습니다. 환경설정에서 서버키를 다시 입력하시기 바랍니다.");
						success = false;
						return;
					}
					if (dsReturn.Tables[0].Rows.Count < 1)	//프로시저콜 방식은 DS의 0번 테이블은 MainFrame 서버에서 조회해 가져와야 함..
					{
						message = Melralia.Browser.Resources.StringResource.GetString("서버키가 일치하지 않습니다. 환경설정에서 서버키를 다시 입력하시기 바랍니다.");
						success = false;
						return;
					}
				}
				if (dsReturn.Tables[1].Rows.Count <= 0)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("사용자 ID 또는 그룹을 잘못 입력하였습니다.");
					success = false;
					return;
				}

				// 비밀번호 유효기간 체크를 위한 서버날짜 구하기
				string dbtype = string.Empty;
				// Here dbtype holds the query text itself, not the database type name.
				if (dsReturn.Tables[0].Rows[0]["DBTYPE"].ToString() == "MSSQL")
				{
					dbtype = "SELECT GETDATE()";
				}
				else
				{
					dbtype = "SELECT SYSDATE FROM DUAL";
				}

				DateTime serverTime = DateTime.Now;

				try
				{
					object date = DataHelperManager.ExecuteScalar(dbtype);
					serverTime = Convert.ToDateTime(date);
				}
				catch (Exception)
				{

				}

				// 로그인 사용자 통제
				if (!CheckUserControl(companyCode, userID, serverTime)) return;

				// Decrypts when YN_CRYPTO is Y, then compares the value stored back in table 1. A
				// mismatch sets the message without touching any failure count.
				if (userInfo.PasswordCheck)
				{
					string DbPassword = dsReturn.Tables[1].Rows[0]["PASS_WORD"].ToString();
					if (dsReturn.Tables[1].Columns.Contains("YN_CRYPTO"))
					{
						string cryptoEncryption = dsReturn.Tables[1].Rows[0]["YN_CRYPTO"].ToString().ToUpper();
						try
						{
							if (cryptoEncryption == "Y")
							{
								DbPassword = Encrypter.DecryptString(DbPassword, string.Format("{0}{1}", companyCode, userID));
								dsReturn.Tables[1].Rows[0]["PASS_WORD"] = DbPassword;
							}
						}
						catch
						{
						}
					}

					if (dsReturn.Tables[1].Rows[0]["PASS_WORD"].ToString() != password)
					{
						message = Melralia.Browser.Resources.StringResource.GetString("패스워드가 일치하지 않습니다.");
						success = false;
						return;
					}
				}

				// TI is tested for null and then for empty text; either one stops the login.
				if (dsReturn.Tables[4].Rows[0]["TI"] == null)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("서버 날짜를 얻지 못하였습니다.");
					success = false;
					return;
				}
				if (dsReturn.Tables[4].Rows[0]["TI"].ToString() == "")
				{
					message = Melralia.Browser.Resources.StringResource.GetString("서버 날짜를 얻지 못하였습니다.");
					success = false;
					return;
				}

				DataRow _currRow = null;
				if (connectionType == SSOConnectionType.IFRSWithWS || connectionType == SSOConnectionType.WebServerWithWS)
				{
					_currRow = dsReturn.Tables[0].Rows[0];
				}

				if (!Directory.Exists(U.Folders.CacheFolder))
					Directory.CreateDirectory(U.Folders.CacheFolder);

				DataGenerator generator = new DataGenerator();
				generator.SendMessage += new System.EventHandler(this.OnSendMessage);
				_userMenu = generator.GetMenu(companyCode, groupID, userID);
				this.mUserMenuUpdateTime = dsReturn.Tables[4].Rows[0]["ME"].ToString();

				if (_userMenu == null)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("사용자 메뉴 데이터를 가져오지 못하였습니다.");
					success = false;
					return;
				}

				// 통제환경 정보 캐쉬 작업
				sFormatData = generator.GetMaControl(companyCode, dsReturn.Tables[4].Rows[0]["CON"].ToString());
				if (sFormatData == null)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("통제환경 데이터를 세팅 중 오류가 발생하였습니다.");
					success = false;
					return;
				}

				// 시스템코드 정보 캐쉬 작업	
				sDDData = generator.GetDiction(dsReturn.Tables[4].Rows[0]["DIC"].ToString());
				if (sDDData == null)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("시스템코드 세팅 중 오류가 발생 하였습니다.");
					success = false;
					return;
				}

				// 메세지 정보 캐쉬 작업
				sMessageData = generator.GetMessage(dsReturn.Tables[4].Rows[0]["MS"].ToString());
				if (sMessageData == null)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("메세지코드 세팅 중 오류가 발생 하였습니다.");
					success = false;
					return;
				}

				// 도움창 정보 캐쉬 작업
				Hashtable helpInfo = null;
				helpInfo = generator.GetHelpInfo(dsReturn.Tables[4].Rows[0]["BP"].ToString());
				if (helpInfo == null)
				{
					message = Melralia.Browser.Resources.StringResource.GetString("도움창 설정 정보 세팅 중 오류가 발생하였습니다.");
					success = false;
					return;
				}

				// Server Key 값은 여기
				WServer.Key = userInfo.ServerKey;

				// The URLs come from userInfo rather than ClientRepository, under the same
				// UseOnlyWeb rule as the interactive login.
				if (!ClientRepository.UseOnlyWeb || App.DatabaseCallType != DatabaseCallType.ProcedureByRemoting)
				{
					WServer.AssemblyURL = userInfo.WebHostServer;
					WServer.BusinessURL = userInfo.BusinessServer;
				}

				WServer.C3URL = ClientRepository.C3Server;

				if (connectionType == SSOConnectionType.IFRSWithWS || connectionType == SSOConnectionType.WebServerWithWS)
				{
					AppBasicInfo.CustomWeb = _currRow["CUSTOM_WEB"].ToString();
					AppBasicInfo.WebHostServer = _currRow["DEFAULT_WEB_PAGE"].ToString();
					AppBasicInfo.HelpServer = _currRow["HELP_SERVER"].ToString();
					AppBasicInfo.SpecialPage = _currRow["SPECIAL_PAGE"].ToString();
					AppBasicInfo.CompanyCode = companyCode;
					AppBasicInfo.GroupID = groupID;
					AppBasicInfo.UserID = userID;
					AppBasicInfo.Password = password;
				}
				else
				{
					WServer.Key = userInfo.ServerKey;

					AppBasicInfo.CompanyCode = companyCode;
					AppBasicInfo.GroupID = groupID;
					AppBasicInfo.UserID = userID;
					AppBasicInfo.Password = password;
				}

				ClientRepository.Company = companyCode;
				ClientRepository.Group = groupID;
				ClientRepository.User = userID;
				ClientRepository.WebHostServer = AppBasicInfo.WebHostServer;
				ClientRepository.Save();

				Application.DoEvents();

				if (connectionType == SSOConnectionType.IFRSWithWS || connectionType == SSOConnectionType.WebServerWithWS)
					AppBasicInfo.DBType = _currRow["DBType"].ToString();
				else
					AppBasicInfo.DBType = App.DatabaseType.ToString();

				string filename = Path.Combine(U.Folders.AppFolder, "Melralia.BizOn.Erpu.Windows.ContainerServiceLib.dll");
				if (File.Exists(filename))
					GetContentsMenu(companyCode, groupID, userID);

				this.mResultSet = dsReturn;

				Global.UserConfig["HelpTitle"] = HelpFormResource.HelpTitle;
				if (ClientRepository.LocalSetting) Global.UserConfig["HelpTitle"] = ClientRepository.HelpTitle;

				this.DialogResult = DialogResult.OK;

				// The only place success becomes true, after DialogResult has already been set to
				// OK.
				success = true;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;

				Trace.WriteLine(ex.ToString());
				MsgHandler.ShowDetailMessage(ex, this.Font);

				// On an exception, message carries the full exception text, stack included.
				message = ex.ToString();

				success = false;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Does nothing if a proxy already exists. Otherwise it takes the first web service library
		/// in the startup folder and loads it as the .NET or Java variant by exact file name. No
		/// file, an unknown name or any exception falls back to remoting, and an exception also
		/// clears the proxy.
		/// </summary>
		private void InitConnectionProxy()
		{
			try
			{
				if (UProxy.Proxy != null) return;

				string searchpath = Application.StartupPath;
				DirectoryInfo di = new DirectoryInfo(searchpath);
				FileInfo[] fileinfoArr = di.GetFiles("Melralia.EFIS.*.WebService.dll", SearchOption.TopDirectoryOnly);
				if (fileinfoArr.Length == 0)
				{
					if (App.DatabaseCallType == DatabaseCallType.ProcedureByWebService) App.DatabaseCallType = DatabaseCallType.ProcedureByRemoting;
					return;
				}
				else if (fileinfoArr[0].Name.ToLower() == "melralia.efis.net.webservice.dll") this.ReadNetWebService(fileinfoArr[0].FullName);
				else if (fileinfoArr[0].Name.ToLower() == "melralia.efis.java.webservice.dll") this.ReadJavaWebService(fileinfoArr[0].FullName);
				else App.DatabaseCallType = DatabaseCallType.ProcedureByRemoting;
			}
			catch (Exception ex)
			{
				Debug.WriteLine("웹서비스 로드중 에러 :" + ex.ToString());
				UProxy.Proxy = null;
				if (App.DatabaseCallType == DatabaseCallType.ProcedureByWebService) App.DatabaseCallType = DatabaseCallType.ProcedureByRemoting;
			}
		}

		/// <summary>
		/// Requires only the library file. The web URL adds WSPort when it is set; for example,
		/// address A with port 8080 becomes A:8080.
		/// </summary>
		private void ReadJavaWebService(string filename)
		{
			if (!File.Exists(filename))
			{
				if (App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
				{
					MessageBox.Show(StringResource.GetString("웹서비스에 문제가 있어 리모팅으로 전환 됩니다. 담당자에게 문의하세요."));
					App.DatabaseCallType = DatabaseCallType.ProcedureByRemoting;
				}
			}
			else
			{
				Assembly ASM = Assembly.LoadFile(filename);
				Type[] typeArr = ASM.GetTypes();
				foreach (Type eachType in typeArr)
				{
					TypeFilter filter = new TypeFilter(delegate(Type typeObj, Object criteriaObj)
					{
						return typeObj.ToString() == criteriaObj.ToString() ? true : false;
					});

					Type[] Interfaces = eachType.FindInterfaces(filter, typeof(IConnectionProxy).FullName);
					if (Interfaces.Length == 0) continue;

					IConnectionProxy proxy = (IConnectionProxy)Activator.CreateInstance(eachType);

					string constr = ClientRepository.ConString;
					string url = string.IsNullOrEmpty(ClientRepository.WSPort) ? ClientRepository.IFRSWSAddress : string.Format("{0}:{1}", ClientRepository.IFRSWSAddress, ClientRepository.WSPort);

					// Direct calls get a database proxy and ProcedureByWebService gets a web proxy
					// with the certificate under Cert. For any other call type the instance is
					// stored without either init call.
					if (App.DatabaseCallType == DatabaseCallType.Direct)
						proxy.InitConnectionDBProxy(App.DatabaseType, constr);
					else if (App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
						proxy.InitConnectionWebProxy(url, Path.Combine(Application.StartupPath, @"Cert\IFRS.cer"));

					UProxy.Proxy = proxy;
					break;
				}
			}
		}

		/// <summary>
		/// Requires both the library and Cert\IFRS.cer, and uses the web service address without a
		/// port.
		/// </summary>
		private void ReadNetWebService(string filename)
		{
			if (!File.Exists(filename) || !File.Exists(Path.Combine(Application.StartupPath, @"Cert\IFRS.cer")))
			{
				if (App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
				{
					MessageBox.Show(@"웹서비스에 문제가 있어 리모팅으로 전환 됩니다. 담당자에게 문의하세요");
					App.DatabaseCallType = DatabaseCallType.ProcedureByRemoting;
				}
			}
			else
			{
				Assembly ASM = Assembly.LoadFile(filename);
				Type[] typeArr = ASM.GetTypes();
				foreach (Type eachType in typeArr)
				{
					TypeFilter filter = new TypeFilter(delegate(Type typeObj, Object criteriaObj)
					{
						return typeObj.ToString() == criteriaObj.ToString() ? true : false;
					});

					Type[] Interfaces = eachType.FindInterfaces(filter, typeof(IConnectionProxy).FullName);
					if (Interfaces.Length == 0) continue;

					IConnectionProxy proxy = (IConnectionProxy)Activator.CreateInstance(eachType);

					string constr = ClientRepository.ConString;

					if (App.DatabaseCallType == DatabaseCallType.Direct)
						proxy.InitConnectionDBProxy(App.DatabaseType, constr);
					else if (App.DatabaseCallType == DatabaseCallType.ProcedureByWebService)
						proxy.InitConnectionWebProxy(ClientRepository.IFRSWSAddress, Path.Combine(Application.StartupPath, @"Cert\IFRS.cer"));

					UProxy.Proxy = proxy;
					break;
				}
			}
		}

		/// <summary>
		/// Skipped for SYSTEM. It first checks that the PRO_MENU_H table has columns, with
		/// SP_COLUMNS on SQL Server and USER_TAB_COLUMNS otherwise, and returns with ContentsMenu
		/// unchanged if not. Any exception disposes ContentsMenu and sets it to null.
		/// </summary>
		public void GetContentsMenu(string companyCode, string groupID, string userID)
		{
			if (userID.ToUpper() == "SYSTEM") return;

			try
			{
				string SQL = string.Empty;
				if (Global.MainFrame.DatabaseType == EnumDbType.MSSQL)
					SQL = @"SP_COLUMNS PRO_MENU_H";
				else
					SQL = @"SELECT * FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'PRO_MENU_H'";

				DataTable tbl = DataHelperManager.GetDataTable(SQL);
				if (tbl == null || tbl.Rows.Count == 0) return;

				this.ContentsMenu = DataHelperManager.GetDataSet("UP_BROWSER_CONTENTSMENU_SELECT",
					new object[] { companyCode, groupID, userID });
			}
			catch
			{
				if (ContentsMenu != null)
					ContentsMenu.Dispose();
				ContentsMenu = null;
			}
		}


		#region Property_ResultSet
		public DataSet ResultSet
		{
			get { return mResultSet; }
		}
		#endregion

		#region Property_UserMenu
		public DataTable UserMenu
		{
			get { return _userMenu; }
		}
		#endregion

		#region Property_UserMenuUpdateTime
		public string UserMenuUpdateTime
		{
			get { return mUserMenuUpdateTime; }
		}
		#endregion

		#region Property_FormatData
		/// <summary>
		/// 포맷 정보
		/// </summary>
		public static FormatObject FormatData
		{
			// Static, so the values come from whichever instance last loaded them.
			get { return LoginForm.sFormatData; }
		}
		#endregion

		#region Property_DDData
		/// <summary>
		/// 도움창 정보(시스템 코드)
		/// </summary>
		public static DDObject DDData
		{
			get { return LoginForm.sDDData; }
		}
		#endregion

		#region Property_MessageData
		/// <summary>
		/// 메세지 정보
		/// </summary>
		public static MessageObject MessageData
		{
			get { return LoginForm.sMessageData; }
		}
		#endregion

		#region >Properties
		public DataSet ContentsMenu
		{
			get { return q; }
			// Only GetContentsMenu assigns it.
			private set { q = value; }
		}


		#endregion

		/// <summary>
		/// 변환 언어팩 적용.
		/// </summary>
		public void ApplyLang()
		{
			// Switches the resource manager to the current language before reading the images, so
			// every property below returns that language's version. btnNeoRS keeps the images set
			// in InitializeComponent.
			Melralia.BravoVex.Erpu.Resource.MultiLangResource.SetResourceManager(Melralia.Common.Forms.Global.CurLanguage);

			this.BackgroundImage = MultiLangResource.LOGIN_BG;
			this.btnLogin.PushedImage = MultiLangResource.LOGINFORM_LOGIN_C;
			this.btnLogin.DisabledImage = MultiLangResource.LOGINFORM_LOGIN_D;
			this.btnLogin.NormalImage = MultiLangResource.LOGINFORM_LOGIN_N;
			this.btnLogin.MouseOverImage = MultiLangResource.LOGINFORM_LOGIN_O;

			this.btnCancel.PushedImage = MultiLangResource.LOGINFORM_CANCEL_C;
			this.btnCancel.DisabledImage = MultiLangResource.LOGINFORM_CANCEL_D;
			this.btnCancel.NormalImage = MultiLangResource.LOGINFORM_CANCEL_N;
			this.btnCancel.MouseOverImage = MultiLangResource.LOGINFORM_CANCEL_O;

			this.btnPassword.PushedImage = MultiLangResource.LOGINFORM_PWD_C;
			this.btnPassword.DisabledImage = MultiLangResource.LOGINFORM_PWD_D;
			this.btnPassword.NormalImage = MultiLangResource.LOGINFORM_PWD_N;
			this.btnPassword.MouseOverImage = MultiLangResource.LOGINFORM_PWD_O;

			this.btnSetting.PushedImage = MultiLangResource.LOGINFORM_SET_C;
			this.btnSetting.DisabledImage = MultiLangResource.LOGINFORM_SET_D;
			this.btnSetting.NormalImage = MultiLangResource.LOGINFORM_SET_N;
			this.btnSetting.MouseOverImage = MultiLangResource.LOGINFORM_SET_O;
		}

		#region [==-->>> Connect 활성화 여부 표시 <<<--==]
		/// <summary>
		/// Both IDataObserver callbacks are left empty, so connection activity changes nothing on
		/// this form.
		/// </summary>
		public void ConnectionStart()
		{
		}

		public void ConnectionEnd()
		{
		}
		#endregion
	}
}
