/*
 * A toggle-style image control that never takes the focus through Tab. It paints one of four
 * images stretched to its full size, chosen by two flags: whether the mouse is over it and whether
 * it is in the clicked state. Mouse enter and leave update the hover flag, and each click flips
 * the clicked flag. Each of these handlers invalidates the control so OnPaint redraws with the new
 * pair of flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Selneza.FlexGrid.Note
{
	[ToolboxItem(false)]
	class ImageButton : Control
	{
		Image _NormalOn;				//	정상 Focus On 이미지
		Image _NormalOff;				//	정상 Focus Off 이미지
		Image _ClickedOn;				//	눌렸을 때 Focus On 이미지
		Image _ClickedOff;				//	눌렸을 때 Focus Off 이미지

		bool _IsMouseOver = false;		//	마우스가 Focus 되어있는지
		bool _IsClicked = false;		//	눌렸는지

		public ImageButton()
			: base()
		{
			this.TabStop = false;
		}

		public Image ImageNormalOn
		{
			set { _NormalOn = value; }
			get { return _NormalOn; }
		}
		public Image ImageNormalOff
		{
			set { _NormalOff = value; }
			get { return _NormalOff; }
		}
		public Image ImageClickedOn
		{
			set { _ClickedOn = value; }
			get { return _ClickedOn; }
		}
		public Image ImageClickedOff
		{
			set { _ClickedOff = value; }
			get { return _ClickedOff; }
		}
		
		
		/// <summary>
		/// Clicked plus hover draws ImageClickedOn, and clicked without hover draws
		/// ImageClickedOff. Not clicked uses ImageNormalOn or ImageNormalOff in the same way. If
		/// the chosen image is unset, nothing is drawn.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (_IsClicked)
			{
				if (_IsMouseOver)
				{
					if (_ClickedOn != null)
						e.Graphics.DrawImage(_ClickedOn, 0, 0, this.Width, this.Height);
				}
				else
				{
					if (_ClickedOff != null)
						e.Graphics.DrawImage(_ClickedOff, 0, 0, this.Width, this.Height);
				}
			}
			else
			{
				if (_IsMouseOver)
				{
					if (_NormalOn != null)
						e.Graphics.DrawImage(_NormalOn, 0, 0, this.Width, this.Height);
				}
				else
				{
					if (_NormalOff != null)
						e.Graphics.DrawImage(_NormalOff, 0, 0, this.Width, this.Height);
				}
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			_IsMouseOver = true;
			this.Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_IsMouseOver = false;
			this.Invalidate();
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Each click flips the state, so a second click returns the control to the normal images.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (_IsClicked)
				_IsClicked = false;
			else
				_IsClicked = true;

			this.Invalidate();
			// Click subscribers run after the state has flipped and the repaint has been
			// requested.
			base.OnClick(e);
		}
	}
}
