namespace Melralia.Common.Forms.Help.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Melralia.Common.Forms.Resources.Controls;
    using Melralia.Common.BpControls;
    using Melralia.Common.Controls;
	using Melralia.Common.Controls.ListControl;

    internal class LabelSingleDateBox : LabelBoxBase
    {
        private Melralia.Common.Controls.DatePicker _StartPicker;

        public LabelSingleDateBox()
        {
            this.InitializeComponent();
        }

        public LabelSingleDateBox(QueryAction action) : base(action)
        {
            this.InitializeComponent();
        }

        public bool Focus()
        {
            return _StartPicker.Focus();
        }

        #region 속성
        [System.ComponentModel.Browsable(false)]
        public override string CodeValue
        {
            get { return _StartPicker.Text; }
            set { _StartPicker.Text = value; }
        }

        internal Melralia.Common.Controls.DatePicker StartPicker
        {
            get { return _StartPicker; }
        }
        #endregion

        private void InitializeComponent()
        {
            this._StartPicker = new Melralia.Common.Controls.DatePicker();
            this._StartPicker.CalendarBackColor = System.Drawing.Color.White;
            this._StartPicker.DayColor = System.Drawing.SystemColors.ControlText;
            this._StartPicker.FriDayColor = System.Drawing.Color.Blue;
            this._StartPicker.Location = new System.Drawing.Point(520, 384);
            this._StartPicker.Mask = "####/##/##";
            this._StartPicker.MaskBackColor = System.Drawing.SystemColors.Window;
            this._StartPicker.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this._StartPicker.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this._StartPicker.Modified = false;
            this._StartPicker.Name = "myPicker";
            this._StartPicker.PaddingCharacter = '_';
            this._StartPicker.PassivePromptCharacter = '_';
            this._StartPicker.PromptCharacter = '_';
            this._StartPicker.SelectedDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(228)))), ((int)(((byte)(153)))));
            this._StartPicker.ShowToDay = true;
            this._StartPicker.ShowTodayCircle = true;
            this._StartPicker.ShowUpDown = false;
            this._StartPicker.SunDayColor = System.Drawing.Color.Red;
            this._StartPicker.TabIndex = 1;
            this._StartPicker.TitleBackColor = System.Drawing.SystemColors.Control;
            this._StartPicker.TitleForeColor = System.Drawing.Color.Black;
            this._StartPicker.ToDayColor = System.Drawing.Color.Red;
            this._StartPicker.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
            this._StartPicker.UseKeyF3 = false;
            this._StartPicker.Value = new System.DateTime(((long)(0)));
            this._StartPicker.Location = new System.Drawing.Point(125, 2);
            this._StartPicker.Size = new System.Drawing.Size(85, 21);
            this.Controls.Add(this._StartPicker);
        }
        
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int height = this.Height;
            int offsetX = this.WidthSubject + 5;

            if (_StartPicker != null)
            {
                _StartPicker.Location = new Point(offsetX, (height - _StartPicker.Height) / 2);
                offsetX += 90;
            }
        }
    }
}
