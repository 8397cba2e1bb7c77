/*
 * Places one text box to the right of the caption area from LabelBoxBase and exposes its text as
 * CodeName and its read-only flag as ReadOnly. On every layout pass the box is centered vertically
 * and stretched to the control's width. Key presses in the box are forwarded through
 * KeyDownTextBox.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security;


namespace Melralia.Common.Forms.Help.Controls
{
    [ToolboxItem(false)]
    internal class LabelTextBox : LabelBoxBase
    {
        
        public LabelTextBox()
        {
            InitializeComponent();
        }

        public LabelTextBox(QueryAction action)
            : base(action)
        {
            InitializeComponent();
        }

        #region Override Property
        [Browsable(false)]
        public override string CodeName
        {
            get { return _NameBox.Text; }
            set { _NameBox.Text = value; }
        }

        /// <summary>
        /// Selects all text first, so typing replaces it.
        /// </summary>
        public bool Focus()
        {
            this._NameBox.SelectAll();
            return this._NameBox.Focus();
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get { return _NameBox.ReadOnly; }
            set { _NameBox.ReadOnly = value; }
        }

        #endregion

        #region Override Method

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_NameBox != null) _NameBox.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this._NameBox = new System.Windows.Forms.TextBox();

            this._NameBox.Location = new System.Drawing.Point(125, 2);
            this._NameBox.Size = new System.Drawing.Size(245, 20);
            this._NameBox.TextAlign = HorizontalAlignment.Left;
            this._NameBox.KeyDown += new KeyEventHandler(OnKeyDown);

            this.Controls.Add(this._NameBox);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int width = this.Width;
            int height = this.Height;

            if (_NameBox != null)
            {
                // With WidthSubject 120 and Width 370, the box starts at x=125 and gets width 240,
                // leaving a 5-pixel margin before and after it.
                this._NameBox.Location = new Point(this.WidthSubject + 5, (height - this._NameBox.Height) / 2);
                this._NameBox.Width = width - (this.WidthSubject + 10);
            }
        }
        #endregion

        public event KeyEventHandler KeyDownTextBox;

        /// <summary>
        /// The sender is this control, not the inner TextBox.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (this.KeyDownTextBox != null)
                this.KeyDownTextBox(this, e);
        }


        #region Variable
        private System.Windows.Forms.TextBox _NameBox;
        #endregion
    }
}
