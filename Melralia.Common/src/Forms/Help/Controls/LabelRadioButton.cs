/*
 * Shows up to four mutually exclusive radio buttons next to the caption area of a LabelBoxBase and
 * keeps the chosen option as a string from "1" to "4". Setting Gubun picks the captions, which
 * buttons are visible, whether the second button is enabled and sometimes the default choice.
 * Setting CodeValue checks the matching button. When the check changes, the CheckedChanged handler
 * works out the value again and raises OnValChanged with it. OnLayout places the buttons in order
 * after WidthSubject, so their design-time positions are not used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
	internal class LabelRadioButton : LabelBoxBase
	{
		/// <summary>
		/// All four buttons are added to this control, so WinForms treats them as one group:
		/// checking one unchecks the others.
		/// </summary>
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private RadioButton radioButton4;

		/// <summary>
		/// Holds the current selection, "1" to "4". Both the CheckedChanged handler and the
		/// CodeValue setter write it.
		/// </summary>
		private string sel_val;
		/// <summary>
		/// Holds the last category passed to Gubun. It is stored only after SetGubun has already
		/// run.
		/// </summary>
		private string gubun;

		public delegate void ValChanged(object sender, string val); //대리자 선언
		public event ValChanged OnValChanged;

		#region 생성자, 소멸자
		public LabelRadioButton()
		{
			this.InitializeComponent();
		}

		public LabelRadioButton(QueryAction action) : base(action)
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// radioButton1 is checked before its handler is attached, so no event fires then. The
		/// CodeValue assignment at the end is what gives sel_val its starting value "1". The Point
		/// values set here are replaced by OnLayout.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// radioButton1
			//
			this.radioButton1 = new RadioButton();
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(158, 66);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
			this.Controls.Add(this.radioButton1);

			//
			// radioButton2
			//
			this.radioButton2 = new RadioButton();
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(258, 66);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabIndex = 1;
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
			this.Controls.Add(this.radioButton2);

			//
			// radioButton3
			//
			this.radioButton3 = new RadioButton();
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(258, 66);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.TabIndex = 2;
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
			this.Controls.Add(this.radioButton3);

			//
			// radioButton4
			//
			this.radioButton4 = new RadioButton();
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(458, 66);
			this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabIndex = 3;
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton4.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
			this.Controls.Add(this.radioButton4);

			this.CodeValue = "1";
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion 생성자, 소멸자

		#region 재정의 메소드
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			int width = this.Width;
			int height = this.Height;

			// Each button starts where the previous one ends, beginning 5 px after the caption
			// width and centred vertically. For example, WidthSubject 120, Height 24 and button
			// height 17 give X 125 and Y 3 (integer division). Hidden buttons still take their
			// width in this chain.
			if (this.radioButton1 != null) this.radioButton1.Location = new System.Drawing.Point(this.WidthSubject + 5, (height - this.radioButton1.Height) / 2);
			if (this.radioButton2 != null) this.radioButton2.Location = new System.Drawing.Point(this.radioButton1.Location.X + this.radioButton1.Width, (height - this.radioButton2.Height) / 2);
			if (this.radioButton3 != null) this.radioButton3.Location = new System.Drawing.Point(this.radioButton2.Location.X + this.radioButton2.Width, (height - this.radioButton3.Height) / 2);
			if (this.radioButton4 != null) this.radioButton4.Location = new System.Drawing.Point(this.radioButton3.Location.X + this.radioButton3.Width, (height - this.radioButton4.Height) / 2);

		}
		#endregion 재정의 메소드

		#region private 메소드
		/// <summary>
		/// Reads the value from whichever button is checked rather than from sender, so the value
		/// sent is the current selection. If no button is checked, sel_val keeps its previous
		/// value.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton1.Checked)
				sel_val = "1";
			else if (this.radioButton2.Checked)
				sel_val = "2";
			else if (this.radioButton3.Checked)
				sel_val = "3";
			else if (this.radioButton4.Checked)
				sel_val = "4";
			if (sel_val != null && this.OnValChanged != null) this.OnValChanged(this, sel_val);
		}

		/// <summary>
		/// Values other than "1" to "4", including null, leave the checked button unchanged, but
		/// the CodeValue setter still stores them.
		/// </summary>
		private void SetRadioButton(string val)
		{			
			string sel_val = val;
			if (sel_val != null)
			{
				switch (sel_val)
				{
					case "1" :
						this.radioButton1.Checked = true;
						break;
					case "2" :
						this.radioButton2.Checked = true;
						break;
					case "3" :
						this.radioButton3.Checked = true;
						break;
					case "4" :
						this.radioButton4.Checked = true;
						break;
				}
			}


		}
		#endregion private 메소드

		#region Property
		public string Gubun
		{
			set
			{
                // SetGubun runs before gubun is stored, so anything in it that reads Gubun sees
                // the previous category.
                SetGubun(value);
				gubun = value;
			}
			get
			{
				return gubun;
			}
		}

		public override string CodeValue
		{
			set
			{
				// Checking a button here can raise CheckedChanged, so OnValChanged may fire during
				// the assignment. Afterwards sel_val is set to value whether or not a button
				// matched.
				SetRadioButton(value);
				sel_val = value;
			}
			get
			{
				return sel_val;
			}
		}
        #endregion Property

        #region 구분 설정

        private void SetGubun(string val)
        {
            // Every category starts with only the first two buttons visible. The categories with
            // three or four options turn the others back on.
            radioButton3.Visible = false;
            radioButton4.Visible = false;
            radioButton2.Enabled = true;
            switch (val)
            {
                case "계정구분":
                    radioButton1.Text = Global.MainFrame.DD("연결계정만");
                    HelpQuery cls = new HelpQuery();
                    // When this configuration returns "1", the second option is disabled and the
                    // first is the only choice.
                    string scontrol = cls.GetAccountConfiguration("TP_ACCTNB", "0");
                    if (scontrol == "1")
                    {
                        radioButton2.Enabled = false;
                    }
                    
                    break;
                case "조회구분":
                    radioButton1.Text = Global.MainFrame.DD("연결계정만");
                    HelpQuery cls2 = new HelpQuery();
                    string scontrol2 = cls2.GetAccountConfiguration("TP_BUDGEACCT", "0");
                    if (scontrol2 == "1")
                    {
                        radioButton2.Enabled = false;
                    }
                    break;
                case "재직구분":
                    radioButton1.Text = Global.MainFrame.DD("재직");
                    break;
                case "예적금조회구분":
                    radioButton1.Text = Global.MainFrame.DD("회계단위");
                    break;
                case "결의구분":
                    radioButton1.Text = Global.MainFrame.DD("결의구분");
                    radioButton2.Text = Global.MainFrame.DD("전체");
                    CodeValue = "1";
                    break;
                case "연결계정":                    
                    radioButton1.Text = Global.MainFrame.DD("연결계정");
                    radioButton2.Text = Global.MainFrame.DD("전체");
                    HelpQuery cls3 = new HelpQuery();
                    string scontrol3 = cls3.GetAccountConfiguration("TP_BUDGEACCT", "0");
                    if (scontrol3 == "1")
                    {
                        radioButton2.Enabled = false;
                    }
                    // The configured default selects the first option for One and the second for
                    // All. Any other setting leaves the current selection as it is.
                    if (Melralia.G.Config.FI.예산도움창디폴트연결계정 == Melralia.AllOrOne.One)
                        CodeValue = "1";
                    else if (Melralia.G.Config.FI.예산도움창디폴트연결계정 == Melralia.AllOrOne.All)
                        CodeValue = "2";
                    
                    break;
                case "예산코드":
                    radioButton1.Text = Global.MainFrame.DD("연결사업계획");
                    break;
                case "사용여부":
                    radioButton3.Visible = true;
                    radioButton1.Text = Global.MainFrame.DD("사용");
                    radioButton2.Text = Global.MainFrame.DD("미사용");
                    radioButton3.Text = Global.MainFrame.DD("전체");
                    break;
                case "계정레벨":
                    radioButton3.Visible = true;
                    radioButton4.Visible = true;

                    radioButton1.Text = Global.MainFrame.DD("과목");
                    radioButton2.Text = Global.MainFrame.DD("항목");
                    radioButton3.Text = Global.MainFrame.DD("세목");
                    radioButton4.Text = Global.MainFrame.DD("전체");
                    break;
                case "반품여부":
                    radioButton3.Visible = true;
                    radioButton1.Text = Global.MainFrame.DD("전체");
                    radioButton2.Text = Global.MainFrame.DD("정상");
                    radioButton3.Text = Global.MainFrame.DD("반품");
                    break;
            }

            // Categories with two options always get "전체" (passed through Global.MainFrame.DD) as
            // the second caption here, replacing any caption set in the switch.
            if (val != "사용여부" && val != "계정레벨" && val != "반품여부")
                radioButton2.Text = Global.MainFrame.DD("전체");            
        }

        #endregion
    }
}
