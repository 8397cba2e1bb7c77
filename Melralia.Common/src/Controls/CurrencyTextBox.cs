/*
 * Text box whose DecimalValue removes commas before parsing and adds thousands separators when
 * set.
 */
using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 금액 입력 상자
	/// </summary>
	public class CurrencyTextBox : TextBox
	{
		public decimal DecimalValue
		{
			get
			{
				decimal value;
				// Empty or unparseable text reads as 0.
				return decimal.TryParse(Text.Replace(",", ""), out value) ? value : 0;
			}
			set { Text = value.ToString("#,##0.####"); }
		}
	}
}
