/*
 * Label with one extra stored flag, Resizeble, which nothing in this class reads.
 */
using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 레이블
	/// </summary>
	public class LabelExt : Label
	{
		public bool Resizeble { get; set; }
	}
}
