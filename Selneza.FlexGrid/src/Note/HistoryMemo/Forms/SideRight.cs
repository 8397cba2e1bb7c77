/*
 * Right-edge strip of the memo frame. It uses a repeating pattern image as its background and
 * paints a top-corner image at its origin after the base paint.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    internal class SideRight : Control
    {
        private Image _ImageTop = null;

        public SideRight()
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            this.TabStop = false;
            this.BackgroundImage = ResxImage.GetBitmap("2008_memo_tlerightpattern.gif");
            _ImageTop = ResxImage.GetBitmap("2008_memo_tletopright.gif");
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_ImageTop != null)
                e.Graphics.DrawImage(_ImageTop, 0, 0);
        }
    }
}
