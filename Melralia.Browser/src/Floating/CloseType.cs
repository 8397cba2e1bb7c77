using System.Windows.Forms;

using Melralia.Browser.Forms.MainBase;
using Melralia.Browser.Controls;

namespace Melralia.Browser.Floating
{
    /// <summary>
    /// FloatingCloseEventArgs 의 닫기 방식
    /// </summary>
    public enum CloseType
    {
        Close,      // 닫은 페이지 재실행X
        Return      // 다시 페이지 실행
    }
}
