/*
 * Error window built in code: a read-only message box at the top, a scrollable exception box
 * filling the middle, and a bottom row with OK and Send buttons. No click handler is attached to
 * Send in this class.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 오류 창: 오류 문장, 예외 내용, 오류 보내기 단추
	/// </summary>
	public class ErrorDialog : Form
	{
		protected TextBox txtMessage = new TextBox();
		protected TextBox txtExceptionMessage = new TextBox();
		protected Button btnSendErrorMessage = new Button();

		public ErrorDialog()
		{
			this.Text = "Error";
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(520, 340);

			txtMessage.Multiline = true;
			txtMessage.ReadOnly = true;
			txtMessage.Dock = DockStyle.Top;
			txtMessage.Height = 60;

			txtExceptionMessage.Multiline = true;
			txtExceptionMessage.ReadOnly = true;
			txtExceptionMessage.ScrollBars = ScrollBars.Both;
			txtExceptionMessage.Dock = DockStyle.Fill;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			btnSendErrorMessage.Text = "Send";
			btnSendErrorMessage.AutoSize = true;

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Bottom;
			panel.Height = 36;
			// Right-to-left flow puts OK, the first button added, at the right edge with Send to
			// its left.
			panel.FlowDirection = FlowDirection.RightToLeft;
			panel.Controls.Add(ok);
			panel.Controls.Add(btnSendErrorMessage);

			// Enter presses OK, which closes the form with DialogResult.OK.
			this.AcceptButton = ok;
			// Added first, so this box sits at the front of the z-order and is docked last,
			// filling the space the top box and bottom panel leave.
			this.Controls.Add(txtExceptionMessage);
			this.Controls.Add(txtMessage);
			this.Controls.Add(panel);
		}
	}
}
