using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 탭 컨트롤
	/// </summary>
	public class TabControlExt : TabControl
	{
	}
}
