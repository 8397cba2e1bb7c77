/*
 * Draws a clickable tile with a background image, an optional centered icon and a name of up to
 * two short lines below it, and tracks a Normal, MouseOver, Pushed or Disabled state from mouse
 * and enable events. Every paint first calls SetImageType to choose the background pair from
 * YnUserItem and ImageType. It then draws directly or through CreateAndPaintCachedImage, depending
 * on CacheImages, and finally DrawString renders the name as split by ItemNameCut. Setting State
 * invalidates the control, so the mouse handlers drive the repaints. HitTest reads _NormalImage,
 * which is only assigned during painting, so every hit is rejected until the first paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Melralia.Browser.Controls.Head;
using Melralia.Browser.Controls.Menu;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Helpers;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// Implements IButtonControl so it can act as a form's accept or cancel button. Click
    /// subscribers are reached only through OnClick's Pushed check or through PerformClick.
    /// </summary>
    class BusinessGuideButton : Control, IButtonControl
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int SetTextCharacterExtra(IntPtr hdc, int nCharExtra);

        /// <summary>
        /// Signature of the background painters passed to CreateAndPaintCachedImage, so one drawing
        /// path serves both the normal and the hover background.
        /// </summary>
        private delegate void ClientPaintMethod(Graphics g);
        /// <summary>
        /// Disabled is entered and left only in OnEnabledChanged; every mouse handler returns early
        /// while the state is Disabled.
        /// </summary>
        private enum States { Normal, MouseOver, Pushed, Disabled };
        private enum Display { Image = 0, Text = 1, ImageAndText = 2 };

        /// <summary>
        /// Maps the DisplayOption codes "001", "002" and "003" to a Display value; null or any
        /// other code yields ImageAndText.
        /// </summary>
        private Display IconDisplay
        {
            get {
                switch (this.DisplayOption)
                {
                    case "001":
                        return Display.Image;
                    case "002":
                        return Display.Text;
                    case "003":
                        return Display.ImageAndText;
                    default:
                        return Display.ImageAndText;
                }
            }
        }

        /// <summary>
        /// Both images are reassigned from resources by SetImageType on every OnPaint, so any other
        /// value placed here lasts only until the next paint.
        /// </summary>
        private Image _NormalImage;
        private Image _OverImage;
        private States _State = States.Normal;
        /// <summary>
        /// _NormalColor is the name's text color in the Normal state; _OverColor is used for
        /// MouseOver and Pushed.
        /// </summary>
        private Color _NormalColor = Color.FromArgb(0x85, 0x8A, 0x91);
        private Color _OverColor = Color.FromArgb(0x4C, 0x64, 0x93);
        /// <summary>
        /// The default of true sends OnPaint through CreateAndPaintCachedImage instead of the
        /// direct Paint* calls.
        /// </summary>
        private bool cacheImages = true;

        #region 속성

        public string DisplayOption
        {
            get;
            set;
        }
        /// <summary>
        /// Drawn centered over the background whenever YnUserItem is true; its Width and Height are
        /// read then, so it must be set.
        /// </summary>
        public Image Icon
        {
            get;
            set;
        }
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// Picks the background pair in SetImageType when YnUserItem is false: "A" to "D" select
        /// their own pair, and null or anything else falls back to the A pair.
        /// </summary>
        public string ImageType
        {
            get;
            set;
        }
        /// <summary>
        /// When true, the BASEMENU background pair replaces the ImageType choice and Icon is drawn
        /// over it.
        /// </summary>
        public bool YnUserItem
        {
            get;
            set;
        }

        /// <summary>
        /// True only for names longer than four characters; it left-aligns the lines in DrawString
        /// and can add a second line in ItemNameCut.
        /// </summary>
        private bool ItemNameCipher
        {
            get
            {
                if (!string.IsNullOrEmpty(this.ItemName))
                {
                    if (this.ItemName.Length > 4)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// The setter discards every value and the property is hidden from the designer and from
        /// serialization; the visible caption comes from ItemName.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return base.Text; }
            set { }
        }
        public bool CacheImages
        {
            get
            {
                return cacheImages;
            }
            set
            {
                cacheImages = value;
            }
        }

        /// <summary>
        /// The setter invalidates only when the value really changes, so repeated mouse moves in
        /// the same state cause no repaint.
        /// </summary>
        private States State
        {
            get
            {
                return this._State;
            }

            set
            {
                if (this._State != value)
                {
                    this._State = value;
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region 생성자

        public BusinessGuideButton()
        {
            // SupportsTransparentBackColor must be enabled before BackColor is set to Transparent
            // below, otherwise WinForms rejects the transparent color.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.Margin = new Padding(0);

            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }
        #endregion

        #region 이미지 캐쉬

        /// <summary>
        /// Clears both background images, but the next OnPaint assigns them again through
        /// SetImageType.
        /// </summary>
        protected void FlushCache()
        {
            this._NormalImage = null;
            this._OverImage = null;
        }

        #endregion

        #region 오버라이드 On이벤트들

        /// <summary>
        /// Disabling always forces Disabled; enabling restores Normal only from Disabled, so other
        /// states are left untouched.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!this.Enabled)
                this.State = States.Disabled;
            else
                if (this.Enabled && this.State == States.Disabled)
                    this.State = States.Normal;

            base.OnEnabledChanged(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The base call comes first, so MouseMove subscribers are notified even while the
            // button is disabled.
            base.OnMouseMove(e);

            if (this.State == States.Disabled)
                return;

            // Pushed is kept while the pointer stays inside the hit area. Leaving it drops the
            // state to Normal, and a later OnClick is then ignored because the state is no longer
            // Pushed.
            if (this.HitTest(e.X, e.Y))
            {
                if (this.State != States.Pushed)
                    this.State = States.MouseOver;
            }
            else
                this.State = States.Normal;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this.State == States.Disabled)
                return;

            this.State = States.Normal;
        }
        /// <summary>
        /// base.OnMouseDown runs only for a left press inside the hit area, so MouseDown
        /// subscribers never see right clicks or presses outside it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.State == States.Disabled)
                return;

            if (this.HitTest(e.X, e.Y))
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    this.State = States.Pushed;

                    base.OnMouseDown(e);
                }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.State == States.Disabled)
                return;

            // Without focus the state always returns to Normal. With focus, a left release inside
            // the hit area gives MouseOver and one outside gives Normal.
            if (!this.Focused)
            {
                this.State = States.Normal;
            }
            else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (this.HitTest(e.X, e.Y))
                    this.State = States.MouseOver;
                else
                    this.State = States.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Runs first so _NormalImage and _OverImage match the current YnUserItem and ImageType
            // before anything is drawn.
            this.SetImageType();

            if (!cacheImages)
            {
                switch (this.State)
                {
                    // A disabled button draws nothing, not even its name, leaving only the
                    // transparent background.
                    case States.Disabled:
                        break;
                    case States.Normal:
                        this.PaintNormal(e.Graphics);
                        PaintUserIcon(e.Graphics, _NormalImage);
                        DrawString(e.Graphics, _NormalColor);
                        break;
                    case States.MouseOver:
                    case States.Pushed:
                        this.PaintMouseOver(e.Graphics);
                        PaintUserIcon(e.Graphics, _OverImage);
                        DrawString(e.Graphics, _OverColor);
                        break;
                }
            }
            else
            {
                switch (this.State)
                {
                    case States.Disabled:
                        break;
                    case States.Normal:
                        // The cached path draws the background and the centered icon inside
                        // CreateAndPaintCachedImage, so PaintUserIcon is not called here.
                        CreateAndPaintCachedImage(_NormalImage, new ClientPaintMethod(PaintNormal), e.Graphics);
                        DrawString(e.Graphics, _NormalColor);
                        break;
                    case States.MouseOver:
                    case States.Pushed:
                        CreateAndPaintCachedImage(_OverImage, new ClientPaintMethod(PaintMouseOver), e.Graphics);
                        DrawString(e.Graphics, _OverColor);
                        break;
                }
            }
        }

        /// <summary>
        /// Click is raised only while the state is Pushed, which is set only by a left press inside
        /// the hit area.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.State == States.Pushed)
                base.OnClick(e);
        }

        /// <summary>
        /// The hit area starts at the origin and is 10 px wider and 2 px taller than the normal
        /// image; a 50x40 image accepts 0 &lt;= X &lt; 60 and 0 &lt;= Y &lt; 42.
        /// </summary>
        protected virtual bool HitTest(int X, int Y)
        {
            if (this._NormalImage == null) return false;

            return (X >= 0 && Y >= 0)
                && (X < this._NormalImage.Width + 10)
                && (Y < this._NormalImage.Height + 2);
        }

        //기본 이미지
        protected virtual void PaintNormal(Graphics g)
        {
            if (this._NormalImage != null)
                g.DrawImageUnscaled(this._NormalImage, new Point(0, 0));
        }
        /// <summary>
        /// Falls back to the normal image when no hover image is set, and draws nothing when both
        /// are null.
        /// </summary>
        protected virtual void PaintMouseOver(Graphics g)
        {
            if (this._OverImage != null)
                g.DrawImageUnscaled(this._OverImage, new Point(0, 0));
            else
                if (this._NormalImage != null)
                {
                    g.DrawImageUnscaled(this._NormalImage, new Point(0, 0));
                }
        }
        /// <summary>
        /// Draws the over image, or else the normal one, into a rectangle of its own pixel width
        /// and height at the origin.
        /// </summary>
        protected virtual void PaintPushed(Graphics g)
        {
            if (this._OverImage != null)
                g.DrawImage(this._OverImage,
                    new Rectangle(0, 0, this._OverImage.Width, this._OverImage.Height));
            else
                if (this._NormalImage != null)
                    g.DrawImage(this._NormalImage,
                        new Rectangle(0, 0, this._NormalImage.Width, this._NormalImage.Height));
        }

        /// <summary>
        /// Centers the icon with integer division: a 60x50 background and a 32x32 icon put the icon
        /// at (14, 9). It is drawn only when YnUserItem is true.
        /// </summary>
        private void PaintUserIcon(Graphics g, Image image)
        {
            if (this.YnUserItem)
                g.DrawImage(
                this.Icon,
                new Rectangle((image.Width - this.Icon.Width) / 2, (image.Height - this.Icon.Height) / 2, this.Icon.Width, this.Icon.Height));
        }

        /// <summary>
        /// A non-null image is drawn at its own size. For a null image, a bitmap the size of the
        /// control is filled by paintMethod and drawn instead.
        /// </summary>
        private void CreateAndPaintCachedImage(
            Image image,
            ClientPaintMethod paintMethod,
            Graphics g)
        {
            if (image == null)
            {
                image = new Bitmap(this.Width, this.Height);
                Graphics gFromImage = Graphics.FromImage(image);
                paintMethod(gFromImage);
                gFromImage.Dispose();
            }

            g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));

            #region 사용자정보일 경우 아이콘 그리기

            // Uses the same centering as PaintUserIcon, relative to whichever image was drawn
            // above.
            if (this.YnUserItem)
                g.DrawImage(
                this.Icon,
                new Rectangle((image.Width - this.Icon.Width) / 2, (image.Height - this.Icon.Height) / 2, this.Icon.Width, this.Icon.Height));

            #endregion
        }
        #endregion

        /// <summary>
        /// Icon 이미지 설정
        /// </summary>
        private void SetImageType()
        {
            #region 이미지 설정

            // Chooses the resource pair: YnUserItem wins over ImageType, and an unknown ImageType
            // uses the A pair.
            if (this.YnUserItem)
            {
                this._NormalImage = MainResource.BG_BASEMENU_N;
                this._OverImage = MainResource.BG_BASEMENU_O;
            }
            else
            {
                switch (this.ImageType)
                {
                    case "A":
                        this._NormalImage = MainResource.BG_TYPEA_N;
                        this._OverImage = MainResource.BG_TYPEA_O;
                        break;
                    case "B":
                        this._NormalImage = MainResource.BG_TYPEB_N;
                        this._OverImage = MainResource.BG_TYPEB_O;
                        break;
                    case "C":
                        this._NormalImage = MainResource.BG_TYPEC_N;
                        this._OverImage = MainResource.BG_TYPEC_O;
                        break;
                    case "D":
                        this._NormalImage = MainResource.BG_TYPED_N;
                        this._OverImage = MainResource.BG_TYPED_O;
                        break;
                    default:
                        this._NormalImage = MainResource.BG_TYPEA_N;
                        this._OverImage = MainResource.BG_TYPEA_O;
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// 아이콘 텍스트 그리기
        /// </summary>
        private void DrawString(Graphics g, Color foreColor)
        {
            using (Brush brush = new SolidBrush(foreColor))
            {

                // Each name line is an 11 px high band, the first one starting 42 px from the top.
                RectangleF r = new RectangleF(0, 42, this.Width, 11);

                StringFormat sf = new StringFormat();
                // A fresh 8-point font in the client repository's family, with this control's font
                // style, is created per paint and disposed at the end.
                Font font = Common.Repository.ClientRepository.GetFont(Common.Repository.ClientRepository.Font.FontFamily, 8, this.Font.Style);
                string[] iemName = this.ItemNameCut();

                int i = 0;
                foreach (string s in iemName)
                {
                    // Lines move down 11 px each, so two lines occupy y = 42 and y = 53.
                    r = new RectangleF(0, 42 + i, this.Width, 11);

                    // Names longer than four characters are left-aligned; shorter ones are
                    // centered across the control's width.
                    if (this.ItemNameCipher)
                    {
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Near;
                        g.DrawString(s, font, brush, r, sf);
                    }
                    else
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Near;
                        g.DrawString(s, font, brush, r, sf);

                    }
                    i += 11;
                }
                sf.Dispose();
                font.Dispose();
            }
        }

        /// <summary>
        /// Splits ItemName into one or two lines of four characters; ItemName must not be null,
        /// since its Length is read at once.
        /// </summary>
        private string[] ItemNameCut()
        {
            int n = 0;
            n = this.ItemName.Length / 4;

            // Length / 4 is capped at 2 and raised from 0 to 1. For 6 characters it is 1, and
            // because 6 % 4 != 0 it becomes 2.
            if (n >= 2)
                n = 2;
            else if (n == 0)
                n = 1;
            else
                if (this.ItemNameCipher && this.ItemName.Length % 4 != 0)
                n++;

            string[] t = new string[n];
            for (int i = 0; i < n; i++)
            {
                string temp;
                // The last line keeps the rest of the name, but if that rest exceeds four
                // characters it becomes three characters plus "...": 10 characters give "ABCD" and
                // "EFG...".
                if (i == n - 1)
                {
                    temp = this.ItemName.Substring(i * 4);
                    if (temp.Length > 4)
                    {
                        t[i] = string.Format("{0}...", temp.Substring(0, 3));
                    }
                    else
                        t[i] = this.ItemName.Substring(i * 4);
                }
                else
                {
                    // Earlier lines take exactly four characters when more follow; "ABCDEF" yields
                    // "ABCD" and then "EF".
                    temp = this.ItemName.Substring(i * 4);
                    if (temp.Length > 4)
                        t[i] = this.ItemName.Substring(i * 4, 4);
                    else
                        t[i] = this.ItemName.Substring(i * 4);
                }
            }

            return t;
        }

        #region IButtonControl 멤버

        /// <summary>
        /// Only stored for IButtonControl; nothing in this class reads it.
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
        private DialogResult _DialogResult;

        /// <summary>
        /// Forwards to the virtual OnNotifyDefault, which is empty here, so a subclass must
        /// override it to react to default-button changes.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            this.OnNotifyDefault(value);
        }

        public virtual void OnNotifyDefault(bool value)
        {
        }

        /// <summary>
        /// Calls base.OnClick directly, skipping this class's Pushed check, so Click is raised
        /// whatever the current state is.
        /// </summary>
        public void PerformClick()
        {
            base.OnClick(EventArgs.Empty);
        }

        #endregion
    }
}
