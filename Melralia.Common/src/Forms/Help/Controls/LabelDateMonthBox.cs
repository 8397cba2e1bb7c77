/*
 * Builds a month-range input row of a start picker, a tilde label and an end picker to the right
 * of the caption area. InitializeComponent creates and adds the three children, and OnLayout then
 * positions them left to right, each centred vertically. The two string properties read and write
 * the pickers' text in the "####/##" mask form.
 */
using System;
using System.Drawing;

using System.Windows.Forms;


// Global Using
using Melralia.Common.Controls;

namespace Melralia.Common.Forms.Help.Controls
{
	/// <summary>
	/// Control of LabelDateMonthBox
	/// </summary>
	internal class LabelDateMonthBox : LabelBoxBase
	{
		#region Private/Protected Fields
		//
		// Controls
		private DatePicker _StartPicker;
		private DatePicker _EndPicker;
		private Label _Label;
		#endregion Private/Protected Fields

		#region +LabelDateMonthBox() - 생성자 입니다.
		/// <summary>
		/// Create instance of LabelDateMonthBox.
		/// </summary>
		public LabelDateMonthBox()
		{
			InitializeComponent();
		}
		public LabelDateMonthBox(QueryAction action) : base(action)
		{
			InitializeComponent();
		}
		#endregion +LabelDateMonthBox() - 생성자 입니다.

		#region Public Methods
		public bool Focus()
		{
			return _StartPicker.Focus();
		}
		public bool FocusStart()
		{
			return _StartPicker.Focus();
		}
		public bool FocusEnd()
		{
			return _EndPicker.Focus();
		}
		#endregion Public Methods

		#region #InitializeComponent() - Component들을 초기화 합니다.
		/// <summary>
		/// Initializes Components.
		/// </summary>
		private void InitializeComponent()
		{
			this._StartPicker = new Melralia.Common.Controls.DatePicker();
			this._StartPicker.CalendarBackColor = System.Drawing.Color.White;
			this._StartPicker.DayColor = System.Drawing.SystemColors.ControlText;
			this._StartPicker.FriDayColor = System.Drawing.Color.Blue;
			this._StartPicker.Location = new System.Drawing.Point(520, 384);
			this._StartPicker.Mask = "####/##";
			this._StartPicker.MaskBackColor = System.Drawing.SystemColors.Window;
			this._StartPicker.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
			this._StartPicker.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
			this._StartPicker.Modified = true;
			this._StartPicker.Name = "myPicker";
			this._StartPicker.PaddingCharacter = '_';
			this._StartPicker.PassivePromptCharacter = '_';
			this._StartPicker.PromptCharacter = '_';
			this._StartPicker.SelectedDayColor = System.Drawing.Color.FromArgb(253, 228, 153);
			this._StartPicker.ShowToDay = true;
			this._StartPicker.ShowTodayCircle = true;
			this._StartPicker.ShowUpDown = true;
			this._StartPicker.SunDayColor = System.Drawing.Color.Red;
			this._StartPicker.TabIndex = 1;
			this._StartPicker.TitleBackColor = System.Drawing.SystemColors.Control;
			this._StartPicker.TitleForeColor = System.Drawing.Color.Black;
			this._StartPicker.ToDayColor = System.Drawing.Color.Red;
			this._StartPicker.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
			this._StartPicker.UseKeyF3 = false;
			this._StartPicker.Value = new System.DateTime((long)0);
			this._StartPicker.Location  = new System.Drawing.Point(0  + 125, 2);
			this._StartPicker.Size = new System.Drawing.Size((int)70, (int)21);
			this.Controls.Add(this._StartPicker);

			this._Label = new System.Windows.Forms.Label();
			this._Label.Location = new System.Drawing.Point(0 + 200, 2);
			this._Label.Size = new System.Drawing.Size((int)20, (int)20);
			this._Label.TextAlign = ContentAlignment.MiddleCenter;
			this._Label.Text = "∼";
			this.Controls.Add(this._Label);

			this._EndPicker = new Melralia.Common.Controls.DatePicker();
			this._EndPicker.CalendarBackColor = System.Drawing.Color.White;
			this._EndPicker.DayColor = System.Drawing.SystemColors.ControlText;
			this._EndPicker.FriDayColor = System.Drawing.Color.Blue;
			this._EndPicker.Location = new System.Drawing.Point(520, 384);
			this._EndPicker.Mask = "####/##";
			this._EndPicker.MaskBackColor = System.Drawing.SystemColors.Window;
			this._EndPicker.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
			this._EndPicker.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
			this._EndPicker.Modified = true;
			this._EndPicker.Name = "myPicker";
			this._EndPicker.PaddingCharacter = '_';
			this._EndPicker.PassivePromptCharacter = '_';
			this._EndPicker.PromptCharacter = '_';
			this._EndPicker.SelectedDayColor = System.Drawing.Color.FromArgb(253, 228, 153);
			this._EndPicker.ShowToDay = true;
			this._EndPicker.ShowTodayCircle = true;
			this._EndPicker.ShowUpDown = true;
			this._EndPicker.SunDayColor = System.Drawing.Color.Red;
			this._EndPicker.TabIndex = 2;
			this._EndPicker.TitleBackColor = System.Drawing.SystemColors.Control;
			this._EndPicker.TitleForeColor = System.Drawing.Color.Black;
			this._EndPicker.ToDayColor = System.Drawing.Color.Red;
			this._EndPicker.TrailingForeColor = System.Drawing.SystemColors.ControlDark;
			this._EndPicker.UseKeyF3 = false;
			this._EndPicker.Value = new System.DateTime((long)0);
			this._EndPicker.Location = new System.Drawing.Point(0 + 225, 2);
			this._EndPicker.Size = new System.Drawing.Size((int)70, (int)21);
			this.Controls.Add(this._EndPicker);
		}
		#endregion #InitializeComponent() - Component들을 초기화 합니다.


		#region #OnLayout() - Control OnLayout 처리
		/// <summary>
		/// Steps x by 75 after the start picker and 30 after the label; with WidthSubject 100 and
		/// Height 25 the pickers land at (105, 2) and (210, 2), the label at (180, 2).
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			
			int height = this.Height;
			int x = this.WidthSubject + 5;

			// Controls.Add inside InitializeComponent can raise layout before later fields are
			// assigned, so each child is checked for null.
			if (null != _StartPicker)
			{
				_StartPicker.Location = new System.Drawing.Point(x, (height - _StartPicker.Height) / 2);
				x += 75;
			}

			if (null != _Label)
			{
				_Label.Location = new System.Drawing.Point(x, (height - _Label.Height) / 2);
				x += 30;
			}

			if (null != _EndPicker)
			{
				_EndPicker.Location = new System.Drawing.Point(x, (height - _EndPicker.Height) / 2);
			}
		}
		#endregion

		#region #DateStartStr / DateEndStr - Start and End Month Text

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

		#endregion #DateStartStr / DateEndStr
	}

}
