/*
 * Combo box with extra option flags and a Modified flag that is set when the user commits a
 * selection.
 */
using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 드롭다운 콤보 상자
	/// </summary>
	public class DropDownComboBox : ComboBox
	{
		public bool AutoDropDown { get; set; }

		public bool ShowCheckBox { get; set; }

		public bool UseKeyEnter { get; set; }

		public bool UseKeyF3 { get; set; }

		/// <summary>
		/// 사용자가 선택을 바꾸었는지
		/// </summary>
		public bool Modified { get; set; }

		protected override void OnSelectionChangeCommitted(System.EventArgs e)
		{
			// Set before the base raises the event, so handlers already see Modified as true.
			Modified = true;
			base.OnSelectionChangeCommitted(e);
		}
	}
}
