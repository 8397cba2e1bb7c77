// Stand-in for the query-manager plug-in UQueryManager.dll, written for this project (the real one is an
// outside program): only what NeoWeb's QueryManagerService needs, the form UQueryManager.QueryManagerView
// with a parameterless constructor, which it creates and shows over the main window.
using System.Windows.Forms;

namespace UQueryManager
{
	public class QueryManagerView : Form
	{
		public QueryManagerView()
		{
			this.Text = "QueryManagerView";
			this.ClientSize = new System.Drawing.Size(400, 300);
		}
	}
}
