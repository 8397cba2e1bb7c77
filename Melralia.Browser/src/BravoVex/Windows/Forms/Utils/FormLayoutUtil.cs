/*
 * Positions forms within the working area of the screen that holds them, which excludes taskbar
 * space.
 */
using System.Windows.Forms;

namespace Melralia.BravoVex.Windows.Forms.Utils
{
	/// <summary>
	/// 창 배치: 화면 가운데로, 작업 영역 크기로
	/// </summary>
	public static class FormLayoutUtil
	{
		public static void MoveToCenter(Form form)
		{
			System.Drawing.Rectangle area = Screen.FromControl(form).WorkingArea;
			// For example, with a working area at left 0 and 1920 wide and a form 800 wide, x = 0
			// + (1920 - 800) / 2 = 560.
			form.Location = new System.Drawing.Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
		}

		public static void ChangeToMaximize(Form form)
		{
			form.Bounds = Screen.FromControl(form).WorkingArea;
		}
	}
}
