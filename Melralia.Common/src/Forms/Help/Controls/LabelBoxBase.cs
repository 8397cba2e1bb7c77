/*
 * Serves as the base for lookup controls. It creates a title label at the left edge and colours
 * its background by QueryAction. It keeps the label as tall as the control and exposes the label's
 * text, width and visibility so subclasses can place boxes beside it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
	#region 라벨과 텍스트박스로 구성된 컨트롤들을 위한 Base 클래스

	internal abstract class LabelBoxBase : ControlBoxBase
	{
		private LabelTitle _SubjectLabel;

		public LabelBoxBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The label starts with the Default colour, so any action value outside the three cases
		/// below keeps that colour.
		/// </summary>
		public LabelBoxBase(QueryAction action)
		{
			InitializeComponent();
			switch (action)
			{ 
				case QueryAction.Default:
					_SubjectLabel.BackColor = Color.FromArgb(225, 234, 255);
					break;
				case QueryAction.Check:
					_SubjectLabel.BackColor = Color.FromArgb(198, 255, 176);
					break;
				case QueryAction.RealTime:
					_SubjectLabel.BackColor = Color.FromArgb(247, 254, 177);
					break;
			}
		}


		/// <summary>
		/// Because this method is private, each class in the hierarchy runs its own copy, and the
		/// base constructor always runs before a subclass adds its boxes.
		/// </summary>
		private void InitializeComponent()
		{
			_SubjectLabel = new LabelTitle();
			_SubjectLabel.Location = new Point(0, 0);
			_SubjectLabel.Size = new Size(100, 20);
			_SubjectLabel.TabStop = false;
			_SubjectLabel.Text = "검색";
			_SubjectLabel.BackColor = Color.FromArgb(225, 234, 255);
			Controls.Add(_SubjectLabel);

			Size = new Size(375, 30);
			TabStop = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._SubjectLabel != null) this._SubjectLabel.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the height follows the control. The label's width stays at WidthSubject, which
		/// subclasses use to place their boxes to its right.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			int height = Height;
			if (_SubjectLabel != null) _SubjectLabel.Height = height;
			base.OnLayout(e);
		}

		[Description("타이틀 라벨의 텍스트를 설정하거나 가져옵니다."), Browsable(true)]
		public override string TextSubject
		{
			get { return _SubjectLabel.Text; }
			set { _SubjectLabel.Text = value; }
		}

		[Description("타이틀 라벨의 폭을 설정하거나 가져옵니다."), Browsable(true)]
		public int WidthSubject
		{
			get { return _SubjectLabel.Width; }
			set { _SubjectLabel.Width = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool LabelVisible
		{
			get { return _SubjectLabel.Visible; }
			set { _SubjectLabel.Visible = value; }
		}
	}
	#endregion
}
