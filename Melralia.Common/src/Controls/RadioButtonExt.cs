using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 라디오 버튼
	/// </summary>
	public class RadioButtonExt : RadioButton
	{
	}
}
