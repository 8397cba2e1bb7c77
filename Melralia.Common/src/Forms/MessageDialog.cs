/*
 * Builds a fixed-size message window with a padded text label above a right-to-left row of
 * buttons, one for each DialogResult that the chosen MessageBoxButtons value maps to. Each button
 * carries its DialogResult, so clicking it closes a window shown with ShowDialog and returns that
 * result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메시지 창: 문장, 아이콘, MessageBoxButtons 의 단추. 누른 단추가 DialogResult 가 된다.
	/// </summary>
	public class MessageDialog : Form
	{
		public MessageDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			this.Text = caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(380, 140);

			Label label = new Label();
			label.Text = text;
			label.Dock = DockStyle.Fill;
			label.Padding = new Padding(12);
			label.TextAlign = ContentAlignment.MiddleLeft;

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Bottom;
			panel.Height = 36;
			panel.FlowDirection = FlowDirection.RightToLeft;

			DialogResult[] results;
			// Values not listed, OK among them, fall to the default and get a single OK button;
			// for example, YesNo gives Yes and No.
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
				case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
				case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
				case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
				case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
				default: results = new[] { DialogResult.OK }; break;
			}
			// The loop runs backwards because the panel flows right to left and the first button
			// added sits rightmost; for YesNoCancel it adds Cancel, No, Yes, and they then read
			// Yes, No, Cancel from left to right.
			for (int i = results.Length - 1; i >= 0; i--)
			{
				Button button = new Button();
				// The caption is the enum name, such as "Retry".
				button.Text = results[i].ToString();
				button.DialogResult = results[i];
				panel.Controls.Add(button);
				// The first result (OK, Yes, Retry or Abort) becomes the AcceptButton, so Enter
				// picks it.
				if (i == 0) this.AcceptButton = button;
			}

			// The fill label goes in before the bottom panel: WinForms docks later-added controls
			// first, so the panel takes its 36 pixels and the label fills the rest.
			this.Controls.Add(label);
			this.Controls.Add(panel);
		}
	}
}
