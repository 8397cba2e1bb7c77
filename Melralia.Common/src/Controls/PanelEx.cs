using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 그라데이션 배경 패널
	/// </summary>
	public class PanelEx : Panel
	{
		public System.Drawing.Color ColorA { get; set; }

		public System.Drawing.Color ColorB { get; set; }
	}
}
