/*
 * Optionally attaches to an existing window handle and lets the SubClassedWndProc handler see each
 * message first. A nonzero return swallows the message; zero passes it on to default processing.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// 다른 창의 메시지를 가로채는 NativeWindow
    /// </summary>
    internal class SubClass : NativeWindow
    {
        public delegate int SubClassWndProcEventHandler(ref Message m);

        public event SubClassWndProcEventHandler SubClassedWndProc;

        public SubClass(IntPtr hWnd, bool subclass)
        {
            // When subclass is false no handle is attached, so WndProc receives nothing.
            if (subclass) AssignHandle(hWnd);
        }

        protected override void WndProc(ref Message m)
        {
            if (SubClassedWndProc == null || SubClassedWndProc(ref m) == 0)
                base.WndProc(ref m);
        }

        /// <summary>
        /// Repositions and resizes any window by handle, independent of subclassing.
        /// </summary>
        public static void SetMoveWindow(IntPtr hWnd, int x, int y, int w, int h, bool repaint)
        {
            Win32.MoveWindow(hWnd, x, y, w, h, repaint);
        }
    }
}
