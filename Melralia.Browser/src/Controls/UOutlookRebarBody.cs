using System;
using System.Windows.Forms;
using System.Drawing;
namespace Melralia.Browser.Controls
{
	[Serializable]
	class UOutlookRebarBody : System.Windows.Forms.Panel
	{
		public UOutlookRebarBody()
			: base()
		{
			InitilializeControl(); 
		}

		/// <summary>
		/// 초기화 작업.
		/// </summary>
		private void InitilializeControl()
		{
			this.Margin = new System.Windows.Forms.Padding(0);
		}

		/// <summary>
		/// 어떤 요소가 변경될 때 발생.
		/// </summary>
		/// <param name="levent">이벤트 인자.</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			for (int i = Controls.Count - 1; 0 <= i; i--)
			{
				Controls[i].Location = new Point(0, 0);
				Controls[i].Size = new Size(Width, Height);
			}
		}

	}

}
