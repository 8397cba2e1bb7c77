using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 정수 입력 상자
	/// </summary>
	public class IntegerTextBox : TextBox
	{
	}
}
