using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 숫자 증감 상자
	/// </summary>
	public class NumericUpDownExt : NumericUpDown
	{
		/// <summary>
		/// 값이 바뀌었는지
		/// </summary>
		public bool Modified { get; set; }

		protected override void OnValueChanged(System.EventArgs e)
		{
			Modified = true;
			base.OnValueChanged(e);
		}
	}
}
