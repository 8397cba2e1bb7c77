using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 숫자 증감 상자
	/// </summary>
	public class NumericUpDownExt : NumericUpDown
	{
	}
}
