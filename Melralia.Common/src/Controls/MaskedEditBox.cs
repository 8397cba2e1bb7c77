using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 마스크 입력 상자
	/// </summary>
	public class MaskedEditBox : MaskedTextBox
	{
		/// <summary>
		/// 마스크 문자를 뺀 입력값
		/// </summary>
		public string ClipText
		{
			get
			{
				MaskFormat old = TextMaskFormat;
				TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
				string text = Text;
				TextMaskFormat = old;
				return text;
			}
		}
	}
}
