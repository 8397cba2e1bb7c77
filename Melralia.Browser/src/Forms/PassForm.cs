/*
 * Shows a borderless dialog where the user types the old password, a new one and its confirmation,
 * and sends the change to one of two back ends chosen by the main frame's server key. With key
 * SVC2 the old password is compared with the one in the login info, and the new one is posted as
 * form data to a web page through DoTransaction. DoTransaction runs ChangePasswordProc on a worker
 * thread and waits for it, and the fields _result, _serveraddress and _exception carry data
 * between the two. Any other key checks the configured password rules and history, optionally
 * verifies the old password, then calls BrowserDataHelper.ChangePassWord and maps its result code
 * to a message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using Melralia.Browser.Controls;
using Melralia.Browser.Resources;

using Melralia.BravoVex.Erpu.Forms;
using Melralia.BravoVex.Erpu.Security;
using Melralia.Browser.Connect;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Browser.Info;
using Melralia.Browser.Encrypt;
using Melralia.Browser.Interop;
using Melralia.Common.Forms;
using System.Net;
using System.Threading;
using System.IO;

namespace Melralia.Browser.Forms
{
    internal class PassForm : FormBase
    {
        #region ==================================================================================== Field

        /// <summary>
        /// In Win32 terms this value combines SWP_NOMOVE and SWP_NOZORDER, so the SetWindowPos
        /// calls in OnPaint change only the size and keep each box's position and z-order.
        /// </summary>
        private const int SWP_FRAME = 0x0006;
        private UTextBox txtPrePass;
        private UTextBox txtNewPass;
        private UTextBox txtConfirmPass;

        private Label lblPrePass;
        private Label lblNewPass;
        private Label lblConfirmPass;
        private Label lblCompany;
        private Label lblUser;

        private URollOverButton btnCancel;
        private URollOverButton btnChange;
        private Label lblCompanyCode;
        private Label lblUserID;

        /// <summary>
        /// Set by the public constructor; _companyCode and _user feed the header labels, the rule
        /// lookup, the history query and the change call, while _groupID is used only for the login
        /// query.
        /// </summary>
        private string _companyCode;
        private string _groupID;
        private string _user;
        /// <summary>
        /// Shared with the worker thread of DoTransaction: _serveraddress is the URL it reads,
        /// _result the response text it writes and _exception any failure it caught; DoTransaction
        /// resets all three before each request.
        /// </summary>
        private string _result = null;
        private string _serveraddress = null;
        private System.Exception _exception = null;

        #endregion
        #region protected override void Dispose(bool disposing)

        /// <summary>
        /// The designer container is disposed only when called from Dispose() rather than a
        /// finalizer; the base form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
        #region private void InitializeComponent()

        /// <summary>
        /// Designer layout: three masked text boxes limited to 50 characters, their labels, a
        /// header showing company and user, and two image buttons. btnCancel is also the form's
        /// CancelButton with DialogResult.Cancel, while btnChange has DialogResult.None, so a click
        /// on it does not close the dialog by itself.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassForm));
            this.btnCancel = new Melralia.Browser.Controls.URollOverButton();
            this.btnChange = new Melralia.Browser.Controls.URollOverButton();
            this.txtPrePass = new Melralia.Browser.Controls.UTextBox();
            this.txtNewPass = new Melralia.Browser.Controls.UTextBox();
            this.txtConfirmPass = new Melralia.Browser.Controls.UTextBox();
            this.lblPrePass = new System.Windows.Forms.Label();
            this.lblNewPass = new System.Windows.Forms.Label();
            this.lblConfirmPass = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblCompanyCode = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.CacheImages = true;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.DisabledImage")));
            this.btnCancel.Location = new System.Drawing.Point(199, 160);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseOverImage")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.PushedImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.PushedImage")));
            this.btnCancel.Size = new System.Drawing.Size(64, 22);
            this.btnCancel.TabIndex = 5;
            // 
            // btnChange
            // 
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.CacheImages = true;
            this.btnChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChange.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChange.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnChange.DisabledImage")));
            this.btnChange.Location = new System.Drawing.Point(131, 160);
            this.btnChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnChange.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("btnChange.MouseOverImage")));
            this.btnChange.Name = "btnChange";
            this.btnChange.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnChange.NormalImage")));
            this.btnChange.PushedImage = ((System.Drawing.Image)(resources.GetObject("btnChange.PushedImage")));
            this.btnChange.Size = new System.Drawing.Size(64, 22);
            this.btnChange.TabIndex = 4;
            // 
            // txtPrePass
            // 
            this.txtPrePass.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtPrePass.Location = new System.Drawing.Point(130, 56);
            this.txtPrePass.MaxLength = 50;
            this.txtPrePass.Name = "txtPrePass";
            this.txtPrePass.PasswordChar = '●';
            this.txtPrePass.Size = new System.Drawing.Size(180, 21);
            this.txtPrePass.TabIndex = 0;
            // 
            // txtNewPass
            // 
            this.txtNewPass.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtNewPass.Location = new System.Drawing.Point(130, 92);
            this.txtNewPass.MaxLength = 50;
            this.txtNewPass.Name = "txtNewPass";
            this.txtNewPass.PasswordChar = '●';
            this.txtNewPass.Size = new System.Drawing.Size(180, 21);
            this.txtNewPass.TabIndex = 1;
            // 
            // txtConfirmPass
            // 
            this.txtConfirmPass.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtConfirmPass.Location = new System.Drawing.Point(130, 117);
            this.txtConfirmPass.MaxLength = 50;
            this.txtConfirmPass.Name = "txtConfirmPass";
            this.txtConfirmPass.PasswordChar = '●';
            this.txtConfirmPass.Size = new System.Drawing.Size(180, 21);
            this.txtConfirmPass.TabIndex = 2;
            // 
            // lblPrePass
            // 
            this.lblPrePass.BackColor = System.Drawing.Color.Transparent;
            this.lblPrePass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrePass.Location = new System.Drawing.Point(50, 56);
            this.lblPrePass.Name = "lblPrePass";
            this.lblPrePass.Size = new System.Drawing.Size(70, 20);
            this.lblPrePass.TabIndex = 9;
            this.lblPrePass.Text = "이전 암호";
            this.lblPrePass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNewPass
            // 
            this.lblNewPass.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNewPass.Location = new System.Drawing.Point(50, 92);
            this.lblNewPass.Name = "lblNewPass";
            this.lblNewPass.Size = new System.Drawing.Size(70, 20);
            this.lblNewPass.TabIndex = 10;
            this.lblNewPass.Text = "새 암호";
            this.lblNewPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConfirmPass
            // 
            this.lblConfirmPass.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConfirmPass.Location = new System.Drawing.Point(50, 117);
            this.lblConfirmPass.Name = "lblConfirmPass";
            this.lblConfirmPass.Size = new System.Drawing.Size(70, 20);
            this.lblConfirmPass.TabIndex = 11;
            this.lblConfirmPass.Text = "암호 확인";
            this.lblConfirmPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompany
            // 
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.Location = new System.Drawing.Point(18, 18);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(65, 18);
            this.lblCompany.TabIndex = 12;
            this.lblCompany.Text = "Company :";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Location = new System.Drawing.Point(201, 18);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(60, 18);
            this.lblUser.TabIndex = 13;
            this.lblUser.Text = "UserID :";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyCode.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblCompanyCode.Location = new System.Drawing.Point(84, 18);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Size = new System.Drawing.Size(110, 18);
            this.lblCompanyCode.TabIndex = 14;
            this.lblCompanyCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserID
            // 
            this.lblUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblUserID.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblUserID.Location = new System.Drawing.Point(262, 18);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(110, 18);
            this.lblUserID.TabIndex = 15;
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PassForm
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(394, 192);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.lblCompanyCode);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblConfirmPass);
            this.Controls.Add(this.lblNewPass);
            this.Controls.Add(this.lblPrePass);
            this.Controls.Add(this.txtConfirmPass);
            this.Controls.Add(this.txtNewPass);
            this.Controls.Add(this.txtPrePass);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "패스워드 변경";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Nothing in InitializeComponent adds to this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ==================================================================================== Property

        #endregion
        #region ==================================================================================== Constructor

        /// <summary>
        /// Runs the designer setup; the public overload chains here so the controls exist before
        /// its fields are set.
        /// </summary>
        private PassForm() : base()
        {
            this.InitializeComponent();
            this._companyCode = string.Empty;
        }

        /// <summary>
        /// The arguments are stored as given and are read only once the form loads.
        /// </summary>
        public PassForm(string companyCode, string groupID, string user) : this()
        {
            this._companyCode = companyCode;
            this._groupID = groupID;
            this._user = user;
        }

        #endregion
        #region ==================================================================================== Event

        /// <summary>
        /// Labels and handlers are set here rather than in the constructor, so the header shows the
        /// values passed in; focus starts on the old-password box.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            
            this.InitializeLabelString();
            this.InitializeEvent();
            this.txtPrePass.Focus();
        }

        #endregion
        #region ==================================================================================== Private Member Function

        #region private void InitializeEvent()

        /// <summary>
        /// All three boxes share one KeyDown handler, so Enter in any of them submits the change.
        /// </summary>
        private void InitializeEvent()
        {
            this.txtPrePass.KeyDown += new KeyEventHandler(OnTextBox_KeyDown);
            this.txtNewPass.KeyDown += new KeyEventHandler(OnTextBox_KeyDown);
            this.txtConfirmPass.KeyDown += new KeyEventHandler(OnTextBox_KeyDown);
            this.btnChange.Click += new EventHandler(BtnChange_Click);
            this.btnCancel.Click += new EventHandler(BtnCancel_Click);
        }

        #endregion
        #region private void InitializeLabelString()

        /// <summary>
        /// The header labels get the raw company and user values; the other captions are looked up
        /// through StringResource by their Korean key text, replacing the designer captions.
        /// </summary>
        private void InitializeLabelString()
        {
            this.lblCompanyCode.Text = this._companyCode;
            this.lblUserID.Text = this._user;
            this.lblPrePass.Text = StringResource.GetString("이전 암호");
            this.lblNewPass.Text = StringResource.GetString("새 암호");
            this.lblConfirmPass.Text = StringResource.GetString("암호 확인");
            this.btnChange.Text = StringResource.GetString("확인");
            this.btnCancel.Text = StringResource.GetString("취소");
        }

        #endregion

        #region private void OnPaintBackground(PaintEventArgs e)

        /// <summary>
        /// The border and header rule are drawn after the base background, so they sit on top of it
        /// and beneath the child controls.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            this.DrawBorder(e.Graphics, this.ClientSize);
        }

        #endregion
        #region protected override void OnPaint(PaintEventArgs e)

        /// <summary>
        /// Before each paint the three text boxes are forced to a height of 20 pixels while keeping
        /// their current width.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            NativeMethods.SetWindowPos(this.txtPrePass.Handle, IntPtr.Zero, 0, 0, this.txtPrePass.Width, 20, SWP_FRAME);
            NativeMethods.SetWindowPos(this.txtNewPass.Handle, IntPtr.Zero, 0, 0, this.txtNewPass.Width, 20, SWP_FRAME);
            NativeMethods.SetWindowPos(this.txtConfirmPass.Handle, IntPtr.Zero, 0, 0, this.txtConfirmPass.Width, 20, SWP_FRAME);

            base.OnPaint(e);
        }

        #endregion
        
        #region protected override bool ProcessCmdKey(ref Message msg, Keys keyData)

        /// <summary>
        /// 키 이벤트를 처리합니다.
        /// </summary>
        /// <param name="msg">이벤트 정보를 담고 있는 메시지 객체</param>
        /// <param name="keyData">키 데이터</param>
        /// <returns>키 이벤트 처리 성공 여부</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form here, yet the key is still handed to the base so normal
            // processing continues.
            if (keyData == Keys.Escape)
                this.Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
        #region #  Controlling

        /// <summary>
        /// Only a bare Enter submits; combinations such as Shift+Enter give a different KeyData and
        /// are ignored.
        /// </summary>
        private void OnTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            UTextBox txt = (UTextBox)sender;
            Keys key = e.KeyData;

            if (key != Keys.Enter)
                return;

            // sender is passed as null, which BtnChange_Click does not read.
            this.BtnChange_Click(null, EventArgs.Empty);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates the three boxes and performs the change on one of two paths. Every failure
        /// returns with the form still open, usually after a message, and only a confirmed success
        /// closes it.
        /// </summary>
        private void BtnChange_Click(object sender, EventArgs e)
        {
            //단순 비밀번호 체크
            if (string.IsNullOrEmpty(this.txtPrePass.Text) || string.IsNullOrEmpty(this.txtNewPass.Text) || string.IsNullOrEmpty(this.txtConfirmPass.Text))
            {
                // Empty means zero length, so a password made of spaces passes this check.
                MsgHandler.ShowMessage(StringResource.GetString("암호를 입력하세요"), this.Font);
                return;
            }


            // 패스워드 일치 확인
            string str1 = this.txtNewPass.Text;
            // str1 and str2 are compared only on the non-SVC2 path below.
            string str2 = this.txtConfirmPass.Text;

            // bizon 패스워드 변경
            if (Melralia.Common.Forms.Global.MainFrame.ServerKey == "SVC2")
            {
                string previousPassword = this.txtPrePass.Text;
                string newPassword = this.txtNewPass.Text;
                string confirmPassword = this.txtConfirmPass.Text;

                // 길이 체크
                if (previousPassword.Trim().Length == 0 || newPassword.Trim().Length == 0) return;

                // 이전 비밀번호 검증
                if (Melralia.Common.Forms.Global.MainFrame.LoginInfo.Password != previousPassword)
                {
                    // The typed old password is compared with the one kept in the login info
                    // rather than checked by a server; on a mismatch its text is selected for
                    // retyping.
                    MsgHandler.ShowMessage(StringResource.GetString("이전 비밀번호가 틀립니다."), this.Font);
                    this.txtPrePass.Focus();
                    this.txtPrePass.SelectAll();
                    return;
                }

                // 비밀번호 확인 체크
                if (newPassword != confirmPassword)
                {
                    // On a mismatch the confirmation is cleared and the new password is selected,
                    // so both must be typed again.
                    MsgHandler.ShowMessage(StringResource.GetString("새로운 비밀번호와 비밀번호 확인이 다릅니다."), this.Font);
                    this.txtNewPass.Focus();
                    this.txtNewPass.SelectAll();
                    this.txtConfirmPass.Clear();
                    return;
                }

                // ekp 패스워드 변경
                string userEmpCode = Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID;
                // Both values are escaped with Uri.EscapeDataString, so & or = in the password
                // stay inside the value; for example a&b is sent as PASSWD=a%26b. A null user ID
                // sends an empty EMPCODE.
                string strUrl = string.Format("https://ekp.example/aintop/OrgSync/LoginPasswd.jsp?EMPCODE={0}&PASSWD={1}", Uri.EscapeDataString(userEmpCode ?? string.Empty), Uri.EscapeDataString(newPassword));

                try
                {
                    // Success here means only that the request completed with a non-null body; the
                    // returned text is not read. Any failure is reported together with its
                    // exception message, and the form stays open.
                    DoTransaction(strUrl);
                    if (_exception != null)
                        throw _exception;
                }
                catch (System.Exception ex)
                {
                    MsgHandler.ShowMessage(StringResource.GetString("비밀번호 변경에 실패 했습니다.") + "\r\n" + ex.Message, this.Font);
                    return;
                }

                MsgHandler.ShowMessage("암호가 변경되었습니다.(Password has been changed.)", this.Font);
                this.Close();
            }
            // erpu 패스워드 변경
            else
            {
                // The new and confirmation texts must compare equal; otherwise the final else
                // reports the mismatch and nothing is sent.
                if (str1.CompareTo(str2) == 0)
                {
                    // Called with this form's company and user before any LoginSecurityInfo
                    // property is read below.
                    LoginSecurityInfo.SetSecurityEnv(this._companyCode, this._user);

                    string resultMessge = string.Empty;

                    // With login security on, only the new password's rules and history are
                    // checked here; the old password is left to ChangePassWord, whose code 3
                    // reports a mismatch.
                    if (LoginSecurityInfo.UseLoginSecurity)
                    {
                        // With MinLength 8, a 7-character password fails, 8 through 20 characters
                        // pass, and 21 fails at the fixed upper limit of 20.
                        if (LoginSecurityInfo.MinLength > str1.Length)
                        {
                            string message = string.Format("비밀번호는 최소{0}자 이상입니다.\r\nYour password must be at least {0} digits.", LoginSecurityInfo.MinLength);
                            MsgHandler.ShowMessage(message, this.Font);
                            return;
                        }
                        else if (str1.Length > 20)
                        {
                            MsgHandler.ShowMessage(string.Format(StringResource.GetString("비밀번호는 최대{0}자 까지입니다."), 20), this.Font);
                            return;
                        }

                        // The rule check fills resultMessge with its reason, which is shown after
                        // a fixed bilingual prefix.
                        if (!LoginSecurityInfo.CheckUppercaseAndNumberFromPassword(str1, out resultMessge))
                        {
                            MsgHandler.ShowMessage(string.Format("비밀번호 변경에 실패 했습니다.(Failed to change password.)\r\n{0}", resultMessge), this.Font);
                            return;
                        }
                        if (LoginSecurityInfo.CheckRecentPassword)
                        {
                            // Previous passwords for this company and user come from the
                            // UP_MA_PWD_HISTORY_SELECT procedure; a null table skips the history
                            // check.
                            DataTable dtHistory = DataHelperManager.GetDataTable("UP_MA_PWD_HISTORY_SELECT", new object[]
                            {
                                _companyCode,
                                _user
                            });

                            if (dtHistory != null)
                            {
                                foreach (DataRow row in dtHistory.Rows)
                                {
                                    string companyCode = row["CD_COMPANY"].ToString();
                                    string userID = row["USER_ID"].ToString();
                                    string password = row["PASSWORD"].ToString();
                                    bool encYn = row["YN_CRYPTO"].ToString() == "Y";

                                    // Rows flagged Y in YN_CRYPTO are decrypted with the row's
                                    // company code and user ID joined as the key, so company C01
                                    // and user U7 give C01U7; other rows are compared as stored.
                                    if (encYn) password = Encrypter.DecryptString(password, string.Format("{0}{1}", companyCode, userID));

                                    // The first history row that equals the new password rejects
                                    // it and stops the loop.
                                    if (password == this.txtNewPass.Text)
                                    {
                                        MsgHandler.ShowMessage(StringResource.GetString("최근 사용된 패스워드 입니다."), this.Font);
                                        this.txtPrePass.Focus();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reads the second table's first row of the login data set, so that result
                        // must hold at least two tables and one row there.
                        DataSet reDs = BrowserDataHelper.Login(this._companyCode, this._groupID, this._user, WServer.Key);
                        string tmpPass = reDs.Tables[1].Rows[0]["PASS_WORD"].ToString();

                        bool applyPasswordEncrypt = SecurityConfiguration.ApplyPasswordEncrypt;

                        // The old password is verified locally only when password encryption is
                        // configured; otherwise the check is left to ChangePassWord.
                        if (applyPasswordEncrypt)
                        {
                            PasswordEncrypter2 passEncrypter = new PasswordEncrypter2();

                            // Any result other than 1 puts focus back on the old password and
                            // stops the change.
                            switch (passEncrypter.Verify(this.txtPrePass.Text, tmpPass, this._companyCode, this._user))
                            {
                                case -1: // 에러
                                    MsgHandler.ShowMessage("암호 복호화 중 오류가 발생했습니다.", this.Font);
                                    this.txtPrePass.Focus();
                                    return;
                                case 1: // 성공
                                    break;
                                case 0: // 암호 오류
                                    MsgHandler.ShowMessage(StringResource.GetString("이전 비밀번호가 틀립니다."), this.Font);
                                    this.txtPrePass.Focus();
                                    return;
                                default:
                                    MsgHandler.ShowMessage(StringResource.GetString("알 수 없는 오류가 발생했습니다."), this.Font);
                                    this.txtPrePass.Focus();
                                    return;
                            }
                        }
                    }

                    // Both the old and new text are sent, so the server can still reject the old
                    // password after the local checks.
                    string strScalResult = BrowserDataHelper.ChangePassWord(this._companyCode, this._user, this.txtPrePass.Text, this.txtNewPass.Text);

                    // Single quotes are stripped before matching, so a returned '1' counts as 1; a
                    // null result falls to the default failure message.
                    if (strScalResult != null)
                        strScalResult = strScalResult.Replace("'", "");

                    //UF_CHANGE_PASSWORD 함수 반환 값
                    //1 : 암호 변경 성공
                    //2 : 사용자 id가 존재하지 않음
                    //3 : 이전 암호가 일치하지 않음

                    switch (strScalResult)
                    {
                        // Only code 1 closes the form; codes 2, 3 and any other value leave it
                        // open for another try.
                        case "1":
                            MsgHandler.ShowMessage("암호가 변경되었습니다.(Password has been changed.)", this.Font);
                            this.Close();
                            break;

                        case "2":
                            MsgHandler.ShowMessage(StringResource.GetString("입력하신 사용자 ID가 없습니다."), this.Font);
                            break;
                        case "3":
                            MsgHandler.ShowMessage("이전 비밀 번호가 일치하지 않습니다.(Does not match the old password.) ", this.Font);
                            break;
                        default:
                            MsgHandler.ShowMessage(StringResource.GetString("비밀번호 변경에 실패 했습니다."), this.Font);
                            break;
                    }
                }
                else
                {
                    // Reached when the new and confirmation texts differ; no call is made.
                    MsgHandler.ShowMessage("새로운 암호가 일치하지 않습니다(New passowrds do not match.)", this.Font);
                }
            }
        }

        #endregion

        #region private void DrawBorder(Graphics gp, Size clientSize)

        /// <summary>
        /// Paints a filled rounded panel inset 8 pixels from the left, top and right and 40 pixels
        /// from the bottom, where the buttons sit, then layers faint lines along its edges and a
        /// separator rule. For the designer size 394×192 the panel is 378×144 at (8,8) and ends at
        /// y 152, above the buttons at y 160.
        /// </summary>
        private void DrawBorder(Graphics gp, Size clientSize)
        {

            gp.SmoothingMode = SmoothingMode.HighQuality;

            Color b = Color.FromArgb(178, 196, 212);
            Color c = Color.FromArgb(245, 247, 247);

            int x = 8;
            int y = 8;
            int width = clientSize.Width - 16;
            int height = clientSize.Height - 48;
            Rectangle bdRect = new Rectangle(x, y, width, height);

            // The fill is inset 2 pixels on each side so the rounded outline drawn next stays
            // visible.
            using (SolidBrush br = new SolidBrush(c))
                gp.FillRectangle(br, bdRect.Left + 2, bdRect.Top + 2, bdRect.Width - 4, bdRect.Height - 4);

            // 라운드 라인 그리기
            Pen dp = new Pen(b);
            dp.Width = 1F;

            // The corner radius of 3 is kept for the default panel size, since CreateGraphicsPath
            // reduces it only for rectangles under 12 pixels on the shorter side.
            GraphicsPath gpt = this.CreateGraphicsPath(bdRect, 3);
            gp.DrawPath(dp, gpt);
            gpt.Dispose();


            // 라인 그리기 1
            dp.Color = Color.FromArgb(110, b);
            // The following lines reuse one pen with the base color at alpha values from 30 to
            // 110, shading just inside and outside the outline.
            gp.DrawLine(dp, new Point(bdRect.Left + 1, bdRect.Top + 1), new Point(bdRect.Right - 2, bdRect.Top + 1));
            dp.Color = Color.FromArgb(60, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 1, bdRect.Top + 2), new Point(bdRect.Right - 1, bdRect.Top + 2));
            dp.Color = Color.FromArgb(30, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 1, bdRect.Top + 3), new Point(bdRect.Right - 1, bdRect.Top + 3));
            dp.Color = Color.FromArgb(50, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 1, bdRect.Bottom - 1), new Point(bdRect.Right - 1, bdRect.Bottom - 1));
            dp.Color = Color.FromArgb(60, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 1, bdRect.Bottom + 1), new Point(bdRect.Right - 1, bdRect.Bottom + 1));
            dp.Color = Color.FromArgb(30, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 2, bdRect.Bottom + 2), new Point(bdRect.Right - 2, bdRect.Bottom + 2));
            dp.Color = Color.FromArgb(50, b);
            gp.DrawLine(dp, new Point(bdRect.Left - 1, bdRect.Top + 2), new Point(bdRect.Left - 1, bdRect.Bottom - 2));
            dp.Color = Color.FromArgb(70, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 1, bdRect.Top + 2), new Point(bdRect.Left + 1, bdRect.Bottom - 2));
            dp.Color = Color.FromArgb(40, b);
            gp.DrawLine(dp, new Point(bdRect.Left + 2, bdRect.Top + 2), new Point(bdRect.Left + 2, bdRect.Bottom - 2));
            dp.Color = Color.FromArgb(50, b);
            gp.DrawLine(dp, new Point(bdRect.Right + 1, bdRect.Top + 2), new Point(bdRect.Right + 1, bdRect.Bottom - 2));
            dp.Color = Color.FromArgb(70, b);
            gp.DrawLine(dp, new Point(bdRect.Right - 1, bdRect.Top + 2), new Point(bdRect.Right - 1, bdRect.Bottom - 2));

            dp.Color = b;
            // The full-opacity rule lies 30 pixels below the panel top, inset 10 on each side, at
            // y 38, between the header at y 18 and the first password field at y 56.
            gp.DrawLine(dp, new Point(bdRect.Left + 10, bdRect.Top + 30), new Point(bdRect.Right - 10, bdRect.Top + 30));
            dp.Dispose();
        }

        /// <summary>
        /// Builds an outline with quarter-circle corners of radius roundDepth; a zero or negative
        /// depth gives a plain rectangle, and a rectangle with no width or height gives an empty
        /// path.
        /// </summary>
        private GraphicsPath CreateGraphicsPath(Rectangle rect, int roundDepth)
        {
            GraphicsPath gp = new GraphicsPath();

            if (rect.Width <= 0 || rect.Height <= 0)
                return gp;

            if (roundDepth > 0)
            {
                int left = rect.Left;
                int top = rect.Top;
                int width = rect.Width;
                int height = rect.Height;
                int right = rect.Right;
                int bottom = rect.Bottom;
                int depth = roundDepth;

                // The depth is capped by the shorter side: for a 40×10 rectangle a depth of 5
                // gives 20 > 10, so it becomes 10/4 = 2 by integer division.
                if (height > width)
                {
                    if (depth * 4 > width)
                        depth = width / 4;
                }
                else
                {
                    if (depth * 4 > height)
                        depth = height / 4;
                }

                int depth2 = depth * 2;
                Rectangle topleft = new Rectangle(left, top, depth2, depth2);
                Rectangle topright = new Rectangle(right - depth2, top, depth2, depth2);
                Rectangle bottomleft = new Rectangle(left, bottom - depth2, depth2, depth2);
                Rectangle bottomright = new Rectangle(right - depth2, bottom - depth2, depth2, depth2);

                // Segments run clockwise on screen from the bottom-right corner: each arc sweeps
                // 90 degrees and each line joins the end of one corner to the start of the next.
                gp.AddArc(bottomright, -2, 90);
                gp.AddLine(new Point(right - depth, bottom), new Point(left + depth, bottom));
                gp.AddArc(bottomleft, 90, 90);
                gp.AddLine(new Point(left, bottom - depth), new Point(left, top + depth));
                gp.AddArc(topleft, 180, 90);
                gp.AddLine(new Point(left + depth, top), new Point(right - depth, top));
                gp.AddArc(topright, 270, 90);
                gp.AddLine(new Point(right, top + depth), new Point(right, bottom - depth));
            }
            else
                gp.AddRectangle(rect);

            return gp;
        }

        #endregion

        #region EKP password

        /// <summary>
        /// Stores the URL, clears earlier results and runs ChangePasswordProc on a new thread,
        /// blocking on Join until it finishes, so the caller sees the outcome synchronously. An
        /// exception caught on the worker is rethrown on the calling thread, a null result becomes
        /// a NullReferenceException, and otherwise the response text is returned.
        /// </summary>
        string DoTransaction(string url)
        {
            this._result = null;
            this._serveraddress = url;
            this._exception = null;

            //thread생성
            ThreadStart threadStart = new ThreadStart(this.ChangePasswordProc);
            Thread thread = new Thread(threadStart);

            //thread시작
            thread.Start();
            thread.Priority = ThreadPriority.Highest;
            // After Join returns, the worker's writes to _result and _exception are visible to
            // this thread.
            thread.Join();

            thread = null;

            if (this._exception != null)
                throw _exception;

            if (this._result == null)
                throw new NullReferenceException("반환값이 Null을 리턴했습니다.");

            return this._result;
        }

        /// <summary>
        /// Splits the stored URL at the first question mark and posts the query part as a
        /// form-encoded body to the part before it; a URL without a query sends an empty body. The
        /// whole response is read with Encoding.Default into _result.
        /// </summary>
        void ChangePasswordProc()
        {
            try
            {
                // 비밀번호가 주소에 남지 않도록 쿼리 문자열은 본문으로 보낸다.
                string[] address = this._serveraddress.Split(new char[] { '?' }, 2);
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(address[0]);
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5)";
                request.AllowWriteStreamBuffering = true;

                // ASCII is enough for the query built in BtnChange_Click, because
                // Uri.EscapeDataString leaves only ASCII characters.
                byte[] body = Encoding.ASCII.GetBytes(address.Length > 1 ? address[1] : string.Empty);
                // ContentLength must equal the number of bytes written, or the request fails when
                // the stream is closed.
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                    requestStream.Write(body, 0, body.Length);

                using (HttpWebResponse hwr = (HttpWebResponse)request.GetResponse())
                using (Stream stream = hwr.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.Default))
                {
                    this._result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // The exception is stored instead of rethrown, since one escaping a worker thread
                // would end the process; DoTransaction rethrows it on the calling thread.
                this._exception = ex;
            }
        }

        #endregion

        #endregion
    }
}
