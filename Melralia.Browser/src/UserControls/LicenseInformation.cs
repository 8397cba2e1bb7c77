/*
 * Builds a fixed-size dialog in code. A label shows MainResource.MainTitle and this assembly's
 * version on two lines, and a License button opens TermViewForm modally over this dialog,
 * disposing it when it closes. The dialog centres on its parent and cannot be resized.
 */
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Forms;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.UserControls
{
	/// <summary>
	/// 프로그램 정보 (이름, 판) 와 사용권 목록(TermViewForm) 단추
	/// </summary>
	public class LicenseInformation : FormBase
	{
		public LicenseInformation()
		{
			Label info = new Label();
			info.SetBounds(8, 8, 304, 40);
			info.Text = string.Format("{0}\n{1}", MainResource.MainTitle, typeof(LicenseInformation).Assembly.GetName().Version);
			Button terms = new Button();
			terms.SetBounds(232, 56, 80, 24);
			terms.Text = "License";
			terms.Click += delegate { using (TermViewForm f = new TermViewForm()) f.ShowDialog(this); };
			this.Text = MainResource.MainTitle;
			this.ClientSize = new System.Drawing.Size(320, 88);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.Add(info);
			this.Controls.Add(terms);
		}
	}
}
