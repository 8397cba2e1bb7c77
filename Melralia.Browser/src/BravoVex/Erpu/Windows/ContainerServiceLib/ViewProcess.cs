/*
 * Shows a process-menu page as a title label docked at the top of the base page's data area.
 * SetInfor stores the company, group, user and process identifiers and shows the first name as the
 * title; the second name is not displayed.
 */
using System.Windows.Forms;
using Melralia.BravoVex.Windows.Process.Forms.WFD.Events;

namespace Melralia.BravoVex.Erpu.Windows.ContainerServiceLib
{
	/// <summary>
	/// 업무 흐름(프로세스 메뉴) 화면. 흐름도 자료를 주는 ContainerServiceLib 가 이 설치에 없으므로 프로세스 이름만 보인다.
	/// </summary>
	public class ViewProcess : Melralia.Common.Forms.PageBase
	{
		private readonly Label _title = new Label();

		public event WFDItemDoubleClickHandler ItemDoubleClick;

		public ViewProcess()
		{
			_title.Dock = DockStyle.Top;
			_title.Height = 30;
			mDataArea.Controls.Add(_title);
		}

		public string CompanyCode { get; private set; }
		public string GroupID { get; private set; }
		public string UserID { get; private set; }
		public string ProcessID { get; private set; }

		/// <summary>
		/// The identifier properties have private setters, so this is the only place they get
		/// values; until it is called they are null.
		/// </summary>
		public void SetInfor(string companyCode, string groupID, string userID, string processID, string name, string name2)
		{
			CompanyCode = companyCode;
			GroupID = groupID;
			UserID = userID;
			ProcessID = processID;
			_title.Text = name;
		}
	}
}
