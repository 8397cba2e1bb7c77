using System.Drawing;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    /// <summary>
    /// 메모 창 아래 테두리: 배경 무늬에 왼쪽/오른쪽 모서리 그림
    /// </summary>
    internal class SideBottom : Control
    {
        public Image ImageLeft { get; set; }
        public Image ImageRight { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ImageLeft != null) e.Graphics.DrawImage(ImageLeft, 0, 0);
            if (ImageRight != null) e.Graphics.DrawImage(ImageRight, Width - ImageRight.Width, 0);
        }
    }
}
