/*
 * Asks for one line of text, with an OK button docked below it. NodeName returns the typed text as
 * it is, and nothing stops it from being empty.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Forms.UserTestMenu {
    /// <summary>
    /// 새 메뉴 폴더 이름을 묻는 창
    /// </summary>
    internal class NodeNameDialog : Form {
        private TextBox _text = new TextBox();

        public NodeNameDialog() {
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            _text.Dock = DockStyle.Top;
            this.Text = "Menu";
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = ok;
            this.Controls.Add(_text);
            this.Controls.Add(ok);
        }

        /// <summary>
        /// Meant to be read after the dialog closes. OK and Enter both close it with
        /// DialogResult.OK.
        /// </summary>
        public string NodeName {
            get { return _text.Text; }
        }
    }
}
