/*
 * Two WinForms dialogs: ErrorMsgBox fills a short message box and a detailed trace box from an
 * exception, and CommonMsgBox shows a message whose title may be replaced from client settings.
 * Which short text ErrorMsgBox shows depends on its constructor: either the raw exception message
 * or an entry from the main frame's message dictionary with "@" replaced by a caller-supplied
 * name. Its send button checks that the network can be reached, collects the user's contact fields
 * and posts them with the detail text through an error sender. Both classes ignore null Font
 * assignments.
 */
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using Melralia.Common.Util;
using System.Net.Sockets;
using Melralia.Common.Forms;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Resources;

namespace Melralia.Browser
{
    #region ErrorMsgBox
    /// <summary>
    /// 오류시 표시되는 폼입니다.
    /// </summary>
    internal class ErrorMsgBox : Melralia.Common.Forms.ErrorDialog
    {
        #region Field
        /// <summary>
        /// Set from the constructor argument; with the object-typed constructor it is null when the
        /// argument is not a System.Exception.
        /// </summary>
        private System.Exception _exception;
        #endregion

        #region Constructor
        /// <summary>
        /// 윈폼 Exception 생성자 입니다.
        /// </summary>
        public ErrorMsgBox(System.Exception ex, string caption)
        {
            // Only null falls back to the help title resource; an empty caption is kept as given.
            if (caption == null)
                caption = HelpFormResource.HelpTitle;
            this.Text = caption;

            // The send handler later reads txtExceptionMessage, which DisplayMsg fills here.
            this.DisplayMsg(ex);
            this._exception = ex;

            btnSendErrorMessage.Click += new System.EventHandler(OnErrorSendClick);
        }

        /// <summary>
        /// mainFrame must be non-null, because both DisplayMsg overloads reached from here call
        /// into it on every path; an ex that is neither coDbException nor Exception fails at the
        /// cast.
        /// </summary>
        public ErrorMsgBox(object ex, string caption, string nullName, string primaryKeyName, string customName, string customCode, IMainFrame mainFrame)
        {
            if (caption == null)
                caption = HelpFormResource.HelpTitle;
            this.Text = caption;

            if (ex is coDbException)
                this.DisplayMsg((coDbException)ex, nullName, primaryKeyName, customName, mainFrame);
            else
                this.DisplayMsg((System.Exception)ex, customName, customCode, mainFrame);

            this._exception = ex as System.Exception;

            btnSendErrorMessage.Click += new System.EventHandler(OnErrorSendClick);
        }

        /// <summary>
        /// The short box gets ex.Message unchanged; the detail box is built in a fixed order: an
        /// optional help link block, the full ToString trace, then a block with the direct inner
        /// exception's HelpLink and ToString.
        /// </summary>
        private void DisplayMsg(System.Exception ex)
        {
            string msg = "";
            string detaile_msg = "";

            msg += ex.Message;

            // The help link block appears only when HelpLink is neither null nor empty.
            if (ex.HelpLink != null && ex.HelpLink != "")
            {
                detaile_msg += "===========================\n";
                detaile_msg += "▼▼ Help Link Message ▼▼";
                detaile_msg += "\n" + ex.HelpLink + "\n";
                detaile_msg += "===========================\n";
            }

            detaile_msg += "\n===========================\n";
            detaile_msg += "▼▼ Exception Trace ▼▼";
            detaile_msg += "\n===========================\n";
            detaile_msg += ex.ToString();

            if (ex.InnerException != null)
            {
                detaile_msg += "\n\n=========================";
                detaile_msg += "\n▼▼ Inner Exception ▼▼";
                detaile_msg += "\n=========================";
                detaile_msg += "\n" + ex.InnerException.HelpLink;
                detaile_msg += "\n" + ex.InnerException.ToString();
            }

            this.txtMessage.Text = msg;
            this.txtExceptionMessage.Text = detaile_msg;
        }
        
        /// <summary>
        /// The short text is resolved in three cases: a customCode such as "A1" shows the
        /// dictionary entry for "A1" with "@" replaced; otherwise, if ex.Message itself is a
        /// dictionary key, that entry is shown; otherwise the entry for "CM_M100010" is followed by
        /// a line break and the raw message.
        /// </summary>
        private void DisplayMsg(System.Exception ex, string customName, string customCode, IMainFrame mainFrame)
        {
            string msg = "";
            string detaile_msg = "";

            // Null or empty names become the marker "[치환코드]", so "@" in the dictionary text is
            // always replaced by something visible.
            if (customName == null || customName == "")
                customName = "[치환코드]";

            if (customCode != null && customCode != "")            
            {
                msg += mainFrame.GetMessageDictionaryItem(customCode);    //해당 메시지코드를 찾아서...
                msg = msg.Replace("@", customName);
            }
            else if (mainFrame.Contains_MessageDictionaryItem(ex.Message))
            {
                msg += mainFrame.GetMessageDictionaryItem(ex.Message);
                msg = msg.Replace("@", customName);
            }

            // This condition is the negation of both branches above, so it overwrites msg only
            // when neither lookup ran; the dictionary is queried a second time here.
            if ((customCode == null || customCode == "") && !mainFrame.Contains_MessageDictionaryItem(ex.Message))
            {
                msg = mainFrame.GetMessageDictionaryItem("CM_M100010");
                msg = msg + "\n" + ex.Message;                    
            }

            // The detail text is built the same way as in the plain overload.
            if (ex.HelpLink != null && ex.HelpLink != "")
            {
                detaile_msg += "===========================\n";
                detaile_msg += "▼▼ Help Link Message ▼▼";
                detaile_msg += "\n" + ex.HelpLink + "\n";
                detaile_msg += "===========================\n";
            }

            detaile_msg += "\n===========================\n";
            detaile_msg += "▼▼ Exception Trace ▼▼";
            detaile_msg += "\n===========================\n";
            detaile_msg += ex.ToString();

            if (ex.InnerException != null)
            {
                detaile_msg += "\n\n=========================";
                detaile_msg += "\n▼▼ Inner Exception ▼▼";
                detaile_msg += "\n=========================";
                detaile_msg += "\n" + ex.InnerException.HelpLink;
                detaile_msg += "\n" + ex.InnerException.ToString();
            }

            this.txtMessage.Text = msg;
            this.txtExceptionMessage.Text = detaile_msg;
        }
                
        /// <summary>
        /// Database errors pick the short text by error number rather than by customCode; in this
        /// overload DbDummyStr takes the place of HelpLink in the detail text.
        /// </summary>
        private void DisplayMsg(coDbException ex, string nullName, string primaryKeyName, string customName, IMainFrame mainFrame)
        {
            string msg = "";
            string detaile_msg = "";

            int idx = -1;

            if (nullName == null)
                nullName = "";

            if (primaryKeyName == null)
                primaryKeyName = "";

            // A null name becomes "@", so the Replace below leaves "@" markers unchanged.
            if (customName == null)
                customName = "@";

            // A number of 100000 or more means ex.Message carries a dictionary key; a lower
            // number, for example 904, shows the "CM_M100010" entry followed by a line break and
            // the raw message.
            if (ex.DbErrorNo >= 100000)
            {
                // When the message contains a line break, the key is a prefix that ends before the
                // first break; otherwise the whole message is the key.
                idx = ex.Message.IndexOf("\n");
                if (idx > -1)
                    msg += mainFrame.GetMessageDictionaryItem(ex.Message.Substring(0, idx - 1));
                else
                    msg += mainFrame.GetMessageDictionaryItem(ex.Message);

                msg = msg.Replace("@", customName);
            }
            else
            {
                msg += mainFrame.GetMessageDictionaryItem("CM_M100010");
                msg = msg + "\n" + ex.Message;
            }

            // DbDummyStr is placed under the same "Help Link Message" heading that the other
            // overloads use for HelpLink.
            if (ex.DbDummyStr != null && ex.DbDummyStr != "")
            {
                detaile_msg += "===========================\n";
                detaile_msg += "▼▼ Help Link Message ▼▼";
                detaile_msg += "\n" + ex.DbDummyStr + "\n";
                detaile_msg += "===========================\n";
            }

            detaile_msg += "\n===========================\n";
            detaile_msg += "▼▼ Exception Trace ▼▼";
            detaile_msg += "\n===========================\n";
            detaile_msg += ex.ToString();

            if (ex.InnerException != null)
            {
                detaile_msg += "\n\n=========================";
                detaile_msg += "\n▼▼ Inner Exception ▼▼";
                detaile_msg += "\n=========================";
                detaile_msg += "\n" + ex.InnerException.HelpLink;
                detaile_msg += "\n" + ex.InnerException.ToString();
            }

            this.txtMessage.Text = msg;
            this.txtExceptionMessage.Text = detaile_msg;
        }
        #endregion

        #region Source Sender
        
        /// <summary>
        /// 텍스트 폰트를 지정합니다
        /// </summary>
        public new System.Drawing.Font Font
        {
            get 
            { 
                return base.Font; 
            }
            set 
            {
                if (value != null)
                    base.Font = value; 
            }
        }

        /// <summary>
        /// Sending happens in three stages: a connectivity probe, an optional contact lookup, and
        /// the report send. A failure in the first stage stops the handler before any report is
        /// built.
        /// </summary>
        private void OnErrorSendClick(object sender, System.EventArgs e)
        {
            try
            {
                // For every server key other than "RENVENOR", a TCP connect to a fixed host on
                // port 80 serves as a reachability probe; the socket is disposed at once and no
                // data is written.
                if (Global.MainFrame.ServerKey != "RENVENOR")
                {
                    using (Socket socket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                        socket.Connect("203.0.113.10", 80);
                    }
                }
            }
            catch
            {
                // Any exception from the probe, including a refused connect, ends up here and
                // shows the failure message.
                MessageBox.Show(StringResource.GetString("전송에 실패하였습니다."));
                return;
            }

            try
            {
                // UserInfo stays empty unless the query returns exactly one row; any error in this
                // lookup is swallowed, so the report is still sent without contact details.
                string UserInfo = string.Empty;
                try
                {
                    // Single quotes in the user ID are doubled so that the value stays inside the
                    // SQL string literal.
                    string strSQL = @"
SELECT B.NO_TEL, B.NO_TEL_EMER, B.NO_EMAIL 
FROM MA_USER A 
     INNER JOIN MA_EMP B ON A.CD_COMPANY = B.CD_COMPANY AND A.NO_EMP = B.NO_EMP 
WHERE ID_USER = '" + Global.MainFrame.LoginInfo.UserID.Replace("'", "''") + "'";
                    System.Data.DataTable dt = Melralia.BravoVex.Erpu.ConnectLib.DataHelperManager.GetDataTable(strSQL);
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        System.Data.DataRow dr = dt.Rows[0];

                        string NO_TEL = dr["NO_TEL"].ToString();
                        string NO_TEL_EMER = dr["NO_TEL_EMER"].ToString();
                        string NO_EMAIL = dr["NO_EMAIL"].ToString();

                        UserInfo =
                        string.Format("USER==>\r\nTEL : {0}\r\n비상연락처 : {1}\r\nEMAIL : {2}\r\n\r\n", NO_TEL, NO_TEL_EMER, NO_EMAIL);
                    }
                }
                catch { }
                Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ErrorLookUp objLookUp =
                    Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ErrorLookUp.CreateInstance(Melralia.SELNEZA.Common.InterFactory.Product.ProductType.BizOnCore);


                // This is the same key for which the probe was skipped: its requests go through a
                // fixed proxy whose credentials come from the ProxyUser and ProxyPassword app
                // settings.
                if (Global.MainFrame.ServerKey == "RENVENOR")
                {
                    System.Net.NetworkCredential nc = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["ProxyUser"], System.Configuration.ConfigurationManager.AppSettings["ProxyPassword"]);

                    System.Net.WebProxy webProxy = new System.Net.WebProxy("203.0.113.20", 8088);
                    webProxy.Credentials = nc;

                    objLookUp.Proxy = webProxy;
                }
                objLookUp.WsUrl = MainResource.ErrorLookUpURL;

                Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ErrorSender lServer = Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ErrorSender.CreateInstance();

                objLookUp.KeyLock = Global.MainFrame.ServerKey;
                objLookUp.LoginCompanyID = Global.MainFrame.LoginInfo.CompanyCode;
                objLookUp.LoginGroupID = Global.MainFrame.LoginInfo.GroupID;
                objLookUp.LoginUserID = Global.MainFrame.LoginInfo.UserID;
                objLookUp.ModuleID = Global.MainFrame.CurrentModule;
                objLookUp.MenuID = Global.MainFrame.CurrentPageID;
                objLookUp.ErrorFG = Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ErrorType.EXCEPTION;
                // The report body is the contact block followed by exactly the detail text shown
                // in the dialog.
                objLookUp.ErrorDoc = UserInfo + txtExceptionMessage.Text;
                objLookUp.LoginServerIP = string.Empty;
                objLookUp.FileNM = string.Empty;
                objLookUp.FileDT = string.Empty;
                objLookUp.CoverFileListDoc = string.Empty;
                objLookUp.CommonFileListDoc = string.Empty;

                Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.LookUpResult lResult = lServer.Send(objLookUp);

                // Overlap produces no message, and any ResultType not listed here also passes
                // silently.
                switch (lResult.ResultType)
                {
                    case Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ResultType.Success:
                        MessageBox.Show(StringResource.GetString("성공적으로 전송하였습니다."));
                        break;

                    case Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ResultType.Overlap:
                        break;

                    case Melralia.SELNEZA.Common.InterFactory.ErrorLookUp.ResultType.SendError:
                        MessageBox.Show(StringResource.GetString("전송에 실패하였습니다."));
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Errors raised while building or sending the report are shown through the shared
                // error handler instead of leaving the click handler.
                Melralia.BravoVex.Windows.Forms.MsgHandler.ShowError(ex);
            }
        }
        #endregion 
    }
    #endregion

    #region CommonMsgBox
    /// <summary>
    /// 메시지 호출 폼입니다.
    /// </summary>
    internal class CommonMsgBox : MessageDialog
    {
        /// <summary>
        /// 텍스트 폰트를 지정합니다
        /// </summary>
        public new System.Drawing.Font Font
        {
            // As in ErrorMsgBox, a null assignment through this type leaves the base font
            // unchanged.
            get
            {
                return base.Font;
            }
            set
            {
                if (value != null)
                    base.Font = value;
            }
        }

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        public CommonMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            : base(text, caption, buttons, icon)
        {
            // The title is replaced only when local settings are on, HelpTitle is not blank after
            // trimming, and Global.MainFrame exists; otherwise the caption given to the base
            // constructor stays.
            if (Common.Repository.ClientRepository.LocalSetting && Common.Repository.ClientRepository.HelpTitle.Trim() != string.Empty
                && Global.MainFrame != null)
                this.Text = Common.Repository.ClientRepository.HelpTitle;
        }
    }
    #endregion
}
