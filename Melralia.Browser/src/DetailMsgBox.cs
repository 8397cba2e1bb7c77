/*
 * Wraps the shared detail message dialog, so callers can pass a message and its detail text in one
 * call. It defaults to an OK button with the asterisk icon and ignores null fonts.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Browser
{
	class DetailMsgBox : Melralia.Common.Forms.DetailMsgDialog
	{
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				if (value != null)
					base.Font = value;
			}
		}

		public DetailMsgBox(string msg, string detail) :
			base(MessageBoxButtons.OK, MessageBoxIcon.Asterisk)
		{
			this.SetMessage(msg, detail);
		}

		public DetailMsgBox(string msg, string detail, MessageBoxButtons buttons, MessageBoxIcon icon) :
			base(buttons, icon)
		{
			this.SetMessage(msg, detail);
		}
	}
}
