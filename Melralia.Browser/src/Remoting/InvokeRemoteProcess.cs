/*
 * Completes an asynchronous remote call and reports the outcome through the OnInvoker handler
 * given to the constructor. A result is delivered only if the main frame still holds the current
 * page. coDbException failures pass as they are, other exceptions are wrapped, and the handler is
 * then detached.
 */
using System;
using Melralia.Common.Forms;
using Melralia.Common.Util;

namespace Melralia.Browser.Remoting
{
	/// <summary>
	/// 원격지의 메서드 호출 처리
	/// </summary>
	internal class InvokeRemoteProcess
	{
		public event InvokeEventHandler OnInvoker;

		public InvokeRemoteProcess(InvokeEventHandler handler)
		{
			OnInvoker += handler;
		}

		public void InvokeRemoteMethod(IAsyncResult ar)
		{
			bool invoked = false;
			try
			{
				AsyncRemoteInvokeDelegate remoteDeleate = (AsyncRemoteInvokeDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;				
				object rmeoteResult = remoteDeleate.EndInvoke(ar);

				if (Global.MainFrame.IsExistPage(Global.MainFrame.CurrentPageID, false))
				{
					// Set before raising the event, so an exception from the success handler is
					// caught but not reported again as a failure.
					invoked = true;
					OnInvoker(null, new InvokeEventArgs(rmeoteResult, true));
				}
			}
			catch (coDbException fex)
			{
				if (invoked) return;
				OnInvoker(fex, new InvokeEventArgs(null, false));							
			}
			catch (Exception ex)
			{
				if (invoked) return;
				coDbException dbException = new coDbException(ex.Message, ex.InnerException);
				dbException.HelpLink = ex.HelpLink;

				OnInvoker(dbException, new InvokeEventArgs(null, false));
			}
			finally
			{
        //이벤트 핸들러 제거
				OnInvoker -= OnInvoker;
			}
		}		
	}
}
