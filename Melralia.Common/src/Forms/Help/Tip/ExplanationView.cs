/*
 * Draws a fixed-layout help panel: four section headers over a stretched title image, several
 * lines of Korean help text, and a close button that passes its click on as an event. The
 * constructor fills the text fields. OnLayout then measures each string in the control's font and
 * stacks the rectangles top to bottom, placing each one relative to the one above. OnPaint draws
 * the strings into those rectangles in three text colours. Painting relies on layout having run
 * first, because the title image and every rectangle are set only in OnLayout; the designer part
 * supplies btnClose and its images.
 */
using Melralia.Common.BpControls.Component;
using System.Windows.Forms;
using System.Drawing;
using Melralia.BravoVex.Erpu.Resource;
using System.Drawing.Drawing2D;
using System;
using System.Drawing.Imaging;

namespace Melralia.Common.Forms.Help.Tip
{
    internal partial class ExplanationView : UserControl
    {
        #region ■ 멤버 변수  ...
        /// <summary>
        /// Title band image, reloaded from the resource on each layout pass; its height sets the
        /// height of every section header band.
        /// </summary>
        private Image _titlePattern;

        /// <summary>
        /// Drawing column: the client rectangle with its width forced to 340 in OnLayout, used as
        /// the left/right reference for every other rectangle.
        /// </summary>
        private Rectangle _rect;
        /// <summary>
        /// Header band for section one; the rectangles that follow are text cells, each named after
        /// the string field drawn into it.
        /// </summary>
        private Rectangle _rectSearchPattern;
        private Rectangle _rectServerMode;
        private Rectangle _rectServerModeExplan;
        private Rectangle _rectCheckMode;
        private Rectangle _rectCheckModeExplanTop;
        private Rectangle _rectCheckModeExplanBottom;
        private Rectangle _rectLocalMode;
        private Rectangle _rectLocalModeExplanTop;
        private Rectangle _rectLocalModeExplanBottom;
        private Rectangle _rectExcursusF5Top;
        private Rectangle _rectExcursusF5Bottom;
        private Rectangle _rectExcursusModeTop;
        private Rectangle _rectExcursusModeBottom;
        private Rectangle _rectButtonPattern;
        private Rectangle _rectButtonExplanTop;
        private Rectangle _rectButtonExplanBottom;
        private Rectangle _rectButtonExplanKey;
        private Rectangle _rectColumnPattern;
        private Rectangle _rectColumnExplanTop;
        private Rectangle _rectColumnExplanCenter;
        private Rectangle _rectColumnExplanBottom;
        private Rectangle _rectPositionPattern;
        private Rectangle _rectPositionExplan;

        /// <summary>
        /// Display strings, set once by InitializeText; OnLayout measures each one and OnPaint
        /// draws it into the rectangle with the matching name.
        /// </summary>
        private string _sSearch    = string.Empty;
        private string _sServerMode = string.Empty;
        private string _sServerModeExplan = string.Empty;
        private string _sCheckMode = string.Empty;
        private string _sCheckModeExplanTop = string.Empty;
        private string _sCheckModeExplanBottom = string.Empty;
        private string _sLocalMode = string.Empty;
        private string _sLocalModeExplanTop = string.Empty;
        private string _sLocalModeExplanBottom = string.Empty;
        private string _sExcursusF5Top = string.Empty;
        private string _sExcursusF5Bottom = string.Empty;
        private string _sExcursusModeTop = string.Empty;
        private string _sExcursusModeBottom = string.Empty;
        private string _sButton    = string.Empty;
        private string _sButtonExplanTop = string.Empty;
        private string _sButtonExplanBottom = string.Empty;
        private string _sButtonExplanKey = string.Empty;
        private string _sColumn    = string.Empty;
        private string _sColumnExplanTop = string.Empty;
        private string _sColumnExplanCenter = string.Empty;
        private string _sColumnExplanBottom = string.Empty;
        private string _sPosition = string.Empty;
        private string _sPositionExplan = string.Empty;

        /// <summary>
        /// Raised when btnClose is clicked, with this view as the sender.
        /// </summary>
        internal event EventHandler OnCloseButtonClick;
        #endregion

        #region ♣ 생성자  ...
        /// <summary>
        /// ResizeRedraw repaints the whole control on every resize, and the other two styles
        /// double-buffer painting. InitializeComponent must come before InitializeEvent because
        /// btnClose is created there.
        /// </summary>
        internal ExplanationView()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            InitializeEvent();
            InitializeText();
        }
        private void InitializeEvent()
        {
            btnClose.Click += new EventHandler(OnCloseButton_Click);
        } 
        private void InitializeText()
        {
            _sSearch = "1. 검색란 설명";
            _sServerMode = "서버모드(노란색) : ";
            _sServerModeExplan = "항상 서버에서 데이터를 가져옵니다.";
            _sCheckMode = "체크모드(연두색) : ";
            _sCheckModeExplanTop = "변경된 데이터가 있으면 서버에서,";
            _sCheckModeExplanBottom = "없으면 로컬에서 데이터를 가져옵니다.";
            _sLocalMode = "로컬모드(회색) : ";
            _sLocalModeExplanTop = "로컬에 있는 캐시 파일에서 데이터를";
            _sLocalModeExplanBottom = "가져옵니다.";
            _sExcursusF5Top = "· F5키를 누르면 모드에 상관없이 서버에서 데이터를";
            _sExcursusF5Bottom = " 새로 가져옵니다.";
            _sExcursusModeTop = "· 모드설정은 '도움창환경설정' 메뉴에서 설정할 수";
            _sExcursusModeBottom = " 있습니다.";
            _sButton = "2. 버튼 설명";
            _sButtonExplanTop = "각 버튼에 마우스를 올리면 단축키 정보를 확인할 수";
            _sButtonExplanBottom = "있습니다.";
            _sButtonExplanKey = "(검색<F4>, 확인<ENTER>, 취소<ESC>)";
            _sColumn = "3. 컬럼 설명";
            _sColumnExplanTop = "도움창 오픈 후 마우스 우클릭하면 컬럼숨기기/보이기";
            _sColumnExplanCenter = "기능을 이용하여 컬럼 설정(표시여부) 및 위치 이동이";
            _sColumnExplanBottom = "가능합니다.";
            _sPosition = "4. 위치이동 설명";
            _sPositionExplan = "Tab키를 누르면 다음 칸으로 이동이 가능합니다.";
        }
        #endregion

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Loaded before any rectangle is built, because its height sizes all four header
            // bands.
            _titlePattern = HelpFormResource.POP_TITLE_HELP;

            _rect = this.ClientRectangle;
            // W - (W - 340) gives 340 whatever the client width: a 400-pixel client gives 400 - 60
            // = 340 and a 300-pixel client gives 300 + 40 = 340, so layout and painting always use
            // a 340-wide column.
            _rect.Width = this.ClientRectangle.Width - (this.ClientRectangle.Width - 340);
            // Keeps the button's Y and puts its right edge 5 pixels inside the column: with the
            // 16-pixel button and a client starting at 0, X = 340 - 21 = 319.
            btnClose.Location = new Point(_rect.Right - (btnClose.Width + 5), btnClose.Location.Y);


            #region 서버모드 설정
            // Starts one pixel in from the left and is one pixel narrower, which leaves the
            // column's first pixel for the border line that OnPaint draws.
            _rectSearchPattern = new Rectangle(_rect.Left + 1, _rect.Top, _rect.Width - 1, _titlePattern.Height);

            // Each cell is the measured text size plus 5 pixels of width. A value cell starts at
            // its label's Right - 5, which is where the label's text ends: a label measuring 100
            // wide at X 10 has Right 115, so its value starts at 110.
            using (Graphics g = this.CreateGraphics())
            {
                _rectServerMode = new Rectangle(_rect.Left + 10, _rectSearchPattern.Bottom + 10, (int)g.MeasureString(_sServerMode, this.Font).Width + 5, (int)g.MeasureString(_sServerMode, this.Font).Height);
                _rectServerModeExplan = new Rectangle(_rectServerMode.Right - 5, _rectServerMode.Top, (int)g.MeasureString(_sServerModeExplan, this.Font).Width + 5, (int)g.MeasureString(_sServerModeExplan, this.Font).Height);

                _rectCheckMode = new Rectangle(_rect.Left + 10, _rectServerMode.Bottom + 10, (int)g.MeasureString(_sCheckMode, this.Font).Width + 5, (int)g.MeasureString(_sCheckMode, this.Font).Height);
            
                _rectCheckModeExplanTop = new Rectangle(_rectCheckMode.Right - 5, _rectCheckMode.Top, (int)g.MeasureString(_sCheckModeExplanTop, this.Font).Width + 5, (int)g.MeasureString(_sCheckModeExplanTop, this.Font).Height);
                // The check mode's second line starts at the label's left edge and directly below
                // it, not below the value text.
                _rectCheckModeExplanBottom = new Rectangle(_rectCheckMode.Left, _rectCheckMode.Bottom, (int)g.MeasureString(_sCheckModeExplanBottom, this.Font).Width + 5, (int)g.MeasureString(_sCheckModeExplanBottom, this.Font).Height);

                // The gap here is 25 rather than 10 because the check mode's second line already
                // fills the row directly below _rectCheckMode.
                _rectLocalMode = new Rectangle(_rect.Left + 10, _rectCheckMode.Bottom + 25, (int)g.MeasureString(_sLocalMode, this.Font).Width + 5, (int)g.MeasureString(_sLocalMode, this.Font).Height);

                _rectLocalModeExplanTop = new Rectangle(_rectLocalMode.Right - 5, _rectLocalMode.Top, (int)g.MeasureString(_sLocalModeExplanTop, this.Font).Width + 5, (int)g.MeasureString(_sLocalModeExplanTop, this.Font).Height);
                _rectLocalModeExplanBottom = new Rectangle(_rectLocalMode.Left, _rectLocalMode.Bottom, (int)g.MeasureString(_sLocalModeExplanBottom, this.Font).Width + 5, (int)g.MeasureString(_sLocalModeExplanBottom, this.Font).Height);

                // The notes are indented 15 rather than 10 and start below the local mode's second
                // line.
                _rectExcursusF5Top = new Rectangle(_rect.Left + 15, _rectLocalModeExplanBottom.Bottom + 10, (int)g.MeasureString(_sExcursusF5Top, this.Font).Width + 5, (int)g.MeasureString(_sExcursusF5Top, this.Font).Height);
                _rectExcursusF5Bottom = new Rectangle(_rectExcursusF5Top.Left, _rectExcursusF5Top.Bottom, (int)g.MeasureString(_sExcursusF5Bottom, this.Font).Width + 5, (int)g.MeasureString(_sExcursusF5Bottom, this.Font).Height);

                _rectExcursusModeTop = new Rectangle(_rectExcursusF5Bottom.Left, _rectExcursusF5Bottom.Bottom + 5, (int)g.MeasureString(_sExcursusModeTop, this.Font).Width + 5, (int)g.MeasureString(_sExcursusModeTop, this.Font).Height);
                _rectExcursusModeBottom = new Rectangle(_rectExcursusModeTop.Left, _rectExcursusModeTop.Bottom, (int)g.MeasureString(_sExcursusModeBottom, this.Font).Width + 5, (int)g.MeasureString(_sExcursusModeBottom, this.Font).Height);
            }

            #endregion

            #region 버튼설명
            // Each later header band sits 12 pixels below the last line of the section before it,
            // so a change in any string's measured height moves every section after it.
            _rectButtonPattern = new Rectangle(_rect.Left + 1, _rectExcursusModeBottom.Bottom + 12, _rect.Width - 1, _titlePattern.Height);

            using (Graphics g = this.CreateGraphics())
            {
                _rectButtonExplanTop = new Rectangle(_rect.Left + 10, _rectButtonPattern.Bottom + 10, (int)g.MeasureString(_sButtonExplanTop, this.Font).Width + 5, (int)g.MeasureString(_sButtonExplanTop, this.Font).Height);
                _rectButtonExplanBottom = new Rectangle(_rect.Left + 10, _rectButtonExplanTop.Bottom, (int)g.MeasureString(_sButtonExplanBottom, this.Font).Width + 5, (int)g.MeasureString(_sButtonExplanBottom, this.Font).Height);
                // The key list continues the second line on the same row, using the same Right - 5
                // join as the mode labels.
                _rectButtonExplanKey = new Rectangle(_rectButtonExplanBottom.Right - 5, _rectButtonExplanBottom.Top, (int)g.MeasureString(_sButtonExplanKey, this.Font).Width + 5, (int)g.MeasureString(_sButtonExplanKey, this.Font).Height);
            }

            #endregion

            #region 컬럼설명
            _rectColumnPattern = new Rectangle(_rect.Left + 1, _rectButtonExplanBottom.Bottom + 12, _rect.Width - 1, _titlePattern.Height);

            using (Graphics g = this.CreateGraphics())
            {
                _rectColumnExplanTop = new Rectangle(_rect.Left + 10, _rectColumnPattern.Bottom + 10, (int)g.MeasureString(_sColumnExplanTop, this.Font).Width + 5, (int)g.MeasureString(_sColumnExplanTop, this.Font).Height);
                _rectColumnExplanCenter = new Rectangle(_rect.Left + 10, _rectColumnExplanTop.Bottom, (int)g.MeasureString(_sColumnExplanCenter, this.Font).Width + 5, (int)g.MeasureString(_sColumnExplanCenter, this.Font).Height);
                _rectColumnExplanBottom = new Rectangle(_rect.Left + 10, _rectColumnExplanCenter.Bottom, (int)g.MeasureString(_sColumnExplanBottom, this.Font).Width + 5, (int)g.MeasureString(_sColumnExplanBottom, this.Font).Height);
            }

            #endregion

            #region 위치이동 설명
            _rectPositionPattern = new Rectangle(_rect.Left + 1, _rectColumnExplanBottom.Bottom + 12, _rect.Width - 1, _titlePattern.Height);

            using (Graphics g = this.CreateGraphics())
            {
                _rectPositionExplan = new Rectangle(_rect.Left + 10, _rectPositionPattern.Bottom + 10, (int)g.MeasureString(_sPositionExplan, this.Font).Width + 5, (int)g.MeasureString(_sPositionExplan, this.Font).Height);
            }
            #endregion
            // Called after all rectangles are computed, so child layout runs with btnClose already
            // moved.
            base.OnLayout(e);
        }

        #region ■ On Property  ...
        /// <summary>
        /// Uses only the rectangles and image from the last OnLayout; it does no measuring of its
        /// own except for the title offsets.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            ImageAttributes Attr = new ImageAttributes();
            // Tile wrap mode controls how pixels beyond the image edge are sampled when the image
            // is stretched into a band.
            Attr.SetWrapMode(WrapMode.Tile);

            #region Title Pattern

            // A dark border along the column's left edge, running the full height of _rect.
            using (Pen penBorder = new Pen(Color.FromArgb(81,106,154)))
                g.DrawLine(penBorder,  new Point(_rect.Left, _rect.Top), new Point(_rect.Left, _rect.Bottom));

            // The source rectangle is the whole image, so it is stretched to fill the band's width
            // and height.
            g.DrawImage(_titlePattern, _rectSearchPattern, 0, 0, _titlePattern.Width, _titlePattern.Height, GraphicsUnit.Pixel, Attr);

            // A light separator is drawn one pixel above each header band after the first; section
            // one begins at the top and has none.
            Pen penLine = new Pen(Color.FromArgb(182, 193, 215));
            g.DrawLine(penLine, new Point(_rect.Left + 1, _rectButtonPattern.Top - 1), new Point(_rect.Right - 1, _rectButtonPattern.Top - 1));
            g.DrawImage(_titlePattern, _rectButtonPattern, 0, 0, _titlePattern.Width, _titlePattern.Height, GraphicsUnit.Pixel, Attr);

            g.DrawLine(penLine, new Point(_rect.Left + 1, _rectColumnPattern.Top - 1), new Point(_rect.Right - 1, _rectColumnPattern.Top - 1));
            g.DrawImage(_titlePattern, _rectColumnPattern, 0, 0, _titlePattern.Width, _titlePattern.Height, GraphicsUnit.Pixel, Attr);

            g.DrawLine(penLine, new Point(_rect.Left + 1, _rectPositionPattern.Top - 1), new Point(_rect.Right - 1, _rectPositionPattern.Top - 1));
            g.DrawImage(_titlePattern, _rectPositionPattern, 0, 0, _titlePattern.Width, _titlePattern.Height, GraphicsUnit.Pixel, Attr);
            // Disposed by hand because the pen and the attributes were created outside a using
            // block.
            penLine.Dispose();
            Attr.Dispose();

            #endregion

            #region Title Text
            using (Brush brushTitle = new SolidBrush(Color.FromArgb(80, 105, 153)))
            using (Font fontTitle = new Font(this.Font.FontFamily, 10, FontStyle.Bold))
            {
                // Each title's Y is its band's top plus half the string's height measured in
                // this.Font, not in the 10pt bold font it is drawn with; section one adds one
                // extra pixel.
                g.DrawString(_sSearch, fontTitle, brushTitle, new Point(_rect.Left + 10, _rectSearchPattern.Top + 1 + (int)Math.Round((double)g.MeasureString(_sSearch, this.Font).Height / 2)));
                g.DrawString(_sButton, fontTitle, brushTitle, new Point(_rect.Left + 10, _rectButtonPattern.Top + (int)Math.Round((double)g.MeasureString(_sButton, this.Font).Height / 2)));
                g.DrawString(_sColumn, fontTitle, brushTitle, new Point(_rect.Left + 10, _rectColumnPattern.Top + (int)Math.Round((double)g.MeasureString(_sColumn, this.Font).Height / 2)));
                g.DrawString(_sPosition, fontTitle, brushTitle, new Point(_rect.Left + 10, _rectPositionPattern.Top + (int)Math.Round((double)g.MeasureString(_sPosition, this.Font).Height / 2)));
            }
            #endregion

            #region Before Text

            // Labels and the full-width body lines are drawn in near-black.
            using (Brush brushBold = new SolidBrush(Color.FromArgb(38, 38, 38)))
            {
                g.DrawString(_sServerMode, this.Font, brushBold, _rectServerMode);
                g.DrawString(_sCheckMode, this.Font, brushBold, _rectCheckMode);
                g.DrawString(_sLocalMode, this.Font, brushBold, _rectLocalMode);
                g.DrawString(_sButtonExplanTop, this.Font, brushBold, _rectButtonExplanTop);
                g.DrawString(_sButtonExplanBottom, this.Font, brushBold, _rectButtonExplanBottom);
                g.DrawString(_sColumnExplanTop, this.Font, brushBold, _rectColumnExplanTop);
                g.DrawString(_sColumnExplanCenter, this.Font, brushBold, _rectColumnExplanCenter);
                g.DrawString(_sColumnExplanBottom, this.Font, brushBold, _rectColumnExplanBottom);
                g.DrawString(_sPositionExplan, this.Font, brushBold, _rectPositionExplan);
            }

            #endregion

            #region After Text

            // Text that follows a label, on the same row or the row below it, is drawn in grey.
            using (Brush brushAfterBold = new SolidBrush(Color.FromArgb(108, 108, 108)))
            {
                g.DrawString(_sServerModeExplan, this.Font, brushAfterBold, _rectServerModeExplan);
                g.DrawString(_sCheckModeExplanTop, this.Font, brushAfterBold, _rectCheckModeExplanTop);
                g.DrawString(_sCheckModeExplanBottom, this.Font, brushAfterBold, _rectCheckModeExplanBottom);
                g.DrawString(_sLocalModeExplanTop, this.Font, brushAfterBold, _rectLocalModeExplanTop);
                g.DrawString(_sLocalModeExplanBottom, this.Font, brushAfterBold, _rectLocalModeExplanBottom);

                g.DrawString(_sButtonExplanKey, this.Font, brushAfterBold, _rectButtonExplanKey);
            }

            #endregion

            #region < 설명용 텍스트 >

            // The two indented notes, each split over two rows, are drawn in a brown-orange
            // colour.
            using (Brush brushColor = new SolidBrush(Color.FromArgb(196, 131, 67)))
            {
                g.DrawString(_sExcursusF5Top, this.Font, brushColor, _rectExcursusF5Top);
                g.DrawString(_sExcursusF5Bottom, this.Font, brushColor, _rectExcursusF5Bottom);
                g.DrawString(_sExcursusModeTop, this.Font, brushColor, _rectExcursusModeTop);
                g.DrawString(_sExcursusModeBottom, this.Font, brushColor, _rectExcursusModeBottom);
            }
            #endregion
            // Called after the custom drawing, so anything the base class paints goes on top of
            // it.
            base.OnPaint(e);
        }
        #endregion
        #region ■ On Event  ...
        /// <summary>
        /// Forwards the button click as OnCloseButtonClick; with no subscribers nothing happens.
        /// </summary>
        private void OnCloseButton_Click(object sender, EventArgs e)
        {
            if (OnCloseButtonClick != null)
                OnCloseButtonClick(this, EventArgs.Empty);
        }
        #endregion
    }
}
