/*
 * Shows a top-most tool window, centred on screen and kept out of the taskbar. Its only content is
 * a centred label whose text SetMsg replaces.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Forms
{
	/// <summary>
	/// 작업 중 알림 창 (버튼 없음)
	/// </summary>
	internal class MsgBox : Form
	{
		private Label _label = new Label();

		public MsgBox()
		{
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Size = new System.Drawing.Size(360, 110);
			_label.Dock = DockStyle.Fill;
			_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Controls.Add(_label);
		}

		public void SetMsg(string msg)
		{
			_label.Text = msg;
		}
	}
}
