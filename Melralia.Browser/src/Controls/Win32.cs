/*
 * Declares user32 functions called through P/Invoke. They walk to related windows by handle, read
 * class names and visibility, read client and window rectangles, and invalidate or validate part
 * of a window. They also get and release a whole-window device context and move a window. Each
 * device context taken with GetWindowDC must be handed back with ReleaseDC.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// user32 함수 (탭 스크롤 단추 찾기와 그리기)
    /// </summary>
    internal static class Win32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);

        /// <summary>
        /// Fills the caller's char array with at most nMaxCount characters, counting the
        /// terminating null, and returns the number copied. CharSet.Unicode selects the
        /// wide-character version.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, char[] lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, ref Rectangle lpRect);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle lpRect);

        [DllImport("user32.dll")]
        public static extern bool InvalidateRect(IntPtr hWnd, ref Rectangle lpRect, bool bErase);

        [DllImport("user32.dll")]
        public static extern bool ValidateRect(IntPtr hWnd, ref Rectangle lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);
    }
}
