// Stand-in for DevExpress.Utils.ToolTipController (DevExpress is not available here): shows the
// hint in a plain WinForms ToolTip, with DevExpress' <tag> markup removed.
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip }

    public enum DefaultBoolean { True, False, Default }

    public enum ToolTipLocation { Default, BottomLeft, BottomRight, BottomCenter, RightCenter, RightTop, RightBottom, TopLeft, TopRight, TopCenter, LeftCenter }

    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private Control _control;

        public ToolTipController() { }

        public ToolTipController(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public ToolTipType ToolTipType { get; set; }
        public DefaultBoolean CloseOnClick { get; set; }
        public bool ShowBeak { get; set; }
        public int AutoPopDelay { get; set; }
        public bool Rounded { get; set; }
        public bool AllowHtmlText { get; set; }

        /// <summary>
        /// Only RightCenter moves the hint beside the control; every other location puts it below
        /// the left edge, and tags are stripped even with AllowHtmlText set, where DevExpress would
        /// render them as formatting.
        /// </summary>
        public void ShowHint(string toolTip, string title, Control control, ToolTipLocation location)
        {
            HideHint();
            _control = control;
            _toolTip.ToolTipTitle = Regex.Replace(title ?? string.Empty, "<[^>]*>", string.Empty);
            int x = location == ToolTipLocation.RightCenter ? control.Width : 0;
            int y = location == ToolTipLocation.RightCenter ? control.Height / 2 : control.Height;
            _toolTip.Show(Regex.Replace(toolTip ?? string.Empty, "<[^>]*>", string.Empty), control, x, y, AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        public void HideHint()
        {
            if (_control != null) _toolTip.Hide(_control);
            _control = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
