/*
 * Shows a fixed-size dialog with one label. The label lists the repository's file path, then its
 * database call type and business server on a second line.
 */
using System.Windows.Forms;
using Melralia.Common.Repository;

namespace Melralia.Browser.Forms
{
	/// <summary>
	/// 디버그 정보: 설정 파일과 서버 호출 방식
	/// </summary>
	internal class DebugSettingForm : Form
	{
		public DebugSettingForm()
		{
			Label info = new Label();
			info.Dock = DockStyle.Fill;
			info.Text = string.Format("{0}\n{1} {2}", ClientRepository.FilePath, ClientRepository.DatabaseCallType, ClientRepository.BusinessServer);
			this.Text = "Debug";
			this.ClientSize = new System.Drawing.Size(400, 60);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.Add(info);
		}
	}
}
