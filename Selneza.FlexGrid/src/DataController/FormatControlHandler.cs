/*
 * Holds a text box and subscribes to its KeyDown event when constructed, so key presses in that
 * box reach TextboxKeyDown.
 */
using System.Windows.Forms;

namespace Selneza.FlexGrid.DataController
{
	internal class FormatControlHandler
	{
		private TextBox _box = null;
		public FormatControlHandler(TextBox box)
		{
			//이벤트 처리
			_box = box;
			_box.KeyDown += new KeyEventHandler(TextboxKeyDown);
		}
		private void TextboxKeyDown(object sender, KeyEventArgs e)
		{
		}
	}
}
