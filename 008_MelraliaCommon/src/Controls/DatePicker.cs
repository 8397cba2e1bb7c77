using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 날짜 입력 상자 (yyyyMMdd 텍스트)
	/// </summary>
	public class DatePicker : TextBox
	{
	}
}
