/*
 * Draws a custom-skinned memo window: a white body, a title bar built from three resource images,
 * purple edge lines, and a close button whose image follows the mouse. The constructor loads the
 * title images by reflection through GetBitmapImage. OnLayout computes the close button and title
 * rectangles from the client area, and OnPaint draws everything from those fields. The mouse
 * handlers share closeButtonState with OnPaint, and each change repaints only the button
 * rectangle. OnPaint uses all three title images without null checks, so they must load for
 * painting to work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using C1.Win.C1FlexGrid;
using Melralia.BravoVex.Erpu.Resource;
using Selneza.FlexGrid.Note.Events;
using Selneza.FlexGrid.Note.HistoryMemo;
using System.Reflection;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    public class HistoryMemoBase : Selneza.FlexGrid.Note.Base.CellNoteBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stays Empty until the first layout pass, and OnPaint and the mouse handlers ignore the
        /// close button while it is Empty.
        /// </summary>
        protected Rectangle _rectCloseButton = Rectangle.Empty;

        /// <summary>
        /// Set by OnLayout to the whole client area; this class never reads it.
        /// </summary>
        protected Rectangle _rectTitle = Rectangle.Empty;

        private Image _imageTopLeft;

        private Image _imageTopRight;

        private Image _imageTopPattern;

        /// <summary>
        /// 0 is normal, 1 is hover and 2 is pressed; OnPaint picks the close button image from it.
        /// </summary>
        private int closeButtonState = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HistoryMemoBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 256);
            this.Name = "HistoryMemoBase";
            this.Text = "HistoryMemoBase";
            this.ResumeLayout(false);
        }

        public HistoryMemoBase()
        {
            InitializeComponent();

            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in OnPaint into an off-screen buffer, so repainting the skin on hover does not
            // flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            
            try
            {             

                // The title images are read as public static properties of GridResource, looked up
                // by name; GetBitmapImage yields null for a name it cannot find.
                Type t = typeof(GridResource);
                PropertyInfo p = t.GetProperty("MEMO_TITLE_LEFT", BindingFlags.Public | BindingFlags.Static);
                object o = p.GetValue(null, null);
                if (p != null)
                {
                    _imageTopLeft = GetBitmapImage(t, "MEMO_TITLE_LEFT");

                    _imageTopPattern = GetBitmapImage(t, "MEMO_TITLE_PATTERN");
                    _imageTopRight = GetBitmapImage(t, "MEMO_TITLE_RIGHT");
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading the images is rethrown, so the form is not
                // constructed.
                throw ex;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The white body starts 20 pixels from the left and leaves 60 on the right and 20 at
            // the bottom; at the designer size of 386 by 256 it is 306 by 236 pixels at (20,1).
            Rectangle rect = new Rectangle(20, 0 + 1, this.Width - 80, this.Height - 20);
            using (SolidBrush backBrush = new SolidBrush(Color.White))
                e.Graphics.FillRectangle(backBrush, rect);

            #region Image 다시만들기.
            int height = this.Height;
            int width = this.Width;

            e.Graphics.DrawImage(this._imageTopLeft, 
                                    new Rectangle(this.ClientRectangle.Left + 20, 
                                                  this.ClientRectangle.Top, 
                                                  this._imageTopLeft.Width,
                                                  this._imageTopLeft.Height)
                                );
            e.Graphics.DrawImage(_imageTopRight, 
                                    new Rectangle(this.ClientRectangle.Right - _imageTopRight.Width - 61, 
                                                  this.ClientRectangle.Top, 
                                                  this._imageTopRight.Width, 
                                                  this._imageTopRight.Height));

            // The space between the left and right caps is filled by drawing the pattern image at
            // every x position. Drawing starts at 20 plus the left cap width and stops at the
            // right cap's left edge, which is 61 pixels plus the cap width in from the right.
            for (int i = 20 + this._imageTopLeft.Width; i < this.ClientRectangle.Right - this._imageTopRight.Width - 61; ++i)
            {
                e.Graphics.DrawImage(this._imageTopPattern, 
                                        new Rectangle(i, 
                                                      this.ClientRectangle.Top, 
                                                      this._imageTopPattern.Width, 
                                                      this._imageTopPattern.Height));
            }

            using (Font titleFont = new Font("돋움", 9, FontStyle.Bold))
            using (SolidBrush titleBrush = new SolidBrush(Color.White))
                e.Graphics.DrawString("메모", titleFont, titleBrush, 55, 10);

            // 컨트롤 밑에 보라색선.

            Pen pen = new Pen(Color.FromArgb(89, 86, 127));

            try
            {                
                // Two-pixel ticks sit just below the title images, one at x = 20 and one 62 pixels
                // in from the right edge.
                int x = this.ClientRectangle.Left + 20;
                int y = this.ClientRectangle.Top + _imageTopLeft.Height;

                e.Graphics.DrawLine(pen, x, y, x, y + 2);

                x = this.ClientRectangle.Right - 62;
                e.Graphics.DrawLine(pen, x, y, x, y + 2);

                // When IsEditMode is true, the ticks grow into an open box whose left side is 318
                // pixels left of the right side and whose bottom is the client height minus 48
                // below the title images. At width 386 the right side is at x = 324 and the left
                // side at x = 6.
                if (IsEditMode)
                {
                    e.Graphics.DrawLine(pen, x - 318, y, x - 318, y + this.ClientRectangle.Height - 48);
                    e.Graphics.DrawLine(pen, x, y, x, y + this.ClientRectangle.Height - 48);
                    e.Graphics.DrawLine(pen, x - 318, y + this.ClientRectangle.Height - 48,
                                             x, y + this.ClientRectangle.Height - 48);
                }
            }
            finally
            {
                if (pen != null)
                    pen.Dispose();
            }           


            if (_rectCloseButton != Rectangle.Empty)
            {
                Image image = null;
                // Any state other than 1 or 2 shows the normal image.
                switch (closeButtonState)
                {
                    case 1:
                        image = Selneza.Properties.Resources.pop_wc_close_over;
                        break;

                    case 2:
                        image = Selneza.Properties.Resources.pop_wc_close_click;
                        break;

                    default:
                        image = Selneza.Properties.Resources.pop_wc_close_normal;
                        break;
                }
                if (image != null)
                    e.Graphics.DrawImage(image, this._rectCloseButton);
            }
            #endregion
        }

        /// <summary>
        /// Moving inside the button sets hover and repaints it. Moving outside resets the state
        /// only if it was not already 0, so ordinary movement elsewhere causes no repaint.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this._rectCloseButton != Rectangle.Empty)
            {
                if (this._rectCloseButton.Contains(e.Location))
                {
                    this.closeButtonState = 1;
                    this.Invalidate(this._rectCloseButton);
                }
                else
                {
                    if (this.closeButtonState != 0)
                    {
                        this.closeButtonState = 0;
                        this.Invalidate(this._rectCloseButton);
                    }
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A press inside the button shows the pressed image, and presses elsewhere leave the state
        /// as it is.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this._rectCloseButton != Rectangle.Empty)
            {
                if (this._rectCloseButton.Contains(e.Location))
                {
                    this.closeButtonState = 2;
                    this.Invalidate(this._rectCloseButton);
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Any release, over the button or not, returns the button to its normal image.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.closeButtonState != 0)
            {
                this.closeButtonState = 0;
                this.Invalidate(this._rectCloseButton);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The close button is 23 by 21 pixels, with its right edge 62 pixels in from the client
        /// right and its top 3 pixels down. At width 386 it spans x from 301 to 324.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            this.SuspendLayout();

            // 상단바의 x 버튼 생성
            this._rectCloseButton = new Rectangle(this.ClientRectangle.Right - 62 - 23,
                                                  ClientRectangle.Top + 3,
                                                  23, 21);

            // 타이틀바 생성.
            this._rectTitle = new Rectangle(this.ClientRectangle.Left,
                                            this.ClientRectangle.Top,
                                            this.ClientRectangle.Width,
                                            this.ClientRectangle.Height);
            
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns the named public static property of the given type as a Bitmap. It returns null
        /// when the property does not exist or when its value is not a Bitmap.
        /// </summary>
        protected Bitmap GetBitmapImage(Type type, string strProperty)
        {
            PropertyInfo p = type.GetProperty(strProperty, BindingFlags.Public | BindingFlags.Static);
            if (p != null)
            {
                Bitmap bmp = p.GetValue(null, null) as Bitmap;

                return bmp;
            }
            else
                return null;
        }

    }

}
