using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
    /// <summary>
    /// 도움창 조회조건 한 줄 (라벨 컨트롤들을 왼쪽부터 나란히 놓는다)
    /// </summary>
    [ToolboxItem(false)]
    public class ContainerBox : Panel
    {
        public ContainerBox()
        {
            this.TabStop = false;
            this.Height = 0;
        }

        /// <summary>
        /// 이름이 controlName 인 컨트롤이 이 줄에 있는지
        /// </summary>
        public bool Contains(string controlName)
        {
            return GetControl(controlName) != null;
        }

        /// <summary>
        /// 이 줄에서 이름이 controlName 인 컨트롤 (없으면 null)
        /// </summary>
        public Control GetControl(string controlName)
        {
            foreach (Control control in Controls)
            {
                if (control.Name == controlName)
                    return control;
            }
            return null;
        }

        /// <summary>
        /// 컨트롤을 넣은 순서대로 나란히 놓고 높이를 가장 높은 컨트롤에 맞춘다.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            int x = 0;
            int height = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                Control control = Controls[i];
                control.Location = new Point(x, 0);
                x += control.Width;
                if (control.Height > height)
                    height = control.Height;
            }
            this.Height = height;
        }
    }
}
