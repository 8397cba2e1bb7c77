/*
 * Delegate taking an int handle and a RECT by reference, returning a bool.
 */
namespace Melralia.Common.Forms.Help.Win32
{
    internal delegate bool CallBack(int hwnd, ref NativeMethods.RECT lParam);
}
