using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 텍스트 상자의 바탕
	/// </summary>
	public class TextBoxBaseExt : TextBox
	{
		/// <summary>
		/// Enter 키로 다음 컨트롤로 옮겨가는지
		/// </summary>
		public bool UseKeyEnter { get; set; }
	}
}
