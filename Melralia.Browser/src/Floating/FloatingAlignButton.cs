/*
 * Lays out two 39-by-23 buttons side by side. Each button's click is raised again as this
 * control's own event, with this control as the sender.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Browser.Floating
{
    /// <summary>
    /// 떠 있는 창의 단추 두 개: 화면 인쇄(ClickCapture), 탭으로 되돌리기(ClickRestore)
    /// </summary>
    internal class FloatingAlignButton : UserControl
    {
        public event EventHandler ClickCapture;
        public event EventHandler ClickRestore;

        public FloatingAlignButton()
        {
            Button capture = new Button();
            Button restore = new Button();
            capture.SetBounds(0, 0, 39, 23);
            restore.SetBounds(39, 0, 39, 23);
            // The null check lets a click pass with no effect while no handler is attached.
            capture.Click += delegate(object sender, EventArgs e) { if (ClickCapture != null) ClickCapture(this, e); };
            restore.Click += delegate(object sender, EventArgs e) { if (ClickRestore != null) ClickRestore(this, e); };
            this.Controls.Add(capture);
            this.Controls.Add(restore);
        }
    }
}
