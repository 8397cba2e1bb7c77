/*
 * Title strip for the memo windows. It tiles a pattern image as its background and paints a left
 * corner, a right corner and a title icon over it. CloseClick is a public add/remove wrapper
 * around the private cm event, which _BtnClose_Click raises with a null sender and null arguments.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    internal class CaptionBar : System.Windows.Forms.UserControl
    {
        event System.EventHandler cm;
        private Image _ImageLeft;
        private Image _ImageRight;
        private Image _ImageICon;

        public event System.EventHandler CloseClick
        {
            add
            {
                cm += value;
            }
            remove
            {
                cm -= value;
            }
        }

        public CaptionBar()
        {
            this.InitializeComponent();

            // Field initializers run before the constructor body, so the brush created at the
            // field is disposed before it is replaced.
            _TextBrush.Dispose();
            _TextBrush = new System.Drawing.SolidBrush(Color.White);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            this._ImageLeft.Dispose();
            this._ImageLeft = null;
            this._ImageRight.Dispose();
            this._ImageRight = null;

            if (disposing)
            {
                _TextBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this._ImageLeft = ResxImage.GetBitmap("2008_memo_topleft.gif");
            this._ImageRight = ResxImage.GetBitmap("2008_memo_topright.gif");
            this._ImageICon = ResxImage.GetBitmap("2008_memo_toptitle.gif");

            this.TabStop = false;
            this.BackgroundImage = ResxImage.GetBitmap("2008_memo_toppattern.gif");

            this.DoubleBuffered = true;
            this.ForeColor = Color.White;

            this.ResumeLayout(false);
        }

        private System.Drawing.SolidBrush _TextBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);

        private void _BtnClose_Click(object sender, EventArgs e)
        {
            if (cm != null)
                cm(null, null);
        }

        /// <summary>
        /// The right corner is placed by subtracting its width from the control's width; with a
        /// 300-pixel-wide bar and a 10-pixel image it is drawn at x 290. The icon sits 10 pixels
        /// in, and any image that is null is skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_ImageLeft != null)
                e.Graphics.DrawImage(_ImageLeft, 0, 0);
            if (_ImageRight != null)
                e.Graphics.DrawImage(_ImageRight, this.Width - _ImageRight.Width, 0);

            if (_ImageICon != null)
                e.Graphics.DrawImage(_ImageICon, 10, 0);	
        }
    }

}
