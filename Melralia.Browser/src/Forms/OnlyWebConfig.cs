/*
 * Edits two strings in text boxes prefilled from the constructor arguments. The OK button, also
 * triggered by Enter, closes the dialog with DialogResult.OK, and the two properties read the
 * boxes' current text.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Forms
{
	/// <summary>
	/// 웹 전용 원격 연결 설정: 원격 주소와 키
	/// </summary>
	internal class OnlyWebConfig : Form
	{
		private TextBox _url = new TextBox();
		private TextBox _key = new TextBox();

		public OnlyWebConfig(string url, string key)
		{
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(200, 64, 80, 24);
			_url.SetBounds(8, 8, 272, 20);
			_key.SetBounds(8, 36, 272, 20);
			_url.Text = url;
			_key.Text = key;
			this.Text = "Remoting";
			this.ClientSize = new System.Drawing.Size(288, 96);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = ok;
			this.Controls.AddRange(new Control[] { _url, _key, ok });
		}

		/// <summary>
		/// Reads the live text box, so it returns whatever was typed, however the dialog was
		/// closed.
		/// </summary>
		public string RemotingURL
		{
			get { return _url.Text; }
		}

		public string PrimaryKey
		{
			get { return _key.Text; }
		}
	}
}
