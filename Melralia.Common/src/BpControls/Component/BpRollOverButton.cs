/*
 * Draws an image button whose picture follows a four-state machine (Normal, MouseOver, Pushed,
 * Disabled) driven by the mouse and Enabled handlers. Every state change goes through the State
 * property, which repaints only when the value differs. OnPaint then calls the per-state paint
 * method, either directly or through a temporary bitmap when CacheImages is on. A left press
 * inside the HitTest area sets Pushed, and OnClick forwards a click only while Pushed. RaiseClick
 * copies DialogResult to the owning form before raising Click, and PerformClick reaches it
 * directly unless the button is Disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Common.BpControls.Component
{
	/// <summary>
	/// A raised or flush style button with an image.
	/// </summary>
	internal class BpRollOverButton : System.Windows.Forms.Control, IButtonControl
	{
		/// <summary>
		/// Disabled is left only through OnEnabledChanged; the mouse handlers return early while it
		/// is set.
		/// </summary>
		enum States{Normal, MouseOver, Pushed, Disabled}
		delegate void ClientPaintMethod(Graphics g);

		#region 생성자 & 전역변수
		#region 전역변수
		/// <summary>
		/// These four fields are both what the paint methods draw and what OnPaint passes as cached
		/// images; FlushCache clears all of them.
		/// </summary>
		Image _ClickImage;
		Image _DisabledImage;
		Image _NormalImage;
		Image _OverImage;
		States _State = States.Normal;
		/// <summary>
		/// When true, OnPaint renders through CreateAndPaintCachedImage instead of painting
		/// straight to the screen.
		/// </summary>
		bool cacheImages = true;
		DialogResult _DialogResult = DialogResult.None;
		#endregion

		#region 생성자
		public BpRollOverButton()
		{
			// Double buffering and full user painting avoid flicker on state repaints, and
			// ResizeRedraw repaints after the NormalImage setter resizes the control.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | 
				ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.Margin = new Padding(0);
			this.Cursor = Cursors.Hand;
		}

		#endregion
		#endregion

		#region 함수부
		#region 공개
		/// <summary>
		/// Nulls the same fields the image properties expose, so nothing is drawn until new images
		/// are assigned.
		/// </summary>
		protected void FlushCache()
		{
			this._NormalImage = null;
			this._OverImage = null;
			this._ClickImage = null;
			this._DisabledImage = null;
		}
		#endregion

		#region 보호
		protected override void OnPaint(PaintEventArgs e)
		{
			if(!this.cacheImages)
			{
				switch (this.State)
				{
					case BpRollOverButton.States.Normal: this.PaintNormal(e.Graphics);break;
					case BpRollOverButton.States.MouseOver: this.PaintMouseOver(e.Graphics);break;
					case BpRollOverButton.States.Pushed: this.PaintPushed(e.Graphics);break;
					case BpRollOverButton.States.Disabled: this.PaintDisabled(e.Graphics);break;
				}
			}
			else
			{
				// With caching on, a non-null state image is drawn as-is at its own size. A null
				// one is rendered by the paint method into a control-sized bitmap, so MouseOver
				// with no over image shows the normal image there.
				switch (this.State)
				{
					case BpRollOverButton.States.Normal: this.CreateAndPaintCachedImage(this._NormalImage, new ClientPaintMethod(this.PaintNormal), e.Graphics);break;
					case BpRollOverButton.States.MouseOver: this.CreateAndPaintCachedImage(this._OverImage, new ClientPaintMethod(this.PaintMouseOver), e.Graphics);break;
					case BpRollOverButton.States.Pushed: this.CreateAndPaintCachedImage(this._ClickImage, new ClientPaintMethod(this.PaintPushed), e.Graphics);break;
					case BpRollOverButton.States.Disabled: this.CreateAndPaintCachedImage(this._DisabledImage, new ClientPaintMethod(this.PaintDisabled), e.Graphics);break;
				}
			}
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
			// Re-enabling resets only a Disabled state, and base runs afterwards so handlers see
			// the updated state.
			if(!this.Enabled)
				this.State = States.Disabled;
			else if(this.Enabled && this.State == BpRollOverButton.States.Disabled)
				this.State = States.Normal;
			base.OnEnabledChanged (e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if(this.State == States.Disabled)
				return;

			// Moving out of the hit area while pushed drops back to Normal, so a release after
			// that raises no click.
			if(this.HitTest(e.X, e.Y))
			{
				if(State!=States.Pushed)
					State = States.MouseOver;
			}
			else
				State = States.Normal;
		}
		protected virtual bool HitTest(int X, int Y)
		{
			if(this._NormalImage==null)
				return false;
			// Only upper bounds are checked, widened by 10 and 2 pixels. With a 32x16 normal
			// image, (41,17) hits while (42,5) misses.
			return (X < this._NormalImage.Width + 10  && Y < this._NormalImage.Height + 2);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if(this.State == States.Disabled)
				return;
				
			State = States.Normal;
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(this.State == States.Disabled)
				return;
			
			if(this.HitTest(e.X, e.Y))
			{
				// Only a left press inside the hit area enters Pushed and reaches base, so
				// MouseDown subscribers never see other presses.
				if((e.Button & MouseButtons.Left) == MouseButtons.Left)
				{
					State = States.Pushed;
					base.OnMouseDown(e);
				}
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if(this.State == States.Disabled)
				return;
			
			// Losing focus during the press cancels it back to Normal.
			if(!this.Focused)
			{
				State = States.Normal;
				return;
			}
			if((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if(this.HitTest(e.X, e.Y))
					State = States.MouseOver;
				else
					State = States.Normal;
			}
		}
		protected override void OnClick(EventArgs e)
		{
			// A click is forwarded only while the state is still Pushed, so presses outside the
			// hit area or with other buttons raise no Click.
			if(State == States.Pushed)
			{
				this.RaiseClick(e);
			}
		}
		#endregion

		#region 비공개
		void RaiseClick(EventArgs e)
		{
			Form form = this.FindForm();
			// The form's DialogResult is set before Click fires; None leaves the form untouched.
			if(form != null && this._DialogResult != DialogResult.None)
				form.DialogResult = this._DialogResult;
			base.OnClick(e);
		}
		void CreateAndPaintCachedImage(Image image, ClientPaintMethod paintMethod, Graphics g)
		{
			bool created = false;
			if (image == null)
			{
				// The bitmap lives only for this paint call and is disposed after drawing, so
				// nothing is stored in the image fields.
				image = new Bitmap(Width, Height);
				created = true;
				Graphics clientDc = Graphics.FromImage(image);
				paintMethod(clientDc);
				clientDc.Dispose();
			}
			g.DrawImage (image, new Rectangle(0,0,image.Width, image.Height));
			if (created)
				image.Dispose();
		}
		#endregion

		#region 재정의
		protected virtual void PaintNormal(Graphics g)
		{
			if(this._NormalImage != null)
				g.DrawImageUnscaled(this._NormalImage, new Point(0, 0));
		}
		protected virtual void PaintMouseOver(Graphics g)
		{
			if(this._OverImage != null)
			{
				g.DrawImageUnscaled(this._OverImage, new Point(0, 0));
			}
				// Draw NormalImage when no over image is set.
			else if(this._NormalImage != null)
			{
				g.DrawImageUnscaled(this._NormalImage, new Point(0, 0));
			}
		}

		protected virtual void PaintPushed(Graphics g)
		{
			// Falls back from the pushed image to the over image to the normal image, drawing each
			// at its own pixel size.
			if(this._ClickImage != null)
				g.DrawImage(this._ClickImage, new Rectangle(0,0,this._ClickImage.Width, this._ClickImage.Height));
			else if(this._OverImage != null)
				g.DrawImage(this._OverImage, new Rectangle(0,0,this._OverImage.Width, this._OverImage.Height));
			else if(this._NormalImage != null)
				g.DrawImage(this._NormalImage, new Rectangle(0,0,this._NormalImage.Width, this._NormalImage.Height));
		}

		protected virtual void PaintDisabled(Graphics g)
		{
			if(this._DisabledImage != null)
				g.DrawImageUnscaled(this._DisabledImage, new Point(0, 0));
			else
			{
				// If using NormalImage for disabled image generate grayscale.
				if(this._NormalImage != null)
				{
					// Without a disabled image, a grayed copy of the normal image is drawn, using
					// BackColor as the background.
					ControlPaint.DrawImageDisabled(g, this._NormalImage, 0, 0, this.BackColor);
				}
			}
		}
		#endregion
		#endregion

		#region Property
		public Image NormalImage
		{
			get
			{
				return this._NormalImage;
			}
			set
			{
				this._NormalImage = value;
				// Assigning a normal image resizes the control to match it; the other image
				// setters neither resize nor repaint.
				if(this._NormalImage != null)
					this.Size = new Size(this._NormalImage.Size.Width, this._NormalImage.Size.Height);
				Invalidate();
			}
		}
		public Image MouseOverImage
		{
			get
			{
				return this._OverImage;
			}
			set
			{
				this._OverImage = value;
			}
		}
		public Image PushedImage
		{
			get
			{
				return this._ClickImage;
			}
			set
			{
				this._ClickImage = value;
			}
		}
		public Image DisabledImage
		{
			get
			{
				return this._DisabledImage;
			}
			set
			{
				this._DisabledImage = value;
			}
		}
		private States State
		{
			get
			{
				return this._State;
			}
			set
			{
				// Skipping equal values avoids a repaint on every mouse move within the same
				// state.
				if(this._State != value)
				{
					this._State = value;
					Invalidate();
				}
			}
		}

		#region BrowsableDisabled Property
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			// Assignments are ignored, so Text keeps its base value and stays hidden from the
			// designer.
			set
			{
			}
		}
		#endregion

		public bool CacheImages
		{
			get
			{
				return this.cacheImages;
			}
			set
			{
				this.cacheImages = value;
			}
		}
		public DialogResult DialogResult
		{
			get
			{
				return this._DialogResult;
			}
			set
			{
				this._DialogResult = value;
			}
		}
		#endregion

		#region 인터페이스 구현
		#region IButtonControl 멤버
		public void NotifyDefault(bool value)
		{
			OnNotifyDefault(value);
		}
		/// <summary>
		/// Default-button notifications are accepted but do nothing here.
		/// </summary>
		public virtual void OnNotifyDefault(bool value)
		{
		}
		public void PerformClick()
		{
			// Unlike a mouse click, this does not need Pushed; only Disabled blocks it.
			if(State != States.Disabled)
				this.RaiseClick(EventArgs.Empty);
		} 
		#endregion
		#endregion
	}
}
