/*
 * Draws a framed memo edit box: a borderless multiline TextBox sits inside the control, and
 * OnPaint paints a border from bitmaps loaded once in the constructor. The frame takes 12 pixels
 * at the left and right and 8 at the top and bottom, which matches the TextBox placed at (12, 8)
 * with size 276 by 164 inside the 300 by 180 control. The TextBox is anchored on all four sides,
 * so it keeps that inset when the control is resized and the painted frame follows the new Width
 * and Height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    /// <summary>
    /// 멀티라인 TextBox
    /// </summary>
    internal class MemoTextBox : System.Windows.Forms.UserControl
    {
        #region Fields
        private Image _ImageTopPattern;
        // Top 가로 50픽 패턴 이미지
        private Image _ImageBottomPattern;
        // Bottom 가로 50픽 패턴 이미지
        private Image _ImageLeftTop;
        // 왼쪽 위 코너 이미지
        private Image _ImageLeftPattern;
        // 왼쪽 측면 이미지
        private Image _ImageLeftBottom;
        // 왼쪽 아래 코너 이미지
        private Image _ImageRightTop;
        // 오른데 위 코너 이미지
        private Image _ImageRightPattern;
        // 오른쪽 측면 이미지
        private Image _ImageRightBottom;
        // 오른쪽 아래 코너 이미지
        #endregion
        
        #region Controls
        private TextBox _TxtEdit;
        #endregion
        #region Constructors

        public MemoTextBox()
        {
            InitializeComponent();
            // Images are loaded after InitializeComponent; any that come back null are skipped
            // when painting.
            InitImages();
        }
        private void InitImages()
        {
            _ImageTopPattern = ResxImage.GetBitmap("2008_memo_tletoppattern.gif");
            _ImageBottomPattern = ResxImage.GetBitmap("2008_memo_tlebottompattern.gif");
            _ImageLeftTop = ResxImage.GetBitmap("2008_memo_tletopleft.gif");
            _ImageLeftPattern = ResxImage.GetBitmap("2008_memo_tleleftpattern.gif");
            _ImageLeftBottom = ResxImage.GetBitmap("2008_memo_tlebottomleft.gif");
            _ImageRightTop = ResxImage.GetBitmap("2008_memo_tletopright.gif");
            _ImageRightPattern = ResxImage.GetBitmap("2008_memo_tlerightpattern.gif");
            _ImageRightBottom = ResxImage.GetBitmap("2008_memo_tlebottomright.gif");
        }
        #endregion

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            int iHeight = this.Height;
            int iWidth = this.Width;

            int iIndexWidth = 0;

            // The top and bottom pattern images are drawn at every x offset from 0 to the width
            // minus 1, one pixel apart, so each copy overlaps the last; the bottom row starts 8
            // pixels above the bottom edge. Both images must be present or neither row is drawn.
            if (_ImageTopPattern != null)
            {
                if (_ImageBottomPattern != null)
                {
                    for (int TopPos = 0; TopPos < this.Width; TopPos++)
                    {
                        e.Graphics.DrawImage(_ImageTopPattern, iIndexWidth, 0);
                        e.Graphics.DrawImage(_ImageBottomPattern, iIndexWidth, iHeight - 8);
                        iIndexWidth++;
                    }
                }
            }

            int iIndexHeight = 0;

            if (_ImageLeftPattern != null)
            {
                if (_ImageRightPattern != null)
                {
                    // The side patterns follow the same scheme at every y offset, the left at x 0
                    // and the right 12 pixels in from the right edge; both must be present.
                    for (int LeftPos = 0; LeftPos < this.Height; LeftPos++)
                    {
                        e.Graphics.DrawImage(_ImageLeftPattern, 0, iIndexHeight);
                        e.Graphics.DrawImage(_ImageRightPattern, iWidth - 12, iIndexHeight);
                        iIndexHeight++;
                    }
                }
            }

            // Corners are drawn last so they cover the ends of the pattern rows and side strips.
            if (_ImageLeftTop != null) e.Graphics.DrawImage(_ImageLeftTop, 0, 0);
            if (_ImageLeftBottom != null) e.Graphics.DrawImage(_ImageLeftBottom, 0, iHeight - 8);
            if (_ImageRightTop != null) e.Graphics.DrawImage(_ImageRightTop, iWidth - 12, 0);
            if (_ImageRightBottom != null) e.Graphics.DrawImage(_ImageRightBottom, iWidth - 12, iHeight - 8);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// 사용하는 리소스를 모두 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region 디자이너에서 생성한 코드 
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>

        private void InitializeComponent()
        {
            this._TxtEdit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _TxtEdit
            // 
            this._TxtEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right;
            this._TxtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._TxtEdit.Location = new System.Drawing.Point(12, 8);
            this._TxtEdit.Multiline = true;
            this._TxtEdit.Name = "_TxtEdit";
            this._TxtEdit.Size = new System.Drawing.Size(276, 164);
            this._TxtEdit.TabIndex = 6;
            // 
            // MemoTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._TxtEdit);
            this.Name = "MemoTextBox";
            this.Size = new System.Drawing.Size(300, 180);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
