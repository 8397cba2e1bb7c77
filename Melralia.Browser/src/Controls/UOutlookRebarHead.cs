/*
 * Paints a header strip with an icon on the left, a tiled background image chosen by hover state
 * and `actionState`, and left-aligned text. Mouse handlers drive the private `State`, whose setter
 * invalidates on change. `OnPaint` then combines `State` with `actionState`. A click moves
 * `actionState` from Close to Open. While Open, every enabled state paints the "on" image with
 * border lines, so hover images only show while Close. `ActionState` can be set from outside to
 * change it back.
 */
using System;
using Melralia.BravoVex.Erpu.Resource;
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Browser.Controls
{
	[Serializable]
	internal class UOutlookRebarHead : System.Windows.Forms.Control, System.Windows.Forms.IButtonControl
	{
		public enum StateType
		{
			Normal		= 0,
			MouseOver	= 1,
			Pushed		= 2,
			Disabled	= 3
		}

		private const int R_WIDTH = 0;
		/// <summary>
		/// X offset where the background fill and the text start; the icon is drawn to the left of
		/// it.
		/// </summary>
		private int L_WIDTH = MainResource.UOutlookRebarHeadFontSpace;
		private StateType	state		= StateType.Normal;
		private OutlookActionState actionState = OutlookActionState.Close;
		private Image imgNormal;
		private Image imgOver;
		private Image imgClick;
		/// <summary>
		/// Backing field of `HeadIcon`.
		/// </summary>
		private Bitmap fa;

		public UOutlookRebarHead()
		{
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
				System.Windows.Forms.ControlStyles.ResizeRedraw |
				System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
				System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			InitializeControl();
		}

		private void InitializeControl()
		{
			imgNormal = MainResource.GM_PATT_OFF;
			imgOver = MainResource.GM_PATT_OVER;
			imgClick = MainResource.GM_PATT_ON;
		}
                
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (imgNormal != null)
					imgNormal.Dispose();
				if (imgOver != null)
					imgOver.Dispose();
				if (imgClick != null)
					imgClick.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Unlike a plain hover reset, re-enabling always returns to Normal.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if (!Enabled)
				State = StateType.Disabled;
			else
				State = StateType.Normal;

			base.OnEnabledChanged(e);
		}

		/// <summary>
		/// `base.OnMouseEnter` is not called, so `MouseEnter` subscribers are not notified.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			if (State == StateType.Disabled) return;
			State = StateType.MouseOver;
		}

		/// <summary>
		/// While Pushed, movement changes nothing. Because `HitTest` always returns true, any other
		/// move ends in MouseOver.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (State == StateType.Disabled)
				return;

			if (State == StateType.Pushed)
				return;

			if (HitTest(e.X, e.Y))
			{
				if (State != StateType.MouseOver)
					State = StateType.MouseOver;
			}
			else
				State = StateType.Normal;
		}

		/// <summary>
		/// Every point counts as inside, so the else branches that depend on it never run.
		/// </summary>
		private bool HitTest(int x, int y)
		{
			return true;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (State == StateType.Disabled)
				return;

			State = StateType.Normal;
		}

		/// <summary>
		/// The control takes focus before entering Pushed. `base.OnMouseDown` is not called, so
		/// `MouseDown` is not raised.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (State == StateType.Disabled)
				return;

			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			if (HitTest(e.X, e.Y))
			{
				Focus();
				State = StateType.Pushed;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (State == StateType.Disabled)
				return;

			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			if (HitTest(e.X, e.Y))
				State = StateType.MouseOver;
			else
				State = StateType.Normal;
		}

		/// <summary>
		/// A click only ever opens. Returning to Close happens solely through the `ActionState`
		/// setter, and the `Click` event is still raised either way.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (actionState == OutlookActionState.Close)
				actionState = OutlookActionState.Open;
			base.OnClick(e);
		}

		/// <summary>
		/// Disabled paints only text because `PaintDisabled` is empty. The 9-point regular font is
		/// created for each paint and disposed afterwards.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

            using (System.Drawing.Font font = new System.Drawing.Font(this.Font.FontFamily, 9f, System.Drawing.FontStyle.Regular))
			{
				switch (State)
				{
					case StateType.Disabled:
						DrawString(g, MainResource.UOutlookRebarHeadForeColor, font);
						PaintDisabled(g);
						break;
					case StateType.MouseOver:
						if (actionState == OutlookActionState.Open)
						{
							DrawImage(g, imgClick);
							DrawLine(g);
						}
						else
							PaintMouseOver(g);
						DrawString(g, MainResource.UOutlookRebarHeadForeColor, font);
						break;
					case StateType.Normal:
						if (actionState == OutlookActionState.Open)
						{
							DrawImage(g, imgClick);
							DrawLine(g);
						}
						else
							PaintNormal(g);
						DrawString(g, MainResource.UOutlookRebarHeadForeColor, font);
						break;
					case StateType.Pushed:
						if (actionState == OutlookActionState.Open)
						{
							DrawImage(g, imgClick);
							DrawLine(g);
						}
						else
							PaintMouseOver(g);
						DrawString(g, MainResource.UOutlookRebarHeadForeColor, font);
						break;
				}
			}
		}

		/// <summary>
		/// Draws a light line along the top edge and a white line at y = `Height`, both across the
		/// full width.
		/// </summary>
		private void DrawLine(System.Drawing.Graphics g)
		{
            using (System.Drawing.Pen topPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(211, 219, 227), 1))
                g.DrawLine(topPen, 0, 0, this.Width, 0);
            using (System.Drawing.Pen bottomPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 255, 255), 1))
                g.DrawLine(bottomPen, 0, this.Height, this.Width, this.Height);
		}

		private void DrawString(Graphics g, Color forecolor, Font font)
		{
			using (Brush brushs = new SolidBrush(forecolor))
			{
				// The text box starts at `L_WIDTH`, keeps 10 pixels free on the right, and is 3.5
				// pixels taller than the control. With `Height` 24, the centre line moves from 12
				// to 13.75.
				RectangleF r = new RectangleF(L_WIDTH, 0, Width - (L_WIDTH + 10), Height + 3.5F);
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(Text, font, brushs, r, sf);
				sf.Dispose();
			}
		}

		private void PaintDisabled(System.Drawing.Graphics graphics)
		{
		}

		private void PaintMouseOver(System.Drawing.Graphics g)
		{
			DrawImage(g, imgOver);
		}

		private void PaintNormal(System.Drawing.Graphics g)
		{
			DrawImage(g, imgNormal);
		}

		/// <summary>
		/// `HeadIcon` is drawn first at (10, 3.5) as 17×17, then the texture fills from `L_WIDTH`
		/// rightward. The icon stays visible only in the part left of `L_WIDTH`. `HeadIcon` must be
		/// set before painting, since `Graphics.DrawImage` rejects null.
		/// </summary>
		private void DrawImage(System.Drawing.Graphics g, System.Drawing.Image image)
		{
			g.DrawImage(HeadIcon, 10f, 3.5f, 17f, 17f);
			// Also assigned as `BackgroundImage`, so background painting uses the image of the
			// current state.
			BackgroundImage = image;
			TextureBrush textBurshNormal = new TextureBrush(image);
			g.FillRectangle(textBurshNormal, new System.Drawing.Rectangle(L_WIDTH, 0, Width - L_WIDTH, Height));
			textBurshNormal.Dispose();
		}

		/// <summary>
		/// The setter invalidates on every assignment, even when the value is unchanged.
		/// </summary>
		public OutlookActionState ActionState
		{
			get
			{
				return actionState;
			}
			set
			{
				actionState = value;
				Invalidate();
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
				if (value != base.Text)
				{
					base.Text = value;
					Invalidate();
				}
			}
		}

		private StateType State
		{
			get
			{
				return state;
			}
			set
			{
				if (value != state)
				{
					state = value;
					Invalidate();
				}
			}
		}

		public Bitmap HeadIcon { get => fa; set => fa = value; }

		/// <summary>
		/// Always reports `None`, and assignments are ignored.
		/// </summary>
		public DialogResult DialogResult
		{
			get
			{
				return System.Windows.Forms.DialogResult.None;
			}
			set
			{
			}
		}

		public void NotifyDefault(bool value)
		{
		}

		/// <summary>
		/// Goes through this class's `OnClick`, so it also opens the header, but only when the
		/// control can be selected.
		/// </summary>
		public void PerformClick()
		{
			if (CanSelect)
				this.OnClick(EventArgs.Empty);
		}
	}
}
