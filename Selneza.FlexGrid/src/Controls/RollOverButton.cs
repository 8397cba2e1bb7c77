/*
 * A clickable image button that paints one of four images according to whether the pointer is
 * away, over it, pressing it or the control is disabled. Mouse and enabled-state handlers set the
 * private State property, which repaints only when the value changes, and OnPaint picks the
 * matching paint method. Missing state images fall back to the over or normal image, and the
 * disabled look can be drawn grayed from the normal image. A click counts only while the state is
 * Pushed, and it can also set the owning form's DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Controls
{
    internal class RollOverButton : Control, IButtonControl
    {
        /// <summary>
        /// Signature shared by the four state paint methods, so OnPaint can pass any of them to
        /// CreateAndPaintCachedImage.
        /// </summary>
        private delegate void ClientPaintMethod(Graphics g);

        private  Image _ClickImage;
        private Image _DisabledImage;
        private Image _NormalImage;
        private Image _OverImage;
        private DialogResult _DialogResult;

        /// <summary>
        /// Drives which image is drawn; handlers move between these values and every change goes
        /// through State.
        /// </summary>
        private enum States
        {
            Normal = 0,
            MouseOver,
            Pushed,
            Disabled
        }

        private States _State = States.Normal;
        private bool cacheImages = true;

        public RollOverButton()
            : base()
        {
            // The control draws everything itself through OnPaint, repaints on resize and is
            // double buffered to avoid flicker while the state changes.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer
                , true);

            this.Margin = new Padding(0);
            this.Cursor = Cursors.Hand;
        }


        /// <summary>
        /// Sets all four state image fields to null, including images assigned through the public
        /// properties, so later paints draw nothing until NormalImage is set again.
        /// </summary>
        protected void FlushCache()
        {
            _NormalImage = null;
            _OverImage = null;
            _ClickImage = null;
            _DisabledImage = null;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // With caching off the chosen paint method draws straight onto the control's Graphics.
            if (!cacheImages)
            {
                switch (State)
                {
                    case States.Normal:
                        PaintNormal(e.Graphics);
                        break;
                    case States.MouseOver:
                        PaintMouseOver(e.Graphics);
                        break;
                    case States.Pushed:
                        PaintPushed(e.Graphics);
                        break;
                    case States.Disabled:
                        PaintDisabled(e.Graphics);
                        break;
                }
            }
            else
            {
                // With caching on, a state whose image field is set is drawn straight from that
                // image; otherwise its paint method renders into a temporary bitmap first.
                switch (State)
                {
                    case States.Normal:
                        CreateAndPaintCachedImage(_NormalImage, PaintNormal, e.Graphics);
                        break;
                    case States.MouseOver:
                        CreateAndPaintCachedImage(_OverImage, PaintMouseOver, e.Graphics);
                        break;
                    case States.Pushed:
                        CreateAndPaintCachedImage(_ClickImage, PaintPushed, e.Graphics);
                        break;
                    case States.Disabled:
                        CreateAndPaintCachedImage(_DisabledImage, PaintDisabled, e.Graphics);
                        break;
                }
            }
        }

        #region Event Handlers

        protected override void OnEnabledChanged(EventArgs e)
        {
            // State is updated before the base call, so the repaint reflects the new enabled
            // value.
            if (!Enabled)
                State = States.Disabled;
            else if (Enabled && State == States.Disabled)
                State = States.Normal;
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // A disabled button ignores pointer movement and keeps its disabled look.
            if (State == States.Disabled)
                return;

            // Moving outside the hit area drops even a pressed button back to Normal, while inside
            // the area a pressed button stays Pushed.
            if (HitTest(e.X, e.Y))
            {
                if (State != States.Pushed)
                    State = States.MouseOver;
            }
            else
                State = States.Normal;
        }

        /// <summary>
        /// The hit area is measured from the top-left and extends 10 pixels wider and 2 taller than
        /// the normal image: for a 32x16 image a point hits when X &lt; 42 and Y &lt; 18. Without a
        /// normal image nothing hits.
        /// </summary>
        protected virtual bool HitTest(int X, int Y)
        {
            if (_NormalImage == null)
                return false;

            return X < (_NormalImage.Width + 10) && Y < (_NormalImage.Height + 2);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (State != States.Disabled)
                State = States.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Presses outside the hit area or with other buttons leave the state alone and do not
            // raise the MouseDown event.
            if (State== States.Disabled)
                return;

            if (HitTest(e.X, e.Y))
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    State = States.Pushed;
                    base.OnMouseDown(e);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (State == States.Disabled)
                return;

            // On release the state returns to Normal, or to MouseOver when the pointer is still
            // inside the hit area.
            if (!Focused)
            {
                State = States.Normal;
            }
            else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (HitTest(e.X, e.Y))
                    State = States.MouseOver;
                else
                    State = States.Normal;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Click is forwarded only while the state is Pushed, so a click that does not count as
            // a press is dropped.
            if (State == States.Pushed)
            {
                RaiseClick(e);
            }
        }

        private void RaiseClick(EventArgs e)
        {
            Form form = FindForm();
            // A DialogResult of None leaves the form's own DialogResult untouched.
            if (form != null && _DialogResult != DialogResult.None)
                form.DialogResult = _DialogResult;
            base.OnClick(e);
        }

        #endregion

        /// <summary>
        /// When the image is null a control-sized bitmap is drawn by paintMethod, painted onto g
        /// and then disposed; a non-null image is drawn at its own pixel size.
        /// </summary>
        private void CreateAndPaintCachedImage(Image image, ClientPaintMethod paintMethod, Graphics g)
        {
            bool created = false;
            if (image == null)
            {
                created = true;
                image = new Bitmap(this.Width, this.Height);
                Graphics g2 = Graphics.FromImage(image);
                paintMethod(g2);
                g2.Dispose();
            }

            g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            if (created)
                image.Dispose();
        }

        /// <summary>
        /// The normal image is drawn at its own size from the top-left corner; nothing is drawn
        /// without it.
        /// </summary>
        protected virtual void PaintNormal(Graphics g)
        {

            if (_NormalImage != null)
                g.DrawImageUnscaled(_NormalImage, new Point(0, 0));

        }

        protected virtual void PaintMouseOver(Graphics g)
        {
            if (_OverImage != null)
            {
                g.DrawImageUnscaled(_OverImage, new Point(0, 0));
            }
            else if (_NormalImage != null)
            {
                g.DrawImageUnscaled(_NormalImage, new Point(0, 0));
            }
        }

        /// <summary>
        /// Falls back from the pushed image to the over image, then to the normal image.
        /// </summary>
        protected virtual void PaintPushed(Graphics g)
        {
            if (_ClickImage != null)
                g.DrawImage(_ClickImage, new Rectangle(0, 0, _ClickImage.Width, _ClickImage.Height));
            else if (_OverImage != null)
                g.DrawImage(_OverImage, new Rectangle(0, 0, _OverImage.Width, _OverImage.Height));
            else if (_NormalImage != null)
                g.DrawImage(_NormalImage, new Rectangle(0, 0, _NormalImage.Width, _NormalImage.Height));
        }

        protected virtual void PaintDisabled(Graphics g)
        {
            if (_DisabledImage != null)
                g.DrawImageUnscaled(_DisabledImage, new Point(0, 0));
            else
            {
                if (_NormalImage != null)
                {
                    // With no disabled image, a grayed copy of the normal image is drawn against
                    // the control's BackColor.
                    ControlPaint.DrawImageDisabled(g, _NormalImage, 0, 0, this.BackColor);
                }

            }

        }

        #region Public Properties

        public Image NormalImage
        {
            get { return _NormalImage; }
            // Setting a normal image resizes the control to that image and repaints; null keeps
            // the current size.
            set
            {
                _NormalImage = value;
                if (_NormalImage != null)
                    this.Size = new Size(_NormalImage.Size.Width, _NormalImage.Size.Height);

                Invalidate();
            }
        }


        public Image MouseOverImage
        {
            get { return _OverImage; }
            // The other image setters do not repaint, so a change shows at the next paint.
            set
            {
                _OverImage = value;
            }
        }


        public Image PushedImage
        {
            get { return _ClickImage; }
            set
            {
                _ClickImage = value;
            }
        }


        public Image DisabledImage
        {
            get { return _DisabledImage; }
            set
            {
                _DisabledImage = value;
            }
        }
        #endregion

        #region Private Properties
        private States State
        {
            get { return _State; }
            // Repainting only on a real change avoids an Invalidate on every mouse move within one
            // state.
            set
            {
                if (_State != value)
                {
                    _State = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region

        /// <summary>
        /// Text is hidden from the designer and not serialized; assignments are discarded, so
        /// reading it returns the base value.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set { }
        }

        /// <summary>
        /// Read on each paint, so a change applies at the next repaint.
        /// </summary>
        public bool CacheImages
        {
            get { return cacheImages; }
            set { cacheImages = value; }
        }

        #endregion

        #region IButtonControl needed
        public DialogResult DialogResult
        {
            get { return _DialogResult; }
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
        /// Does nothing here; derived classes can override it to react when the button becomes or
        /// stops being the form's default.
        /// </summary>
        public virtual void OnNotifyDefault(bool value)
        {
        }

        /// <summary>
        /// Goes straight to RaiseClick without needing the Pushed state, so a programmatic or
        /// default-button click works without a mouse press.
        /// </summary>
        public void PerformClick()
        {
            if (State != States.Disabled)
                RaiseClick(EventArgs.Empty);
        }
        #endregion

    }
}
