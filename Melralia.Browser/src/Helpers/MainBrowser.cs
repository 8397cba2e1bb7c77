using System.Windows.Forms;
using Melralia.Browser.Forms;
using Melralia.Browser.Controls;
using Melralia.Browser.Helpers;
using Melralia.Browser.Controls.NEOC3;
using Melralia.Browser.Resources;
using Melralia.Browser.Controls.MainFrame;
using Melralia.BravoVex.Windows.CommonDialog;

using Melralia.Common.Forms;
using Melralia.Browser.Properties;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.BravoVex.Erpu.Erpu;
using Melralia.BravoVex.Windows.CommonDialog.MessageDlg;
using Melralia.Common.Forms.Help;
using Melralia.NEOS.Forms.LTDForm;
using Melralia.Common.Controls;
using Melralia.Common.Forms.UComponents;
using Melralia.Common.BpControls;
using Melralia.NEOS.Forms.HelpMessage;



namespace Melralia.Browser.Helpers
{
	/// <summary>
	/// Neo Mbrowser에서 사용할 정적 데이타 및 메서드모음
	/// </summary>
    internal class MainBrowser
    {
        /// <summary>
        /// 브라우져 관리자
        /// </summary>
        public static BrowserManager Manager = null;
    }
}
