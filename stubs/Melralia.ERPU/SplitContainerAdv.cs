// Stand-in for Melralia.ERPU.Windows.Forms.SplitContainerAdv (outside control library, not
// available here): a WinForms SplitContainer whose panels and splitter paint with BrushInfo fills.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ERPU.Drawing;

namespace Melralia.ERPU.Windows.Forms
{
    public enum CollapsedPanel { None, Panel1, Panel2 }

    public enum FixedPanel { None, Panel1, Panel2 }

    public enum Style { Default, Black, Office2007 }

    /// <summary>
    /// A panel of SplitContainerAdv, filling the split container's own panel.
    /// </summary>
    public class SplitterPanelAdv : Panel
    {
        private BrushInfo _backgroundColor;

        public BrushInfo BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; if (value != null) BackColor = value.BeginColor; Invalidate(); }
        }
    }

    public class SplitContainerAdv : SplitContainer, ISupportInitialize
    {
        private readonly SplitterPanelAdv _panel1 = new SplitterPanelAdv();
        private readonly SplitterPanelAdv _panel2 = new SplitterPanelAdv();

        public SplitContainerAdv()
        {
            _panel1.Dock = DockStyle.Fill;
            _panel2.Dock = DockStyle.Fill;
            base.Panel1.Controls.Add(_panel1);
            base.Panel2.Controls.Add(_panel2);
        }

        public new SplitterPanelAdv Panel1 { get { return _panel1; } }
        public new SplitterPanelAdv Panel2 { get { return _panel2; } }

        /// <summary>Set when the collapsible panel was toggled by the user (the arrow on the splitter).</summary>
        public bool PanelToggled { get; set; }
        public CollapsedPanel CollapsedPanel { get; set; }
        public CollapsedPanel PanelToBeCollapsed { get; set; }
        public new FixedPanel FixedPanel
        {
            get { return (FixedPanel)(int)base.FixedPanel; }
            set { base.FixedPanel = (System.Windows.Forms.FixedPanel)(int)value; }
        }
        public Color HotExpandLine { get; set; }
        public Style Style { get; set; }
        public BrushInfo BackgroundColor { get; set; }
        public BrushInfo HotBackgroundColor { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackgroundColor != null)
                using (Brush brush = BackgroundColor.CreateBrush(SplitterRectangle)) e.Graphics.FillRectangle(brush, SplitterRectangle);
            else
                base.OnPaint(e);
        }
    }
}
