/*
 * Message dialog enlarged to hold a read-only, scrollable detail box docked along the bottom.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 자세한 내용이 붙은 메시지 창
	/// </summary>
	public class DetailMsgDialog : MessageDialog
	{
		private readonly TextBox _detail = new TextBox();

		public DetailMsgDialog(MessageBoxButtons buttons, MessageBoxIcon icon)
			: base(string.Empty, string.Empty, buttons, icon)
		{
			this.ClientSize = new Size(480, 300);
			_detail.Multiline = true;
			_detail.ReadOnly = true;
			_detail.ScrollBars = ScrollBars.Both;
			_detail.Dock = DockStyle.Bottom;
			_detail.Height = 180;
			this.Controls.Add(_detail);
		}

		public void SetMessage(string message, string detail)
		{
			// Every Label placed directly on the form gets the message; labels inside child
			// containers are not reached.
			foreach (Control control in this.Controls)
				if (control is Label) control.Text = message;
			_detail.Text = detail;
		}
	}
}
