using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
    /// <summary>
    /// 도움창 조회조건 줄(ContainerBox)들을 위에서 아래로 쌓는 패널
    /// </summary>
    [ToolboxItem(false)]
    public class Container : Panel
    {
        public Container()
        {
            this.TabStop = false;
            this.Height = 0;
        }

        /// <summary>
        /// 줄을 넣은 순서대로 쌓고 높이를 줄 높이의 합으로 맞춘다.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            int y = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                Control row = Controls[i];
                row.Location = new Point(0, y);
                row.Width = this.Width;
                y += row.Height;
            }
            this.Height = y;
        }
    }
}
