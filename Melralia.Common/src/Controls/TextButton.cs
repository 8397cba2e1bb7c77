using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 버튼이 붙은 텍스트 상자
	/// </summary>
	public class TextButton : TextBox
	{
	}
}
