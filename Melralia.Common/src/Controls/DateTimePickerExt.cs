using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 날짜 선택
	/// </summary>
	public class DateTimePickerExt : DateTimePicker
	{
	}
}
