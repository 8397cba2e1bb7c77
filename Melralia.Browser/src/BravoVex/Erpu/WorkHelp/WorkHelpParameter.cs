/*
 * Input for a work-help plugin: an item ID and the login info.
 */
using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.WorkHelp
{
	public class WorkHelpParameter
	{
		public string ID { get; set; }
		public ILoginInfo LoginInfo { get; set; }
	}
}
