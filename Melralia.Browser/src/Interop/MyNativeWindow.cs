using System;
using System.Windows.Forms;

namespace Melralia.Browser.Interop
{
    /// <summary>
    /// 입력 상자의 창에 붙어 한글 입력기 전환 메시지(WM_IME_SETCONTEXT)를 막는다 (암호 입력 상자는 영문 입력).
    /// </summary>
    internal class MyNativeWindow : NativeWindow
    {
        private const int WM_IME_SETCONTEXT = 0x0281;

        public MyNativeWindow(IntPtr handle)
        {
            AssignHandle(handle);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_IME_SETCONTEXT) return;
            base.WndProc(ref m);
        }
    }
}
