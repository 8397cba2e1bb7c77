/*
 * Handles unhandled UI-thread exceptions by wrapping each one in a generic message and showing it
 * through MsgHandler. If showing that error throws, a second error is shown and the application is
 * shut down.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Melralia.Browser.ThreadException
{
	class AppThreadException
	{
		public void OnThreadException(object sender, ThreadExceptionEventArgs ex)
		{
			DialogResult result = DialogResult.Cancel;
			try
			{

				Exception exx = new Exception("알 수 없는 오류가 발생하였습니다.", ex.Exception);
				MsgHandler.ShowError(exx);
            }
			catch (Exception exx)
			{
				try
				{
					MsgHandler.ShowError(new Exception("알 수 없는 시스템 오류가 발생하여 프로그램을 종료합니다.", exx) { Source = "UserException" });
                }
				finally
				{
					// These calls sit in finally so the application exits even when the second
					// ShowError also throws.
					Application.ExitThread();
					Application.Exit();
				}
			}

			if (result == DialogResult.Abort)
			{
				Application.ExitThread();
				Application.Exit();
			}
		}

	}
}
