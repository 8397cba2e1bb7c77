/*
 * A non-focusable strip that tiles one resource bitmap as its background and paints a second at
 * its top-left corner on every repaint. Either may be null if loading failed; only the corner
 * image is checked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    internal class SideLeft : Control
    {
        private Image _ImageTop;

        public SideLeft()
            : base()
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            this.TabStop = false;
            this.BackgroundImage = ResxImage.GetBitmap("2008_memo_tleleftpattern.gif");
            _ImageTop = ResxImage.GetBitmap("2008_memo_tletopleft.gif");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_ImageTop != null)
                e.Graphics.DrawImage(_ImageTop, 0, 0);
        }
    }
}
