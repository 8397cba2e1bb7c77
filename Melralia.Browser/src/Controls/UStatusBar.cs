/*
 * Builds a fixed-size status strip with a message icon, a stretching message label, an info label
 * and a version label, and paints extra images on top of it. OnLayout loads the progress images
 * and computes three rectangles measured from the strip's right edge. SetProgressBarValue later
 * draws straight into those rectangles, so a layout pass must come first; the PerformLayout call
 * at the end of construction provides it. OnPaint adds a resize image and, when data encryption is
 * on, a protection icon, and the message icon answers two mouse shortcuts.
 */
namespace Melralia.Browser.Controls
{
    using Melralia.BravoVex.Erpu.Forms;
    using Melralia.BravoVex.Erpu.Resource;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using Melralia.Common.Forms;
    using Melralia.BravoVex.Erpu.Security;
    using Melralia.Common.Repository;
    using Melralia.BravoVex.Erpu.License;
    using Melralia.Browser.Forms;
    using Melralia.Browser.Interop;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    internal class UStatusBar : StatusStrip, IApplyLang
    {
        private ToolStripStatusLabel imgMessage;
        private ToolStripStatusLabel lblMessage;
        private ToolStripStatusLabel lblInfo;
        private ToolStripStatusLabel imgInfo;
		private ToolStripStatusLabel lblVersion;

        private Image _imageProgressBar;
        private Image _imageProgressLeft;
        private Image _imageProgressPattern;
        private Image _imageProgressRight;

        /// <summary>
        /// The rectangles are client coordinates taken from ClientRectangle, so after a resize they
        /// follow the right edge on the next layout pass.
        /// </summary>
        private Rectangle _rectProgressLeft;
        private Rectangle _rectProgressPattern;
        private Rectangle _rectProgressRight;

        public UStatusBar()
        {
            this.InitializeControl();
        }

        private void InitializeControl()
        {
            this.imgMessage = new ToolStripStatusLabel();
            this.lblMessage = new ToolStripStatusLabel();
            this.imgInfo = new ToolStripStatusLabel();
            this.lblInfo = new ToolStripStatusLabel();
            this.lblVersion = new ToolStripStatusLabel();
            // Only the message icon subscribes to the mouse shortcuts; clicks on the labels get no
            // special handling.
            this.imgMessage.MouseUp += new MouseEventHandler(this.OnMessageMouseUp);

            // Layout stays suspended while the properties below change, so one pass runs at the
            // end, and that pass also fills the progress fields through OnLayout.
            this.SuspendLayout();

            // Without visual styles the items are made transparent so the strip's tiled background
            // image shows behind them.
            if (!VisualStyleRenderer.IsSupported)
            {
                imgMessage.BackColor = Color.Transparent;
                lblMessage.BackColor = Color.Transparent;
                imgInfo.BackColor = Color.Transparent;
                lblInfo.BackColor = Color.Transparent;
            }

            // With AutoSize off and no docking, the strip keeps DefaultSize, 1024 by 26, unless
            // its parent sets another size.
            AutoSize = false;
            Dock = DockStyle.None;
            BackgroundImage = MainResource.STATUS_PATTERN;

            // Items are laid out left to right in this order: icon, message, info, version.
            this.Items.AddRange(new ToolStripItem[] { this.imgMessage, lblMessage, lblInfo, lblVersion });
            SizingGrip = false;
            TabStop = false;

            //메시지 이미지
            imgMessage.Margin = new Padding(0);
            imgMessage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            imgMessage.Image = MultiLangResource.STATUS_ICO_MSG;
            imgMessage.ImageScaling = ToolStripItemImageScaling.None;
            imgMessage.Padding = new Padding(5, 0, 5, 0);
            imgMessage.Size = new Size(65, 18);

            //메시지
            lblMessage.Margin = new Padding(0);
            lblMessage.AutoSize = false;
            lblMessage.DisplayStyle = ToolStripItemDisplayStyle.Text;
            lblMessage.Margin = new Padding(0); //여백을 적게 한다.
            lblMessage.Padding = new Padding(0, 0, 10, 0);
            lblMessage.Size = new Size(240, 24);
            // Spring lets the message label take whatever width the fixed-size items leave, so the
            // 240 above is only a starting width.
            lblMessage.Spring = true;   //가능한 영역 다 차지함
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //정보 label
            lblInfo.Margin = new Padding(0);
            lblInfo.AutoSize = false;
            lblInfo.DisplayStyle = ToolStripItemDisplayStyle.Text;
            lblInfo.Margin = new Padding(0); //여백을 적게 한다.
            lblInfo.Padding = new Padding(10, 0, 10, 0);
            lblInfo.Size = new Size(300, 24);
            lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            lblVersion.BackColor = Color.Transparent;
            lblVersion.Margin = new Padding(0);
            lblVersion.AutoSize = false;
            lblVersion.DisplayStyle = ToolStripItemDisplayStyle.Text;
            lblVersion.Margin = new Padding(0); //여백을 적게 한다.
            lblVersion.Padding = new Padding(10, 0, 10, 0);
            lblVersion.Size = new Size(60, 24);
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Color.Empty from the resource means no override, and the strip keeps its default
            // text color.
            if (MainResource.StatusbarForeColor != Color.Empty)
                ForeColor = MainResource.StatusbarForeColor;
            // The font comes from the client repository here, so every label that inherits the
            // strip's font uses it too.
            Font = ClientRepository.Font;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            _imageProgressBar = MainResource.STATUS_PROGRESS_BAR;
            _imageProgressLeft = MainResource.STATUS_PROGRESS_LEFT;
            _imageProgressPattern = MainResource.STATUS_PROGRESS_PATTERN;
            _imageProgressRight = MainResource.STATUS_PROGRESS_RIGHT;

            // The left cap starts 535 px left of the right edge and 3 px down; with a 1024-px
            // client that is x 489. The pattern follows for a fixed 136 px, and the right cap
            // starts at the pattern's right edge.
            _rectProgressLeft = new Rectangle(this.ClientRectangle.Right - 535, this.ClientRectangle.Top + 3, _imageProgressLeft.Width, _imageProgressLeft.Height);
            _rectProgressPattern = new Rectangle(_rectProgressLeft.Left + _imageProgressLeft.Width, this.ClientRectangle.Top + 3, 136, _imageProgressPattern.Height);
            _rectProgressRight = new Rectangle(_rectProgressPattern.Right, this.ClientRectangle.Top + 3, _imageProgressRight.Width, _imageProgressRight.Height);
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints the items first, so the images drawn below sit on top of them.
            base.OnPaint(e);

            Image securityImg = MainResource.STATUS_ICON_PROTECTION;
            
            Image resizingImg = MainResource.STATUS_RESIZING;

            // The protection icon, 90 px from the right edge, appears only when data encryption is
            // on. The resize image is always drawn 15 px from the right edge at a fixed y of 9.
            if (SecurityConfiguration.ApplyDataEncrypt)
                e.Graphics.DrawImage(securityImg, new Rectangle(this.ClientSize.Width - 90, this.ClientRectangle.Top + 4, securityImg.Width, securityImg.Height));

            e.Graphics.DrawImage(resizingImg, new Rectangle(this.ClientSize.Width - 15, 9, resizingImg.Width, resizingImg.Height));
        }

        protected override void WndProc(ref Message m)
        {
            // When the message with this code arrives, item backgrounds are chosen again:
            // transparent without visual styles, otherwise the parent's BackColor. With no parent
            // the colors stay as they were, and the message always reaches the base.
            if (m.Msg == 0x031A)
            {
                if (!VisualStyleRenderer.IsSupported)
                {
                    imgMessage.BackColor = Color.Transparent;
                    lblMessage.BackColor = Color.Transparent;
                    imgInfo.BackColor = Color.Transparent;
                    lblInfo.BackColor = Color.Transparent;
                }
                else
                {
                    if (Parent != null)
                    {
                        imgMessage.BackColor = Parent.BackColor;
                        lblMessage.BackColor = Parent.BackColor;
                        imgInfo.BackColor = Parent.BackColor;
                        lblInfo.BackColor = Parent.BackColor;
                    }
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Ctrl과 Shift키를 누른 채 마우스 우측 버턴을 누르면 디버그 설정 창을 연다.
        /// </summary>
        private void OnMessageMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool blnCntrl = (ModifierKeys & Keys.Control) == Keys.Control;
                bool blnShift = (ModifierKeys & Keys.Shift) == Keys.Shift;

                if (blnCntrl  && blnShift)
                {
                    // The debug dialog is modal and is disposed as soon as it closes.
                    using (DebugSettingForm debugForm = new DebugSettingForm())
                    {
                        debugForm.ShowDialog();
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Contorl 키 누르고 마우스 왼쪽 버튼 클릭 시 기본 사이즈로 전환
                if ((ModifierKeys & Keys.Control) != 0)
                    FormState.SetDefaultSize(Global.MainFrame as Form);
            }
        }

        public void SetProgressBarValue(int max, int current)
        {
            // Nothing is drawn once the main frame is disposed; when there is no main frame at
            // all, drawing goes ahead.
            if ((Global.MainFrame != null) && ((Control)Global.MainFrame).IsDisposed)
                return;

            // The first bar starts at the left cap's x and is centered vertically in it with
            // integer division; a 20-px cap and an 8-px bar put it 6 px below the cap's top.
            Rectangle rectProgress = new Rectangle(_rectProgressLeft.Left, _rectProgressLeft.Top + (_rectProgressLeft.Height - _imageProgressBar.Height) / 2, _imageProgressBar.Width, _imageProgressBar.Height);

            // Each bar stands for 5 units of current: 47 gives 9 bars, 100 gives 20, and anything
            // above 104 is capped at 20. Below 5 no bar is drawn, and only the background is
            // repainted. The max argument plays no part.
            int barCount = current / 5; //최대 20개

            if (barCount > 20)
                barCount = 20;

            try
            {
                // Drawing goes straight onto a Graphics from the control, outside OnPaint. Order
                // matters because each image covers the earlier ones: the pattern is drawn first,
                // which erases bars left from a higher earlier value, then the caps, then the
                // bars.
                using (Graphics g = this.CreateGraphics())
                {
                    //이미지 타일링 
                    using (ImageAttributes imgAttribute = new ImageAttributes())
                    {
                        imgAttribute.SetWrapMode(WrapMode.Tile);

                        //배경이미지 생성
                        g.DrawImage(_imageProgressPattern, _rectProgressPattern,
                                 0, 0, _imageProgressPattern.Width, _imageProgressPattern.Height, GraphicsUnit.Pixel, imgAttribute);
                    }

                    //프로그래스바 달리는 왼쪽 배경그리기
                    g.DrawImage(_imageProgressLeft, _rectProgressLeft);

                    //프로그래스바 달리는 오른쪽 배경그리기
                    g.DrawImage(_imageProgressRight, _rectProgressRight);

                    //100%의 값을 5로 나눠서 전체 20개의 이미지중 변경시킬 값을 얻어낸다.
                    for (int i = 0; i < barCount; i++)
                    {
                        // The first bar is moved 3 px in from the cap's x, and each later one
                        // starts 1 px after the previous bar's right edge. With 6-px bars the
                        // offsets are 3, 10, 17 and so on.
                        if (i == 0)
                            rectProgress.X = rectProgress.X + 3;
                        else
                            rectProgress.X = rectProgress.Left + rectProgress.Width + 1;

                        g.DrawImage(_imageProgressBar, rectProgress);
                    }
                }

                // A normal repaint is queued after the direct drawing, and any exception inside
                // the try is discarded.
                this.Invalidate();
            }
            catch { }
        }

        #region Override Methods

        protected override Size DefaultSize
        {
            get
            {
                return new Size(1024, 26);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// 정보 Label 글
        /// </summary>
        public string TextInformation
        {
            get { return this.lblInfo.Text; }
            set { this.lblInfo.Text = value; }
        }

        /// <summary>
        /// 컨텐츠영역 Label 글
        /// </summary>
        public string TextMessage
        {
            get { return this.lblMessage.Text; }
            set { this.lblMessage.Text = value; }
        }

        internal string TextVersion
        {
            get { return this.lblVersion.Text; }
            set { this.lblVersion.Text = value; }
        }

        #endregion

        #region IApplyLang 멤버

        public void ApplyLang()
        {
            // A language switch reloads only the message icon from the language resources; label
            // text comes from callers through the properties above.
            this.imgMessage.Image = MultiLangResource.STATUS_ICO_MSG;
        }

        #endregion
    }
}
