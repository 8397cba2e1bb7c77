using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 체크 박스
	/// </summary>
	public class CheckBoxExt : CheckBox
	{
	}
}
