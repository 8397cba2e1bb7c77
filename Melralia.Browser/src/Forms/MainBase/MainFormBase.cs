/*
 * Turns a borderless WinForms form into a window with a self-drawn caption bar and border, its own
 * minimize, maximize and close buttons, mouse-driven moving and resizing, and a replacement
 * taskbar window menu. OnLayout recomputes the paint and hit rectangles from the current size, and
 * OnPaint and every mouse handler read them. A drag runs in three steps. OnMouseDown records the
 * press point and picks a mode from the rectangle under the cursor. OnMouseMove turns the offset
 * into a ResizingHandler preview or moves the window directly. OnMouseUp applies the previewed
 * bounds through ChangeSize. The shadowing WindowState property tracks the visible state and the
 * saved normal bounds, because its setter never sets the base state to Maximized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Repository;
using Melralia.ERPU;
using Melralia.BravoVex.Windows.Forms.Utils;
using System.Diagnostics;
using Melralia.BravoVex.Erpu.BusinessConfig;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Forms.MainBase
{
    /// <summary>
    /// Frame drawing runs in OnPaint before base.OnPaint, so Paint handlers of derived forms draw
    /// on top of the caption and border.
    /// </summary>
    public class MainFormBase : System.Windows.Forms.Form
    {
        #region Field

        #region Constant

        /// <summary>
        /// Window style bits combined in CreateParams; they replace the base style rather than
        /// being added to it.
        /// </summary>
        private const int WS_CLIPCHILDREN      = 0x02000000;
        private const int WS_MINIMIZEBOX       = 0x00020000;
        private const int WS_MAXMIZEBOX     = 0x00010000;
        private const int WS_SYSMENU          = 0x00080000;

        /// <summary>
        /// Class style that lets the window receive double-click messages, which OnMouseDoubleClick
        /// depends on.
        /// </summary>
        private const int CS_DBLCLKS       = 0x0008;

        /// <summary>
        /// 작업 표시줄에서 창 메뉴를 요청할 때 오는 메시지
        /// </summary>
        private const int WM_TASKBAR_MENU = 0x0313;

        #endregion

        #region Rectangle

        /// <summary>
        /// Caption 상단
        /// </summary>
        Rectangle _RectCaption;
        /// <summary>
        /// Caption 상단 그림 왼쪽
        /// </summary>
        Rectangle _RectBGLeft;       
        /// <summary>
        /// Caption 상단 그림 왼쪽 패턴 
        /// </summary>
        Rectangle _RectBGLeftPattern;

        /// <summary>
        /// Caption 상단 그림 가운데
        /// </summary>
        Rectangle _RectBGCenter;


        /// <summary>
        /// Caption 상단 그림 오른쪽 패턴
        /// </summary>
        Rectangle _RectBGRightPattern;
        /// <summary>
        /// Caption 상단 그림 오른쪽
        /// </summary>
        Rectangle _RectBGRight;
        /// <summary>
        /// Biz-On 문구 그림
        /// </summary>
        Rectangle _RectBI;
        /// <summary>
        /// 최소화 버튼
        /// </summary>
        Rectangle _RectMin;
        /// <summary>
        /// 최대화 버튼
        /// </summary>
        Rectangle _RectMax;
        /// <summary>
        /// 닫기 버튼
        /// </summary>
        Rectangle _RectClose;

        /// <summary>
        /// 상단 테두리
        /// </summary>
        Rectangle _RectTop;        
        /// <summary>
        /// 왼쪽 테두리
        /// </summary>
        Rectangle _RectLeft;
        /// <summary>
        /// 오른쪽 테두리
        /// </summary>
        Rectangle _RectRight;
        /// <summary>
        /// 하단 테두리
        /// </summary>
        Rectangle _RectBottom;
        /// <summary>
        /// 왼쪽 상단 테두리
        /// </summary>
        Rectangle _RectTopLeft;
        /// <summary>
        /// 오른쪽 상단 테두리
        /// </summary>
        Rectangle _RectTopRight;
        /// <summary>
        /// 왼쪽 하단 테두리
        /// </summary>
        Rectangle _RectBottomLeft;
        /// <summary>
        /// 오른쪽 하단 테두리
        /// </summary>
        Rectangle _RectBottomRight;

        #endregion

        Point   _PrevLocation;  //창 최대화/이전크기복귀시 사용
        Size    _PrevSize;      //창 최대화/이전크기복귀시 사용
        
        /// <summary>
        /// 캡션바에 넣을 Biz-On 이미지
        /// </summary>
        Image _BiImage;
        /// <summary>
        /// Task menu가 나오는 창
        /// </summary>
        ContextMenu _TaskbarMenu;
        

        /// <summary>
        /// Client coordinates of the last mouse press; OnMouseMove measures every drag offset from
        /// this point, and nothing updates it during the drag.
        /// </summary>
        int _X;
        int _Y;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null unless a derived class fills
        /// it; Dispose checks for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Thickness in pixels of the four border strips, used both to paint them and to hit-test
        /// the resize edges; the corner squares use a fixed 20 instead.
        /// </summary>
        int _BorderWidth = 2;

        /// <summary>
        /// 창 상태
        /// </summary>
        System.Windows.Forms.FormWindowState _WindowState = FormWindowState.Normal;
        /// <summary>
        /// 창 변경 모드
        /// </summary>
        LayoutChangingType _MouseLayoutChangeMode = LayoutChangingType.Location;

        #endregion

        #region Constructor

        /// <summary>
        /// 생성자.
        /// </summary>
        public MainFormBase()
        {
            // Painting the whole frame in one double-buffered WM_PAINT pass keeps the caption
            // images from flickering when OnLayout invalidates the form on every size change.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.InitializeComponent();
        }

        #endregion

        #region Designer

        /// <summary>
        /// 사용 중인 리소스를 정리한다.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // _BiImage is disposed here because OnLoad may create it from a file; the resource
            // images drawn in DrawCaption are not disposed by this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _BiImage != null)
            {
                _BiImage.Dispose();
                _BiImage = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no native border, all frame drawing and resizing comes from this class;
        /// AutoScaleMode.None keeps the form from being rescaled, so the fixed pixel sizes in
        /// OnLayout apply as written.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(820, 359);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainFormBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CustomCaptionBarForm";
            this.ResumeLayout(false);
        }

        #endregion

        #region  Overrides

        /// <summary>
        /// 폼이 로드됐을 때 호출되는 메서드.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // A custom caption logo is looked for only when ClientRepository.TitleImage equals
            // string.Empty; otherwise _BiImage stays null and DrawCaption falls back to
            // MultiLangResource.BI.
            if(ClientRepository.TitleImage.Equals(string.Empty))
            {
                string sTopPath =System.IO.Path.Combine(Application.StartupPath, @"User\Images\top.png");
                // A missing file is not an error: _BiImage stays null and the resource logo is
                // drawn instead.
                if (System.IO.File.Exists(sTopPath))
                {
                    Bitmap topImg = new Bitmap(sTopPath);
                    _BiImage = topImg;
                }
            }       

            base.OnLoad(e);
        }

        /// <summary>
        /// DockPadding, Bounds 가 변경됬을 때 호출되는 메서드
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int width = this.ClientSize.Width;

            // Every caption piece is 90 pixels high; this rectangle is also the move area in
            // OnMouseDown and the double-click area in OnMouseDoubleClick.
            _RectCaption = new Rectangle(0, 0, ClientSize.Width, 90);
            _RectBGLeft = new Rectangle( 0, 0, 189, 90);
            // The left pattern starts after the 189-pixel left image and is given the full client
            // width, so it runs past the right edge; the center and right pieces drawn after it in
            // DrawCaption cover the overlap.
            _RectBGLeftPattern = new Rectangle(189, 0, ClientSize.Width, 90);
            // Centered 620-pixel image: at the designer width of 820, x = (820 - 620) / 2 = 100,
            // and the right pattern then starts at 720. At a client width of 500, x = -60, and the
            // image is clipped on both sides.
            _RectBGCenter = new Rectangle((ClientSize.Width - 620)/2, 0, 620, 90);
            _RectBGRightPattern = new Rectangle((ClientSize.Width - 620) / 2 + 620, 0, ClientSize.Width, 90);
            // The 91-pixel right image sits flush with the right edge, for example at x = 729 when
            // the width is 820.
            _RectBGRight = new Rectangle(ClientSize.Width - 91, 0, 91, 90);
            _RectBI = new Rectangle(7, 3, 183, 55);
            // Three 23x21 buttons are packed against the right edge one pixel below the top. At
            // width 820 they start at 751, 774 and 797, so the close button ends exactly at the
            // edge.
            _RectMin = new Rectangle(width-69, 1, 23, 21);
            _RectMax = new Rectangle(width - 46, 1, 23, 21);
            _RectClose = new Rectangle(width - 23, 1, 23, 21);

            // The border strips use the outer Width and Height while the caption uses ClientSize;
            // the two match here because the window has no native frame.
            _RectTop = new Rectangle(0,0,this.Width, _BorderWidth);
            _RectLeft = new Rectangle(0,0,_BorderWidth, this.Height);
            _RectRight = new Rectangle(this.Width - _BorderWidth,0 ,_BorderWidth, this.Height);
            _RectBottom = new Rectangle(0,this.Height -_BorderWidth,this.Width, _BorderWidth);

            // 20x20 corner squares; OnMouseMove and OnMouseDown test the bottom-right one ahead of
            // the right and bottom strips it overlaps.
            _RectTopLeft = new Rectangle(0,0, 20, 20);
            _RectTopRight = new Rectangle(this.Width - 20,0, 20, 20);
            _RectBottomLeft = new Rectangle(0,this.Height - 20, 20, 20);
            _RectBottomRight = new Rectangle(this.Width - 20,this.Height - 20, 20, 20);

            // Every rectangle may have moved, so the whole form is invalidated rather than only
            // the area that changed.
            this.Invalidate();
            base.OnLayout(levent);
        }

        /// <summary>
        /// 폼이 다시 그려질 때 호출되는 메서드.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {  
            // The border is painted after the caption so the top strip stays visible over the
            // caption gradient.
            DrawCaption(e);
            DrawBorder(e);
            base.OnPaint(e);
        }

        /// <summary>
        /// Caption 을 그린다.
        /// </summary>
        /// <param name="e"></param>
        private void DrawCaption(PaintEventArgs e)
        {
            Point RectTopLeftPoint = new Point(0, 0);
            // The gradient runs diagonally from the top-left corner to (Width, 90), because
            // _RectBottom.Right equals the form width.
            Point RectBottomLeftPoint = new Point(_RectBottom.Right, _RectCaption.Bottom);
            Color RectTopLeftColor = Color.FromArgb(85, 118, 176);
            Color RectBottomLeftColor = Color.FromArgb(56, 64, 94);

            System.Drawing.Drawing2D.LinearGradientBrush gradationBrush = new System.Drawing.Drawing2D.LinearGradientBrush(RectTopLeftPoint, RectBottomLeftPoint, RectTopLeftColor, RectBottomLeftColor);
            
            e.Graphics.FillRectangle(gradationBrush, _RectCaption);
            gradationBrush.Dispose();
            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.HEAD_BG_LEFT, _RectBGLeft);
            // Draw order matters: each wide pattern strip is drawn before the fixed image that
            // overlaps it, so the center and right images cover the strip where they meet.
            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.HEAD_BG_LEFT_PATTERN, _RectBGLeftPattern);
            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.HEAD_BG_CENTER, _RectBGCenter);
            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.HEAD_BG_RIGHT_PATTERN, _RectBGRightPattern);
            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.HEAD_BG_RIGHT, _RectBGRight);
            // The file logo loaded in OnLoad takes precedence over the built-in resource logo.
            if(_BiImage != null)
                e.Graphics.DrawImage(_BiImage, _RectBI);
            else
                e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MultiLangResource.BI, _RectBI);     

            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.WC_MINI_N, _RectMin);
            // The shadowing WindowState never reports Minimized, so one image is always drawn: the
            // restore image when maximized and the maximize image when normal.
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:
                    e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.WC_ORG_N, _RectMax);
                    break;
                case FormWindowState.Normal:
                    e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.WC_MAX_N, _RectMax);
                    break;
            }
            e.Graphics.DrawImage(Melralia.BravoVex.Erpu.Resource.MainResource.WC_CLOSE_N, _RectClose);
        }

        /// <summary>
        /// Border 를 그린다.
        /// </summary>
        /// <param name="e"></param>
        private void DrawBorder(PaintEventArgs e)
        {
            // All four strips share one brush, which the using block disposes after the last fill.
            using (Brush bcTopLine = new SolidBrush(Color.FromArgb(56, 58, 75)))
            {
                e.Graphics.FillRectangle(bcTopLine, _RectTop);                
                e.Graphics.FillRectangle(bcTopLine, _RectBottom);
                e.Graphics.FillRectangle(bcTopLine, _RectLeft);
                e.Graphics.FillRectangle(bcTopLine, _RectRight);
            }
        }


        /// <summary>
        /// 마우스가 움직일 때 호출되는 메서드.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Capture is true while a button pressed on the form is still held, so this branch
            // handles a drag, and the else branch only updates the hover cursor.
            if (this.Capture) //폼의 크기조절하는 중이면
            {
                // The logical state is checked, so a maximized window can be neither moved nor
                // resized by dragging.
                if (this.WindowState == FormWindowState.Maximized)
                    return;

                LayoutChangingType changingType = _MouseLayoutChangeMode;
                // The offset is taken from the press point, not the previous move. Pressing the
                // right border at x = 818 and moving to x = 858 gives 40, and the preview becomes
                // 40 pixels wider.
                int changedX = e.X - _X;
                int changedY = e.Y - _Y;
 
                //guideline 출력
                ShowGuideLine(new LayoutChangingEventArgs(changedX, changedY, changingType)); 
            }
            else //안움직일 때면
            {
                // Buttons are tested before borders, so the hand cursor wins where the close
                // button overlaps the right and top strips; only the bottom-right corner gets a
                // diagonal cursor.
                Point cursor = new Point(e.X, e.Y);
                //최소화버튼 위에 커서 있으면
                if (_RectMin.Contains(cursor))
                    this.Cursor = Cursors.Hand;
                //최대화(이전크기로)버튼 위에 커서 있으면
                else if (_RectMax.Contains(cursor))
                    this.Cursor = Cursors.Hand;
                //닫기버튼 위에 커서 있으면
                else if (_RectClose.Contains(cursor))
                    this.Cursor = Cursors.Hand;
                //우하단 모서리 위이면
                else if (_RectBottomRight.Contains(cursor))
                    this.Cursor = Cursors.SizeNWSE;
                //좌측 테두리 위면
                else if (_RectLeft.Contains(cursor))
                    this.Cursor = Cursors.SizeWE;
                //우측 테두리 위면
                else if (_RectRight.Contains(cursor))
                    this.Cursor = Cursors.SizeWE;
                //상단 테두리 위면
                else if (_RectTop.Contains(cursor))
                    this.Cursor = Cursors.SizeNS;
                //하단 테두리 위면
                else  if (_RectBottom.Contains(cursor))
                    this.Cursor = Cursors.SizeNS;
                else //모두 해당사항 없으면
                    this.Cursor = Cursors.Default;
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// 창 크기 및 위치를 변경한다.
        /// </summary>
        /// <param name="e"></param>
        private void ChangeLayout(LayoutChangingEventArgs e)
        {
            int newLeft = Left;
            int newTop = Top;
            int newWidth = Width;
            int newHeight = Height;

            switch (e.SizeType)
            {
                case LayoutChangingType.Top:
                    newTop += e.Y;
                    newHeight = (newHeight - e.Y) < 50 ? 50 : newHeight - e.Y;
                    this.Location = new Point(newLeft, newTop);
                    this.Height = newHeight;
                    break;
                case LayoutChangingType.Left:
                    newLeft += e.X;
                    newWidth -= e.X;
                    this.Location = new Point(newLeft, newTop);
                    this.Width = newWidth;
                    break;
                case LayoutChangingType.Right:
                    newWidth = (newWidth + e.X) < 150 ? 150 : newWidth + e.X;
                    this.Width = newWidth;
                    break;
                case LayoutChangingType.Bottom:
                    newHeight = (newHeight + e.Y) < 50 ? 50 : newHeight + e.Y;
                    this.Height = newHeight;
                    break;
                case LayoutChangingType.RightBottom:
                    newWidth = (newWidth + e.X) < 150 ? 150 : newWidth + e.X;
                    newHeight = (newHeight + e.Y) < 50 ? 50 : newHeight + e.Y;
                    this.Height = newHeight;
                    this.Width = newWidth;
                    break;
                case LayoutChangingType.Location:
                    Location = new Point(newLeft + e.X, newTop + e.Y);
                    break;
            }
        }

        /// <summary>
        /// 마우스가 눌렸을 때 호출되는 메서드
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The press point is stored for OnMouseMove, which measures offsets from it until the
            // button is released.
            _X = e.X;
            _Y = e.Y;
            
            Point currentPoint = new Point(e.X, e.Y);
            // The test order decides overlaps. The corner is checked before the right and bottom
            // strips, and the borders before the caption, so the top two pixels resize instead of
            // moving. The buttons lie inside the caption, so pressing one selects Location mode;
            // their clicks are handled in OnMouseClick. Anything else selects None.
            if (_RectBottomRight.Contains(currentPoint))
                _MouseLayoutChangeMode = LayoutChangingType.RightBottom;
            else if (_RectLeft.Contains(currentPoint))
                _MouseLayoutChangeMode = LayoutChangingType.Left;
            else if (_RectRight.Contains(currentPoint))
                _MouseLayoutChangeMode = LayoutChangingType.Right;
            else if (_RectTop.Contains(currentPoint))
                _MouseLayoutChangeMode = LayoutChangingType.Top;
            else if (_RectBottom.Contains(currentPoint))
                _MouseLayoutChangeMode = LayoutChangingType.Bottom;
            else if (_RectCaption.Contains(currentPoint))
                _MouseLayoutChangeMode = LayoutChangingType.Location;
            else
                _MouseLayoutChangeMode = LayoutChangingType.None;

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 마우스가 떼어졌을 때 호출되는 메서드.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {               
                // The preview is applied only while the mouse is captured; ChangeSize reads the
                // bounds from ResizingHandler, and any exception is only traced so that the
                // preview still gets closed.
                if (this.Capture)
                {  
                    //크기 및 위치변경
                    this.ChangeSize(); 

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                //크기조절 핸들러 닫기
                ResizingHandler.Close();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 마우스가 다른 영역으로 이동할 때 호출되는 메서드.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the form resets the cursor and closes any preview, so a guideline is not
            // left on screen.
            this.Cursor = Cursors.Default;
            ResizingHandler.Close();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 마우스를 클릭했을 때
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            Point currentPoint = new Point(e.X, e.Y);

            // Only the button under the click acts; the close button is tested first.
            if (_RectClose.Contains(currentPoint))
                this.Close();
            else if (_RectMax.Contains(currentPoint))
            {
                // The shadowing property is used, so maximizing goes through FormLayoutUtil and
                // restoring returns to the saved normal bounds.
                if (this.WindowState == FormWindowState.Normal)
                    this.WindowState = FormWindowState.Maximized;
                else
                    this.WindowState = FormWindowState.Normal;
            }
            else if (_RectMin.Contains(currentPoint))
                this.WindowState = FormWindowState.Minimized;
                       
            base.OnMouseClick(e);
        }

        /// <summary>
        /// 더블클릭했을 때
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {            
            Point currentPoint = new Point(e.X, e.Y);

            // Double-clicking anywhere in the caption, buttons included, toggles between maximized
            // and normal; this depends on the CS_DBLCLKS class style set in CreateParams.
            if (_RectCaption.Contains(currentPoint) )
            {
                if (this.WindowState == FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Normal;
                else if (this.WindowState == FormWindowState.Normal)
                    this.WindowState = FormWindowState.Maximized;
            }

            base.OnMouseDoubleClick(e);
        }
        #endregion
                   
        #region Method

        #region 폼의 크기 및 위치 조절

        /// <summary>
        /// Guiline 표시해서 폼 존재확인.
        /// </summary>
        /// <param name="e"></param>
        internal void ShowGuideLine(LayoutChangingEventArgs e)
        {
            // Computes the bounds the form would get and hands them to ResizingHandler as a
            // preview, leaving the real form unchanged until ChangeSize runs on mouse up.
            try
            {
                int newLeft = Left;
                int newTop = Top;
                int newWidth = Width;
                int newHeight = Height;
                // 사이즈 변경에 따른 수치 조정.

                switch (e.SizeType)
                {
                    case LayoutChangingType.Top:
                        // The top edge moves while the bottom edge stays fixed. With Height 600,
                        // dragging up 40 gives e.Y = -40, newHeight 640 and newTop = Top - 40.
                        // With Height 400, dragging down 150 clamps to 300, and newTop moves down
                        // only 100.
                        newHeight = (newHeight - e.Y) < 300 ? 300 : newHeight - e.Y;
                        newTop += Height - newHeight;
                        break;
                    case LayoutChangingType.Left:
                        // Same rule for the left edge: the width is clamped to at least 300, and
                        // the left edge moves by however much the width actually changed, so the
                        // right edge stays put.
                        newWidth = (newWidth - e.X) < 300 ? 300 : newWidth - e.X;
                        newLeft += Width - newWidth;
                        break;
                    case LayoutChangingType.Right:
                        // Right, bottom and corner drags grow from the fixed top-left corner, with
                        // each dimension clamped to at least 300.
                        newWidth = (newWidth + e.X) < 300 ? 300 : newWidth + e.X;
                        break;
                    case LayoutChangingType.Bottom:
                        newHeight = (newHeight + e.Y) < 300 ? 300 : newHeight + e.Y;
                        break;
                    case LayoutChangingType.RightBottom:
                        newWidth = (newWidth + e.X) < 300 ? 300 : newWidth + e.X;
                        newHeight = (newHeight + e.Y) < 300 ? 300 : newHeight + e.Y;
                        break;
                    case LayoutChangingType.Location:
                        // Moving is applied at once with no preview. The form moves by the offset,
                        // so the cursor lands back on the press point in client coordinates and
                        // the next offset is again measured from there.
                        this.Location = new Point(newLeft + e.X, newTop + e.Y);
                        return;
                }

                // Left and Top are screen coordinates for a top-level form. In None mode no case
                // matches, and the preview shows the current bounds unchanged.
                ResizingHandler.Show(this, new Rectangle(newLeft, newTop, newWidth, newHeight));
            }
            catch (Exception ex)
            {
                // Unlike ChangeSize, errors here are shown to the user in a message box rather
                // than traced.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 폼의 크기 및 위치를 조절한다.
        /// </summary>
        internal void ChangeSize()
        {
            try
            {
                // Takes whatever bounds the last preview left in ResizingHandler.
                Rectangle boundItem = ResizingHandler.BoundItem;
                // A bound with zero width or zero height is ignored, and the form keeps its
                // current position and size.
                if (boundItem.Width == 0 ||
                    boundItem.Height == 0)
                    return;

                // Location is set before Size, so a top or left drag moves the form first and then
                // resizes it to the previewed rectangle.
                Location = boundItem.Location ;
                Size = boundItem.Size;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                // The preview is closed even when the bounds were ignored or an exception
                // occurred.
                ResizingHandler.Close();  //크기조절 핸들러 닫기
            } 
        }

        #endregion

        #region 타이틀 바 거기 메소드

        /// <summary>
        /// The item positions matter: _TaskbarMenu_Click switches on MenuItem.Index, and the
        /// separator takes position 3, so the close item sits at index 4.
        /// </summary>
        private void InitializeTaskMenu()
        {
            _TaskbarMenu = new ContextMenu();

            _TaskbarMenu.MenuItems.Add(0, new MenuItem("이전 크기로", new EventHandler(_TaskbarMenu_Click)));
            _TaskbarMenu.MenuItems.Add(1, new MenuItem("최소화", new EventHandler(_TaskbarMenu_Click)));
            _TaskbarMenu.MenuItems.Add(2, new MenuItem("최대화", new EventHandler(_TaskbarMenu_Click)));
            _TaskbarMenu.MenuItems.Add("-");
            _TaskbarMenu.MenuItems.Add(4, new MenuItem("닫기", new EventHandler(_TaskbarMenu_Click), Shortcut.AltF4));
        }

        private void _TaskbarMenu_Click(object sender, EventArgs e)
        {
            MenuItem item = sender as MenuItem;

            if (item != null)
            {
                // The index matches the insertion position in InitializeTaskMenu, so 0 restores, 1
                // minimizes, 2 maximizes and 4 closes.
                switch (item.Index)
                {
                    case 0 :
                        // Restoring from the taskbar while minimized returns to the last visible
                        // state, which may be Maximized, because the setter never stores Minimized
                        // in _WindowState.
                        this.WindowState = base.WindowState == FormWindowState.Minimized ? _WindowState : FormWindowState.Normal;
                        break;
                    case 1 :
                        this.WindowState = FormWindowState.Minimized;
                        break;
                    case 2 :
                        this.WindowState = FormWindowState.Maximized;
                        break;
                    case 4 :
                        this.Close();
                        break;
                }
            }
        }

        private void ShowTaskBarMenu()
        {
            // The menu is built on first use and reused afterwards; only the enabled flags change
            // per call.
            if (this._TaskbarMenu == null) this.InitializeTaskMenu();
            // ContextMenu.Show takes a point relative to the control, so the screen mouse position
            // is converted to client coordinates.
            Point task_point = this.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

            // The base state is checked here because the shadowing property never reports
            // Minimized. When minimized, restore and maximize are enabled and minimize is
            // disabled.
            if (base.WindowState == FormWindowState.Minimized)
            {
                _TaskbarMenu.MenuItems[0].Enabled = true;
                _TaskbarMenu.MenuItems[1].Enabled = false;
                _TaskbarMenu.MenuItems[2].Enabled = true;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    // In the normal state only restore is disabled.
                    _TaskbarMenu.MenuItems[0].Enabled = false;
                    _TaskbarMenu.MenuItems[1].Enabled = true;
                    _TaskbarMenu.MenuItems[2].Enabled = true;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    _TaskbarMenu.MenuItems[0].Enabled = true;
                    _TaskbarMenu.MenuItems[1].Enabled = true;
                    _TaskbarMenu.MenuItems[2].Enabled = false;
                }
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                // When maximized, only the maximize item is disabled.
                _TaskbarMenu.MenuItems[0].Enabled = true;
                _TaskbarMenu.MenuItems[1].Enabled = true;
                _TaskbarMenu.MenuItems[2].Enabled = false;
            }

            _TaskbarMenu.Show(this, task_point);
        }
        #endregion

        #endregion

        #region Property

        /// <summary>
        /// 창 상태.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new FormWindowState WindowState
        {
            get
            {
                // Returns the tracked state, which is only ever Normal or Maximized; callers that
                // need to know about minimization read base.WindowState.
                return _WindowState;
            }
            set
            {
                // Minimized is not stored, so _WindowState keeps the last visible state for the
                // restore item and for the Minimized case below.
                if (value != FormWindowState.Minimized)
                {
                    _WindowState = value;
                }
                switch (value)
                {
                    case FormWindowState.Maximized:
                        // Bounds are saved only when the window is visible; maximizing straight
                        // from the taskbar keeps the normal bounds saved before minimizing.
                        if (base.WindowState != FormWindowState.Minimized)
                        {
                            _PrevLocation = this.Location;
                            _PrevSize = this.Size;
                        }
                        FormLayoutUtil.ChangeToMaximize(this);
                                                
                        // A minimized window is brought back to the base Normal state after
                        // FormLayoutUtil has resized it.
                        if (base.WindowState == FormWindowState.Minimized)
                            base.WindowState = FormWindowState.Normal;

                        break;
                    case FormWindowState.Minimized:
                        // _WindowState still holds the state from before this call, so bounds are
                        // saved only when minimizing from normal; minimizing from maximized keeps
                        // the earlier normal bounds.
                        if (_WindowState == FormWindowState.Normal && base.WindowState != FormWindowState.Minimized)
                        {
                            _PrevLocation = this.Location;
                            _PrevSize = this.Size;
                        }
                        base.WindowState = value;
                        break;
                    case FormWindowState.Normal:
                        // Restores the bounds saved by the Maximized or Minimized case. If none
                        // were saved yet, these are the defaults: point (0, 0) and an empty size.
                        this.Location = _PrevLocation;
                        this.Size = _PrevSize;
                        base.WindowState = value;
                        break;
                }
            }
        }        

        /// <summary>
        /// 폼을 초기화할 때 사용되는 프로퍼티.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {

                CreateParams cp = base.CreateParams;

                // Assigning the style replaces the base style bits instead of adding to them, so
                // the window has no native caption or sizing frame and the custom frame is the
                // only one.
                cp.Style = WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU;
                // This also replaces the base class style; CS_DBLCLKS is what makes the system
                // deliver the double-click messages that raise OnMouseDoubleClick.
                cp.ClassStyle = CS_DBLCLKS;
                return cp;
            }
        }

        #endregion
        
        #region ETC

        /// <summary>
        /// 윈도 메시지를 처리한다.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The message is consumed here and not passed on to base.WndProc, so the custom menu
            // appears instead of the default window menu.
            if (m.Msg == WM_TASKBAR_MENU)
            {
                //TaskBar 에서 Menu 보여주기
                ShowTaskBarMenu();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        #region Enum & EventHandler
        /// <summary>
        /// 크기 및 위치 조절을 위한 이벤트 핸들러.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private delegate void LayoutChangingEventHandler(object sender, LayoutChangingEventArgs e);
        /// <summary>
        /// 폼의 크기를 변경할때 사용되는 이벤트 인자
        /// </summary>
        internal class LayoutChangingEventArgs : EventArgs
        {
            /// <summary>
            /// X.
            /// </summary>
            public int X;
            /// <summary>
            /// Y.
            /// </summary>
            public int Y;
            /// <summary>
            /// 타입.
            /// </summary>
            public LayoutChangingType SizeType;

            /// <summary>
            /// 생성자.
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="sizeType"></param>
            public LayoutChangingEventArgs(int x, int y, LayoutChangingType sizeType)
            {
                // X and Y are pixel offsets from the mouse-press point, not positions; SizeType
                // picks which edge or movement they apply to.
                this.X = x;
                this.Y = y;
                this.SizeType = sizeType;
            }
        }
        
        #endregion
    }
}
