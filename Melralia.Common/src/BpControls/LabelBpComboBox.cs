/*
 * Declares BpQueryHandler, a delegate taking a sender and BpQueryArgs.
 */
using System.Windows.Forms;

using Melralia.Common.Forms.Help;

using BpCtrl = Melralia.Common.BpControls;

namespace Melralia.Common.BpControls
{
	public delegate void BpQueryHandler(object sender, BpQueryArgs e);
}
