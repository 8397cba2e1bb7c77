using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 패널
	/// </summary>
	public class PanelExt : Panel
	{
	}
}
