using Melralia.Common.Controls;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
    internal class LabelSingleDateMonthBox : LabelBoxBase
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private Melralia.Common.Controls.DatePicker _StartPicker;
        public LabelSingleDateMonthBox()
        {
            InitializeComponent();
        }

        public LabelSingleDateMonthBox(QueryAction action)
            : base(action)
        {
            InitializeComponent();
        }

        public bool Focus()
        {
            return this._StartPicker.Focus();
        }

        [System.ComponentModel.Browsable(false)]
        public override string CodeValue
        {
            get  // To Program Values or To Save
            {
                return _StartPicker.Text;
            }
            set  // To Render Codes
            {
                this._StartPicker.Text = value;
            }
        }

        #region Component Designer generated code

        internal DatePicker StartPicker
        {
            get
            {
                return _StartPicker;
            }
        }

        private void InitializeComponent()
        {
            _StartPicker = new Melralia.Common.Controls.DatePicker();
            // 
            // myPicker
            // 
            _StartPicker.CalendarBackColor = System.Drawing.Color.White;
            _StartPicker.DayColor = System.Drawing.SystemColors.ControlText;
            _StartPicker.FriDayColor = System.Drawing.Color.Blue;
            _StartPicker.Location = new System.Drawing.Point(520, 384);
            _StartPicker.Mask = "####/##";
            _StartPicker.MaskBackColor = System.Drawing.SystemColors.Window;
            _StartPicker.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            _StartPicker.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            _StartPicker.Modified = false;
            _StartPicker.Name = "myPicker";
            _StartPicker.PaddingCharacter = '_';
            _StartPicker.PassivePromptCharacter = '_';
            _StartPicker.PromptCharacter = '_';
            _StartPicker.SelectedDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(228)))), ((int)(((byte)(153)))));
            _StartPicker.ShowToDay = true;
            _StartPicker.ShowTodayCircle = true;
            _StartPicker.ShowUpDown = true;
            _StartPicker.SunDayColor = System.Drawing.Color.Red;
            _StartPicker.TabIndex = 1;
            _StartPicker.TitleBackColor = System.Drawing.SystemColors.Control;
            _StartPicker.TitleForeColor = System.Drawing.Color.Black;
            _StartPicker.ToDayColor = System.Drawing.Color.Red;
            _StartPicker.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
            _StartPicker.UseKeyF3 = false;
            _StartPicker.Value = new System.DateTime(((long)(0)));
            this._StartPicker.Location = new System.Drawing.Point(125, 2);
            this._StartPicker.Size = new System.Drawing.Size(85, 21);

            this.Controls.Add(this._StartPicker);
        }

        #endregion

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int h = this.Height;
            int x = this.WidthSubject + 5;

            if (this._StartPicker != null)
            {
                _StartPicker.Location = new System.Drawing.Point(x, (h - _StartPicker.Height) / 2);
                x += 90;
            }
        }
    }
}
