/*
 * Places a borderless, partly transparent pop-up beside a grid cell, draws a small triangle mark,
 * and reports when the pop-up goes away. SetFlexGrid must come first, since Show and ShowDialog
 * read the grid's size and convert the cell corner into grid coordinates. Both store the parameter
 * and flip the form left or up when the cell is near the grid's right or bottom edge. They record
 * the flip in _markPosition for OnPaint. Losing activation or pressing Escape hides the form and
 * raises NoteInvisibled with the stored parameter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Selneza.FlexGrid;
using Selneza.FlexGrid.Note;
using Selneza.FlexGrid.Note.Events;

namespace Selneza.FlexGrid.Note.Base
{
    /// <summary>
    /// POP메모 공통 클래스.
    /// </summary>
    public class CellNoteBase : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True when the last Show or ShowDialog got NoteEditMode.Edit; OnPaint uses it to choose
        /// the mark height in the upward cases.
        /// </summary>
        protected bool IsEditMode = false;
        protected bool IsFormEditingMode = false;

        /// <summary>
        /// Parameter of the current showing, handed back in every hide event and to subclasses;
        /// null until the first Show or ShowDialog.
        /// </summary>
        CellNoteFormParameter _FormParameter = null;
        /// <summary>
        /// Set to 320 by 300 in the constructor; these only decide whether the pop-up flips and how
        /// far it moves.
        /// </summary>
        int _viewMemoWidth = 0;
        int _viewMemoHeight = 0;
        /// <summary>
        /// Corner for the mark: 0 default, 1 flipped left, 2 flipped up, 3 flipped left and up.
        /// </summary>
        int _markPosition = 0;  //메모를 펼치는 방향에 따른 좌우측 마크표시
        protected FlexGrid _flex;

        /// <summary>
        /// Raised on deactivation or Escape, and by subclasses such as the save button, always
        /// carrying the current parameter.
        /// </summary>
        public event CellNoteFormEventHandler NoteInvisibled;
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(280, 220);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CellNoteBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CellNotation";
            this.ResumeLayout(false);
        }

        //PopUp 폼 생성자.
        public CellNoteBase()
        {
            InitializeComponent();
            // Makes every pixel in the Fuchsia background see-through, so only child controls and
            // the painted mark show; CellNote sets this again after changing BackColor.
            TransparencyKey = this.BackColor;
            this.Deactivate += new EventHandler(OnCellNoteBase_Deactivate);
            
            _viewMemoWidth = 320;
            _viewMemoHeight= 300;
            _markPosition = 0;
        }

        public void SetFlexGrid(FlexGrid flex)
        {
            _flex = flex;
        }

        /// <summary>
        /// 적용 파라미터
        /// </summary>
        protected CellNoteFormParameter FormParameter
        {
            get { return _FormParameter; }
        }

        private void OnCellNoteBase_Deactivate(object sender, EventArgs e)
        {
            OnCellNoteDeactivate(new CellNoteDeactiveEventArgs(true));
        }

        /// <summary>
        /// 메모 폼 Deactivate.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCellNoteDeactivate(CellNoteDeactiveEventArgs e)
        {
            /* 기본 메세지를 일단 안보내고 pass */
            if ( e.Cancel)
                return;

            this.Visible = false;
            /* visable변화시 상위 매개체로 Invisible 메세지를 날림 */
            if (e.RaiseInVisibleEvent)
            {
                CellNoteFormEventArgs a = new CellNoteFormEventArgs(this._FormParameter);
                OnRaiseNoteInvisibled(a);
            }
        }

        protected virtual void OnRaiseNoteInvisibled(CellNoteFormEventArgs e)
        {
            if (NoteInvisibled != null)
                NoteInvisibled(this, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape hides and reports like deactivation but cannot be cancelled, and the key
            // still goes on to base processing.
            if (keyData == Keys.Escape)
            {
                this.Visible = false;
                //POP메모 visible상태 변경시 pop메모 폼의 닫기에 대한 이벤트를 상위에 보냄.
                CellNoteFormEventArgs e = new CellNoteFormEventArgs(this._FormParameter);
                OnRaiseNoteInvisibled(e);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public virtual void Show(CellNoteFormParameter parameter)
        {
            if (parameter.EditMode == NoteEditMode.Edit)
                IsEditMode = true;
            else
                IsEditMode = false;

            // CellRectangle is treated as screen coordinates; its top-right corner is converted
            // into grid client coordinates to measure the room left to the grid's right and bottom
            // edges.
            Point pt = _flex.PointToClient(new Point(parameter.CellRectangle.Right, parameter.CellRectangle.Y));
            _markPosition = 0;

            int transcX = _flex.Size.Width;
            int transcY = _flex.Size.Height;
            // Default spot overlaps the cell's right edge by 5 pixels and sits 3 pixels above its
            // top.
            int transcViewMemoX = parameter.CellRectangle.Right - 5;
            int transcViewMemoY = parameter.CellRectangle.Y - 3;

            //필셀의 오른쪽 끝 위치를 화면의 X축을 따라 그린 수직선의 길이를 적용
            if (transcX - pt.X < _viewMemoWidth
                && pt.X > _viewMemoWidth)
            {
                // Flip left only when fewer than 320 pixels remain to the right and more than 320
                // lie to the left. With grid width 800 and pt.X 600, only 200 remain, so X becomes
                // Right - 5 - 320 - 14 = Right - 339.
                transcViewMemoX = transcViewMemoX - _viewMemoWidth - 14;
                _markPosition = 1;
            }
            //픽셀이 속한 행 위치의 높이를 적용
            if (transcY - pt.Y < _viewMemoHeight
                && pt.Y > _viewMemoHeight)
            {
                // With grid height 500 and pt.Y 400, only 100 pixels remain below, so the form
                // rises 300. The mark becomes 2, or 3 if it was already flipped left.
                transcViewMemoY -= _viewMemoHeight;
                _markPosition = _markPosition == 0 ? 2 : 3;
            }

            this._FormParameter = parameter;

            // A pop-up that is already visible keeps its place; only a hidden one is moved.
            if (!Visible)
            {
                this.Left = transcViewMemoX;
                this.Top = transcViewMemoY;
            }
            base.Show();

            this.Visible = true;
        }

        /// <summary>
        /// Modal form of Show with the same placement rules; returns the result set when the dialog
        /// closes.
        /// </summary>
        public virtual DialogResult ShowDialog(CellNoteFormParameter parameter)
        {
            if (parameter.EditMode == NoteEditMode.Edit) IsEditMode = true;
            else IsEditMode = false;

            Point pt = _flex.PointToClient(new Point(parameter.CellRectangle.Right, parameter.CellRectangle.Y));
            _markPosition = 0;

            int transcX = _flex.Size.Width;
            int transcY = _flex.Size.Height;
            int transcViewMemoX = parameter.CellRectangle.Right - 5;
            int transcViewMemoY = parameter.CellRectangle.Y - 3;

            //필셀의 오른쪽 끝 위치를 화면의 X축을 따라 그린 수직선의 길이를 적용
            if (transcX - pt.X < _viewMemoWidth
                && pt.X > _viewMemoWidth)
            {
                transcViewMemoX = transcViewMemoX - _viewMemoWidth - 14;
                _markPosition = 1;
            }
            //픽셀이 속한 행 위치의 높이를 적용
            if (transcY - pt.Y < _viewMemoHeight
                && pt.Y > _viewMemoHeight)
            {
                transcViewMemoY -= _viewMemoHeight;
                _markPosition = _markPosition == 0 ? 2 : 3;
                // In edit mode an upward flip moves 110 pixels less than in Show.
                if (parameter.EditMode == NoteEditMode.Edit) transcViewMemoY += 110;
            }

            this._FormParameter = parameter;

            if (!Visible)
            {
                this.Left = transcViewMemoX;
                this.Top = transcViewMemoY;
            }

            DialogResult r = base.ShowDialog();
            return r;
        }

        /// <summary>
        /// Fills a small triangle at x 10 to 20 for marks 0 and 2, or x 340 to 350 for marks 1 and
        /// 3.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = Color.FromArgb(89, 86, 127);
            Point pp1 = new Point(0, 0);
            Point pp2 = new Point(40, 0);

            using (Brush brush = new SolidBrush(color))
            {
                GraphicsPath gpath = new GraphicsPath();
                switch (_markPosition)
                {
                    case 0:
                        gpath.AddLine(new Point(10, 13), new Point(20, 7));
                        gpath.AddLine(new Point(20, 7), new Point(20, 20));
                        gpath.AddLine(new Point(20, 20), new Point(10, 13));
                        break;
                    case 1:
                        gpath.AddLine(new Point(350, 13), new Point(340, 7));
                        gpath.AddLine(new Point(340, 7), new Point(340, 20));
                        gpath.AddLine(new Point(340, 20), new Point(350, 13));
                        break;
                    // Upward marks sit near y 200 in edit mode and near y 310 otherwise; an
                    // unknown value draws like case 0.
                    case 2:
                        if (IsEditMode)
                        {
                            gpath.AddLine(new Point(10, 203), new Point(20, 197));
                            gpath.AddLine(new Point(20, 197), new Point(20, 210));
                            gpath.AddLine(new Point(20, 210), new Point(10, 203));
                        }
                        else
                        {
                            gpath.AddLine(new Point(10, 313), new Point(20, 307));
                            gpath.AddLine(new Point(20, 307), new Point(20, 320));
                            gpath.AddLine(new Point(20, 320), new Point(10, 313));
                        }
                        break;
                    case 3:
                        if (IsEditMode)
                        {
                            gpath.AddLine(new Point(350, 203), new Point(340, 197));
                            gpath.AddLine(new Point(340, 197), new Point(340, 210));
                            gpath.AddLine(new Point(340, 210), new Point(350, 203));
                        }
                        else
                        {
                            gpath.AddLine(new Point(350, 313), new Point(340, 307));
                            gpath.AddLine(new Point(340, 307), new Point(340, 320));
                            gpath.AddLine(new Point(340, 320), new Point(350, 313));
                        }
                        break;
                    default:
                        gpath.AddLine(new Point(10, 13), new Point(20, 7));
                        gpath.AddLine(new Point(20, 7), new Point(20, 20));
                        gpath.AddLine(new Point(20, 20), new Point(10, 13));
                        break;
                }

                e.Graphics.FillPath(brush, gpath);
                gpath.Dispose();
            }

            // Design 모드에서 컨트롤 추가시
            if (this.DesignMode)
            {
                // In the designer only, outlines the area where controls go and prints a prompt
                // inside it.
                Rectangle rect = new Rectangle(40, 0, this.Width - 80, this.Height - 20);
                e.Graphics.DrawRectangle(new Pen(Color.Black), rect);
                e.Graphics.DrawString("사각형 안에 컨트롤을 배치시키세요", this.Font, new SolidBrush(Color.Black), 100, 100);
            }

            base.OnPaint(e);
        }
    }
}
