using System;
using System.Windows.Forms;

using Melralia.Browser.Forms.MainBase;
using Melralia.Browser.Controls;

namespace Melralia.Browser.Floating
{
    /// <summary>
    /// 이벤트 처리에 사용되는 Delegate입니다.
    /// </summary>
    public delegate void FloatingCloseEventHandler(object sender, FloatingCloseEventArgs e);

    /// <summary>
    /// FloatingCloseEventHandler에 전달될 파라메터
    /// </summary>
    public class FloatingCloseEventArgs : EventArgs
    {
        public string Module;       // 모듈
        public string PageCode;     // 페이지 코드

        public CloseType CloseType = CloseType.Close;
        /// <summary>
        /// FloatingCloseEventHandler에 전달될 파라메터 생성자
        /// </summary>
        /// <param name="module"></param>
        /// <param name="pageCode"></param>
        public FloatingCloseEventArgs( string module, string pageCode )
        {
            this.Module   = module;
            this.PageCode = pageCode;
        }
    }
}
