using System;

namespace Melralia.Common.Forms
{
	public delegate void PageEventHandler(object sender, PageEventArgs e);

	/// <summary>
	/// 다른 페이지가 이 페이지를 부를 때 넘기는 값 (Args 는 object[])
	/// </summary>
	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(object source, object target, object[] args)
		{
			Source = source;
			Target = target;
			Args = args;
		}

		public object Source { get; private set; }
		public object Target { get; private set; }
		public object Args { get; private set; }
	}
}
