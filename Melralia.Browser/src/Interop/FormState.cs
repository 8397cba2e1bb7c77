/*
 * Saves the main window's restore bounds and window state to ClientRepository and applies them
 * again, placing the window through the Win32 SetWindowPos call. SetDefaultSize resets the window
 * to 1024×768, centres and saves it, and resets the side-panel splitter. LoadFormPosition replaces
 * stored coordinates that fail its checks with centred ones before applying them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Windows.Forms.Utils;
using Melralia.Browser.Forms;

namespace Melralia.Browser.Interop
{
    internal class FormState
    {
        /// <summary>
        /// Z-order handles for SetWindowPos; only HWND_NOTOPMOST is used below.
        /// </summary>
        static IntPtr HWND_TOP = IntPtr.Zero;
        static IntPtr HWND_BOTTOM = (IntPtr)1;
        static IntPtr HWND_TOPMOST = (IntPtr)(-1);
        static IntPtr HWND_NOTOPMOST = (IntPtr)(-2);

        private const int SM_CXMAXIMIZED = 61; // CXMAXIMIZED
        private const int SM_CYMAXIMIZED = 62; // CYMAXIMIZED

        private const int SWP_SHOWWINDOW = 0x0040;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int which);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern void SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int X, int Y, int width, int height, uint flags);

        public static void SetDefaultSize(Form form)
        {
            form.Size = new Size(1024, 768);
            FormLayoutUtil.MoveToCenter(form);
            // The default bounds are saved at once, so the next start restores them as well.
            SavePositionEx(form);

            // The splitter distance 181 is written both to the repository and to the live main
            // view. The side bar is opened only while a user is logged on.
            Common.Repository.ClientRepository.SplitterDistance = 181;
            Common.Repository.ClientRepository.Panel1Collapsed = false;

            if (Melralia.Browser.Helpers.BrowserManager.IsLogOn)
                Helpers.MainBrowser.Manager.UMain.OpenSideBar();

            Melralia.Browser.Helpers.MainBrowser.Manager.UMain.SplitterDistance = 181;
        }

        public static void SavePositionEx(Form form)
        {

            Point location = Point.Empty;
            Size size = Size.Empty;
            // When the window is maximised or minimised, RestoreBounds gives its normal-state
            // bounds. Saving while maximised therefore keeps the size to return to, not the full
            // screen.
            if (form.WindowState != FormWindowState.Normal)
            {
                location = form.RestoreBounds.Location;
                size = form.RestoreBounds.Size;
            }
            else
            {
                location = form.Location;
                size = form.Size;
            }

            int X = location.X;
            int Y = location.Y;
            int width = size.Width;
            int height = size.Height;

            Common.Repository.ClientRepository.X = X;
            Common.Repository.ClientRepository.Y = Y;
            Common.Repository.ClientRepository.Width = width;
            Common.Repository.ClientRepository.Height = height;

            // The cast throws InvalidCastException for any form other than MainForm, and
            // LoadFormPosition casts the same way.
            FormWindowState windowState = ((MainForm)form).WindowState;
            // A window saved while minimised is stored as Normal, so it reopens in normal state.
            if (windowState == FormWindowState.Minimized)
                Common.Repository.ClientRepository.WindowState = FormWindowState.Normal.ToString();
            else Common.Repository.ClientRepository.WindowState = windowState.ToString();

            Common.Repository.ClientRepository.Save();
        }

        public static void LoadFormPosition(Form form)
        {
            int X = Common.Repository.ClientRepository.X;
            int Y = Common.Repository.ClientRepository.Y;
            int width = Common.Repository.ClientRepository.Width;
            int height = Common.Repository.ClientRepository.Height;

            Rectangle workingArea = SystemInformation.WorkingArea;

            // A negative X becomes the horizontally centred value and is written back. For
            // example, working width 1920 and width 1024 give (1920 - 1024) / 2 = 448.
            if (X < 0)
            {
                int x = (workingArea.Width - width) / 2;
                Common.Repository.ClientRepository.X = x;
                X = x;
            }

            // When this condition holds, Y becomes the vertically centred value and is written
            // back. For example, working height 1040 and height 768 give (1040 - 768) / 2 = 136.
            if (workingArea.Height < Y + height || Y < 0)
            {
                int y = (workingArea.Height - height) / 2;
                Common.Repository.ClientRepository.Y = y;
                Y = y;
            }

            // An empty or unparsable stored state falls back to Normal.
            try
            {
                ((MainForm)form).WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), Common.Repository.ClientRepository.WindowState);
            }
            catch
            {
                ((MainForm)form).WindowState = FormWindowState.Normal;
            }

            // Size and location are set on the form and then applied again through SetWindowPos.
            // HWND_NOTOPMOST puts the window above other non-topmost windows without making it
            // topmost, and SWP_SHOWWINDOW shows it.
            form.Size = new Size(width, height);
            form.Location = new Point(X, Y);
            SetWindowPos(form.Handle, HWND_NOTOPMOST, X, Y, width, height, SWP_SHOWWINDOW);
        }
    }
}
