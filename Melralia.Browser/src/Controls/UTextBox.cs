using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// 입력 상자
    /// </summary>
    public class UTextBox : TextBox
    {
    }
}
