/*
 * Keeps one shared topmost window that shows a progress message. ShowMsg builds it on first use or
 * after disposal and then only changes the text, and CloseMsg disposes it so the next ShowMsg
 * builds a new one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 작업 중 안내 메세지 창 (시작, 로그인, 권한 읽기 중)
	/// </summary>
	public static class MsgControl
	{
		private static Form _MsgForm;
		private static Label _MsgLabel;

		public static void ShowMsg(string msg)
		{
			if (_MsgForm == null || _MsgForm.IsDisposed)
			{
				_MsgForm = new Form();
				_MsgForm.FormBorderStyle = FormBorderStyle.FixedSingle;
				_MsgForm.ControlBox = false;
				_MsgForm.ShowInTaskbar = false;
				_MsgForm.TopMost = true;
				_MsgForm.StartPosition = FormStartPosition.CenterScreen;
				_MsgForm.Size = new Size(320, 80);

				_MsgLabel = new Label();
				_MsgLabel.Dock = DockStyle.Fill;
				_MsgLabel.TextAlign = ContentAlignment.MiddleCenter;
				_MsgForm.Controls.Add(_MsgLabel);
			}

			_MsgLabel.Text = msg;
			_MsgForm.Show();
			// Refresh paints the new text at once, so it shows even while the calling thread stays
			// busy.
			_MsgForm.Refresh();
		}

		public static void CloseMsg()
		{
			if (_MsgForm == null)
				return;

			_MsgForm.Close();
			_MsgForm.Dispose();
			_MsgForm = null;
		}
	}
}
