/*
 * Owner-drawn base list box for the header controls. The constructor sets a 20-pixel item height
 * and variable owner-draw mode, then turns on double-buffered painting. The DrawMode property is
 * hidden from the designer and the property grid, so derived lists keep that mode.
 */
namespace Melralia.Browser.Controls.Head
{
    using System.ComponentModel;
    using Melralia.Browser.Interop;
    using System.Windows.Forms;

    using Melralia.Common.Util;

    /// <summary>
    /// ListBoxBase에 대한 요약 설명입니다.
    /// </summary>
    [ToolboxItem(false)]
    internal class ListBoxBase : System.Windows.Forms.ListBox
    {
        /// <summary>
        /// ListBoxBase에 대한 summary입니다.
        /// </summary>
        public ListBoxBase()
        {
            this.InitializeControls();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void InitializeControls()
        {
            this.ItemHeight = 20;
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Redeclared only to change designer attributes: get and set pass straight to the base
        /// ListBox, so code can still change the mode at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            set
            {
                base.DrawMode = value;
            }
        }
    }
}
