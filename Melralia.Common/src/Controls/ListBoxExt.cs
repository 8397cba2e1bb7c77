using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 목록 상자
	/// </summary>
	public class ListBoxExt : ListBox
	{
	}
}
