/*
 * Win32 interop declarations. RECT lays out four ints in sequence as Left, Top, Right, Bottom for
 * native calls.
 */
using System.Runtime.InteropServices;

namespace Melralia.Common.Forms.Help.Win32
{
    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
