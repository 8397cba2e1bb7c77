/*
 * Declares a callback delegate receiving a window handle as Int32 and a RECT by reference.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace Melralia.Browser.Interop
{
    #region enum CallBack

    internal delegate bool CallBack(Int32 hwnd, ref NativeMethods.RECT lParam);

    #endregion
}
