/*
 * Declares the user32 calls and structures used to send window messages, bring a window to the
 * front, move it and flash its caption. SendMessage has two overloads, so lParam can be passed
 * either as a pointer or as a plain integer.
 */
using System;
using System.Runtime.InteropServices;

namespace Melralia.Browser.Interop
{
    /// <summary>
    /// user32 함수와 구조체
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_CLOSE = 0x0010;
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Laid out sequentially to match the native WM_COPYDATA block: lpData points to cbData
        /// bytes of payload, and dwData carries a value the sender chooses.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public uint dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags);

        [DllImport("user32.dll")]
        public static extern bool FlashWindow(IntPtr hWnd, bool invert);
    }
}
