using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 코드와 이름을 함께 가진 입력 상자
	/// </summary>
	public class CodeTextBox : TextBox
	{
		private string _codeName = string.Empty;

		public string CodeValue
		{
			get { return Text; }
			set { Text = value; }
		}

		public string CodeName
		{
			get { return _codeName; }
			set { _codeName = value; }
		}
	}
}
