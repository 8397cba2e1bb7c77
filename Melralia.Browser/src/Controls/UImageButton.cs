/*
 * Draws a button from three images per state: a left cap, a middle pattern stretched between the
 * caps, and a right cap, with bold centred text on top. Mouse and enabled-change handlers move the
 * private `State`, and each real change calls `Invalidate`. `OnPaint` then chooses the image
 * triple for that state and hands it to `CreateAndPaintCachedImage`, which also picks the text
 * colour. `OnClick` only passes the click on while the button is pressed, whereas `PerformClick`
 * raises it directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Controls
{
	internal class UImageButton : Control, IButtonControl
	{
		private enum States
		{
			Disabled = 0, Normal = 1, MouseOver = 2, Pushed = 3
		}

		#region Private Member Variables
		private Image	_imageLeftClick;
		private Image	_imageLeftDisable;
		private Image	_imageLeftNormal;
		private Image	_imageLeftOver;
		private Image	_imagePatternClick;
		private Image	_imagePatternDisable;
		private Image	_imagePatternNormal;
		private Image	_imagePatternOver;
		private Image	_imageRightClick;
		private Image	_imageRightDisable;
		private Image	_imageRightNormal;
		private Image	_imageRightOver;
		/// <summary>
		/// Starts as Normal. It only becomes Disabled once `OnEnabledChanged` runs.
		/// </summary>
		private States	_State				= States.Normal;
		#endregion

		#region Public Construtors
		public UImageButton()
		{
			// `SupportsTransparentBackColor` has to be on before the constructor assigns
			// `Color.Transparent` to `BackColor`, since WinForms rejects a transparent back colour
			// otherwise.
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);

			_imageLeftClick		= ControlResource.BT_POP_LEFT_C;
			_imageLeftDisable	= ControlResource.BT_POP_LEFT_D;
			_imageLeftNormal	= ControlResource.BT_POP_LEFT_N;
			_imageLeftOver		= ControlResource.BT_POP_LEFT_O;

			_imagePatternClick	= ControlResource.BT_POP_PATTERN_C;
			_imagePatternDisable= ControlResource.BT_POP_PATTERN_D;
			_imagePatternNormal	= ControlResource.BT_POP_PATTERN_N;
			_imagePatternOver	= ControlResource.BT_POP_PATTERN_O;

			_imageRightClick		= ControlResource.BT_POP_RIGHT_C;
			_imageRightDisable		= ControlResource.BT_POP_RIGHT_D;
			_imageRightNormal		= ControlResource.BT_POP_RIGHT_N;
			_imageRightOver			= ControlResource.BT_POP_RIGHT_O;


			Margin					= new Padding(0);
			BackColor				= Color.Transparent;
			Cursor					= Cursors.Hand;
		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Painting reads the width and height of these images, so they must be assigned again
		/// before the next paint after this runs.
		/// </summary>
		protected void FlushCache()
		{
			_imageLeftClick		= null;
			_imageLeftDisable	= null;
			_imageLeftNormal	= null;
			_imageLeftOver		= null;
			_imagePatternClick	= null;
			_imagePatternDisable= null;
			_imagePatternNormal	= null;
			_imagePatternOver	= null;
			_imageRightClick	= null;
			_imageRightDisable	= null;
			_imageRightNormal	= null;
			_imageRightOver		= null;
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
			// Re-enabling only resets a Disabled button. Any other state is left as it is.
			if (!Enabled)
				State			= States.Disabled;
			else if (Enabled && State == States.Disabled)
				State			= States.Normal;

			base.OnEnabledChanged(e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (State == States.Disabled)
				return;

			// Moving outside the bounds resets to Normal even during a press. Inside the bounds,
			// Pushed is kept while any other state becomes MouseOver.
			if (HitTest(e.X, e.Y))
			{
				if (State != States.Pushed)
					State		= States.MouseOver;
			}
			else State			= States.Normal;
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (State != States.Disabled)
				State			= States.Normal;
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (State == States.Disabled)
				return;

			// Only a left press inside the bounds pushes the button. `base.OnMouseDown` is called
			// only then, so the `MouseDown` event does not fire for other presses.
			if (HitTest(e.X, e.Y))
				if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
				{
					State		= States.Pushed;
					base.OnMouseDown(e);
				}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (State == States.Disabled)
				return;

			// Without focus the button always returns to Normal. With focus, only a left release
			// changes the state, to MouseOver or Normal depending on where it happened.
			if (!Focused)
			{
				State			= States.Normal;
			}
			else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if (HitTest(e.X, e.Y))
					State		= States.MouseOver;
				else State		= States.Normal;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			switch (State)
			{
				case States.Disabled:
					CreateAndPaintCachedImage(_imageLeftDisable, _imagePatternDisable, _imageRightDisable
						, e.Graphics);
					break;
				case States.Normal:
					CreateAndPaintCachedImage(_imageLeftNormal, _imagePatternNormal, _imageRightNormal
						, e.Graphics);
					break;
				case States.MouseOver:
					CreateAndPaintCachedImage(_imageLeftOver, _imagePatternOver, _imageRightOver
						, e.Graphics);
					break;
				case States.Pushed:
					CreateAndPaintCachedImage(_imageLeftClick, _imagePatternClick, _imageRightClick
						, e.Graphics);
					break;
			}
		}
		/// <summary>
		/// A click is forwarded only while Pushed, so a click that did not start with a left press
		/// on the button raises nothing.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (State == States.Pushed)
				base.OnClick(e);
		}
		#endregion

		#region Protected virtuals
		/// <summary>
		/// Treats the whole client area as the hit area; subclasses can narrow it.
		/// </summary>
		protected virtual bool HitTest(int X, int Y)
		{
			return X >= 0 && Y >= 0 && X < Size.Width && Y < Size.Height;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Centres a strip as tall as the pattern image vertically. For example, a height of 30 and
		/// a pattern of 22 gives y = 4. With a width of 100 and 5-pixel caps, the pattern fills x =
		/// 5 to 95.
		/// </summary>
		private void CreateAndPaintCachedImage(Image imageLeft, Image imagePattern, Image imageRight, Graphics g)
		{
			Rectangle bounds	= new Rectangle(0, (this.ClientRectangle.Height - imagePattern.Height) / 2
				, this.ClientRectangle.Width, imagePattern.Height);
			Rectangle boundsPattern = new Rectangle(bounds.X + imageLeft.Width, bounds.Y
				, bounds.Width - imageRight.Width - imageLeft.Width, bounds.Height);
			System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
			// The pattern is scaled into `boundsPattern`, and this wrap mode sets how pixels
			// beyond the source edges are sampled during that scaling.
			attr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);

			g.DrawImage(imagePattern, boundsPattern, 0, 0, imagePattern.Width, imagePattern.Height
				, GraphicsUnit.Pixel, attr);
			attr.Dispose();
			// The caps are drawn after the middle so they sit over its ends. The right cap is
			// placed from `bounds.Width` alone, which works because `bounds.X` is 0.
			g.DrawImage(imageLeft, bounds.X, bounds.Y, imageLeft.Width, imageLeft.Height);
			g.DrawImage(imageRight, bounds.Width - imageRight.Width, bounds.Y, imageRight.Width
				, imageRight.Height);

			// Every `States` value has its own case below, so this starting colour is always
			// replaced.
			Color clrText		= Color.FromArgb(90, 101, 126);
			switch (State)
			{
				case States.Disabled:
					clrText		= Color.FromArgb(146, 146, 146);
					break;
				case States.Normal:
					clrText		= Color.FromArgb(89, 100, 125);
					break;
				case States.MouseOver:
				case States.Pushed:
					clrText		= Color.FromArgb(255, 255, 255);
					break;
			}
			StringFormat format	= new StringFormat();
			// `Show` underlines the character after an &. The width is therefore measured with the
			// & removed so the centring matches what is drawn.
			format.HotkeyPrefix	= System.Drawing.Text.HotkeyPrefix.Show ;

			// Only the family of the control's `Font` is used. The size is fixed at 9 points and
			// the style is bold.
			Font font = new Font(this.Font.FontFamily, 9, FontStyle.Bold);
			using (Brush brush = new SolidBrush(clrText))
				g.DrawString(Text, font, brush
					, (bounds.Width - g.MeasureString(Text.Replace("&", ""), font).Width) / 2 + bounds.X
					, (bounds.Height - g.MeasureString(Text, font).Height) / 2 + bounds.Y + 1
					, format);
			format.Dispose();
			font.Dispose();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The setter repaints only on a real change, so reassigning the current state costs
		/// nothing.
		/// </summary>
		private States State
		{
			get
			{
				return _State;
			}
			set
			{
				if (_State != value)
				{
					_State		= value;
					Invalidate();
				}
			}
		}
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				if (!base.Text.Equals(value))
				{
					base.Text	= value;
					Invalidate();
				}
			}
		}
		#endregion

		#region IButtonControl 멤버

		/// <summary>
		/// Stored and returned only; the control itself never reads it.
		/// </summary>
		private DialogResult _DialogResult;

		public DialogResult DialogResult
		{
			get
			{
				return _DialogResult;
			}
			set
			{
				_DialogResult = value;
			}
		}

		public void NotifyDefault(bool value)
		{
			OnNotifyDefault(value);
		}

		/// <summary>
		/// Empty virtual hook reached through `NotifyDefault`; subclasses can react to becoming the
		/// default button.
		/// </summary>
		public virtual void OnNotifyDefault(bool value)
		{
		}

		/// <summary>
		/// Calls `base.OnClick` directly, skipping the Pushed check in `OnClick` and leaving
		/// `State` unchanged.
		/// </summary>
		public void PerformClick()
		{
			base.OnClick(EventArgs.Empty);
		}

		#endregion
	}
}
