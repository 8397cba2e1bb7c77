using System;

namespace Melralia.Common.Forms
{
	public delegate void InvokeEventHandler(object sender, InvokeEventArgs e);

	/// <summary>
	/// 비동기 원격 호출의 결과. 실패하면 sender 가 예외이다.
	/// </summary>
	public class InvokeEventArgs : EventArgs
	{
		public InvokeEventArgs(object result, bool isComplete)
		{
			Result = result;
			IsComplete = isComplete;
		}

		public object Result { get; private set; }
		public bool IsComplete { get; private set; }
	}
}
