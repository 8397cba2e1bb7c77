using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 단추
	/// </summary>
	public class ButtonExt : Button
	{
	}
}
