using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Browser.Forms.MainBase
{
    /// <summary>
    /// 창 크기를 바꾸는 동안 보이는 안내 창 (바뀔 영역을 BoundItem 으로 갖는다)
    /// </summary>
    internal class ResizingForm : Form
    {
        public ResizingForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Opacity = ResizingHandler.Opacity;
        }

        public Rectangle BoundItem { get; set; }
    }
}
