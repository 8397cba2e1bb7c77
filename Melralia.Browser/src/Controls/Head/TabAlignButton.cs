using System;
using System.Windows.Forms;

using Melralia.Common.Forms;
using Melralia.Browser.Floating;
using Melralia.Browser.Helpers;
using Melralia.Browser.ScreenPrint;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// 메인 화면 머리글의 단추 두 개 (떠 있는 창의 FloatingAlignButton 과 짝):
    /// 현재 탭 화면 인쇄, 현재 탭의 화면을 떠 있는 창으로 띄우기
    /// </summary>
    public class TabAlignButton : UserControl
    {
        public TabAlignButton()
        {
            Button capture = new Button();
            Button floating = new Button();
            capture.SetBounds(0, 0, 39, 24);
            floating.SetBounds(39, 0, 39, 24);
            capture.Click += new EventHandler(OnCaptureButton_Click);
            floating.Click += new EventHandler(OnFloatingButton_Click);
            this.Controls.Add(capture);
            this.Controls.Add(floating);
        }

        private void OnCaptureButton_Click(object sender, EventArgs e)
        {
            try
            {
                ScreenPrintService.CreateInstance().Print();
            }
            catch (Exception ex)
            {
                Global.MainFrame.MsgEnd(ex);
            }
        }

        private void OnFloatingButton_Click(object sender, EventArgs e)
        {
            try
            {
                UTabControl tabControl = MainBrowser.Manager.UMain.TabControl;
                UTabPage tabPage = tabControl.SelectedTab as UTabPage;
                if (tabPage == null || tabPage.PageType != PageTypes.ERPPage || !(tabPage.Page is PageBase)) return;

                // 탭에서 화면을 떼어 떠 있는 창에 옮긴다 (되돌리기는 떠 있는 창이 새 탭으로 붙인다).
                Control page = tabPage.Page;
                tabPage.Controls.Remove(page);
                tabControl.TabPages.Remove(tabPage);
                tabPage.Dispose();

                FloatingUIController.Show(page);
            }
            catch (Exception ex)
            {
                Global.MainFrame.MsgEnd(ex);
            }
        }
    }
}
