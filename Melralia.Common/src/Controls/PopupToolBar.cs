using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 팝업 도구 모음
	/// </summary>
	public class PopupToolBar : ToolStrip
	{
	}
}
