// Stand-in for DevExpress.XtraLayout (DevExpress is not available here): a layout control holding
// captioned items and groups, enough for NeoWeb to walk it and translate the captions.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem
    {
        public BaseLayoutItem()
        {
            TextVisible = true;
        }

        public virtual bool IsGroup { get { return false; } }
        public bool TextVisible { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();

        public override bool IsGroup { get { return true; } }
        public List<BaseLayoutItem> Items { get { return _items; } }
    }

    public class LayoutControl : ContainerControl
    {
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();

        public List<BaseLayoutItem> Items { get { return _items; } }

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
        }
    }
}
