using System;

namespace Melralia.BravoVex.Windows.Process.Forms.WFD.Events
{
	public delegate void WFDItemDoubleClickHandler(object sender, WFDItemDoubleClickArgs e);

	/// <summary>
	/// 업무 흐름도에서 두 번 누른 항목
	/// </summary>
	public class WFDItemDoubleClickArgs : EventArgs
	{
		public WFDItemDoubleClickArgs(WFDItem item)
		{
			Item = item;
		}

		public WFDItem Item { get; private set; }
	}
}
