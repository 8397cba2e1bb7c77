/*
 * Shows diagnostic details of a help-window call in a fixed dialog: ten summary labels painted
 * straight onto the form, a read-only text box listing every parameter value, and a list view that
 * turns result rows sideways. OnLayout works out where the icons and labels go, and
 * OnPaintBackground then OnPaint draw the bordered panel, icons and label text at those positions.
 * A caller fills the dialog through SetInformation and SetResultRows, which only set strings and
 * controls, so the painted labels show whatever SetInformation stored by the next paint.
 * SetResultRows must build the headers before the items, because item sizes depend on the header
 * count.
 */
using System;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Tip
{
	#region class ShowHelpInfo
	/// <summary>
	/// ShowHelpInfo에 대한 요약 설명입니다.
	/// </summary>
	[CLSCompliant(false)]
	class ShowHelpInfo : Melralia.BravoVex.Erpu.Forms.FormBase 
	{
		#region Private Variable
		
		/// <summary>
		/// Transposed result view: one list row per result column, one list column per result row
		/// after the leading field-name column.
		/// </summary>
		private System.Windows.Forms.ListView listResult;
		/// <summary>
		/// Read-only multi-line text that SetHelpParam fills with one line per parameter.
		/// </summary>
		private System.Windows.Forms.TextBox rtbHelpParam;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Melralia.Common.BpControls.Component.BpRollOverButton btnClose;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both images are loaded in OnLayout; OnPaint and DrawBorder rely on layout having run
		/// first.
		/// </summary>
		private System.Drawing.Image _infoIcon;
		private System.Drawing.Image _titleIcon;

		/// <summary>
		/// Computed in OnLayout and laid out as a two-column grid of five rows; OnPaint draws an
		/// icon in each and its label text to its right.
		/// </summary>
		private System.Drawing.Rectangle _rectTitleIcon;
		private System.Drawing.Rectangle _rectHelpType;
		private System.Drawing.Rectangle _rectChildMode;
		private System.Drawing.Rectangle _rectResultMode;
		private System.Drawing.Rectangle _rectCallHelpForm;
		private System.Drawing.Rectangle _rectSelectCount;
		private System.Drawing.Rectangle _rectProcessMode;
		private System.Drawing.Rectangle _rectActivation;
		private System.Drawing.Rectangle _rectAutoCheck;
		private System.Drawing.Rectangle _rectAccessAuthority;
		private System.Drawing.Rectangle _rectDetailAuthority;

		/// <summary>
		/// Label texts set by SetBasicInfo; until SetInformation is called they stay empty, so only
		/// the icons are painted.
		/// </summary>
		private string _sHelpType = string.Empty;
		private string _sChildMode = string.Empty;
		private string _sResultMode = string.Empty;
		private string _sCallHelpForm = string.Empty;
		private string _sSelectCount = string.Empty;
		private string _sProcessMode = string.Empty;
		private string _sActivation = string.Empty;
		private string _sAutoCheck = string.Empty;
		private string _sAccessAuthority = string.Empty;
		private string _sDetailAuthority = string.Empty;

		#endregion
		 
		#region Component Designer generated code

		/// <summary> 
		/// 사용하고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowHelpInfo));
			this.listResult = new System.Windows.Forms.ListView();
			this.rtbHelpParam = new System.Windows.Forms.TextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.btnClose = new Melralia.Common.BpControls.Component.BpRollOverButton();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listResult
			// 
			this.listResult.BackColor = System.Drawing.Color.White;
			this.listResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listResult.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.listResult.ForeColor = System.Drawing.Color.Black;
			this.listResult.FullRowSelect = true;
			this.listResult.GridLines = true;
			this.listResult.Location = new System.Drawing.Point(0, 0);
			this.listResult.Name = "listResult";
			this.listResult.Size = new System.Drawing.Size(687, 138);
			this.listResult.TabIndex = 0;
			this.listResult.UseCompatibleStateImageBehavior = false;
			this.listResult.View = System.Windows.Forms.View.Details;
			// 
			// rtbHelpParam
			// 
			this.rtbHelpParam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
			this.rtbHelpParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rtbHelpParam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbHelpParam.Location = new System.Drawing.Point(0, 0);
			this.rtbHelpParam.Multiline = true;
			this.rtbHelpParam.Name = "rtbHelpParam";
			this.rtbHelpParam.ReadOnly = true;
			this.rtbHelpParam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.rtbHelpParam.Size = new System.Drawing.Size(687, 153);
			this.rtbHelpParam.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(9, 186);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(204)))), ((int)(((byte)(219)))));
			this.splitContainer1.Panel1.Controls.Add(this.rtbHelpParam);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.listResult);
			this.splitContainer1.Size = new System.Drawing.Size(687, 295);
			this.splitContainer1.SplitterDistance = 153;
			this.splitContainer1.TabIndex = 4;
			// 
			// btnClose
			// 
			this.btnClose.CacheImages = true;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClose.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_D;
			this.btnClose.Location = new System.Drawing.Point(320, 488);
			this.btnClose.Margin = new System.Windows.Forms.Padding(0);
			this.btnClose.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_O;
			this.btnClose.Name = "btnClose";
			this.btnClose.NormalImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_N;
			this.btnClose.PushedImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_C;
			this.btnClose.Size = new System.Drawing.Size(64, 22);
			this.btnClose.TabIndex = 5;
			// 
			// ShowHelpInfo
			// 
			this.ClientSize = new System.Drawing.Size(704, 519);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowHelpInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "더존ERP iU";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

			
		#region Constructor, Destructor
		public ShowHelpInfo()
			: base()
		{
			//
			// Component Designer를 사용하려면 이 호출이 필요합니다.
			//
			InitializeComponent();		
			
			// Hooks events after InitializeComponent, because btnClose does not exist before that
			// call.
			InitializeEvent();
		}
		#endregion
		#region Event Define
		
		private void InitializeEvent()
		{

			// btnClose has DialogResult None, so this handler is what closes the form.
			this.btnClose.Click += new EventHandler( OnCloseButton_Click );
		}
		#endregion
		#region override Event
		/// <summary>
		/// Recomputes every rectangle on each layout pass, so positions follow the current client
		/// size; the left column sits at X + 36 and the right at half the width + 14, for example
		/// 704 / 2 + 14 = 366 at the designer size.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			_infoIcon = global::Melralia.BravoVex.Erpu.Resource.HelpFormResource.POP_INFO_ICON;
			_titleIcon = global::Melralia.BravoVex.Erpu.Resource.ControlResource.TitleIcon;

			// The title icon is fixed at (31, 21) from the client origin and uses the info image's
			// own size.
			_rectTitleIcon = new Rectangle(this.ClientRectangle.X + 31, this.ClientRectangle.Y + 21, _infoIcon.Width, _infoIcon.Height);

			// The first label row sits 24 px below the title icon, and each later row starts 8 px
			// below the row above.
			_rectHelpType = new Rectangle(this.ClientRectangle.X + 36, _rectTitleIcon.Bottom + 24, _titleIcon.Width, _titleIcon.Height);
			_rectChildMode = new Rectangle(this.ClientRectangle.Width / 2 + 14, _rectHelpType.Top, _titleIcon.Width, _titleIcon.Height);
			_rectResultMode = new Rectangle(this.ClientRectangle.X + 36, _rectChildMode.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			_rectCallHelpForm = new Rectangle(this.ClientRectangle.Width / 2 + 14, _rectResultMode.Top, _titleIcon.Width, _titleIcon.Height);
			_rectSelectCount = new Rectangle(this.ClientRectangle.X + 36, _rectResultMode.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			_rectProcessMode = new Rectangle(this.ClientRectangle.Width / 2 + 14, _rectSelectCount.Top, _titleIcon.Width, _titleIcon.Height);
			_rectActivation = new Rectangle(this.ClientRectangle.X + 36, _rectSelectCount.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			_rectAutoCheck = new Rectangle(this.ClientRectangle.Width / 2 + 14, _rectActivation.Top, _titleIcon.Width, _titleIcon.Height);
			_rectAccessAuthority = new Rectangle(this.ClientRectangle.X + 36, _rectActivation.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			_rectDetailAuthority = new Rectangle(this.ClientRectangle.Width / 2 + 14, _rectAccessAuthority.Top, _titleIcon.Width, _titleIcon.Height);

			
			// Base layout runs after the rectangles are set, so child layout sees the new
			// positions.
			base.OnLayout (levent);
		}
		/// <summary>
		/// 배경 색상 칠하기
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Base clears the background first so the border panel is drawn on top of it.
			base.OnPaintBackground (e);

			// DrawBorder reads _rectTitleIcon for the separator line, so it depends on OnLayout's
			// result.
			DrawBorder(e.Graphics);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(_infoIcon, _rectTitleIcon);
			using(SolidBrush brush = new SolidBrush(Melralia.BravoVex.Erpu.Resource.HelpFormResource.HelpFormTitleColor))
			{
				// The title is vertically centred beside the info icon as (icon height - text
				// height) / 2 + icon top, with the text height measured using the form's font
				// rather than the 11 pt bold font it is drawn with.
				Point pointFormTitle = new Point(this.ClientRectangle.X + _infoIcon.Width + 37, (_infoIcon.Height - (int)e.Graphics.MeasureString("도움창 일반 정보", this.Font).Height) / 2 + _rectTitleIcon.Top);
				using(Font titleFont = new Font(this.Font.FontFamily, 11, FontStyle.Bold))
					e.Graphics.DrawString("도움창 일반 정보", titleFont, brush , pointFormTitle);
			}

			// One bullet icon per label, in the same left/right, top-to-bottom order as the
			// rectangles.
			e.Graphics.DrawImage(_titleIcon, _rectHelpType);
			e.Graphics.DrawImage(_titleIcon, _rectChildMode);
			e.Graphics.DrawImage(_titleIcon, _rectResultMode);
			e.Graphics.DrawImage(_titleIcon, _rectCallHelpForm);
			e.Graphics.DrawImage(_titleIcon, _rectSelectCount);
			e.Graphics.DrawImage(_titleIcon, _rectProcessMode);
			e.Graphics.DrawImage(_titleIcon, _rectActivation);
			e.Graphics.DrawImage(_titleIcon, _rectAutoCheck);
			e.Graphics.DrawImage(_titleIcon, _rectAccessAuthority);
			e.Graphics.DrawImage(_titleIcon, _rectDetailAuthority);

			using (Brush brush = new SolidBrush(Color.FromArgb(0, 0, 0)))
			{
				// Each label starts 6 px right of its icon and shares the icon's top edge.
				e.Graphics.DrawString(_sHelpType, this.Font, brush, new Point(_rectHelpType.Right + 6, _rectHelpType.Top));
				e.Graphics.DrawString(_sChildMode, this.Font, brush, new Point(_rectChildMode.Right + 6, _rectChildMode.Top));
				e.Graphics.DrawString(_sResultMode, this.Font, brush, new Point(_rectResultMode.Right + 6, _rectResultMode.Top));
				e.Graphics.DrawString(_sCallHelpForm, this.Font, brush, new Point(_rectCallHelpForm.Right + 6, _rectCallHelpForm.Top));
				e.Graphics.DrawString(_sSelectCount, this.Font, brush, new Point(_rectSelectCount.Right + 6, _rectSelectCount.Top));
				e.Graphics.DrawString(_sProcessMode, this.Font, brush, new Point(_rectProcessMode.Right + 6, _rectProcessMode.Top));
				e.Graphics.DrawString(_sActivation, this.Font, brush, new Point(_rectActivation.Right + 6, _rectActivation.Top));
				e.Graphics.DrawString(_sAutoCheck, this.Font, brush, new Point(_rectAutoCheck.Right + 6, _rectAutoCheck.Top));
				e.Graphics.DrawString(_sAccessAuthority, this.Font, brush, new Point(_rectAccessAuthority.Right + 6, _rectAccessAuthority.Top));
				e.Graphics.DrawString(_sDetailAuthority, this.Font, brush, new Point(_rectDetailAuthority.Right + 6, _rectDetailAuthority.Top));				
			}

			// Base OnPaint runs last so any Paint event handlers draw over the custom content.
			base.OnPaint (e);
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the dialog from anywhere on the form; the key still goes on to the
			// base handler, whose result is returned.
			if(keyData == Keys.Escape)
				this.Close();

			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion

		#region Event Handler
		private void OnCloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region  Custom Method
		/// <summary>
		/// 배경 테두리 그리기
		/// </summary>
		private void DrawBorder(Graphics gp)
		{
			// High-quality smoothing makes the rounded corners of the border path drawn below look
			// smooth.
			gp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
			Color borderColor = Color.FromArgb(178, 196, 212);
			Color background = Color.FromArgb(246, 247, 248);

            // The panel is inset 9 px on each side; at a 704 px client width it is 686 wide and
            // 165 high, from (9, 9) to (695, 174), which is above the split container at y = 186.
            int x = 9;
			int y = 9;
			int width = this.ClientSize.Width - 18;
			int height = this.ClientRectangle.Top + 165;

			Rectangle bodyRect = new Rectangle(x, y, width, height);

			//배경
			using(SolidBrush backBrush = new SolidBrush(background))
			gp.FillRectangle(backBrush,
				bodyRect.Left + 2,
				bodyRect.Top + 2,
				bodyRect.Width - 4,
				bodyRect.Height - 4);

			// The outer outline is a path with corner radius 3 built by CreateGraphicsPath; the
			// fill above is inset 2 px so it stays inside the outline.
			Pen pen = new Pen(borderColor);		
			pen.Width = 1.0F;

			System.Drawing.Drawing2D.GraphicsPath rectBorderPath = CreateGraphicsPath(bodyRect, 3);			
			gp.DrawPath(pen, rectBorderPath);

			// Lines of decreasing alpha (110, 60, 30) just inside the top edge, then faint lines
			// along the bottom and both sides, give a soft shaded edge; each pen is disposed
			// before the next one replaces it.
			pen.Dispose(); pen = new Pen(Color.FromArgb(110, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 1, bodyRect.Top + 1), new Point(bodyRect.Right - 2, bodyRect.Top + 1));

			pen.Dispose(); pen = new Pen(Color.FromArgb(60, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 1, bodyRect.Top + 2), new Point(bodyRect.Right - 1, bodyRect.Top + 2));

			pen.Dispose(); pen = new Pen(Color.FromArgb(30, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 1, bodyRect.Top + 3), new Point(bodyRect.Right - 1, bodyRect.Top + 3));

			pen.Dispose(); pen = new Pen(Color.FromArgb(50, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 1, bodyRect.Bottom - 1), new Point(bodyRect.Right - 1, bodyRect.Bottom - 1));

			pen.Dispose(); pen = new Pen(Color.FromArgb(60, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 1, bodyRect.Bottom + 1), new Point(bodyRect.Right - 1, bodyRect.Bottom + 1));

			pen.Dispose(); pen = new Pen(Color.FromArgb(30, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 2, bodyRect.Bottom + 2), new Point(bodyRect.Right - 2, bodyRect.Bottom + 2));

			pen.Dispose(); pen = new Pen(Color.FromArgb(50, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left - 1, bodyRect.Top + 2), new Point(bodyRect.Left - 1, bodyRect.Bottom - 2));

			pen.Dispose(); pen = new Pen(Color.FromArgb(70, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 1, bodyRect.Top + 2), new Point(bodyRect.Left + 1, bodyRect.Bottom - 2));

			pen.Dispose(); pen = new Pen(Color.FromArgb(40, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Left + 2, bodyRect.Top + 2), new Point(bodyRect.Left + 2, bodyRect.Bottom - 2));

			pen.Dispose(); pen = new Pen(Color.FromArgb(50, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Right + 1, bodyRect.Top + 2), new Point(bodyRect.Right + 1, bodyRect.Bottom - 2));

			pen.Dispose(); pen = new Pen(Color.FromArgb(70, borderColor));
			gp.DrawLine(pen, new Point(bodyRect.Right - 1, bodyRect.Top + 2), new Point(bodyRect.Right - 1, bodyRect.Bottom - 2));

			// title 밑에 줄
			pen.Dispose(); pen = new Pen(borderColor);
			// Separator under the title, 10 px below the title icon and inset 10 px from both
			// panel sides.
			gp.DrawLine(pen, new Point(bodyRect.Left + 10, _rectTitleIcon.Bottom + 10), new Point(bodyRect.Right - 10, _rectTitleIcon.Bottom + 10));
			pen.Dispose();
			rectBorderPath.Dispose();
		}

		/// <summary>
		/// Returns an empty path for a zero or negative size, a plain rectangle when roundDepth is
		/// zero or less, and otherwise a rectangle with quarter-circle corners.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath CreateGraphicsPath( Rectangle rect, int roundDepth)
		{
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			if(rect.Width <= 0 || rect.Height <= 0) return path;

			if(roundDepth > 0) 
			{

				int x = rect.Left;
				int y = rect.Top;
				int width = rect.Width;
				int height = rect.Height;
				int right = rect.Right;
				int bottom = rect.Bottom;

				int r = roundDepth;		//둥근 정도
				// The radius is capped at a quarter of the shorter side, so each corner diameter
				// is at most half of it; for the 686 x 165 panel r stays 3, while a side of 8
				// would cut r to 2.
				if(height > width)
				{
					if(r * 4 > width) r = width / 4;
				}
				else
				{
					if(r * 4 > height) r = height / 4;
				}

				int dia = r * 2;
				Rectangle arcRect1 = new Rectangle( x, y, dia, dia);				//좌측 상단
				Rectangle arcRect2 = new Rectangle( right - dia, y, dia, dia);		//우측 상단
				Rectangle arcRect3 = new Rectangle( x, bottom - dia, dia, dia);		//좌측 하단
				Rectangle arcRect4 = new Rectangle( right - dia, bottom - dia, dia, dia);	//우측 하단

				// Traced clockwise starting at the bottom-right corner: each corner arc sweeps 90
				// degrees and the straight edges join the arc ends at distance r from each corner.
				path.AddArc(arcRect4, -2,  90);
				path.AddLine( new Point(right - r, bottom), new Point(x + r, bottom));
				path.AddArc(arcRect3, 90, 90);
				path.AddLine( new Point(x, bottom - r), new Point(x, y + r));
				path.AddArc(arcRect1, 180, 90);
				path.AddLine( new Point(x + r, y), new Point(right - r, y));
				path.AddArc(arcRect2, 270, 90);
				path.AddLine( new Point(right, y + r), new Point(right, bottom - r));
			}
			else path.AddRectangle(rect);
			return path;
		}
		#endregion

		#region Public Method

		/// <summary>
		/// Help Parameter에 설정된 값을 출력합니다.
		/// </summary>
		public void SetInformation(HelpParam param)
		{
            // The two steps are independent: one sets the painted label strings, the other the
            // parameter text box.
            SetBasicInfo(param);
			SetHelpParam(param);
		}

        private void SetBasicInfo(HelpParam param)
        {
            // Each label is a caption followed by the property's text; a null value leaves only
            // the caption, since string concatenation treats null as empty.
            _sHelpType = "도움창 타입 : " + param.HelpID;
            _sChildMode = "Child Mode : " + param.P00_CHILD_MODE;
            _sResultMode = "Result Mode : " + param.ResultMode;
            _sCallHelpForm = "도움창이 호출된 곳 : " + param.HelpParamMode;
            _sSelectCount = "Select Count : " + param.SelectCount;
            _sProcessMode = "도움창 데이터 처리방법 : " + param.QueryAction;
            _sActivation = "코드검사에서 도움창 활성화 방법 : " + param.CodeSearchMode;
            _sAutoCheck = "다중선택에서 콤보 자동 체크여부 : " + param.ComboCheck;
            _sAccessAuthority = "접근권한(페이지권한) 체크여부 : " + param.UseAccessGrant;
            _sDetailAuthority = "세부권한 사용여부 : " + param.UseDetailGrant;
        }

		private void SetHelpParam(HelpParam param)
		{
			// One line per parameter in a fixed order; the last line uses Append, so the text does
			// not end with a blank line.
			StringBuilder sb = new StringBuilder();

            sb.AppendLine("P00_HELP_ID : " + param.P00_HELP_ID);
            sb.AppendLine("P00_CHILD_MODE : " + param.P00_CHILD_MODE);
            sb.AppendLine("P01_CD_COMPANY : " + param.P01_CD_COMPANY);
            sb.AppendLine("P02_CD_GROUP : " + param.P02_CD_GROUP);
            sb.AppendLine("P03_CD_BIZAREA : " + param.P03_CD_BIZAREA);
            sb.AppendLine("P04_CD_PC : " + param.P04_CD_PC);
            sb.AppendLine("P05_CD_DEPT : " + param.P05_CD_DEPT);
            sb.AppendLine("P06_CD_CC : " + param.P06_CD_CC);
			sb.AppendLine("P07_NO_EMP : " + param.P07_NO_EMP);
			sb.AppendLine("P08_ID_USER : " + param.P08_ID_USER);
			sb.AppendLine("P09_CD_PLANT : " + param.P09_CD_PLANT);
			sb.AppendLine("P10_CD_CCGRP : " + param.P10_CD_CCGRP);
			sb.AppendLine("P11_ID_MENU : " + param.P11_ID_MENU);
			sb.AppendLine("P12_CD_ITEM : " + param.P12_CD_ITEM);
			sb.AppendLine("P13_CD_ITEMGRP : " + param.P13_CD_ITEMGRP);
			sb.AppendLine("P14_CD_PARTNER : " + param.P14_CD_PARTNER);
			sb.AppendLine("P15_CD_PURGRP : " + param.P15_CD_PURGRP);
            sb.AppendLine("P16_CD_PURORG : " + param.P16_CD_PURORG);
			sb.AppendLine("P17_CD_SALEGRP : " + param.P17_CD_SALEGRP);
			sb.AppendLine("P18_CD_SALEORG : " + param.P18_CD_SALEORG);
			sb.AppendLine("P19_CD_SL : " + param.P19_CD_SL);
			sb.AppendLine("P20_CD_WC : " + param.P20_CD_WC);
            sb.AppendLine("P20_CD_WH : " + param.P20_CD_WH);
            sb.AppendLine("P21_FG_MODULE : " + param.P21_FG_MODULE);
			sb.AppendLine("P22_DATE_START : " + param.P22_DATE_START);
            sb.AppendLine("P23_DATE_END : " + param.P23_DATE_END);
            sb.AppendLine("P24_MODULE_PARENT : " + param.P24_MODULE_PARENT);
            sb.AppendLine("P25_USERGRANT : " + param.P25_USERGRANT);
            sb.AppendLine("P26_AUTH_BIZAREA : " + param.P26_AUTH_BIZAREA);
            sb.AppendLine("P27_AUTH_DEPT : " + param.P27_AUTH_DEPT);
            sb.AppendLine("P28_AUTH_PC : " + param.P28_AUTH_PC);
            sb.AppendLine("P31_CD_ACCT : " + param.P31_CD_ACCT);
			sb.AppendLine("P32_TP_ACLEVEL : " + param.P32_TP_ACLEVEL);
			sb.AppendLine("P33_TP_ACSTATS : " + param.P33_TP_ACSTATS);
            sb.AppendLine("P34_CD_MNG : " + param.P34_CD_MNG);
			sb.AppendLine("P35_CD_MNGD : " + param.P35_CD_MNGD);
			sb.AppendLine("P41_CD_FIELD1 : " + param.P41_CD_FIELD1);
            sb.AppendLine("P42_CD_FIELD2 : " + param.P42_CD_FIELD2);
            sb.AppendLine("P43_CD_FIELD3 : " + param.P43_CD_FIELD3);
            sb.AppendLine("P61_CODE1 : " + param.P61_CODE1);
            sb.AppendLine("P62_CODE2 : " + param.P62_CODE2);
            sb.AppendLine("P63_CODE3 : " + param.P63_CODE3);
            sb.AppendLine("P64_CODE4 : " + param.P64_CODE4);
			sb.AppendLine("P65_CODE5 : " + param.P65_CODE5);
			sb.Append("P92_DETAIL_SEARCH_CODE : " + param.P92_DETAIL_SEARCH_CODE);
			rtbHelpParam.Text = sb.ToString();
		}

		/// <summary>
		/// 도움창 사용후 callback된 Result Rows를 출력합니다.
		/// </summary>
		public void SetResultRows(DataRow[] rows)
		{
			// A null or empty array leaves the list view unchanged; every other call adds headers
			// and items to whatever is already there.
			if(rows != null)
			{
				if(rows.Length > 0)
				{
					// Order matters: CreateHeader fixes listResult.Columns.Count, AddColumns sizes
					// each item from that count, and AddItem writes into those sub-items; for 3
					// rows this gives 4 columns and 4 sub-items per item.
					this.CreateHeader(rows.Length);
					this.AddColumns(rows[0].Table.Columns); 
					this.AddItem(rows);
				}
			}
		}

		/// <summary>
		/// 결과 ROW를 item에 설정합니다.
		/// </summary>
		private void AddItem(DataRow[] rows)
		{
			int subItemCount = listResult.Items.Count;

			// Columns come from the first row's table, and every row is read by those column
			// names.
			DataColumnCollection columns = rows[0].Table.Columns;
			for(int i = 0; i < rows.Length; i++)
			{
				foreach(DataColumn column in columns)
				{
					// Finds the list row whose first cell equals the column name and writes row
					// i's value into sub-item i + 1, because sub-item 0 holds the field name.
					foreach(ListViewItem item in listResult.Items)
					{
						if(item.SubItems[0].Text == column.ColumnName)
							item.SubItems[i + 1].Text = rows[i][column.ColumnName].ToString();
					}
				}
			}
		}
		/// <summary>
		/// ListView에 컬럼을 Add합니다.
		/// </summary>
		/// <param name="cols">결과 Row 컬럼</param>
		private void AddColumns(DataColumnCollection cols)
		{
			// With cnt equal to the header count, each new item gets cnt sub-items: the column
			// name first and the rest empty until AddItem fills them.
			int cnt = listResult.Columns.Count;
			ListViewItem item;
			string[] itemValue;
			foreach(DataColumn col in cols)
			{
				itemValue = new string[cnt];
				itemValue[0] = col.ColumnName;
				item = new ListViewItem(itemValue);
				listResult.Items.Add(item);
			}
		}

		/// <summary>
		/// ListView 컬럼헤더 생성
		/// </summary>
		private void CreateHeader(int count)
		{
			// The leading header (field name, 150 px) is followed by one 200 px header per result
			// row, numbered from 1.
			ColumnHeader header = new ColumnHeader();
			header.Text = "필드명";
			header.Width = 150;
			listResult.Columns.Add(header);

			for(int i = 1; i <= count; i++)
			{
				header = new ColumnHeader();
				header.Text = i.ToString() + " 번 결과값";
				header.Width = 200;
				listResult.Columns.Add(header);
			}
		}
		#endregion

	}
	#endregion
}
