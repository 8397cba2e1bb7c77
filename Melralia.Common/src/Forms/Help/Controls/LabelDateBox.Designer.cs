namespace Melralia.Common.Forms.Help.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Melralia.Common.Forms.Resources.Controls;
    using Melralia.Common.BpControls;
    using Melralia.Common.Controls;
	using Melralia.Common.Controls.ListControl;

	internal class LabelDateBox : LabelBoxBase
	{
        private Melralia.Common.Controls.DatePicker _StartPicker;
        private Melralia.Common.Controls.DatePicker _EndPicker;
        private Label _Label;

		public LabelDateBox()
		{
			this.InitializeComponent();
		}

        public LabelDateBox(QueryAction action) : base(action)
        {
            this.InitializeComponent();
        }

        public bool Focus()
        {
            return _StartPicker.Focus();
        }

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

            this._Label = new Label();
            this._Label.Location = new Point(215, 2);
            this._Label.Size = new Size(20, 20);
            this._Label.TextAlign = ContentAlignment.MiddleCenter;
            this._Label.Text = "∼";
            this.Controls.Add(this._Label);

            this._EndPicker = new Melralia.Common.Controls.DatePicker();
            this._EndPicker.CalendarBackColor = System.Drawing.Color.White;
            this._EndPicker.DayColor = System.Drawing.SystemColors.ControlText;
            this._EndPicker.FriDayColor = System.Drawing.Color.Blue;
            this._EndPicker.Location = new System.Drawing.Point(520, 384);
            this._EndPicker.Mask = "####/##/##";
            this._EndPicker.MaskBackColor = System.Drawing.SystemColors.Window;
            this._EndPicker.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this._EndPicker.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this._EndPicker.Modified = false;
            this._EndPicker.Name = "myPicker";
            this._EndPicker.PaddingCharacter = '_';
            this._EndPicker.PassivePromptCharacter = '_';
            this._EndPicker.PromptCharacter = '_';
            this._EndPicker.SelectedDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(228)))), ((int)(((byte)(153)))));
            this._EndPicker.ShowToDay = true;
            this._EndPicker.ShowTodayCircle = true;
            this._EndPicker.ShowUpDown = false;
            this._EndPicker.SunDayColor = System.Drawing.Color.Red;
            this._EndPicker.TabIndex = 2;
            this._EndPicker.TitleBackColor = System.Drawing.SystemColors.Control;
            this._EndPicker.TitleForeColor = System.Drawing.Color.Black;
            this._EndPicker.ToDayColor = System.Drawing.Color.Red;
            this._EndPicker.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
            this._EndPicker.UseKeyF3 = false;
            this._EndPicker.Value = new System.DateTime(((long)(0)));
            this._EndPicker.Location = new System.Drawing.Point(240, 2);
            this._EndPicker.Size = new System.Drawing.Size(85, 21);
            this.Controls.Add(this._EndPicker);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int height = this.Height;
            int offsetX = this.WidthSubject;

            if (_StartPicker != null)
            {
                _StartPicker.Location = new Point(offsetX + 5, (height - _StartPicker.Height) / 2);
                offsetX += 90;
            }

            if (_Label != null)
            {
                _Label.Location = new Point(offsetX, (height - _Label.Height) / 2);
                offsetX += 20;
            }

            if (_EndPicker != null)
                _EndPicker.Location = new Point(offsetX, (height - _EndPicker.Height) / 2);
        }

        #region 속성
        public string DateStartStr
        {
            get { return _StartPicker.Text; }
            set { _StartPicker.Text = value; }
        }

        public string DateEndStr
        {
            get { return _EndPicker.Text; }
            set { _EndPicker.Text = value; }
        }

        #endregion
	}
}
