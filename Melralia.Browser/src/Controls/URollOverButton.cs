/*
 * Draws a button from up to four images, one per visual state, and raises Click only for a press
 * and release that stay on the image area. The enable and mouse overrides change a private State
 * property, whose setter repaints only when the value actually changes. OnPaint then picks the
 * paint method for that state, and each paint method falls back to other images when its own is
 * unset. HitTest measures against the normal image, so NormalImage must be set before the mouse
 * can highlight or push the button. With CacheImages on, painting goes through
 * CreateAndPaintCachedImage instead of calling the paint method directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// 이미지를 사용한 마우스 오버를 구현해주는 버튼컨트롤(Transparent 이미지는 사용 불가능함)
    /// </summary>
    internal class URollOverButton : Control, IButtonControl
    {
        /// <summary>
        /// Visual state the button draws; Disabled blocks every mouse-driven change until the
        /// control is enabled again.
        /// </summary>
        public enum States
        {
            Normal,
            MouseOver,
            Pushed,
            Disabled
        }

        /// <summary>
        /// Shared signature of the four Paint methods, which lets OnPaint hand the one for the
        /// current state to CreateAndPaintCachedImage.
        /// </summary>
        private delegate void ClientPaintMethod(Graphics g);

        private Image _ClickImage;
        private Image _DisabledImage;
        private Image _NormalImage;
        private Image _OverImage;

        private DialogResult _DialogResult;

        /// <summary>
        /// 현재 버튼의 보이는 상태를 나타냅니다.
        /// </summary>
        private States _State = States.Normal;

        /// <summary>
        /// Defaults to true, so unless CacheImages is cleared OnPaint takes the
        /// CreateAndPaintCachedImage path.
        /// </summary>
        private bool cacheImages = true;

        /// <summary>
        /// 생성자
        /// </summary>
        public URollOverButton()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw
            // everything into a buffer without a separate background pass; ResizeRedraw repaints
            // the whole control after a size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Margin = new Padding(0);
            this.Cursor = Cursors.Hand;
        }

        #region Paint-related methods
        /// <summary>
        /// Clears all four image fields, the same ones the image properties return; afterwards
        /// nothing is drawn and HitTest returns false until NormalImage is set again.
        /// </summary>
        protected void FlushCache()
        {
            _OverImage = null;
            _DisabledImage = null;
            _NormalImage = null;
            _ClickImage = null;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling always forces the Disabled state; re-enabling returns to Normal only from
            // Disabled, so the mouse must move again before MouseOver shows.
            if(!Enabled)
                State = States.Disabled;
            else if(Enabled && State == States.Disabled)
                State = States.Normal;
            base.OnEnabledChanged (e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove (e);

            if(State == States.Disabled) return;

            // A move outside the hit area drops even a Pushed state to Normal; moving back in
            // shows MouseOver rather than Pushed, so the press is lost and OnClick will not raise
            // Click.
            if(HitTest(e.X, e.Y))
            {
                if(State != States.Pushed)
                    State = States.MouseOver;
            }
            else
                State = States.Normal;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if(State != States.Disabled)
                State = States.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if(State == States.Disabled) return;

            // Only a left-button press inside the hit area pushes the button, and only then is
            // base.OnMouseDown called, so MouseDown handlers see no other presses.
            if(HitTest(e.X, e.Y))
            {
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

            if(State == States.Disabled) return;

            // Without focus the state returns to Normal whatever the button or position; with
            // focus, a left release shows MouseOver over the image and Normal elsewhere, and
            // releases of other buttons leave the state as it is.
            if(!Focused)
            {
                State = States.Normal;
            }
            else if((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if(HitTest(e.X, e.Y))
                    State = States.MouseOver;
                else
                    State = States.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Uncached path: the paint method draws straight onto the control's Graphics.
            if(!cacheImages)
            {
                switch(State)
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
                switch(State)
                {
                    case States.Normal:
                        // Each call passes the state's own image field; when that field is null,
                        // the paint method's fallback chain is drawn instead.
                        CreateAndPaintCachedImage(_NormalImage, new ClientPaintMethod(PaintNormal), e.Graphics);
                        break;
                    case States.MouseOver:
                        CreateAndPaintCachedImage(_OverImage, new ClientPaintMethod(PaintMouseOver), e.Graphics);
                        break;
                    case States.Pushed:
                        CreateAndPaintCachedImage(_ClickImage, new ClientPaintMethod(PaintPushed), e.Graphics);
                        break;
                    case States.Disabled:
                        CreateAndPaintCachedImage(_DisabledImage, new ClientPaintMethod(PaintDisabled), e.Graphics);
                        break;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Click is passed on only while the state is still Pushed, which requires a left press
            // inside the hit area that was not dragged out.
            if(State == States.Pushed)
                base.OnClick (e);
        }

        #endregion

        #region Helper methods
        //Perform a hit test - see if the passed-in co-ordinates are within 
        //the area of the normal image
        protected virtual bool HitTest(int X, int Y)
        {
            // Without a normal image nothing counts as a hit, so the mouse can never make the
            // button MouseOver or Pushed.
            if(_NormalImage==null) return false;
            // The hit area is the normal image widened by 10 and heightened by 2; for an 80 by 24
            // image, X from 0 through 89 and Y from 0 through 25 are hits.
            return (X >= 0 && Y >= 0 && X<_NormalImage.Width + 10 && Y< _NormalImage.Height + 2);
        }

        private void CreateAndPaintCachedImage(Image image, ClientPaintMethod paintMethod, System.Drawing.Graphics g)
        {
            // No image for this state: the state's paint method draws into a temporary bitmap the
            // size of the control, which is copied to the screen and disposed, so nothing is kept
            // between paints.
            if(image==null)
            {
                image = new Bitmap(this.Width, this.Height);
                Graphics clientG = Graphics.FromImage(image);
                paintMethod(clientG);
                clientG.Dispose();
                g.DrawImage(image, new Rectangle(0,0, image.Width, image.Height));
                image.Dispose();
                return;
            }

            // A set image is drawn at the origin, stretched to its own pixel size rather than to
            // the control's size.
            g.DrawImage(image, new Rectangle(0,0, image.Width, image.Height));
        }

        protected virtual void PaintNormal(Graphics g)
        {
            if (_NormalImage != null)
                g.DrawImageUnscaled(_NormalImage, new Point(0, 0));
        }

        protected virtual void PaintMouseOver(Graphics g)
        {
            // Falls back to the normal image when no mouse-over image is set.
            if (_OverImage != null)
            { 
                g.DrawImageUnscaled(_OverImage, new Point(0, 0));
            }
            else if (_NormalImage != null)
            { 
                g.DrawImageUnscaled(_NormalImage, new Point(0, 0));
            }
        }

        protected virtual void PaintPushed(Graphics g)
        {
            // Fallback order is pushed image, then mouse-over image, then normal image; each is
            // drawn into a rectangle of its own pixel size.
            if(_ClickImage != null)
                g.DrawImage(_ClickImage, new Rectangle(0,0, _ClickImage.Width, _ClickImage.Height));
            else if(_OverImage != null)
                g.DrawImage(_OverImage, new Rectangle(0,0, _OverImage.Width, _OverImage.Height));
            else if(_NormalImage != null)
                g.DrawImage(_NormalImage, new Rectangle(0,0, _NormalImage.Width, _NormalImage.Height));
        }

        protected virtual void PaintDisabled(Graphics g)
        {
            if(_DisabledImage != null)
                g.DrawImageUnscaled(_DisabledImage, new Point(0,0));
            else
            {
                if(_NormalImage != null)
                {
                    // No disabled image: a greyed version of the normal image is generated,
                    // blended against the control's BackColor.
                    ControlPaint.DrawImageDisabled(g, _NormalImage, 0, 0, this.BackColor);
                }
            }
        }
        #endregion

        #region Properties
        public Image NormalImage
        {
            get{ return _NormalImage;}
            set
            {
                _NormalImage = value;
                // Sizes the control to the image and repaints; a null value leaves the size as it
                // was.
                if(_NormalImage!=null)
                    this.Size = new Size(_NormalImage.Size.Width, _NormalImage.Size.Height);
                Invalidate();
            }
        }

        public Image MouseOverImage
        {
            get{ return _OverImage;}
            set
            {
                // This setter and the other two image setters do not repaint; a new image shows at
                // the next paint, such as the next state change.
                _OverImage = value;
            }
        }

        public Image PushedImage
        {
            get{ return _ClickImage;}
            set
            {
                _ClickImage = value;
            }
        }

        public Image DisabledImage
        {
            get{ return _DisabledImage;}
            set
            {
                _DisabledImage = value;
            }
        }

        private States State
        {
            get
            {
                return _State;
            }
            set
            {
                // Invalidates only on a real change, so repeated mouse moves within the same state
                // cause no repaints.
                if(_State != value)
                {
                    _State = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Text 설정을 무효화함.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            // Assignments are discarded, so Text keeps whatever the base control holds, and
            // nothing in this class draws it.
            set { }
        }

        /// <summary>
        /// 기타 상태 이미지를 생성시에 바로 생성시킬지를 상태값을 설정 합니다.
        /// </summary>
        public bool CacheImages
        {
            get { return this.cacheImages; }
            set { this.cacheImages = value; }
        }

        /// <summary>
        /// Only stored here; no code in this class reads it.
        /// </summary>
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

        #region IButtonControl 멤버

        /// <summary>
        /// Forwards to OnNotifyDefault, which does nothing in this class and can be overridden.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            this.OnNotifyDefault(value);
        }

        public virtual void OnNotifyDefault(bool value)
        {

        }
        #endregion

        public void PerformClick()
        {
            // Calls the base OnClick directly, skipping the Pushed check in this class's OnClick,
            // so Click is raised whatever the current state.
            base.OnClick(EventArgs.Empty);
        }
    }
}
