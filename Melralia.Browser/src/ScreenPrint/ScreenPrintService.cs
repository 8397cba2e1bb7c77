/*
 * Captures the on-screen pixels of a page into a bitmap and shows the bitmap in a modeless print
 * preview dialog. The parameterless Print reads title, size and screen origin from the selected
 * tab's hosted control and captures that control. Print(PageBase) takes the same values from a
 * given page and delegates to the private overload. Because the capture copies from the screen,
 * the control must be visible and uncovered at call time.
 */
using System;
using System.Collections.Generic;
using Melralia.Common.Forms;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Browser.Controls;
using Melralia.Browser.ScreenPrint;
namespace Melralia.Browser.ScreenPrint
{
    internal class ScreenPrintService : IScreenPrintService
    {
        internal ScreenPrintService()
        {
        }

        /// <summary>
        /// Returns a new instance typed as the interface, so callers depend only on
        /// IScreenPrintService.
        /// </summary>
        internal static IScreenPrintService CreateInstance()
        {
            ScreenPrintService printService = new ScreenPrintService();

            return printService;
        }

        /// <summary>
        /// 현재 활성화되어 있는 페이지를 미리보기 창으로 출력하는 메서드
        /// </summary>
        public void Print()
        {
            // Captures only UTabPage tabs. If nothing is selected or the tab is another kind, it
            // returns without showing anything.
            UTabPage activatedPage = Melralia.Browser.Helpers.MainBrowser.Manager.UMain.TabControl.SelectedTab as UTabPage;

            if (activatedPage == null)
                return;

                PageBase pageBase = null;
                UWebBrowser uWebBrowser = null;

                string title = string.Empty;
                int width = 0;
                int height = 0;
                Point source = new Point();
                Size regionSize = new Size();

                // Web-type pages host a UWebBrowser, while default and ERP pages host a PageBase.
                // Both supply the title, size and screen origin.
                switch (activatedPage.PageType)
                {
                    case Controls.PageTypes.MainWebPage:
                    case Controls.PageTypes.WebPage:
                    case Controls.PageTypes.NEOC3Page:
                        uWebBrowser = activatedPage.Page as UWebBrowser;
                        title = activatedPage.Text.Trim();
                        width = uWebBrowser.Width;
                        height = uWebBrowser.Height;
                        // Converts the control's top-left corner to screen coordinates for
                        // CopyFromScreen. For example, a control at (10,80) in a client area
                        // starting at (200,100) yields (210,180).
                        source = uWebBrowser.PointToScreen(new Point(0, 0));
                        regionSize = uWebBrowser.Size;
                        break;
                    case Controls.PageTypes.DefaultPage:
                    case Controls.PageTypes.ERPPage:
                        pageBase = activatedPage.Page as PageBase;
                        title = activatedPage.Text.Trim();
                        width = pageBase.Width;
                        height = pageBase.Height;
                        source = pageBase.PointToScreen(new Point(0, 0));
                        regionSize = pageBase.Size;
                        break;
                }

                PrintViewDialog pvDialog = new PrintViewDialog();
                PrintPageInformation printInfo = new PrintPageInformation();
                // The title uses the client's configured font family, keeps the default title size
                // and uses regular style.
                printInfo.FontTitle = Melralia.Common.Repository.ClientRepository.GetFont(Melralia.Common.Repository.ClientRepository.Font.FontFamily, printInfo.FontTitle.Size, FontStyle.Regular);
                printInfo.Title = title;

                printInfo.ShowPageNo = false;
                printInfo.ShowGuideLine = false;

                pvDialog.PrintPageInfor = printInfo;
                List<PrintedPageItem> printedPageItems = new List<PrintedPageItem>();
                PrintedPageItem printedPageItem = new PrintedPageItem();

                // The bitmap matches the control's size. Any window overlapping the control
                // appears in the capture, because pixels come from the screen.
                Bitmap bitmap = new Bitmap(width, height);
                Graphics graphics = Graphics.FromImage(bitmap);

                //CopyFromScreen 를 이용한 경우
                graphics.CopyFromScreen(source, new Point(0, 0), regionSize);

                printedPageItem.Image = bitmap;
                printedPageItem.Title = title;

                printedPageItems.Add(printedPageItem);

                pvDialog.SetPrintedControls(printedPageItems);
                // Show does not block. DoEvents lets the dialog paint before BringToFront raises
                // it, then processes that change.
                pvDialog.Show();
            Application.DoEvents();
            pvDialog.BringToFront();
            Application.DoEvents();
                      
        }

        public void Print(PageBase pageBase)
        {
            string title = string.Empty;
            int width = 0;
            int height = 0;
            Point source = new Point();
            Size regionSize = new Size();

            // The title comes from PageName rather than from the tab text.
            title = pageBase.PageName;
            width = pageBase.Width;
            height = pageBase.Height;
            source = pageBase.PointToScreen(new Point(0, 0));
            regionSize = pageBase.Size;
            Print(title, width, height, source, regionSize);
        }

        /// <summary>
        /// Does not set FontTitle, so the title keeps PrintPageInformation's default font, unlike
        /// the tab capture.
        /// </summary>
        private void Print(string title, int width, int height, Point source, Size regionSize)
        {
            PrintViewDialog pvDialog = new PrintViewDialog();
            PrintPageInformation printInfo = new PrintPageInformation();
            printInfo.Title = title;

            printInfo.ShowPageNo = false;
            printInfo.ShowGuideLine = false;

            pvDialog.PrintPageInfor = printInfo;
            List<PrintedPageItem> printedPageItems = new List<PrintedPageItem>();
            PrintedPageItem printedPageItem = new PrintedPageItem();

            Bitmap bitmap = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bitmap);
            
            graphics.CopyFromScreen(source, new Point(0, 0), regionSize);

            printedPageItem.Image = bitmap;
            printedPageItem.Title = title;

            printedPageItems.Add(printedPageItem);

            pvDialog.SetPrintedControls(printedPageItems);
            pvDialog.Show();

            Application.DoEvents();
            pvDialog.BringToFront();
            Application.DoEvents();
        }
       
      
    }
}
