/*
 * Reports an exception in a modal error box, titled with the exception's type name and showing its
 * full text.
 */
using System;
using System.Windows.Forms;

namespace Melralia.BravoVex.Windows.Forms
{
	/// <summary>
	/// 오류 알림
	/// </summary>
	public static class MsgHandler
	{
		public static void ShowError(Exception ex)
		{
			MessageBox.Show(ex.ToString(), ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
