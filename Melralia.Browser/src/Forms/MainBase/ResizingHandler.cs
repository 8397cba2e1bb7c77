/*
 * Keeps one full-screen ResizingForm, created on demand, whose background is a snapshot of the
 * primary screen's working area, and passes it the rectangle given to Show. The first Show builds
 * the form and takes the snapshot; later calls only update the bound, and Close releases the form
 * and bitmap so the next Show captures afresh.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Browser.Forms.MainBase
{
    internal class ResizingHandler
    {
        /// <summary>
        /// Null while no form exists; Show and Close test it to choose between creating, updating
        /// or doing nothing.
        /// </summary>
        private static ResizingForm _ResizingForm;
        public static double Opacity = 0.99;

        public static System.Drawing.Rectangle BoundItem
        {
            get
            {
                // Without a form the bound reads as an empty rectangle at the origin.
                if (_ResizingForm != null)
                {
                    return _ResizingForm.BoundItem;
                }
                else
                    return new Rectangle(0, 0, 0, 0);
            }
        }
        public static void Show(Control item, Rectangle bound)
        {
            if (_ResizingForm == null)
            {
                _ResizingForm = new ResizingForm();
                _ResizingForm.Location = new Point(-2000, -2000);
                _ResizingForm.Size = new Size(0, 0);
                _ResizingForm.Show();
                Screen s = Screen.PrimaryScreen;
                Rectangle r = s.WorkingArea;

                
                _ResizingForm.Location = new System.Drawing.Point(0, 0);
                _ResizingForm.Size = new System.Drawing.Size(r.Width, r.Height);

                Bitmap bmp = new Bitmap(r.Width, r.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(0, 0), new Point(0, 0), new Size(r.Width, r.Height));
                }
                _ResizingForm.BackgroundImage = bmp;
                _ResizingForm.BoundItem = bound;
            }
            else
            {
                _ResizingForm.BoundItem = bound;
            }
        }

        public static void Close()
        {
            if (_ResizingForm != null)
            {
                _ResizingForm.Visible = false;
                // The background is fetched before the form is disposed so the bitmap can still be
                // released afterwards.
                Image bg = _ResizingForm.BackgroundImage;
                _ResizingForm.Dispose();
                if (bg != null)
                    bg.Dispose();
                _ResizingForm = null;
            }
        }
    }
}
