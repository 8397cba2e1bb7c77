/*
 * Shows a borderless window that loads a server-hosted notice page for the current language, with
 * a check box to stop it appearing until newer notices exist. The public constructor takes a table
 * of notices keyed by a SEQ column. On load, the check box starts from the stored SEQ list and the
 * ShowNotice flag. On close, the SEQ list is saved when the box is checked, the flag and time are
 * stored, and the manager's reference to this form is always cleared.
 */
namespace Melralia.Browser.Notice
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Melralia.BravoVex.Erpu.Forms;
    using Melralia.BravoVex.Erpu.Resource;
    using Melralia.Browser.Helpers;
    using Melralia.Common.Forms;
    using Melralia.Common.Repository;

    public class NoticeDialog : FormBase
    {
        private Button _bnClose;
        private CheckBox _chkOk;
        private WebBrowser _webBrowser;
        private DataTable _dt;
        /// <summary>
        /// Set in the constructor and only navigated to in OnShown, once the window is visible.
        /// </summary>
        private string _url;

        #region Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoticeDialog));
            this._bnClose = new System.Windows.Forms.Button();
            this._chkOk = new System.Windows.Forms.CheckBox();
            this._webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // _bnClose
            // 
            this._bnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this._bnClose.FlatAppearance.BorderSize = 0;
            this._bnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bnClose.Location = new System.Drawing.Point(693, 667);
            this._bnClose.Name = "_bnClose";
            this._bnClose.Size = new System.Drawing.Size(63, 20);
            this._bnClose.TabIndex = 2;
            this._bnClose.UseVisualStyleBackColor = true;
            this._bnClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // _chkOk
            // 
            this._chkOk.AutoSize = true;
            this._chkOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this._chkOk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(92)))), ((int)(((byte)(127)))));
            this._chkOk.Location = new System.Drawing.Point(410, 671);
            this._chkOk.Name = "_chkOk";
            this._chkOk.Size = new System.Drawing.Size(276, 16);
            this._chkOk.TabIndex = 1;
            this._chkOk.Text = "최신내용이 올라오기전까지 이창을 열지 않음";
            this._chkOk.UseVisualStyleBackColor = true;
            // 
            // _webBrowser
            // 
            this._webBrowser.IsWebBrowserContextMenuEnabled = false;
            this._webBrowser.Location = new System.Drawing.Point(0, 0);
            this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowser.Name = "_webBrowser";
            this._webBrowser.ScrollBarsEnabled = false;
            this._webBrowser.Size = new System.Drawing.Size(767, 662);
            this._webBrowser.TabIndex = 3;
            this._webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // NoticeDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(767, 693);
            this.Controls.Add(this._webBrowser);
            this.Controls.Add(this._chkOk);
            this.Controls.Add(this._bnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "NoticeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "공지사항";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        #endregion

        private NoticeDialog()
        {
            InitializeComponent();

            _bnClose.Image = MultiLangResource.NT_CLOSE_N;

            string strExtra = " 공지";
            // GetLeftPart with Authority keeps only the scheme, host and port of the assembly URL,
            // so the notice page is requested from the same server root.
            string host = new Uri(WServer.AssemblyURL).GetLeftPart(UriPartial.Authority);
            // Korean is the default title suffix; English and Chinese replace it, and Japanese
            // keeps it.
            switch (Global.CurLanguage)
            {
                case Language.KOR:
                    _url = host + "/ERPUUpdate2/notice2.aspx?LANG_TYPE=KOR";
                    break;
                case Language.ENG:
                    _url = host + "/ERPUUpdate2/notice2.aspx?LANG_TYPE=ENG";
                    strExtra = " NOTICE";
                    break;
                case Language.JPN:
                    _url = host + "/ERPUUpdate2/notice2.aspx?LANG_TYPE=JPN";
                    break;
                case Language.CHN:
                    _url = host + "/ERPUUpdate2/notice2.aspx?LANG_TYPE=CHN";
                    strExtra = " 公告";
                    break;
            }

            Text = MainResource.MainTitle + strExtra;
        }

        /// <summary>
        /// Chains to the private constructor, so the URL and title are already built when the table
        /// is stored.
        /// </summary>
        public NoticeDialog(DataTable dt) : this()
        {
            _dt = dt;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed to the base afterwards.
            if (keyData == Keys.Escape)
                Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // The finally block clears the manager's NoticeForm even when saving fails, so a new
            // notice window can be opened later.
            try
            {
                if (_dt != null && _chkOk.Checked)
                    SaveNoticeInfo(_dt);

                ClientRepository.ShowNotice = _chkOk.Checked;
                MainBrowser.Manager.NoticeTime = DateTime.Now;
            }
            finally
            {
                MainBrowser.Manager.NoticeForm = null;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _chkOk.Checked = GetCheckBoxInit();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // For one server key a proxy is created first, with credentials read from the
            // application settings, and only then does navigation start.
            if (Global.MainFrame.ServerKey == "RENVENOR")
                InternetProxyInfo.CreateProxy("203.0.113.10", "8088", System.Configuration.ConfigurationManager.AppSettings["ProxyUser"], System.Configuration.ConfigurationManager.AppSettings["ProxyPassword"]);

            _webBrowser.Url = new Uri(_url);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void SaveNoticeInfo(DataTable dt)
        {
            if (ClientRepository.ReadCollection == null)
                ClientRepository.ReadCollection = new StringCollection();

            StringCollection coll = ClientRepository.ReadCollection;
            // The stored list is replaced rather than added to, so it holds exactly the SEQ values
            // of the current table; an empty table leaves it empty.
            if (coll.Count > 0)
                coll.Clear();

            foreach (DataRow dr in dt.Rows)
                coll.Add(dr["SEQ"].ToString());
        }

        private bool GetCheckBoxInit()
        {
            // Returns false when no list is stored yet and notices exist. Returns ShowNotice when
            // there is no list and no rows, or when every row's SEQ is in the list. A stored {1,2}
            // against rows 1,2,3 misses 3 and returns false, so a new notice unchecks the box.
            if (ClientRepository.ReadCollection == null &&_dt.Rows.Count > 0)
                return false;
            else if (ClientRepository.ReadCollection == null && _dt.Rows.Count == 0)
                return ClientRepository.ShowNotice;
            else
            {
                StringCollection coll = ClientRepository.ReadCollection;
                foreach (DataRow dr in _dt.Rows)
                {
                    if (!coll.Contains(dr["SEQ"].ToString()))
                        return false;
                }

                return ClientRepository.ShowNotice;
            }
        }
    }
}
