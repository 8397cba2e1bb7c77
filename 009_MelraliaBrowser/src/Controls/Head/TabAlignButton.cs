using System.Windows.Forms;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// 탭 정렬 단추 자리 (메인 화면 머리글)
    /// </summary>
    public class TabAlignButton : UserControl
    {
    }
}
