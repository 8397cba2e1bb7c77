using System;
using System.Runtime.InteropServices;

namespace Melralia.Browser.Interop
{
    class NativeAPI
    {
        #region 상수
        #region ShowWindowAsync

        /// <summary>
        /// The window is shown maximizied.
        /// </summary>
        public const int WS_SHOWMAXIMIZED = 3;
        #endregion

        #region SendMessage - PostMessage
        /// <summary>
        /// The WM_USER message is sent by the system and can be used by applications to perform general message passing between windows.
        /// </summary>
        public const int WM_USER = 0x0400;

        /// <summary>
        /// The user Sends the WM_REEXECUTE message to Child Process to Reload the Page.
        /// </summary>
        public const int WM_REEXECUTE = WM_USER + 100;
        #endregion
        #endregion

        /// <summary>
        /// The show window async.
        /// </summary>
        /// <param name="hWnd">
        /// The h wnd.
        /// </param>
        /// <param name="cmdShow">
        /// The cmd show.
        /// </param>
        /// <returns>
        /// The show window async.
        /// </returns>
        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// The set foreground window.
        /// </summary>
        /// <param name="hWnd">
        /// The h wnd.
        /// </param>
        /// <returns>
        /// The set foreground window.
        /// </returns>
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The send message.
        /// </summary>
        /// <param name="hWnd">
        /// The h wnd.
        /// </param>
        /// <param name="msg">
        /// The msg.
        /// </param>
        /// <param name="wParam">
        /// The w param.
        /// </param>
        /// <param name="lParam">
        /// The l param.
        /// </param>
        /// <returns>
        /// The send message.
        /// </returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        /// <summary>
        /// The post message.
        /// </summary>
        /// <param name="hWnd">
        /// The h wnd.
        /// </param>
        /// <param name="msg">
        /// The msg.
        /// </param>
        /// <param name="wParam">
        /// The w param.
        /// </param>
        /// <param name="lParam">
        /// The l param.
        /// </param>
        /// <returns>
        /// The post message.
        /// </returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, string lParam);
    }
}
