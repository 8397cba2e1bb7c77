using System;
using System.Linq;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Melralia.Browser.Controls;
using Melralia.Browser.Helpers;
using Melralia.Browser.Resources;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Repository;
using Melralia.Common.Scheme;
using Melralia.Common.Util;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Forms {
    /// <summary>
    /// ConfigurationForm에 대한 요약 설명입니다.
    /// </summary>
    class ConfigurationForm : global::Melralia.BravoVex.Erpu.Forms.FormBase, global::Melralia.Common.Forms.IApplyLang {
        private System.ComponentModel.IContainer components = null;

        public ConfigurationForm() {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            InitializeEvent();
            InitializeSetting();
            btnFont.Enabled = CustomScheme.Configuration.EnableUserFont;
        }

        #region " 이벤트 처리기 "

        private void InitializeEvent() {
            _bnOnlyWeb.Click += new EventHandler(OnOnlyWebClick);
            cboDB.SelectedIndexChanged += new EventHandler(OnDbSelectedIndexChanged);
            txtBusinessHostServer.TextChanged += new EventHandler(TxtBusinessHostServer_TextChanged);
            _bnImageInit.Click += new EventHandler(OnImageInitClick);
            btnNeoRS.Click += new EventHandler(BtnNeoRS_Click);
            buttonOK.Click += new EventHandler(ButtonOK_Click);
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
            rdoDirect.CheckedChanged += new EventHandler(rdoDirect_CheckedChanged);
            rdoRemote.CheckedChanged += new EventHandler(rdoRemote_CheckedChanged);
            _rdoWS.CheckedChanged += new System.EventHandler(this.OnWSCheckedChanged);

            this._pnHide.DoubleClick += new EventHandler(this.OnPanelDoubleClick);
            this._bnBlank.Click += new EventHandler(this.OnBlankClick);
            btnFont.Click += new EventHandler(BtnFont_Click);
        }

        #endregion

        #region " 폼 초기화 및 설정 "

        private void InitializeSetting() {
            cboDB.SelectedIndex = ClientRepository.DBType;
            txtAssemblyHostServer.Text = WServer.AssemblyURL.Trim();
            txtBusinessHostServer.Text = WServer.BusinessURL.Trim();
            this.txtC3.Text = WServer.C3URL.Trim();
            txtServerKey.Text = WServer.Key.Trim();

            if (comboLanguage.DataSource == null) {
                comboLanguage.DataSource = Enum.GetValues(typeof(global::Melralia.Common.Forms.Language)).Cast<global::Melralia.Common.Forms.Language>().Distinct().ToArray();
                comboLanguage.SelectedIndex = ClientRepository.CurLanguage;
            }

            Font font = ClientRepository.Font;
            Font = font;

            lbl_FontName2.Text = font.Name;
            lbl_FontSize2.Text = font.Size.ToString();
            lbl_FontStyle2.Text = font.Style.ToString();
            CheckWebServiceModule();

            if (cboDB.SelectedIndex == 0) {
                try {
                    txtDBIp.Text = ClientRepository.DBAddress;
                    this._txtPort.Text = ClientRepository.DBPort;
                } catch {
                    txtDBIp.Text = this._txtPort.Text = string.Empty;
                }
            } else this._txtOracleTNS.Text = ClientRepository.DBAddress;

            _chkIME.Checked = ClientRepository.IMEMode;
            _chkOnlyWeb.Visible = false;
            _bnOnlyWeb.Visible = false;
            this._txtPwd.Text = ClientRepository.DBPwd;
            this.chkPageDown.Checked = ClientRepository.IsPageRealDown;
            _grbSetting.Visible = ClientRepository.LocalSetting;
            _grouImage.Visible = ClientRepository.LocalSetting;
            _chbUse.Checked = ClientRepository.UserSetting;
            _txturl.Text = ClientRepository.StartUrl;
            this._txtStartMenu.Text = ClientRepository.StartPage;

            if(ClientRepository.HelpTitle != string.Empty)
                _txtHelpTitle.Text = ClientRepository.HelpTitle;

            _txtWebServiceUrl.Text = ClientRepository.IFRSWSAddress;
            _txtWSPort.Text = ClientRepository.WSPort;
            Text = ClientRepository.HelpTitle;

            string themePath = System.Windows.Forms.Application.StartupPath + "\\Theme\\";

            DirectoryInfo di = new DirectoryInfo(themePath);

            if (!di.Exists) di.Create();

            _cbLoginImage.Items.Add("Default Image");
            _cbLoginImage.SelectedIndex = 0;
            _cbTitleImage.Items.Add("Default Image");
            _cbTitleImage.SelectedIndex = 0;

            FileInfo fi;

            foreach (FileInfo fis in di.GetFiles()) {
                fi = fis;
                _cbLoginImage.Items.Add(fi.Name);
                _cbTitleImage.Items.Add(fi.Name);
            }

            if (_cbLoginImage.Items.Contains(ClientRepository.LoginImage)) _cbLoginImage.Text = ClientRepository.LoginImage;

            if (_cbTitleImage.Items.Contains(ClientRepository.TitleImage)) _cbTitleImage.Text = ClientRepository.TitleImage;

            Text = MainResource.MainTitle;
            ApplyLang();
        }

        private void InitializeLanguageTitle() {
        }

        #endregion

        #region Event handlers.

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Escape) Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region " Assembly Host Server URL - 입력값 변경시 체크"
        private void TxtBusinessHostServer_TextChanged(object sender, EventArgs e) {
            try {
                txtAssemblyHostServer.Text = txtBusinessHostServer.Text;
            } catch (Exception ex) {
                MsgHandler.ShowDetailMessage(ex, Font);
            }
        }
        #endregion

        #region " NeoRS "
        private void BtnNeoRS_Click(object sender, System.EventArgs e) {
            try {
                System.Diagnostics.ProcessStartInfo info = null;

                if (Melralia.BravoVex.Erpu.Resource.MainToolBarGenerator.NeoRSButtonInfo.UserDefine)
                    info = new System.Diagnostics.ProcessStartInfo(Melralia.BravoVex.Erpu.Resource.MainToolBarGenerator.NeoRSButtonInfo.ProcessName, Melralia.BravoVex.Erpu.Resource.MainToolBarGenerator.NeoRSButtonInfo.Arguments);

                else info = new System.Diagnostics.ProcessStartInfo(U.Files.NeoRS);

                info.UseShellExecute = true;
                info.RedirectStandardError = false;
                info.RedirectStandardOutput = false;
                info.CreateNoWindow = true;
                System.Diagnostics.Process tool = new System.Diagnostics.Process();
                tool.StartInfo = info;
                tool.Start();
            } catch (System.Exception ex) {
                MsgHandler.ShowDetailMessage(ex, Font);
            }
        }
        #endregion

        #region " rdoDirect CheckedChanged "
        private void rdoDirect_CheckedChanged(object sender, System.EventArgs e) {
            if (rdoDirect.Checked) {
                cboDB.Visible = true;
                _lblPwd.Visible = true;
                _txtPwd.Visible = true;

                if (cboDB.SelectedIndex == 0) {
                    this.txtDBIp.Visible = this._txtPort.Visible = true;
                    _txtOracleTNS.Visible = false;
                } else {
                    this.txtDBIp.Visible = this._txtPort.Visible = false;
                    _txtOracleTNS.Visible = true;
                }

                chkPageDown.Visible = true;
                txtAssemblyHostServer.Enabled = false;
                txtBusinessHostServer.Enabled = false;
                this._txtWebServiceUrl.Visible = false;
                this._txtWSPort.Visible = false;
                txtDBIp.Focus();
            }
        }
        #endregion

        #region " rdoRemote CheckedChanged "
        private void rdoRemote_CheckedChanged(object sender, System.EventArgs e) {
            if (rdoRemote.Checked) {
                cboDB.Visible = this._txtPort.Visible = false;
                this.txtDBIp.Visible = false;
                _txtOracleTNS.Visible = false;
                chkPageDown.Visible = false;
                this._txtWebServiceUrl.Visible = false;
                this._txtWSPort.Visible = false;
                this._lblPwd.Visible = false;
                this._txtPwd.Visible = false;

                txtAssemblyHostServer.Enabled = true;
                txtBusinessHostServer.Enabled = true;
            }
        }
        #endregion

        #region " _rdoWS CheckedChanged "
        private void OnWSCheckedChanged(object sender, System.EventArgs e) {
            if (this._rdoWS.Checked) {
                this.cboDB.Visible = false;
                this.txtDBIp.Visible = this._txtPort.Visible = false;
                this._txtOracleTNS.Visible = false;
                this.chkPageDown.Visible = false;
                this._lblPwd.Visible = false;
                this._txtPwd.Visible = false;
                this.txtAssemblyHostServer.Enabled = false;
                this.txtBusinessHostServer.Enabled = false;
                RadioButton rdb = sender as RadioButton;
                this._txtWebServiceUrl.Visible = this._txtWSPort.Visible = rdb.Checked;
                if (rdb.Checked) {
                    this._txtWebServiceUrl.Focus();
                }
            }
        }
        #endregion

        #region " BtnFont Click "
        private void BtnFont_Click(object sender, EventArgs e) {
            try {
                FontDialog font_dialog = new FontDialog(comboLanguage.SelectedValue.ToString(), Font);

                if (font_dialog.ShowDialog() == DialogResult.OK) {
                    lbl_FontName2.Text = font_dialog.ChoiceFont.Name;
                    lbl_FontSize2.Text = font_dialog.ChoiceFont.Size.ToString();
                    lbl_FontStyle2.Text = font_dialog.ChoiceFont.Style.ToString();
                    Font = font_dialog.ChoiceFont;
                }
            } catch (System.Exception ex) {
                MsgHandler.ShowError(ex);
            }
        }
        #endregion

        #region " ButtonOK Click "
        private void ButtonOK_Click(object sender, System.EventArgs e) {
            try {
                if (!BusinessHostServerCheck) return;
                if (!AssemblyHostServerCheck) return;
                if (!ServerKeyCheck) return;
                if (!NEOC3Check) return;

                if (rdoDirect.Checked) {
                    if (cboDB.SelectedIndex == 0) {
                        if (string.IsNullOrEmpty(this.txtDBIp.Text.Trim())) {
                            MsgHandler.ShowMessage(StringResource.GetString("DB Server IP를 입력하셔야 합니다."), Font); this.txtDBIp.Focus(); return;
                        }
                    } else {
                        if (string.IsNullOrEmpty(this._txtOracleTNS.Text.Trim())) {
                            MsgHandler.ShowMessage(StringResource.GetString("TNS 명을 입력하셔야 합니다."), Font); _txtOracleTNS.Focus(); return;
                        }
                    }
                }

                ChangeCheck();

                DatabaseCallType d;

                if (rdoDirect.Checked) d = DatabaseCallType.Direct;
                else if (rdoRemote.Checked) d = DatabaseCallType.Remoting;
                else d = DatabaseCallType.WebService;

                App.DatabaseCallType = d;
                WServer.Key = txtServerKey.Text.Trim();
                WServer.AssemblyURL = this.txtAssemblyHostServer.Text.Trim();
                WServer.BusinessURL = this.txtBusinessHostServer.Text.Trim();
                WServer.C3URL = this.txtC3.Text.Trim();
                ClientRepository.DatabaseCallType = d.ToString();

                if (rdoDirect.Checked) {
                    if (cboDB.SelectedIndex == 0) {
                        ClientRepository.DBAddress = this.txtDBIp.Text;
                        ClientRepository.DBPort = this._txtPort.Text.Trim();
                    } else {
                        ClientRepository.DBAddress = this._txtOracleTNS.Text;
                        ClientRepository.DBPort = string.Empty;
                    }
                }

                ClientRepository.DBPwd = this._txtPwd.Text.Trim();
                ClientRepository.IsPageRealDown = chkPageDown.Checked;
                ClientRepository.IFRSWSAddress = this._txtWebServiceUrl.Text;
                ClientRepository.WSPort = this._txtWSPort.Text;
                ClientRepository.LoginImage = _cbLoginImage.Text == "Default Image" ? string.Empty : _cbLoginImage.Text;
                ClientRepository.TitleImage = _cbTitleImage.Text == "Default Image" ? string.Empty : _cbTitleImage.Text;
                ClientRepository.IMEMode = _chkIME.Checked;
                ClientRepository.CurLanguage = comboLanguage.SelectedIndex;
                ClientRepository.StartPage = _txtStartMenu.Text;
                ClientRepository.StartUrl = _txturl.Text;
                ClientRepository.HelpTitle = _txtHelpTitle.Text;
                ClientRepository.FontName = lbl_FontName2.Text;
                float f = 9.0F;
                float.TryParse(lbl_FontSize2.Text, out f);
                ClientRepository.FontSize = f;
                ClientRepository.Save();

                if (Global.CurLanguage != (global::Melralia.Common.Forms.Language)comboLanguage.SelectedIndex) {
                    Global.CurLanguage = (global::Melralia.Common.Forms.Language)comboLanguage.SelectedIndex;
                    MainBrowser.Manager.ApplyLanguage();
                    ApplyLang();
                }

                SetDirectOrRemoteCall();
                DialogResult = DialogResult.OK;
            } catch (System.Exception ex) {
                MsgHandler.ShowDetailMessage(ex, Font);
            }
        }
        #endregion

        #region " ButtonCancel Click "
        private void ButtonCancel_Click(object sender, System.EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region " 빈페이지 "
        private void OnBlankClick(object sender, EventArgs e) {
            _txturl.Text = "about:blank";
        }
        #endregion

        #region " 패널 더블클릭 "
        private void OnPanelDoubleClick(object sender, EventArgs e) {
            string str = string.Empty;

            if (ClientRepository.LocalSetting) str = "로컬 설정을 중지 하시겠습니까?";
            else str = "로컬 설정을 사용 하시겠습니까?";

            if (DevExpress.XtraEditors.XtraMessageBox.Show(str, "ERP iU", MessageBoxButtons.YesNo) == DialogResult.Yes)
                ClientRepository.LocalSetting = !ClientRepository.LocalSetting;

            _grbSetting.Visible = ClientRepository.LocalSetting;
            _grouImage.Visible = ClientRepository.LocalSetting;
        }
        #endregion

        #region " 이미지 설정 에서 초기화 버튼 클릭 "
        private void OnImageInitClick(object sender, EventArgs e) {
            _cbTitleImage.SelectedIndex = 0;
            _cbLoginImage.SelectedIndex = 0;
        }
        #endregion

        #region DB 서버가 변경된 경우
        private void OnDbSelectedIndexChanged(object sender, EventArgs e) {
            if (!rdoDirect.Checked) return;

            if (cboDB.SelectedIndex == 0) {
                txtDBIp.Visible = true;
                _txtPort.Visible = true;
                _txtOracleTNS.Visible = false;
                _txtOracleTNS.Clear();
            } else {
                txtDBIp.Visible = false;
                _txtPort.Visible = false;
                _txtOracleTNS.Visible = true;
                txtDBIp.Clear();
                _txtPort.Clear();
            }
        }
        #endregion

        #region 전용웹서버  로그인 화면
        private void OnOnlyWebClick(object sender, EventArgs e) {
            string filepath = string.Format("{0}\\Remoingconfig.xml", System.Windows.Forms.Application.StartupPath);
            string imurl = string.Empty;
            string imkey = string.Empty;

            if (File.Exists(filepath)) {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filepath);
                XmlNode node = doc.SelectSingleNode("REMOTE/URL");
                if (node != null) imurl = node.InnerText;
                node = doc.SelectSingleNode("REMOTE/KEY");
                if (node != null) imkey = node.InnerText;
            }

            OnlyWebConfig owConf = new OnlyWebConfig(imurl, imkey);

            if (owConf.ShowDialog(this) == DialogResult.OK) {
                XmlDocument doc = new XmlDocument();
                XmlNode parentNode = doc.CreateNode(XmlNodeType.Element, "REMOTE", "");
                doc.AppendChild(parentNode);

                XmlNode rurl = doc.CreateNode(XmlNodeType.Element, "URL", "");
                rurl.InnerText = owConf.RemotingURL;
                parentNode.AppendChild(rurl); ;

                XmlNode rkey = doc.CreateNode(XmlNodeType.Element, "KEY", "");
                rkey.InnerText = owConf.PrimaryKey;
                parentNode.AppendChild(rkey);
                doc.Save(filepath);
            }
        }
        #endregion

        #endregion

        #region " Private Methods "


        private void ChangeCheck() {
            /*Direct ----> Remoting이었을때*/
            if (ClientRepository.DatabaseCallType == DatabaseCallType.Direct.ToString()) {
                if (rdoRemote.Checked) {
                    U.Folders.DeleteFiles(U.Folders.CacheFolder);
                    U.Folders.DeleteFiles(U.Folders.HelpCacheFolder);
                    return;
                }
            }/*Remoting ---> Direct이었을때*/
            else if (ClientRepository.DatabaseCallType == DatabaseCallType.Remoting.ToString()) {
                if (rdoDirect.Checked) {
                    U.Folders.DeleteFiles(U.Folders.CacheFolder);
                    U.Folders.DeleteFiles(U.Folders.HelpCacheFolder);
                    return;
                }
            }

            if (ClientRepository.DBAddress != this.txtDBIp.Text) {
                U.Folders.DeleteFiles(U.Folders.CacheFolder);
                U.Folders.DeleteFiles(U.Folders.HelpCacheFolder);
            } else if (ClientRepository.AssemblyServer != this.txtAssemblyHostServer.Text) {
                U.Folders.DeleteFiles(U.Folders.CacheFolder);
                U.Folders.DeleteFiles(U.Folders.HelpCacheFolder);
            } else if (ClientRepository.C3Server != this.txtC3.Text) {
                U.Folders.DeleteFiles(U.Folders.CacheFolder);
                U.Folders.DeleteFiles(U.Folders.HelpCacheFolder);
            }
        }

        /// <summary>
        /// 웹서비스 사용 가능한가 체크
        /// </summary>
        private void CheckWebServiceModule() {
            App.DatabaseCallType = (global::Melralia.Common.Forms.DatabaseCallType)Enum.Parse(typeof(global::Melralia.Common.Forms.DatabaseCallType), ClientRepository.DatabaseCallType);

            string path = System.Windows.Forms.Application.StartupPath;
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] fis = di.GetFiles("Melralia.EFIS.*.WebService.dll", SearchOption.TopDirectoryOnly);

            if (fis.Length == 0) {
                _txtWebServiceUrl.Enabled = false;
                _txtWSPort.Enabled = false;
                _rdoWS.Enabled = false;
            } else {
                if (fis[0].Name.ToLower() == "melralia.efis.net.webservice.dll" && File.Exists(Application.StartupPath + "\\Cert\\IFRS.cer")) this._lbWebMessage.Visible = false;
                else if (fis[0].Name.ToLower() == "melralia.efis.java.webservice.dll") this._lbWebMessage.Visible = false;
                else {
                    _txtWebServiceUrl.Enabled = false;
                    _txtWSPort.Enabled = false;
                    _rdoWS.Enabled = false;
                }
            }

            if (App.DatabaseCallType == DatabaseCallType.Direct) rdoDirect.Checked = true;
            else if (App.DatabaseCallType == DatabaseCallType.Remoting) rdoRemote.Checked = true;
            else _rdoWS.Checked = true;
        }

        /// <summary>
        /// Direct (DB서버)와 Remote (APP서버) 접속에 대한 설정
        /// </summary>
        private void SetDirectOrRemoteCall() {
            if (App.DatabaseCallType != DatabaseCallType.Direct) return;

            if (ClientRepository.DBPort != string.Empty)
                App.DatabaseAddress = string.Format("{0},{1}", ClientRepository.DBAddress, ClientRepository.DBPort);
            else App.DatabaseAddress = ClientRepository.DBAddress;

            App.DatabaseType = (DatabaseType)cboDB.SelectedIndex;
            ClientRepository.DBType = (int)App.DatabaseType;

            if (cboDB.SelectedIndex == 0) {
                App.DatabaseType = DatabaseType.MsSql;
                ClientRepository.ConString = string.Format("SERVER={0};DATABASE=NEOE;UID=NEOE;PWD={1};", App.DatabaseAddress, _txtPwd.Text);
                App.ConnectionString = string.Format("SERVER={0};DATABASE=NEOE;UID=NEOE;PWD={1};", App.DatabaseAddress, _txtPwd.Text);
            } else {
                App.DatabaseType = DatabaseType.Oracle;

                if (WServer.Key.ToUpper() == "SYU")
                {
                    ClientRepository.ConString = "SERVER=" + App.DatabaseAddress + ";UID=NEOE;PWD=YOUR_DB_PASSWORD;Unicode=true";
                    App.ConnectionString = "SERVER=" + App.DatabaseAddress + ";UID=NEOE;PWD=YOUR_DB_PASSWORD;Unicode=true";
                }
                else
                {
                    ClientRepository.ConString = string.Format("SERVER={0};UID=NEOE;PWD={1};Unicode=true", App.DatabaseAddress, _txtPwd.Text);
                    App.ConnectionString = string.Format("SERVER={0};UID=NEOE;PWD={1};Unicode=true", App.DatabaseAddress, _txtPwd.Text);
                }
            }

            if (App.ConnectionString != null && App.ConnectionString != string.Empty) App.DatabaseCallType = DatabaseCallType.Direct;
            else App.DatabaseCallType = DatabaseCallType.Remoting;

            ClientRepository.Save();
            Application.DoEvents();
        }
        #endregion

        #region " Properties "

        /// <summary>
        /// Business host server정보 체크
        /// </summary>
        private bool BusinessHostServerCheck {
            get {
                if (string.IsNullOrEmpty(this.txtBusinessHostServer.Text.Trim()) || (!this.txtBusinessHostServer.Text.ToLower().StartsWith("http://") && !this.txtBusinessHostServer.Text.ToLower().StartsWith("https://"))) {
                    MsgHandler.ShowMessage(StringResource.GetString("Business Host Server 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"), Font); this.txtBusinessHostServer.Focus();
                    return false;
                } else return true;
            }
        }

        /// <summary>
        /// Assembly host server정보 체크
        /// </summary>
        private bool AssemblyHostServerCheck {
            get {
                if (string.IsNullOrEmpty(this.txtAssemblyHostServer.Text.Trim()) || (!this.txtAssemblyHostServer.Text.ToLower().StartsWith("http://") && !this.txtAssemblyHostServer.Text.ToLower().StartsWith("https://"))) {
                    MsgHandler.ShowMessage(StringResource.GetString("Assembly Host Server 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"), Font);
                    this.txtAssemblyHostServer.Focus();
                    return false;
                } else return true;
            }
        }

        /// <summary>
        /// 서버키 값이 있는가 체크
        /// </summary>
        private bool ServerKeyCheck {
            get {
                if (string.IsNullOrEmpty(this.txtServerKey.Text.Trim())) {
                    MsgHandler.ShowMessage(StringResource.GetString("서버키를 입력하셔야 합니다."), Font);
                    this.txtServerKey.Focus();
                    return false;
                } else return true;
            }
        }

        private bool NEOC3Check {
            get {
                if (!string.IsNullOrEmpty(this.txtC3.Text.Trim()) && !this.txtC3.Text.ToLower().StartsWith("http://") && !this.txtC3.Text.ToLower().StartsWith("https://")) {
                    MsgHandler.ShowMessage(StringResource.GetString("NEO C3(내부회계) 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/NEO-C3"), Font);
                    this.txtC3.Focus();
                    return false;
                } else return true;
            }
        }

        public bool UserSetting { get { return _chbUse.Checked; } }

        public string URL { get { return _txturl.Text; } }

        public string HelpTitle {
            get {
                if (_txtHelpTitle.Text.Trim() == string.Empty) return Melralia.BravoVex.Erpu.Resource.HelpFormResource.HelpTitle;
                else return _txtHelpTitle.Text;
            }
        }

        public string StartMenu { get { return this._txtStartMenu.Text; } }

        public bool UseOnlyWeb { get { return false; } }
        #endregion

        public void ApplyLang() {
            Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.SetResourceManager(Global.CurLanguage);

            this.btnNeoRS.DisabledImage = HelpMultiLangResource.POP_NEORS_D;
            this.btnNeoRS.MouseOverImage = HelpMultiLangResource.POP_NEORS_O;
            this.btnNeoRS.NormalImage = HelpMultiLangResource.POP_NEORS_N;
            this.btnNeoRS.PushedImage = HelpMultiLangResource.POP_NEORS_C;
            this.buttonOK.DisabledImage = HelpMultiLangResource.POP_CONFIRM_D;
            this.buttonOK.MouseOverImage = HelpMultiLangResource.POP_CONFIRM_O;
            this.buttonOK.NormalImage = HelpMultiLangResource.POP_CONFIRM_N;
            this.buttonOK.PushedImage = HelpMultiLangResource.POP_CONFIRM_C;
            this.buttonCancel.DisabledImage = HelpMultiLangResource.POP_CANCEL_D;
            this.buttonCancel.MouseOverImage = HelpMultiLangResource.POP_CANCEL_O;
            this.buttonCancel.NormalImage = HelpMultiLangResource.POP_CANCEL_N;
            this.buttonCancel.PushedImage = HelpMultiLangResource.POP_CANCEL_C;
            this.btnFont.DisabledImage = HelpMultiLangResource.POP_SETFONT_D;
            this.btnFont.MouseOverImage = HelpMultiLangResource.POP_SETFONT_O;
            this.btnFont.NormalImage = HelpMultiLangResource.POP_SETFONT_N;
            this.btnFont.PushedImage = HelpMultiLangResource.POP_SETFONT_C;

            lblServerKey.Text = StringResource.GetString("3. Server Key (예 : 업체마다 고유한 값을 가짐)");
            groupClient.Text = StringResource.GetString("클라이언트 위치");
            groupLanguage.Text = StringResource.GetString("언어");
            lblChoiceLanguage.Text = StringResource.GetString("언어 선택");
            groupFont.Text = StringResource.GetString("폰트 설정");
            groupBox1.Text = StringResource.GetString("시작페이지 설정");
            label3.Text = StringResource.GetString("시작메뉴 ID");
            this.label5.Text = StringResource.GetString("메뉴ID 찾기 : 메뉴에서 Ctrl+마우스 우클릭\r\n메뉴ID 예) : P_FI_DOCU");
            groupServer.Text = StringResource.GetString("서버 정보");
            tabPageConnection.Text = StringResource.GetString("접속 설정");
            tabPageDisplay.Text = StringResource.GetString("화면 설정");
        }

        #region Windows Form 디자이너에서 생성한 코드

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.btnNeoRS = new URollOverButton();
            this.buttonOK = new URollOverButton();
            this.buttonCancel = new URollOverButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageConnection = new System.Windows.Forms.TabPage();
            this.groupClient = new System.Windows.Forms.GroupBox();
            this._chkOnlyWeb = new System.Windows.Forms.CheckBox();
            this._bnOnlyWeb = new UImageButton();
            this._txtWebServiceUrl = new UTextBox();
            this.txtDBIp = new UTextBox();
            this._lblPwd = new System.Windows.Forms.Label();
            this._txtPwd = new UTextBox();
            this._txtWSPort = new UTextBox();
            this._txtPort = new UTextBox();
            this._rdoWS = new System.Windows.Forms.RadioButton();
            this.chkPageDown = new System.Windows.Forms.CheckBox();
            this.cboDB = new System.Windows.Forms.ComboBox();
            this.rdoRemote = new System.Windows.Forms.RadioButton();
            this.rdoDirect = new System.Windows.Forms.RadioButton();
            this._txtOracleTNS = new UTextBox();
            this._lbWebMessage = new System.Windows.Forms.Label();
            this.groupServer = new System.Windows.Forms.GroupBox();
            this.lblAssemblyHostServer = new System.Windows.Forms.Label();
            this.txtAssemblyHostServer = new UTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtC3 = new UTextBox();
            this.lblServerKey = new System.Windows.Forms.Label();
            this.txtServerKey = new UTextBox();
            this.lblBusinessHostServer = new System.Windows.Forms.Label();
            this.txtBusinessHostServer = new UTextBox();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._txtStartMenu = new UTextBox();
            this.groupLanguage = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.lblChoiceLanguage = new System.Windows.Forms.Label();
            this._grouImage = new System.Windows.Forms.GroupBox();
            this._bnImageInit = new UImageButton();
            this._cbTitleImage = new System.Windows.Forms.ComboBox();
            this._cbLoginImage = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._pnHide = new System.Windows.Forms.Panel();
            this._grbSetting = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this._bnBlank = new UImageButton();
            this._txtHelpTitle = new UTextBox();
            this._chbUse = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txturl = new UTextBox();
            this.groupFont = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this._chkIME = new System.Windows.Forms.CheckBox();
            this.lbl_FontStyle2 = new System.Windows.Forms.Label();
            this.lbl_FontSize2 = new System.Windows.Forms.Label();
            this.lbl_FontName2 = new System.Windows.Forms.Label();
            this.lbl_FontStyle = new System.Windows.Forms.Label();
            this.lbl_FontSize = new System.Windows.Forms.Label();
            this.lbl_FontName = new System.Windows.Forms.Label();
            this.btnFont = new URollOverButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabControl.SuspendLayout();
            this.tabPageConnection.SuspendLayout();
            this.groupClient.SuspendLayout();
            this.groupServer.SuspendLayout();
            this.tabPageDisplay.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupLanguage.SuspendLayout();
            this.panel3.SuspendLayout();
            this._grouImage.SuspendLayout();
            this._grbSetting.SuspendLayout();
            this.groupFont.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            //
            // btnNeoRS
            //
            this.btnNeoRS.BackColor = System.Drawing.Color.Transparent;
            this.btnNeoRS.CacheImages = true;
            this.btnNeoRS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNeoRS.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNeoRS.DisabledImage = HelpMultiLangResource.POP_NEORS_D;
            this.btnNeoRS.Location = new System.Drawing.Point(402, 15);
            this.btnNeoRS.Margin = new System.Windows.Forms.Padding(0);
            this.btnNeoRS.MouseOverImage = HelpMultiLangResource.POP_NEORS_O;
            this.btnNeoRS.Name = "btnNeoRS";
            this.btnNeoRS.NormalImage = HelpMultiLangResource.POP_NEORS_N;
            this.btnNeoRS.PushedImage = HelpMultiLangResource.POP_NEORS_C;
            this.btnNeoRS.Size = new System.Drawing.Size(153, 33);
            this.btnNeoRS.TabIndex = 1;
            //
            // buttonOK
            //
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.CacheImages = true;
            this.buttonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.DisabledImage = HelpMultiLangResource.POP_CONFIRM_D;
            this.buttonOK.Location = new System.Drawing.Point(218, 500);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOK.MouseOverImage = HelpMultiLangResource.POP_CONFIRM_O;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NormalImage = HelpMultiLangResource.POP_CONFIRM_N;
            this.buttonOK.PushedImage = HelpMultiLangResource.POP_CONFIRM_C;
            this.buttonOK.Size = new System.Drawing.Size(64, 22);
            this.buttonOK.TabIndex = 1;
            //
            // buttonCancel
            //
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.CacheImages = true;
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.DisabledImage = HelpMultiLangResource.POP_CANCEL_D;
            this.buttonCancel.Location = new System.Drawing.Point(286, 500);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.MouseOverImage = HelpMultiLangResource.POP_CANCEL_O;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalImage = HelpMultiLangResource.POP_CANCEL_N;
            this.buttonCancel.PushedImage = HelpMultiLangResource.POP_CANCEL_C;
            this.buttonCancel.Size = new System.Drawing.Size(64, 22);
            this.buttonCancel.TabIndex = 2;
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.tabPageConnection);
            this.tabControl.Controls.Add(this.tabPageDisplay);
            this.tabControl.ItemSize = new System.Drawing.Size(200, 25);
            this.tabControl.Location = new System.Drawing.Point(7, 67);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(550, 427);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            //
            // tabPageConnection
            //
            this.tabPageConnection.BackColor = System.Drawing.Color.Transparent;
            this.tabPageConnection.Controls.Add(this.groupClient);
            this.tabPageConnection.Controls.Add(this.groupServer);
            this.tabPageConnection.ImageIndex = 1;
            this.tabPageConnection.Location = new System.Drawing.Point(4, 29);
            this.tabPageConnection.Name = "tabPageConnection";
            this.tabPageConnection.Size = new System.Drawing.Size(542, 394);
            this.tabPageConnection.TabIndex = 1;
            this.tabPageConnection.Text = "접속 설정";
            this.tabPageConnection.UseVisualStyleBackColor = true;
            this.tabPageConnection.Visible = false;
            //
            // groupClient
            //
            this.groupClient.Controls.Add(this._chkOnlyWeb);
            this.groupClient.Controls.Add(this._bnOnlyWeb);
            this.groupClient.Controls.Add(this._txtWebServiceUrl);
            this.groupClient.Controls.Add(this.txtDBIp);
            this.groupClient.Controls.Add(this._lblPwd);
            this.groupClient.Controls.Add(this._txtPwd);
            this.groupClient.Controls.Add(this._txtWSPort);
            this.groupClient.Controls.Add(this._txtPort);
            this.groupClient.Controls.Add(this._rdoWS);
            this.groupClient.Controls.Add(this.chkPageDown);
            this.groupClient.Controls.Add(this.cboDB);
            this.groupClient.Controls.Add(this.rdoRemote);
            this.groupClient.Controls.Add(this.rdoDirect);
            this.groupClient.Controls.Add(this._txtOracleTNS);
            this.groupClient.Controls.Add(this._lbWebMessage);
            this.groupClient.ForeColor = System.Drawing.Color.Black;
            this.groupClient.Location = new System.Drawing.Point(9, 245);
            this.groupClient.Name = "groupClient";
            this.groupClient.Size = new System.Drawing.Size(525, 125);
            this.groupClient.TabIndex = 11;
            this.groupClient.TabStop = false;
            this.groupClient.Text = "클라이언트 위치";
            //
            // _chkOnlyWeb
            //
            this._chkOnlyWeb.AutoSize = true;
            this._chkOnlyWeb.Location = new System.Drawing.Point(107, 48);
            this._chkOnlyWeb.Name = "_chkOnlyWeb";
            this._chkOnlyWeb.Size = new System.Drawing.Size(108, 16);
            this._chkOnlyWeb.TabIndex = 22;
            this._chkOnlyWeb.Text = "전용웹서버사용";
            this._chkOnlyWeb.UseVisualStyleBackColor = true;
            //
            // _bnOnlyWeb
            //
            this._bnOnlyWeb.BackColor = System.Drawing.Color.Transparent;
            this._bnOnlyWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this._bnOnlyWeb.Location = new System.Drawing.Point(411, 41);
            this._bnOnlyWeb.Margin = new System.Windows.Forms.Padding(0);
            this._bnOnlyWeb.Name = "_bnOnlyWeb";
            this._bnOnlyWeb.Size = new System.Drawing.Size(106, 23);
            this._bnOnlyWeb.TabIndex = 21;
            this._bnOnlyWeb.Text = "전용웹서버설정";
            //
            // _txtWebServiceUrl
            //
            this._txtWebServiceUrl.Location = new System.Drawing.Point(131, 17);
            this._txtWebServiceUrl.Name = "_txtWebServiceUrl";
            this._txtWebServiceUrl.Size = new System.Drawing.Size(151, 21);
            this._txtWebServiceUrl.TabIndex = 12;
            //
            // txtDBIp
            //
            this.txtDBIp.Location = new System.Drawing.Point(158, 74);
            this.txtDBIp.Name = "txtDBIp";
            this.txtDBIp.Size = new System.Drawing.Size(141, 21);
            this.txtDBIp.TabIndex = 8;
            //
            // _lblPwd
            //
            this._lblPwd.AutoSize = true;
            this._lblPwd.Location = new System.Drawing.Point(360, 78);
            this._lblPwd.Name = "_lblPwd";
            this._lblPwd.Size = new System.Drawing.Size(53, 12);
            this._lblPwd.TabIndex = 19;
            this._lblPwd.Text = "비밀번호";
            //
            // _txtPwd
            //
            this._txtPwd.Location = new System.Drawing.Point(417, 74);
            this._txtPwd.Name = "_txtPwd";
            this._txtPwd.PasswordChar = '●';
            this._txtPwd.Size = new System.Drawing.Size(100, 21);
            this._txtPwd.TabIndex = 10;
            //
            // _txtWSPort
            //
            this._txtWSPort.Location = new System.Drawing.Point(285, 17);
            this._txtWSPort.Name = "_txtWSPort";
            this._txtWSPort.Size = new System.Drawing.Size(46, 21);
            this._txtWSPort.TabIndex = 13;
            //
            // _txtPort
            //
            this._txtPort.Location = new System.Drawing.Point(302, 74);
            this._txtPort.Name = "_txtPort";
            this._txtPort.Size = new System.Drawing.Size(46, 21);
            this._txtPort.TabIndex = 9;
            //
            // _rdoWS
            //
            this._rdoWS.AutoSize = true;
            this._rdoWS.Location = new System.Drawing.Point(12, 20);
            this._rdoWS.Name = "_rdoWS";
            this._rdoWS.Size = new System.Drawing.Size(117, 16);
            this._rdoWS.TabIndex = 6;
            this._rdoWS.Text = "WebService 연결";
            //
            // chkPageDown
            //
            this.chkPageDown.AutoSize = true;
            this.chkPageDown.Location = new System.Drawing.Point(101, 101);
            this.chkPageDown.Name = "chkPageDown";
            this.chkPageDown.Size = new System.Drawing.Size(149, 16);
            this.chkPageDown.TabIndex = 11;
            this.chkPageDown.Text = "실시간 PAGE 다운로드";
            this.chkPageDown.UseVisualStyleBackColor = true;
            //
            // cboDB
            //
            this.cboDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDB.FormattingEnabled = true;
            this.cboDB.Items.AddRange(new object[] { "SQL", "ORACLE" });
            this.cboDB.Location = new System.Drawing.Point(101, 74);
            this.cboDB.Name = "cboDB";
            this.cboDB.Size = new System.Drawing.Size(54, 20);
            this.cboDB.TabIndex = 7;
            this.cboDB.Visible = false;
            //
            // rdoRemote
            //
            this.rdoRemote.AutoSize = true;
            this.rdoRemote.Location = new System.Drawing.Point(12, 48);
            this.rdoRemote.Name = "rdoRemote";
            this.rdoRemote.Size = new System.Drawing.Size(97, 16);
            this.rdoRemote.TabIndex = 4;
            this.rdoRemote.Text = "WEB서버연결";
            //
            // rdoDirect
            //
            this.rdoDirect.AutoSize = true;
            this.rdoDirect.Location = new System.Drawing.Point(12, 76);
            this.rdoDirect.Name = "rdoDirect";
            this.rdoDirect.Size = new System.Drawing.Size(87, 16);
            this.rdoDirect.TabIndex = 5;
            this.rdoDirect.Text = "DB서버연결";
            //
            // _txtOracleTNS
            //
            this._txtOracleTNS.Location = new System.Drawing.Point(158, 74);
            this._txtOracleTNS.Name = "_txtOracleTNS";
            this._txtOracleTNS.Size = new System.Drawing.Size(141, 21);
            this._txtOracleTNS.TabIndex = 8;
            this._txtOracleTNS.Visible = false;
            //
            // _lbWebMessage
            //
            this._lbWebMessage.AutoSize = true;
            this._lbWebMessage.Location = new System.Drawing.Point(131, 22);
            this._lbWebMessage.Name = "_lbWebMessage";
            this._lbWebMessage.Size = new System.Drawing.Size(251, 12);
            this._lbWebMessage.TabIndex = 20;
            this._lbWebMessage.Text = "웹서비스 연결을 지원하지 않는 제품입니다.";
            //
            // groupServer
            //
            this.groupServer.Controls.Add(this.lblAssemblyHostServer);
            this.groupServer.Controls.Add(this.txtAssemblyHostServer);
            this.groupServer.Controls.Add(this.label1);
            this.groupServer.Controls.Add(this.txtC3);
            this.groupServer.Controls.Add(this.lblServerKey);
            this.groupServer.Controls.Add(this.txtServerKey);
            this.groupServer.Controls.Add(this.lblBusinessHostServer);
            this.groupServer.Controls.Add(this.txtBusinessHostServer);
            this.groupServer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupServer.Location = new System.Drawing.Point(9, 6);
            this.groupServer.Name = "groupServer";
            this.groupServer.Size = new System.Drawing.Size(525, 233);
            this.groupServer.TabIndex = 10;
            this.groupServer.TabStop = false;
            this.groupServer.Text = "서버 정보";
            //
            // lblAssemblyHostServer
            //
            this.lblAssemblyHostServer.AutoSize = true;
            this.lblAssemblyHostServer.ForeColor = System.Drawing.Color.Black;
            this.lblAssemblyHostServer.Location = new System.Drawing.Point(10, 70);
            this.lblAssemblyHostServer.Name = "lblAssemblyHostServer";
            this.lblAssemblyHostServer.Size = new System.Drawing.Size(371, 12);
            this.lblAssemblyHostServer.TabIndex = 12;
            this.lblAssemblyHostServer.Text = "2. Assembly Host Server URL (예 : http://192.168.1.251/ERP-U)";
            //
            // txtAssemblyHostServer
            //
            this.txtAssemblyHostServer.Location = new System.Drawing.Point(12, 85);
            this.txtAssemblyHostServer.Name = "txtAssemblyHostServer";
            this.txtAssemblyHostServer.Size = new System.Drawing.Size(505, 21);
            this.txtAssemblyHostServer.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(413, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "4. NEO C3(내부회계) Host Server URL(예 : http://192.168.1.251/NEOC3)";
            //
            // txtC3
            //
            this.txtC3.Location = new System.Drawing.Point(12, 189);
            this.txtC3.Name = "txtC3";
            this.txtC3.Size = new System.Drawing.Size(505, 21);
            this.txtC3.TabIndex = 3;
            //
            // lblServerKey
            //
            this.lblServerKey.AutoSize = true;
            this.lblServerKey.ForeColor = System.Drawing.Color.Black;
            this.lblServerKey.Location = new System.Drawing.Point(10, 122);
            this.lblServerKey.Name = "lblServerKey";
            this.lblServerKey.Size = new System.Drawing.Size(281, 12);
            this.lblServerKey.TabIndex = 10;
            this.lblServerKey.Text = "3. Server Key (예 : 업체마다 고유한 값을 가짐)";
            //
            // txtServerKey
            //
            this.txtServerKey.Location = new System.Drawing.Point(12, 137);
            this.txtServerKey.Name = "txtServerKey";
            this.txtServerKey.Size = new System.Drawing.Size(505, 21);
            this.txtServerKey.TabIndex = 2;
            //
            // lblBusinessHostServer
            //
            this.lblBusinessHostServer.AutoSize = true;
            this.lblBusinessHostServer.ForeColor = System.Drawing.Color.Black;
            this.lblBusinessHostServer.Location = new System.Drawing.Point(10, 18);
            this.lblBusinessHostServer.Name = "lblBusinessHostServer";
            this.lblBusinessHostServer.Size = new System.Drawing.Size(371, 12);
            this.lblBusinessHostServer.TabIndex = 8;
            this.lblBusinessHostServer.Text = "1. Business Host Server URL (예 : http://192.168.1.251/ERP-U)";
            //
            // txtBusinessHostServer
            //
            this.txtBusinessHostServer.Location = new System.Drawing.Point(12, 33);
            this.txtBusinessHostServer.Name = "txtBusinessHostServer";
            this.txtBusinessHostServer.Size = new System.Drawing.Size(505, 21);
            this.txtBusinessHostServer.TabIndex = 0;
            //
            // tabPageDisplay
            //
            this.tabPageDisplay.BackColor = System.Drawing.Color.Transparent;
            this.tabPageDisplay.Controls.Add(this.groupBox1);
            this.tabPageDisplay.Controls.Add(this.groupLanguage);
            this.tabPageDisplay.Controls.Add(this._grouImage);
            this.tabPageDisplay.Controls.Add(this._pnHide);
            this.tabPageDisplay.Controls.Add(this._grbSetting);
            this.tabPageDisplay.Controls.Add(this.groupFont);
            this.tabPageDisplay.ForeColor = System.Drawing.Color.Brown;
            this.tabPageDisplay.ImageIndex = 0;
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 29);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPageDisplay.Size = new System.Drawing.Size(542, 394);
            this.tabPageDisplay.TabIndex = 0;
            this.tabPageDisplay.Text = "화면 설정";
            this.tabPageDisplay.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._txtStartMenu);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(9, 171);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 50);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "시작페이지 설정";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(265, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(251, 24);
            this.label5.TabIndex = 7;
            this.label5.Text = "메뉴ID 찾기 : 메뉴에서 Ctrl+마우스 우클릭\r\n메뉴ID 예)  : P_FI_DOCU";
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(9, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "시작메뉴 ID";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _txtStartMenu
            //
            this._txtStartMenu.Location = new System.Drawing.Point(103, 18);
            this._txtStartMenu.Name = "_txtStartMenu";
            this._txtStartMenu.Size = new System.Drawing.Size(160, 21);
            this._txtStartMenu.TabIndex = 3;
            //
            // groupLanguage
            //
            this.groupLanguage.Controls.Add(this.panel3);
            this.groupLanguage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupLanguage.Location = new System.Drawing.Point(9, 6);
            this.groupLanguage.Name = "groupLanguage";
            this.groupLanguage.Size = new System.Drawing.Size(525, 49);
            this.groupLanguage.TabIndex = 65;
            this.groupLanguage.TabStop = false;
            this.groupLanguage.Text = "언어";
            //
            // panel3
            //
            this.panel3.Controls.Add(this.comboLanguage);
            this.panel3.Controls.Add(this.lblChoiceLanguage);
            this.panel3.Location = new System.Drawing.Point(8, 15);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(511, 27);
            this.panel3.TabIndex = 63;
            //
            // comboLanguage
            //
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.Location = new System.Drawing.Point(95, 3);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(160, 20);
            this.comboLanguage.TabIndex = 0;
            //
            // lblChoiceLanguage
            //
            this.lblChoiceLanguage.ForeColor = System.Drawing.Color.Black;
            this.lblChoiceLanguage.Location = new System.Drawing.Point(3, 4);
            this.lblChoiceLanguage.Name = "lblChoiceLanguage";
            this.lblChoiceLanguage.Size = new System.Drawing.Size(85, 18);
            this.lblChoiceLanguage.TabIndex = 17;
            this.lblChoiceLanguage.Text = "언어 선택";
            this.lblChoiceLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _grouImage
            //
            this._grouImage.Controls.Add(this._bnImageInit);
            this._grouImage.Controls.Add(this._cbTitleImage);
            this._grouImage.Controls.Add(this._cbLoginImage);
            this._grouImage.Controls.Add(this.label8);
            this._grouImage.Controls.Add(this.label7);
            this._grouImage.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grouImage.Location = new System.Drawing.Point(9, 227);
            this._grouImage.Name = "_grouImage";
            this._grouImage.Size = new System.Drawing.Size(525, 75);
            this._grouImage.TabIndex = 68;
            this._grouImage.TabStop = false;
            this._grouImage.Text = "이미지 설정";
            this._grouImage.Visible = false;
            //
            // _bnImageInit
            //
            this._bnImageInit.BackColor = System.Drawing.Color.Transparent;
            this._bnImageInit.Cursor = System.Windows.Forms.Cursors.Hand;
            this._bnImageInit.Location = new System.Drawing.Point(415, 42);
            this._bnImageInit.Margin = new System.Windows.Forms.Padding(0);
            this._bnImageInit.Name = "_bnImageInit";
            this._bnImageInit.Size = new System.Drawing.Size(105, 23);
            this._bnImageInit.TabIndex = 6;
            this._bnImageInit.Text = "이미지 초기화";
            //
            // _cbTitleImage
            //
            this._cbTitleImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTitleImage.FormattingEnabled = true;
            this._cbTitleImage.Location = new System.Drawing.Point(103, 45);
            this._cbTitleImage.Name = "_cbTitleImage";
            this._cbTitleImage.Size = new System.Drawing.Size(208, 20);
            this._cbTitleImage.TabIndex = 5;
            //
            // _cbLoginImage
            //
            this._cbLoginImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLoginImage.FormattingEnabled = true;
            this._cbLoginImage.Location = new System.Drawing.Point(103, 18);
            this._cbLoginImage.Name = "_cbLoginImage";
            this._cbLoginImage.Size = new System.Drawing.Size(208, 20);
            this._cbLoginImage.TabIndex = 4;
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(9, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 18);
            this.label8.TabIndex = 4;
            this.label8.Text = "타이틀 이미지";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(9, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 18);
            this.label7.TabIndex = 4;
            this.label7.Text = "로그인 이미지";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _pnHide
            //
            this._pnHide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._pnHide.Location = new System.Drawing.Point(0, 0);
            this._pnHide.Name = "_pnHide";
            this._pnHide.Size = new System.Drawing.Size(10, 14);
            this._pnHide.TabIndex = 67;
            //
            // _grbSetting
            //
            this._grbSetting.Controls.Add(this.label4);
            this._grbSetting.Controls.Add(this._bnBlank);
            this._grbSetting.Controls.Add(this._txtHelpTitle);
            this._grbSetting.Controls.Add(this._chbUse);
            this._grbSetting.Controls.Add(this.label2);
            this._grbSetting.Controls.Add(this._txturl);
            this._grbSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grbSetting.Location = new System.Drawing.Point(9, 308);
            this._grbSetting.Name = "_grbSetting";
            this._grbSetting.Size = new System.Drawing.Size(525, 77);
            this._grbSetting.TabIndex = 66;
            this._grbSetting.TabStop = false;
            this._grbSetting.Text = "내부설정";
            this._grbSetting.Visible = false;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(9, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "도움창 제목";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _bnBlank
            //
            this._bnBlank.BackColor = System.Drawing.Color.Transparent;
            this._bnBlank.Cursor = System.Windows.Forms.Cursors.Hand;
            this._bnBlank.Location = new System.Drawing.Point(415, 17);
            this._bnBlank.Margin = new System.Windows.Forms.Padding(0);
            this._bnBlank.Name = "_bnBlank";
            this._bnBlank.Size = new System.Drawing.Size(105, 23);
            this._bnBlank.TabIndex = 4;
            this._bnBlank.Text = "빈 페이지설정";
            //
            // _txtHelpTitle
            //
            this._txtHelpTitle.Location = new System.Drawing.Point(103, 46);
            this._txtHelpTitle.Name = "_txtHelpTitle";
            this._txtHelpTitle.Size = new System.Drawing.Size(308, 21);
            this._txtHelpTitle.TabIndex = 7;
            //
            // _chbUse
            //
            this._chbUse.AutoSize = true;
            this._chbUse.Location = new System.Drawing.Point(417, 49);
            this._chbUse.Name = "_chbUse";
            this._chbUse.Size = new System.Drawing.Size(96, 16);
            this._chbUse.TabIndex = 8;
            this._chbUse.Text = "내부설정사용";
            this._chbUse.UseVisualStyleBackColor = true;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(9, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "기본 웹페이지";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _txturl
            //
            this._txturl.Location = new System.Drawing.Point(103, 18);
            this._txturl.Name = "_txturl";
            this._txturl.Size = new System.Drawing.Size(308, 21);
            this._txturl.TabIndex = 6;
            //
            // groupFont
            //
            this.groupFont.Controls.Add(this.panel2);
            this.groupFont.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupFont.Location = new System.Drawing.Point(9, 61);
            this.groupFont.Name = "groupFont";
            this.groupFont.Size = new System.Drawing.Size(525, 104);
            this.groupFont.TabIndex = 64;
            this.groupFont.TabStop = false;
            this.groupFont.Text = "폰트 설정";
            //
            // panel2
            //
            this.panel2.Controls.Add(this._chkIME);
            this.panel2.Controls.Add(this.lbl_FontStyle2);
            this.panel2.Controls.Add(this.lbl_FontSize2);
            this.panel2.Controls.Add(this.lbl_FontName2);
            this.panel2.Controls.Add(this.lbl_FontStyle);
            this.panel2.Controls.Add(this.lbl_FontSize);
            this.panel2.Controls.Add(this.lbl_FontName);
            this.panel2.Controls.Add(this.btnFont);
            this.panel2.Location = new System.Drawing.Point(6, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(513, 85);
            this.panel2.TabIndex = 62;
            //
            // _chkIME
            //
            this._chkIME.AutoSize = true;
            this._chkIME.Location = new System.Drawing.Point(283, 11);
            this._chkIME.Name = "_chkIME";
            this._chkIME.Size = new System.Drawing.Size(102, 16);
            this._chkIME.TabIndex = 1;
            this._chkIME.Text = "IME 모드 설정";
            this._chkIME.UseVisualStyleBackColor = true;
            //
            // lbl_FontStyle2
            //
            this.lbl_FontStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_FontStyle2.ForeColor = System.Drawing.Color.Black;
            this.lbl_FontStyle2.Location = new System.Drawing.Point(95, 56);
            this.lbl_FontStyle2.Name = "lbl_FontStyle2";
            this.lbl_FontStyle2.Size = new System.Drawing.Size(162, 21);
            this.lbl_FontStyle2.TabIndex = 76;
            this.lbl_FontStyle2.Text = "Value";
            this.lbl_FontStyle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_FontSize2
            //
            this.lbl_FontSize2.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_FontSize2.ForeColor = System.Drawing.Color.Black;
            this.lbl_FontSize2.Location = new System.Drawing.Point(95, 32);
            this.lbl_FontSize2.Name = "lbl_FontSize2";
            this.lbl_FontSize2.Size = new System.Drawing.Size(162, 21);
            this.lbl_FontSize2.TabIndex = 74;
            this.lbl_FontSize2.Text = "Value";
            this.lbl_FontSize2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_FontName2
            //
            this.lbl_FontName2.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_FontName2.ForeColor = System.Drawing.Color.Black;
            this.lbl_FontName2.Location = new System.Drawing.Point(95, 8);
            this.lbl_FontName2.Name = "lbl_FontName2";
            this.lbl_FontName2.Size = new System.Drawing.Size(162, 21);
            this.lbl_FontName2.TabIndex = 73;
            this.lbl_FontName2.Text = "Value";
            this.lbl_FontName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_FontStyle
            //
            this.lbl_FontStyle.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FontStyle.ForeColor = System.Drawing.Color.Black;
            this.lbl_FontStyle.Location = new System.Drawing.Point(3, 58);
            this.lbl_FontStyle.Name = "lbl_FontStyle";
            this.lbl_FontStyle.Size = new System.Drawing.Size(85, 18);
            this.lbl_FontStyle.TabIndex = 71;
            this.lbl_FontStyle.Text = "Style";
            this.lbl_FontStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl_FontSize
            //
            this.lbl_FontSize.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FontSize.ForeColor = System.Drawing.Color.Black;
            this.lbl_FontSize.Location = new System.Drawing.Point(3, 34);
            this.lbl_FontSize.Name = "lbl_FontSize";
            this.lbl_FontSize.Size = new System.Drawing.Size(85, 18);
            this.lbl_FontSize.TabIndex = 69;
            this.lbl_FontSize.Text = "Size";
            this.lbl_FontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl_FontName
            //
            this.lbl_FontName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FontName.ForeColor = System.Drawing.Color.Black;
            this.lbl_FontName.Location = new System.Drawing.Point(3, 10);
            this.lbl_FontName.Name = "lbl_FontName";
            this.lbl_FontName.Size = new System.Drawing.Size(85, 18);
            this.lbl_FontName.TabIndex = 68;
            this.lbl_FontName.Text = "Name";
            this.lbl_FontName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnFont
            //
            this.btnFont.BackColor = System.Drawing.Color.Transparent;
            this.btnFont.CacheImages = true;
            this.btnFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFont.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFont.DisabledImage = HelpMultiLangResource.POP_SETFONT_D;
            this.btnFont.Location = new System.Drawing.Point(283, 50);
            this.btnFont.Margin = new System.Windows.Forms.Padding(0);
            this.btnFont.MouseOverImage = HelpMultiLangResource.POP_SETFONT_O;
            this.btnFont.Name = "btnFont";
            this.btnFont.NormalImage = HelpMultiLangResource.POP_SETFONT_N;
            this.btnFont.PushedImage = HelpMultiLangResource.POP_SETFONT_C;
            this.btnFont.Size = new System.Drawing.Size(101, 28);
            this.btnFont.TabIndex = 2;
            //
            // panel5
            //
            this.panel5.BackgroundImage = HelpFormResource.TitleSetting;
            this.panel5.Controls.Add(this.btnNeoRS);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(568, 61);
            this.panel5.TabIndex = 7;
            //
            // ConfigurationForm
            //
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(564, 532);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = Resource_Icon.ERPUICon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ERP iU";
            this.tabControl.ResumeLayout(false);
            this.tabPageConnection.ResumeLayout(false);
            this.groupClient.ResumeLayout(false);
            this.groupClient.PerformLayout();
            this.groupServer.ResumeLayout(false);
            this.groupServer.PerformLayout();
            this.tabPageDisplay.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupLanguage.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this._grouImage.ResumeLayout(false);
            this._grbSetting.ResumeLayout(false);
            this._grbSetting.PerformLayout();
            this.groupFont.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private URollOverButton btnNeoRS;
        private URollOverButton buttonOK;
        private URollOverButton buttonCancel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.Label lblChoiceLanguage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage tabPageConnection;
        private System.Windows.Forms.RadioButton rdoRemote;
        private System.Windows.Forms.RadioButton rdoDirect;
        private System.Windows.Forms.GroupBox groupClient;
        private System.Windows.Forms.GroupBox groupServer;
        private System.Windows.Forms.GroupBox groupFont;
        private System.Windows.Forms.GroupBox groupLanguage;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblBusinessHostServer;
        private UTextBox txtBusinessHostServer;
        private System.Windows.Forms.Label lblServerKey;
        private UTextBox txtServerKey;
        private URollOverButton btnFont;
        private System.Windows.Forms.Label lbl_FontName;
        private System.Windows.Forms.Label lbl_FontSize;
        private System.Windows.Forms.Label lbl_FontName2;
        private System.Windows.Forms.Label lbl_FontSize2;
        private System.Windows.Forms.Label lbl_FontStyle;
        private System.Windows.Forms.Label lbl_FontStyle2;
        private System.Windows.Forms.Label lblAssemblyHostServer;
        private UTextBox txtAssemblyHostServer;
        private System.Windows.Forms.GroupBox _grbSetting;
        private System.Windows.Forms.Label label2;
        private UTextBox _txturl;
        private System.Windows.Forms.CheckBox _chbUse;
        private UImageButton _bnBlank;
        private System.Windows.Forms.Panel _pnHide;
        private System.Windows.Forms.Label label4;
        private UTextBox _txtHelpTitle;
        private System.Windows.Forms.GroupBox _grouImage;
        private UImageButton _bnImageInit;
        private System.Windows.Forms.ComboBox _cbTitleImage;
        private System.Windows.Forms.ComboBox _cbLoginImage;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton _rdoWS;
        private System.Windows.Forms.Label label3;
        private UTextBox _txtStartMenu;
        private UTextBox _txtOracleTNS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private UTextBox _txtPort;
        private System.Windows.Forms.Label _lblPwd;
        private UTextBox _txtPwd;
        private System.Windows.Forms.CheckBox _chkIME;
        private UTextBox _txtWSPort;
        private UTextBox _txtWebServiceUrl;
        private UTextBox txtDBIp;
        private System.Windows.Forms.Label _lbWebMessage;
        private UTextBox txtC3;
        private System.Windows.Forms.ComboBox cboDB;
        private System.Windows.Forms.CheckBox chkPageDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _chkOnlyWeb;
        private UImageButton _bnOnlyWeb;

        #endregion
    }
}
