/*
 * Draws a header submenu button by hand, driven by four states (Normal, MouseOver, Pushed,
 * Disabled). The mouse and Enabled handlers change the state only through the private State
 * property, whose setter repaints only on a real change. OnPaint picks the background image for
 * the current state and either paints it directly or, when CacheImages is true, passes it to
 * CreateAndPaintCachedImage, which lays out the background, the 18-pixel icon, the optional arrow
 * and a tiled middle strip. The title is then drawn on top in every state except Disabled. A press
 * counts only inside HitTest, and OnClick raises Click only while the state is still Pushed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Common.Repository;


namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// HeadSubMenuButton에 대한 요약 설명입니다.
    /// </summary>
    internal class HeadSubMenuButton : System.Windows.Forms.Control, System.Windows.Forms.IButtonControl
	{
        #region fields
        /// <summary>
        /// Background images for each state, read by the Paint methods and OnPaint; the disabled
        /// image starts as the same resource as the normal one.
        /// </summary>
        private System.Drawing.Image _ClickImage;
		private System.Drawing.Image _DisabledImage;
		private System.Drawing.Image _NormalImage;
		private System.Drawing.Image _OverImage;

        // 버튼의 아이콘
        private Image _Icon;
        // 버튼의 화살표 아이콘
        private bool _ArrowIcon = false;
        /// <summary>
        /// Drawn at the right edge when ArrowIcon is true: the normal arrow in Normal state, the
        /// over arrow in MouseOver and Pushed, and no arrow when Disabled.
        /// </summary>
        private Image _NormalArrowIcon;
        private Image _OverArrowIcon;
        // 버튼의 제목
        private string _Title = string.Empty;

		private System.Windows.Forms.DialogResult _DialogResult;
		/// <summary>
		/// Current visual state; change it only through State so the control is invalidated.
		/// </summary>
		private States _State = States.Normal;
		/// <summary>
		/// Chooses the OnPaint path: true goes through CreateAndPaintCachedImage, false paints the
		/// state image directly.
		/// </summary>
		private bool cacheImages = true;
		#endregion
		#region enums
		private enum States
		{
			Normal = 0,
			MouseOver = 1,
			Pushed = 2, 
			Disabled = 3
		}
		#endregion

        #region Constructor
		public HeadSubMenuButton()
			: base()
		{
			// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint draw
			// everything into a buffer, and SupportsTransparentBackColor permits the transparent
			// BackColor set below.
			this.SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
			this._ClickImage = MainResource.TS_MENU_C;
			this._NormalImage = MainResource.TS_MENU_N;
			this._OverImage = MainResource.TS_MENU_O;
			this._DisabledImage = MainResource.TS_MENU_N;

            this._NormalArrowIcon = MainResource.TS_ARROW_N;
            this._OverArrowIcon = MainResource.TS_ARROW_O;

			this.Margin = new Padding(0);
			this.BackColor = Color.Transparent;
			this.Cursor = Cursors.Hand;
            this.Size = new Size(166, 34);
        }
        #endregion

        #region protected void FlushCache()
        /// <summary>
        /// FlushCache 메소드
        /// </summary>
        protected void FlushCache()
        {
            // Clears every image, including Icon and the arrows; afterwards HitTest returns false
            // for every point, so mouse presses no longer set Pushed.
            this._NormalImage = null;
            this._OverImage = null;
            this._ClickImage = null;
            this._DisabledImage = null;

            this._Icon = null;
            this._NormalArrowIcon = null;
            this._OverArrowIcon = null;
        }
        #endregion

        #region protected override void OnEnabledChanged(EventArgs e)
        /// <summary>
        /// Enable이 변경 되었을 경우
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
		{
            // Disabled overrides any other state; on re-enable only a Disabled state resets to
            // Normal, and the state is set before base raises EnabledChanged.
            if (!this.Enabled)
                this.State = States.Disabled;
            else
                if (this.Enabled && this.State == States.Disabled)
                    this.State = States.Normal;
            base.OnEnabledChanged(e);
        }
        #endregion

        #region protected override void OnMouseMove(MouseEventArgs e)
        /// <summary>
        /// 마우스가 움직일 경우
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Movement is ignored when Disabled; inside the hit area a Pushed state is kept while
			// the button is held, and moving outside resets to Normal even from Pushed, which
			// stops OnClick from raising Click.
			if (this.State == States.Disabled)
				return;

			if (this.HitTest(e.X, e.Y))
			{
				if (this.State != States.Pushed)
					this.State = States.MouseOver;
			}
			else
				this.State = States.Normal;
        }
        #endregion

        #region protected override void OnMouseLeave(EventArgs e)
        /// <summary>
        /// 마우스가 벗어날 경우
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
		{
            // Leaving always drops MouseOver or Pushed back to Normal, so a press dragged off the
            // control cannot click.
            if (this.State != States.Disabled)
				this.State = States.Normal;
        }
        #endregion

        #region protected override void OnMouseDown(MouseEventArgs e)
        /// <summary>
        /// 마우스를 누를경우
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
		{
			if (this.State == States.Disabled)
				return;

			if (this.HitTest(e.X, e.Y))
			{
				// Only a left press inside the hit area sets Pushed and raises MouseDown; any
				// other press is swallowed without calling base.
				if (((e.Button & MouseButtons.Left) == MouseButtons.Left))
				{
					this.State = States.Pushed;
					base.OnMouseDown(e);
                }
            }
        }
        #endregion

        #region protected override void OnMouseUp(MouseEventArgs e)
        /// <summary>
        /// 마우스 버튼이 올라 올 경우
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
		{
			if (this.State == States.Disabled)
				return;

			// Without focus the state returns to Normal; with focus a left release picks MouseOver
			// or Normal by the pointer position, and base.OnMouseUp is not called.
			if (!this.Focused)
			{
				this.State = States.Normal;
            }
            else
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    if (this.HitTest(e.X, e.Y))
                        this.State = States.MouseOver;
                    else
                        this.State = States.Normal;
                }
        }
        #endregion

        #region protected override void OnPaint(PaintEventArgs e)
        /// <summary>
        /// 페인트 이벤트 처리
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
		{
            // Both paths draw no title in Disabled; Normal uses one text color, and MouseOver and
            // Pushed share the other.
            if (this.cacheImages == false)
			{
                // 1. 이미지를 사용하지 않을 경우 (code)
                switch (State)
				{
					case States.Disabled:
						PaintDisabled(e.Graphics);
						break;
					case States.Normal:
						PaintNormal(e.Graphics);
                        DrawString(e.Graphics, Color.FromArgb(85, 85, 85));
                        break;
					case States.MouseOver:
						this.PaintMouseOver(e.Graphics);
                        DrawString(e.Graphics, Color.FromArgb(125, 62, 24));
                        break;
					case States.Pushed:
						this.PaintPushed(e.Graphics);
                        DrawString(e.Graphics, Color.FromArgb(125, 62, 24));
                        break;
				}
            }
            else
			{
                // 1. 이미지를 사용하는 경우
                switch (this.State)
				{
					case States.Disabled:
						CreateAndPaintCachedImage(
							this._DisabledImage,
							new ClientPaintMethod(this.PaintDisabled),
							e.Graphics);
						break;
					case States.Normal:
						CreateAndPaintCachedImage(
							this._NormalImage,
							new ClientPaintMethod(this.PaintNormal),
							e.Graphics);
                        DrawString(e.Graphics, Color.FromArgb(85, 85, 85));
                        break;
					case States.MouseOver:
						CreateAndPaintCachedImage(
							this._OverImage,
							new ClientPaintMethod(this.PaintMouseOver),
							e.Graphics);
                        DrawString(e.Graphics, Color.FromArgb(125, 62, 24));
                        break;
					case States.Pushed:
						CreateAndPaintCachedImage(
							this._ClickImage,
							new ClientPaintMethod(this.PaintPushed),
							e.Graphics);
                        DrawString(e.Graphics, Color.FromArgb(125, 62, 24));
                        break;
                }
            }
        }
        #endregion

        #region protected override void OnClick(EventArgs e)
        /// <summary>
        /// 클릭할 경우
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
		{
			// Click is raised only from Pushed; PerformClick raises Click through base.OnClick
			// instead, so it works while Normal or MouseOver.
			if (this.State == States.Pushed)
				base.OnClick(e);
        }
        #endregion
        #region protected virtual bool HitTest(int X, int Y)

        /// <summary>
        /// HitTest 메소드
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        protected virtual bool HitTest(int X, int Y)
		{
			// A point hits when 0 <= X < NormalImage.Width + 10 and 0 <= Y < NormalImage.Height + 2;
			// for example, a 20 by 30 image accepts X from 0 to 29 and Y from 0 to 31.
			if (this._NormalImage == null) return false;
			else
				return X >= 0 && Y >= 0 && X < this._NormalImage.Width + 10 && Y < this._NormalImage.Height + 2;
        }
        #endregion

        #region private void CreateAndPaintCachedImage(System.Drawing.Image image, ClientPaintMethod paintMethod, System.Drawing.Graphics g)
        /// <summary>
        /// PantCachedImage 만들기
        /// </summary>
        /// <param name="image"></param>
        /// <param name="paintMethod"></param>
        /// <param name="g"></param>
        private void CreateAndPaintCachedImage(System.Drawing.Image image, ClientPaintMethod paintMethod, System.Drawing.Graphics g)
		{
			// A null state image is replaced by a control-sized bitmap rendered by paintMethod; it
			// lives only in the local parameter, so this repeats on every paint while the field
			// stays null.
			if (image == null)
			{
				image = new System.Drawing.Bitmap(
						this.Width,
						this.Height);
				System.Drawing.Graphics memoryGraphics =
					System.Drawing.Graphics.FromImage(image);


				paintMethod.Invoke(memoryGraphics);

				memoryGraphics.Dispose();
            }
            g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));

            // 아이콘을 그림
            if (Icon == null)
            {
                // A missing Icon is built once as an 18 by 18 bitmap from the same paint method
                // and stored through the Icon property, so later paints reuse it.
                Icon = new Bitmap(18, 18);
                Graphics memIconGraphics = Graphics.FromImage(Icon);
                paintMethod.Invoke(memIconGraphics);
                memIconGraphics.Dispose();
            }
            // The icon sits at x = 9 and is centered vertically: Height 34 with an 18-pixel icon
            // gives y = 8.
            g.DrawImage(Icon, new Rectangle(9, (Height - Icon.Height) / 2, Icon.Width, Icon.Height));

            int width = 0;
            // 버튼에 화살표가 있을 경우
            if (ArrowIcon)
            {
                switch (State)
                {
                    case States.Normal:
                        g.DrawImage(_NormalArrowIcon, new Rectangle(this.Width - 16, 0, _NormalArrowIcon.Width, _NormalArrowIcon.Height));
                        break;
                    case States.MouseOver:
                    case States.Pushed:
                        g.DrawImage(_OverArrowIcon, new Rectangle(this.Width - 16, 0, _OverArrowIcon.Width, _OverArrowIcon.Height));
                        break;
                }
                // Middle strip width: with Width 166 it is 115 with an arrow, ending at 150 where
                // the arrow starts, or 131 without, reaching the right edge.
                width = Width - 51;
            }
            else
            {
                width = Width - 35;
            }


            // Tiles the state image over the strip from x = 35, right of the icon area, so the
            // background stretches to the control width.
            TextureBrush tBrush = new TextureBrush(image);
            g.FillRectangle(tBrush, new Rectangle(35, 0, width, this.Height));
            tBrush.Dispose();
        }
        #endregion

        #region protected virtual void PaintNormal(System.Drawing.Graphics g)
        /// <summary>
        /// PaintNormal 메소드
        /// </summary>
        /// <param name="g"></param>
        protected virtual void PaintNormal(System.Drawing.Graphics g)
		{
            // Draws the image at its own size, then the icon at (9, 0), then a tiled strip from x
            // = 35 to the right edge; nothing is drawn when the normal image is null.
            if (this._NormalImage != null)
            {
                g.DrawImageUnscaled(this._NormalImage, new Point(0, 0));
                if (Icon != null)
                    g.DrawImageUnscaled(Icon, new Point(9, 0));
                TextureBrush tBrush = new TextureBrush(this._NormalImage);
                g.FillRectangle(tBrush, new Rectangle(35, 0, Width - 35, Height));
                tBrush.Dispose();
            }
        }
        #endregion

        #region protected virtual void PaintMouseOver(System.Drawing.Graphics g)
        /// <summary>
        /// PaintMouseOver 메소드
        /// </summary>
        /// <param name="g"></param>
        protected virtual void PaintMouseOver(System.Drawing.Graphics g)
		{
			// Falls back to the normal image when the over image is missing.
			if (this._OverImage != null)
				g.DrawImageUnscaled(this._OverImage, new Point(0, 0));
			else
				if (this._NormalImage != null)
			{
				g.DrawImageUnscaled(this._NormalImage, new Point(0, 0));
            }
        }
        #endregion

        #region protected virtual void PaintPushed(System.Drawing.Graphics g)
        /// <summary>
        /// PaintPushed 메소드
        /// </summary>
        /// <param name="g"></param>
        protected virtual void PaintPushed(System.Drawing.Graphics g)
		{
			// Uses the first image present among click, over and normal.
			if (this._ClickImage != null)
				g.DrawImage(
					this._ClickImage,
					new Rectangle(0, 0,
					this._ClickImage.Width,
					this._ClickImage.Height));
			else
				if (this._OverImage != null)
				g.DrawImage(
					this._OverImage,
					new Rectangle(0, 0,
					this._OverImage.Width,
					this._OverImage.Height));
			else
				if (this._NormalImage != null)
				g.DrawImage(
					this._NormalImage,
					new Rectangle(0, 0,
					this._NormalImage.Width,
					this._NormalImage.Height));
        }
        #endregion

        #region protected virtual void PaintDisabled(System.Drawing.Graphics g)
        /// <summary>
        /// PaintDisabled 메소드
        /// </summary>
        /// <param name="g"></param>
        protected virtual void PaintDisabled(System.Drawing.Graphics g)
		{
			// Without a disabled image, draws the normal image grayed against BackColor.
			if (this._DisabledImage != null)
				g.DrawImageUnscaled(this._DisabledImage, new Point(0, 0));
			else
				if (this._NormalImage != null)
			{
				ControlPaint.DrawImageDisabled(g, this._NormalImage, 0, 0, this.BackColor);
            }
        }
        #endregion

        #region Title 그리기
        private void DrawString(Graphics g, Color foreColor)
        {
            int width = 0;
            // Uses the same width as the strip in CreateAndPaintCachedImage; the layout box starts
            // at x = 40 and is Height + 2 tall, with the text vertically centered.
            if (ArrowIcon)
                width = Width - 51;
            else
                width = Width - 35;
            using (Brush brush = new SolidBrush(foreColor))
            {
                RectangleF layoutrectangle = new RectangleF(40, 0, width, Height + 2);
                StringFormat stringFormat = new StringFormat();
                // The font family comes from ClientRepository.Font, while size and style come from
                // this control's Font.
                Font font = ClientRepository.GetFont(ClientRepository.Font.FontFamily, this.Font.Size, this.Font.Style);
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(Title, font, brush, layoutrectangle, stringFormat);

                stringFormat.Dispose();
                font.Dispose();
            }
        }
        #endregion

        #region public System.Drawing.Image Icon { set; get; }
        /// <summary>
        /// The setter does not invalidate; a null Icon is rebuilt on the next cached paint.
        /// </summary>
        public Image Icon
        {
            set
            {
                this._Icon = value;
            }
            get
            {
                return _Icon;
            }
        }
        #endregion

        #region public bool ArrowIcon { set; get; }
        /// <summary>
        /// 버튼의 오른쪽에 화살표 표시 여부
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(false)]
        public bool ArrowIcon
        {
            // Changing ArrowIcon or Title affects layout and text only at the next repaint, since
            // neither setter invalidates.
            set
            {
                this._ArrowIcon = value;
            }
            get
            {
                return _ArrowIcon;
            }
        }
        #endregion

        #region public string Title { set; get; }
        /// <summary>
        /// 버튼의 네임
        /// </summary>
        public string Title
        {
            set
            {
                this._Title = value;
            }
            get
            {
                return _Title;
            }
        }
        #endregion

        #region public override string Text { set; get; }
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override string Text
		{
			// Assignments to Text are ignored and the property is hidden from the designer; the
			// drawn caption comes from Title.
			set { }
			get { return base.Text; }
        }
        #endregion

        #region public bool CacheImages { set; get; }
        /// <summary>
        /// Cache 이미지
        /// </summary>
        public bool CacheImages
		{
			// Takes effect on the next paint; the setter does not invalidate.
			set { cacheImages = value; }
			get { return cacheImages; }
        }
        #endregion

        #region private States State { set; get; }
        private States State
		{
			set
			{
				// Invalidates only on a real change, so repeated mouse moves within one state
				// don't repaint.
				if (this._State != value)
				{
					this._State = value;
                    Invalidate();
                }
            }
			get
			{
                return _State;
            }
		}
        #endregion

        #region DialogResult 처리
        /// <summary>
        /// Stored for IButtonControl; nothing in this class reads it.
        /// </summary>
        public DialogResult DialogResult
		{
			set { this._DialogResult = value; }
			get { return this._DialogResult; }
        }
        #endregion

        #region NotifyDefault 메소스
        /// <summary>
        /// 기본 버튼 여부를 알립니다.
        /// </summary>
        /// <param name="value">true이면 button 컨트롤이 기본 버튼이 됩니다. false이면 button 컨트롤에서 기본 버튼의 동작이 제거됩니다.</param>
        public void NotifyDefault(bool value)
		{
			// Forwards to OnNotifyDefault, which is empty here; subclasses can override it.
			this.OnNotifyDefault(value);
        }

        /// <summary>
        /// OnNotifyDefault 메소드에 대한 요약 설명입니다.
        /// </summary>
        /// <param name="value"></param>
        public virtual void OnNotifyDefault(bool value)
		{
        }
        #endregion

        #region PerformClick 메소스
        public void PerformClick()
		{
			base.OnClick(EventArgs.Empty);
        }
        #endregion

        #region ClientPaintMethod 메소스
        /// <summary>
        /// ClientPaintMethod에 대한 요약 설명입니다.
        /// </summary>
        /// <param name="g"></param>
        private delegate void ClientPaintMethod(Graphics g);
	}
	#endregion
}
