using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 텍스트 상자
	/// </summary>
	public class TextBoxExt : TextBox
	{
	}
}
