/*
 * Gives a borderless window its own frame: a caption bar across the top, left and right side
 * strips and a bottom strip. OnLayout re-places them to fit the current size, and the caption
 * bar's CloseClick closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo.Forms
{
    public class FormBase : Form
    {
        private CaptionBar _CaptionBar;
        private SideLeft _SideLeft;
        private SideRight _SideRight;
        private SideBottom _SideBottom;
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this._SideRight = new Selneza.FlexGrid.Note.HistoryMemo.Forms.SideRight();
            this._SideLeft = new Selneza.FlexGrid.Note.HistoryMemo.Forms.SideLeft();
            this._CaptionBar = new Selneza.FlexGrid.Note.HistoryMemo.Forms.CaptionBar();
            this._SideBottom = new Selneza.FlexGrid.Note.HistoryMemo.Forms.SideBottom();
            this.SuspendLayout();
            // 
            // _SideRight
            // 
            this._SideRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SideRight.BackgroundImage")));
            this._SideRight.Cursor = System.Windows.Forms.Cursors.Default;
            this._SideRight.Location = new System.Drawing.Point(374, 37);
            this._SideRight.Name = "_SideRight";
            this._SideRight.Size = new System.Drawing.Size(11, 325);
            this._SideRight.TabIndex = 2;
            this._SideRight.TabStop = false;
            // 
            // _SideLeft
            // 
            this._SideLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SideLeft.BackgroundImage")));
            this._SideLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this._SideLeft.Location = new System.Drawing.Point(0, 37);
            this._SideLeft.Name = "_SideLeft";
            this._SideLeft.Size = new System.Drawing.Size(11, 336);
            this._SideLeft.TabIndex = 1;
            this._SideLeft.TabStop = false;
            // 
            // _CaptionBar
            // 
            this._CaptionBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this._CaptionBar.ForeColor = System.Drawing.Color.White;
            this._CaptionBar.Location = new System.Drawing.Point(0, 0);
            this._CaptionBar.Name = "_CaptionBar";
            this._CaptionBar.Size = new System.Drawing.Size(385, 25);
            this._CaptionBar.TabIndex = 0;
            this._CaptionBar.TabStop = false;
            // 
            // _SideBottom
            // 
            this._SideBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SideBottom.BackgroundImage")));
            this._SideBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this._SideBottom.ImageLeft = null;
            this._SideBottom.ImageRight = null;
            this._SideBottom.Location = new System.Drawing.Point(0, 477);
            this._SideBottom.Name = "_SideBottom";
            this._SideBottom.Size = new System.Drawing.Size(385, 11);
            this._SideBottom.TabIndex = 3;
            this._SideBottom.TabStop = false;
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(385, 500);
            this.Controls.Add(this._SideBottom);
            this.Controls.Add(this._SideRight);
            this.Controls.Add(this._SideLeft);
            this.Controls.Add(this._CaptionBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBase";
            this.Text = "GBFormBase";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public FormBase()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent because _CaptionBar is created
            // there.
            _CaptionBar.CloseClick += new EventHandler(OnCaptionBar_CloseClick);
        }
        #region 이벤트 함수

        private void OnCaptionBar_CloseClick(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        protected override void OnLayout(LayoutEventArgs levent)
        {
            _CaptionBar.Width = this.Width;
            _SideLeft.Height = this.Height;
            // The right strip stays flush with the right edge and the bottom strip sits 11 pixels
            // up, its designer height, e.g. a 500-pixel-high form puts it at y 489; both strips
            // and the left side are stretched to the form's full size.
            _SideRight.Location = new Point(this.Width - _SideRight.Width, _SideRight.Top);
            _SideRight.Height = this.Height;
            _SideBottom.Location = new Point(0, this.Height - 11);
            _SideBottom.Width = this.Width;
            base.OnLayout(levent);
        }
    }
}
