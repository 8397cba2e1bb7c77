// Stand-in for a business-guide plug-in, written for this project: the business-guide popup loads this file
// (LINK_URL of its MA_BUSINESSGUIDE row) from NeoWeb's folder and runs the IWorkHelp it finds.
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.WorkHelp;

namespace WorkHelpSample
{
	public class SampleWorkHelp : IWorkHelp
	{
		public WorkHelpResult Execute(WorkHelpParameter param)
		{
			MessageBox.Show(string.Format("{0}: {1} ({2})", param.ID, param.LoginInfo.UserName, param.LoginInfo.CompanyCode), "WorkHelpSample");
			return new WorkHelpResult { Success = true };
		}
	}
}
