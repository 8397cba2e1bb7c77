/*
 * Closes with OK only when Verify accepts the typed password. Otherwise it shows a message and
 * selects the text for another try. With no control box, OK is the only way out.
 */
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Security;

namespace Melralia.Browser.Forms
{
	/// <summary>
	/// 화면 잠금 풀기: 로그인한 사용자의 암호가 맞을 때만 OK 로 닫힌다.
	/// </summary>
	internal class UnLockDialog : Form
	{
		private readonly TextBox _password = new TextBox();
		private readonly Label _message = new Label();

		public UnLockDialog()
		{
			this.Text = AppBasicInfo.UserName;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.TopMost = true;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(280, 90);

			_password.PasswordChar = '*';
			_password.SetBounds(12, 12, 256, 20);
			_message.SetBounds(12, 36, 256, 20);
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(188, 58, 80, 24);
			ok.Click += delegate { if (Verify()) DialogResult = DialogResult.OK; else { _message.Text = "암호가 맞지 않습니다."; _password.SelectAll(); _password.Focus(); } };
			this.AcceptButton = ok;
			this.Controls.AddRange(new Control[] { _password, _message, ok });
		}

		private bool Verify()
		{
			// With encryption on, the check is left to PasswordEncrypter2.Verify, and only a
			// result of 1 counts as a match. Otherwise the plain comparison rejects an empty entry
			// even when the stored password is empty.
			if (SecurityConfiguration.ApplyPasswordEncrypt)
				return new PasswordEncrypter2().Verify(_password.Text, AppBasicInfo.Password, AppBasicInfo.CompanyCode, AppBasicInfo.UserID) == 1;
			return _password.Text.Length > 0 && _password.Text == AppBasicInfo.Password;
		}
	}
}
