/*
 * Shows a fixed dialog with a row of colour buttons. Clicking a button stores its colour in
 * CheckColor and closes the dialog with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Options
{
	/// <summary>
	/// 체크펜 색상 선택 창
	/// </summary>
	internal class FormCheckpenColor : Form
	{
		private static readonly Color[] _colors = { Color.Red, Color.Orange, Color.Gold, Color.LimeGreen, Color.DodgerBlue, Color.MediumOrchid, Color.Gray };

		public Color CheckColor { get; private set; }

		public FormCheckpenColor()
		{
			this.Text = "체크펜";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = this.MinimizeBox = false;
			// With seven colours this is 220 wide, so the last button at x 185 ends at 213.
			this.ClientSize = new Size(_colors.Length * 30 + 10, 40);
			// Esc 는 색 없이 닫는다 (체크펜 지우기)
			this.KeyPreview = true;
			this.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
			for (int i = 0; i < _colors.Length; i++)
			{
				Button btn = new Button();
				btn.BackColor = _colors[i];
				btn.Bounds = new Rectangle(5 + i * 30, 5, 28, 28);
				btn.Click += delegate(object sender, System.EventArgs e)
				{
					// The colour is read from the sender rather than from _colors[i], because the
					// for loop's i is shared and would be 7 when clicked.
					CheckColor = ((Button)sender).BackColor;
					DialogResult = DialogResult.OK;
				};
				this.Controls.Add(btn);
			}
		}
	}
}
