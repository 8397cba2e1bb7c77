using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 계정 입력 상자
	/// </summary>
	public class AccountTextBox : TextBox
	{
	}
}
