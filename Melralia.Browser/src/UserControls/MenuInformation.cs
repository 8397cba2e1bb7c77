/*
 * A fixed-size dialog that shows facts about one menu page. It finds the page's tree node by page
 * ID in the side bar and paints each fact as text beside a small icon, without label controls.
 * Construction builds the controls, wires the two buttons, stores the page ID and builds the
 * display strings once. OnLayout then computes the icon rectangles, OnPaintBackground draws a
 * rounded panel through DrawBorder and CreateGraphicsPath, and OnPaint draws icons and strings at
 * those rectangles. OnPaint and DrawBorder read images and rectangles that only OnLayout assigns,
 * so a layout pass must come before painting. The detail button grows or shrinks the client height
 * to show a rich text box listing assembly file details.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Melralia.Browser.Reflection;
using Melralia.BravoVex.Erpu.Forms;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Controls;
using Melralia.Browser.Helpers;


namespace Melralia.Browser.UserControls
{
	/// <summary>
	/// Derives from FormBase, and all content except the three controls is drawn by hand in the
	/// paint overrides.
	/// </summary>
	public class MenuInformation : FormBase
	{
		/// <summary>
		/// Set on every layout pass from HelpFormResource, and its size fixes the top-left icon
		/// rectangle.
		/// </summary>
		private Image _infoIcon;
		/// <summary>
		/// Bullet image drawn before every fact, and its size is used for all fact rectangles.
		/// </summary>
		private Image _titleIcon;

		private Rectangle _rectTitleIcon;

		/// <summary>
		/// Left-column fact rectangles sit at X + 36 and right-column ones at half the client width
		/// + 14, stacked 8 px apart.
		/// </summary>
		private Rectangle _rectMenuName;
		private Rectangle _rectMenuID;
		private Rectangle _rectFileName;
		private Rectangle _rectBuildInfo;
		private Rectangle _rectMenuType;

		private Rectangle _rectModule;
		private Rectangle _rectSearch;
		private Rectangle _rectAdd;
		private Rectangle _rectDelete;
		private Rectangle _rectSave;
		private Rectangle _rectPrint;
		private Rectangle _rectUserAuth;
		private Rectangle _rectLastAuth;

		private UImageButton btnDetailFileInfo;
		private URollOverButton btnOK;
		private RichTextBox rtbInfo;

		/// <summary>
		/// Key used both to look up the tree node and to ask TypeLoader for detail file
		/// information.
		/// </summary>
		private string _pageID = string.Empty;

		/// <summary>
		/// Drawn bottom-aligned near the lower edge in OnPaint.
		/// </summary>
		private string _detailFileInfo = string.Empty;
		/// <summary>
		/// True while the form is at the expanded 474 px height with the detail box visible.
		/// </summary>
		private bool _isExtend = false;


		/// <summary>
		/// Each display string stays empty when no tree node matches the page ID, so OnPaint then
		/// draws blank text.
		/// </summary>
		private string _sMenuName = string.Empty;
		private string _sMenuID = string.Empty;
		private string _sFileName = string.Empty;
		private string _sBuildCreation = string.Empty;
		private string _sBuildLastWrite = string.Empty;
		private string _sMenuType = string.Empty;

		private string _sModule = string.Empty;
		private string _sSearch = string.Empty;
		private string _sAdd = string.Empty;
		private string _sDelete = string.Empty;
		private string _sSave = string.Empty;
		private string _sPrint = string.Empty;
		private string _sUserAuth = string.Empty;
		private string _sLastAuth = string.Empty;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Uses the browser's current page as the subject of the dialog.
		/// </summary>
		public MenuInformation()
		{
			// Windows Form 디자이너 지원에 필요합니다.
			InitializeComponent();

			// Must follow InitializeComponent, since the buttons it hooks are created there.
			InitializeEvent();

			_pageID = BrowserManager.CurrentPageID;

			// Runs after _pageID is assigned because the lookup depends on it.
			InitializeMenuInfo();
		}

		/// <summary>
		/// Shows information for the given page ID instead of the current page.
		/// </summary>
		public MenuInformation(string pageID)
		{
			// Windows Form 디자이너 지원에 필요합니다.
			InitializeComponent();

			InitializeEvent();

			_pageID = pageID;

			InitializeMenuInfo();
		}

		private void InitializeEvent()
		{
			this.btnDetailFileInfo.Click += new System.EventHandler(this.OnDetailFileInfo_Click);
			this.btnOK.Click += new System.EventHandler(this.OnOK_Click);
		}

		/// <summary>
		/// Fills the display strings from the tree node and its assembly's build times, each with a
		/// Korean caption prefix.
		/// </summary>
		private void InitializeMenuInfo()
		{
			// A null result leaves every string empty and no exception is raised.
			UTreeNode myNode = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode( _pageID );

			if ( myNode != null )
			{
				string[] assemblyInfos = TypeLoader.GetAssemblyBuildInformation( myNode.FileName );
				string buildCreation = string.Empty;
				string buildLastWrite = string.Empty;

				// Only an array of exactly two entries is taken as creation and last-write times;
				// anything else leaves both blank.
				if ( assemblyInfos != null && assemblyInfos.Length == 2 )
				{
					buildCreation = assemblyInfos[0];
					buildLastWrite = assemblyInfos[1];
				}

				_sMenuName = "메뉴 이름 : " + myNode.PageName;
				_sMenuID = "메뉴 ID : " + myNode.PageID;
				// The node's FileName, the same value passed to TypeLoader above, is shown with
				// ".dll" appended.
				_sFileName = "파일명 : " + myNode.FileName + ".dll";
				_sMenuType = "메뉴 타입 : " + myNode.MenuType;

				_sBuildCreation = "빌드 정보 : (만든 날짜) " + buildCreation;
				// The leading spaces push this second line's text to the right so it lines up
				// under the date part of the line above; OnPaint draws it one row below the build
				// info.
				_sBuildLastWrite = "                (수정한 날짜) " + buildLastWrite;

				_sModule = "소속 모듈 : " + myNode.Module;
				_sSearch = "조회 권한 : " + myNode.CanSearch;
				_sAdd = "추가 권한 : " + myNode.CanAdd;
				_sDelete = "삭제 권한 : " + myNode.CanDelete;
				_sSave = "저장 권한 : " + myNode.CanSave;
				_sPrint = "인쇄 권한 : " + myNode.CanPrint;
				_sUserAuth = "사용자 권한 : " + myNode.GrantMenuUser;
				_sLastAuth = "최종 권한 : " + myNode.GrantMenu;
			}
		}

		/// <summary>
		/// Recomputes every drawing rectangle from the current client area on each layout pass.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			this._infoIcon = HelpFormResource.POP_INFO_ICON;
			this._titleIcon = ControlResource.TitleIcon;

			// 왼쪽 윗부분 아이콘
			this._rectTitleIcon = new Rectangle(ClientRectangle.X + 31, ClientRectangle.Y + 21, _infoIcon.Width, _infoIcon.Height);

			this._rectMenuName = new Rectangle(ClientRectangle.X + 36, _rectTitleIcon.Bottom + 24, _titleIcon.Width, _titleIcon.Height);
			// With the 594 px width set in InitializeComponent, the right column starts at 297 +
			// 14 = 311.
			this._rectMenuID = new Rectangle((ClientSize.Width / 2) + 14, _rectMenuName.Top, _titleIcon.Width, _titleIcon.Height);
			this._rectFileName = new Rectangle(ClientRectangle.X + 36, _rectMenuName.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			this._rectMenuType = new Rectangle((ClientSize.Width / 2) + 14, _rectFileName.Top, _titleIcon.Width, _titleIcon.Height);
			this._rectBuildInfo = new Rectangle(ClientRectangle.X + 36, _rectFileName.Bottom + 8, _titleIcon.Width, _titleIcon.Height);

			// Skips an extra icon height plus 16 px so the second build line, drawn at
			// _rectBuildInfo.Bottom + 8, fits before the permission block.
			this._rectModule = new Rectangle(ClientRectangle.X + 36, _rectBuildInfo.Bottom + _titleIcon.Height + 16, _titleIcon.Width, _titleIcon.Height);
			this._rectSearch = new Rectangle((ClientSize.Width / 2) + 14, _rectModule.Top, _titleIcon.Width, _titleIcon.Height);
			this._rectAdd = new Rectangle(ClientRectangle.X + 36, _rectModule.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			this._rectDelete = new Rectangle((ClientSize.Width / 2) + 14, _rectAdd.Top, _titleIcon.Width, _titleIcon.Height);
			this._rectSave = new Rectangle(ClientRectangle.X + 36, _rectAdd.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			this._rectPrint = new Rectangle((ClientSize.Width / 2) + 14, _rectSave.Top, _titleIcon.Width, _titleIcon.Height);
			this._rectUserAuth = new Rectangle(ClientRectangle.X + 36, _rectSave.Bottom + 8, _titleIcon.Width, _titleIcon.Height);
			this._rectLastAuth = new Rectangle((ClientSize.Width / 2) + 14, _rectUserAuth.Top, _titleIcon.Width, _titleIcon.Height);

			// Called after the rectangles are set, so controls laid out by the base already see
			// current values.
			base.OnLayout(levent);
		}

		/// <summary>
		/// Fills the base background first so the hand-drawn panel from DrawBorder lands on top of
		/// it.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			DrawBorder( e.Graphics );
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			//왼쪽 윗부분 아이콘
			e.Graphics.DrawImage(_infoIcon, _rectTitleIcon);

			// The title text is vertically centred on the info icon: (icon height − text height) /
			// 2 + icon top. For example, a 24 px icon and 12 px text put it 6 px below the icon's
			// top; the height is measured in the form font.
			Brush brush = new SolidBrush( HelpFormResource.HelpFormTitleColor );
			
			Point myPoint;
			try
			{
				myPoint = new Point(ClientRectangle.X + _infoIcon.Width + 37, ((int)_infoIcon.Height - (int)e.Graphics.MeasureString( "메뉴 정보", Font).Height) / 2 + _rectTitleIcon.Top);
				using (Font titleFont = new Font(this.Font.FontFamily, 11, FontStyle.Bold)) e.Graphics.DrawString("메뉴 정보", titleFont, brush, myPoint);
			}
			finally
			{
			    // The brush is released in finally so a failed draw does not leak the GDI object.
			    if (brush != null) brush.Dispose(); brush = null;
			}

			e.Graphics.DrawImage(_titleIcon, _rectMenuName);
			e.Graphics.DrawImage(_titleIcon, _rectMenuID);
			e.Graphics.DrawImage(_titleIcon, _rectFileName);
			e.Graphics.DrawImage(_titleIcon, _rectMenuType);
			e.Graphics.DrawImage(_titleIcon, _rectBuildInfo);

			e.Graphics.DrawImage(_titleIcon, _rectModule);
			e.Graphics.DrawImage(_titleIcon, _rectSearch);
			e.Graphics.DrawImage(_titleIcon, _rectAdd);
			e.Graphics.DrawImage(_titleIcon, _rectDelete);
			e.Graphics.DrawImage(_titleIcon, _rectSave);
			e.Graphics.DrawImage(_titleIcon, _rectPrint);
			e.Graphics.DrawImage(_titleIcon, _rectUserAuth);
			e.Graphics.DrawImage(_titleIcon, _rectLastAuth);

			//메뉴 정보
			brush = new SolidBrush(Color.FromArgb(0, 0, 0));
			
			try
			{
				// Each fact's text starts 6 px right of its bullet, level with the bullet's top.
				e.Graphics.DrawString(_sMenuName, this.Font, brush, new Point(_rectMenuName.Right + 6, _rectMenuName.Top));
				e.Graphics.DrawString(_sMenuID, this.Font, brush, new Point(_rectMenuID.Right + 6, _rectMenuID.Top));
				e.Graphics.DrawString(_sFileName, this.Font, brush, new Point(_rectFileName.Right + 6, _rectFileName.Top));
				e.Graphics.DrawString(_sMenuType, this.Font, brush, new Point(_rectMenuType.Right + 6, _rectMenuType.Top));
				e.Graphics.DrawString(_sBuildCreation, this.Font, brush, new Point(_rectBuildInfo.Right + 6, _rectBuildInfo.Top));
				// Second build line, placed 8 px below the build-info bullet with no bullet of its
				// own.
				e.Graphics.DrawString(_sBuildLastWrite, this.Font, brush, new Point(_rectBuildInfo.Right + 6, _rectBuildInfo.Bottom + 8));

				e.Graphics.DrawString(_sModule, this.Font, brush, new Point(_rectModule.Right + 6, _rectModule.Top));
				e.Graphics.DrawString(_sSearch, this.Font, brush, new Point(_rectSearch.Right + 6, _rectSearch.Top));
				e.Graphics.DrawString(_sAdd, this.Font, brush, new Point(_rectAdd.Right + 6, _rectAdd.Top));
				e.Graphics.DrawString(_sDelete, this.Font, brush, new Point(_rectDelete.Right + 6, _rectDelete.Top));
				e.Graphics.DrawString(_sSave, this.Font, brush, new Point(_rectSave.Right + 6, _rectSave.Top));
				e.Graphics.DrawString(_sPrint, this.Font, brush, new Point(_rectPrint.Right + 6, _rectPrint.Top));
				e.Graphics.DrawString(_sUserAuth, this.Font, brush, new Point(_rectUserAuth.Right + 6, _rectUserAuth.Top));
				e.Graphics.DrawString(_sLastAuth, this.Font, brush, new Point(_rectLastAuth.Right + 6, _rectLastAuth.Top));
			}
			finally
			{
			    if (brush != null) brush.Dispose(); brush = null;
			}

			//파일 정보 표시 부분의 바운드 스트립
			Rectangle rect = new Rectangle(rtbInfo.Location.X, rtbInfo.Location.Y, rtbInfo.Size.Width, rtbInfo.Size.Height);
			// For the designer values (10,272) 574×190, the border becomes (9,269) 576×196, so its
			// top edge sits exactly at the collapsed client height of 269.
			rect.Inflate(1, 3);		// 원래 위에 3 만큼, 좌우에 1만큼씩 적용.
			ControlPaint.DrawBorder(e.Graphics, rect,
				Color.FromArgb(190, 204, 219), ButtonBorderStyle.Solid); 

			//세부 파일 정보 Text
			brush = new SolidBrush(Color.FromArgb(0, 0, 0));
			
			try
			{
				// Bottom-aligned: the text's measured height is subtracted from the client height,
				// leaving a 10 px bottom margin.
				e.Graphics.DrawString(_detailFileInfo, this.Font, brush, new Point(ClientRectangle.X + 20, (ClientRectangle.Height - (int)e.Graphics.MeasureString(_detailFileInfo, this.Font).Height) - 10));
			}
			finally
			{
			    if (brush != null) brush.Dispose(); brush = null;
			}
			
			// Called last, so any Paint event handlers draw over the hand-drawn content.
			base.OnPaint (e);
		}

		/// <summary>
		/// Escape closes the form, but the key is still passed on to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.Escape)
			{
				this.Close();
			}
			
			return base.ProcessCmdKey (ref msg, keyData);
		}


		#region - Event Handler

		/// <summary>
		/// Toggles between the collapsed and expanded heights and recentres the form on its parent
		/// either way.
		/// </summary>
		private void OnDetailFileInfo_Click(object sender, System.EventArgs e)
		{
			if(_isExtend)
			{
				// Height 269 is the designer height and cuts the form off just above rtbInfo,
				// which starts at y 272.
				ClientSize = new Size(ClientSize.Width, 269);
				_isExtend = false;
				btnDetailFileInfo.Text = "세부 파일 정보";
			}
			else
			{
				// Height 474 leaves room for rtbInfo: 272 + 190 leaves 12 px below it.
				ClientSize = new Size(ClientSize.Width, 474);
				_isExtend = true;
				
				try
				{
					// Each entry becomes one line such as " 1. key : value", in the SortedList's
					// key order; PadLeft(2) keeps one- and two-digit numbers aligned.
					SortedList assemblyReference = TypeLoader.GetAssemblyDetailFileInformation(_pageID);

					StringBuilder infos = new StringBuilder();

					for ( int i = 0; i < assemblyReference.Count; i++ )
					{
						infos.Append( ( i + 1 ).ToString().PadLeft( 2, ' ' ) + ". " );
						infos.Append( assemblyReference.GetKey( i ) + " : " );
						infos.AppendLine( assemblyReference.GetByIndex( i ).ToString());
					}

					rtbInfo.Text = infos.ToString();
					btnDetailFileInfo.Text = "감추기";
				}
				catch( Exception ex ) 
				{
					// On failure the exception text fills the box, _isExtend stays true and the
					// button keeps its expand caption.
					rtbInfo.Text = ex.ToString();
				}
			}
			// The size change moves the bottom edge, so the form is recentred.
			this.CenterToParent();
		}

		private void OnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion - Event Handler

		#region - Methods

		/// <summary>
		/// Draws the rounded content panel with a hard-coded 594×269 size, so the panel does not
		/// grow when the form expands.
		/// </summary>
		private void DrawBorder( Graphics gp )
		{
			// 라운드질 처리된 부분을 부드럽게 처리(Anti Aliasing).
			gp.SmoothingMode = SmoothingMode.HighQuality;

			// 언더라인 등을 칠할 색상.
			Color borderColor = Color.FromArgb(178, 196, 212);
			Color backColor = Color.FromArgb(246, 247, 248);

			// 전체 폼의 크기
            Size formSize = new Size(594, 269);

			int roundDepth = 9;

			int x = roundDepth;
			int y = roundDepth;
			// With depth 9: x = y = 9, width = 594 − 18 = 576 and height = 269 − 48 = 221, so the
			// panel ends at y 230, above the buttons at y 239.
			int width = formSize.Width - (roundDepth * 2);
			int height = formSize.Height - (roundDepth +39);

			Rectangle rect = new Rectangle(x, y, width, height);
			
			// Paint Control Border
			using (SolidBrush backBrush = new SolidBrush(backColor)) gp.FillRectangle(backBrush, rect.Left + 2, rect.Top + 2, rect.Width - 4, rect.Height - 4);
			
			//Over Top
			// Rounded Drawing
			Pen borderPen = new Pen(borderColor);
			borderPen.Width = 1.0F;
			// A corner radius of 3 is used here, separate from the 9 px inset above.
			GraphicsPath myPath = CreateGraphicsPath(rect, 3);
			gp.DrawPath(borderPen, myPath);
			myPath.Dispose();
			
			// Lines of falling alpha just inside the top edge give a soft shaded rim; the bottom
			// and side passes below do the same.
			borderPen.Color = Color.FromArgb(110, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 1, rect.Top + 1), new Point(rect.Right - 2, rect.Top + 1) );
			borderPen.Color = Color.FromArgb(60, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 1, rect.Top + 2), new Point(rect.Right - 1, rect.Top + 2) );
			borderPen.Color = Color.FromArgb(30, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 1, rect.Top + 3), new Point(rect.Right - 1, rect.Top + 3) );
			//Over Line
			borderPen.Color = Color.FromArgb(50, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 1, rect.Bottom - 1), new Point(rect.Right - 1, rect.Bottom - 1));
			borderPen.Color = Color.FromArgb(60, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 1, rect.Bottom + 1), new Point(rect.Right - 1, rect.Bottom + 1));
			borderPen.Color = Color.FromArgb(30, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 2, rect.Bottom + 2), new Point(rect.Right - 2, rect.Bottom + 2));
			//Left Right Line
			borderPen.Color = Color.FromArgb(50, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left - 1, rect.Top + 2), new Point(rect.Left - 1, rect.Bottom - 2));
			borderPen.Color = Color.FromArgb(70, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 1, rect.Top + 2), new Point(rect.Left + 1, rect.Bottom - 2));
			borderPen.Color = Color.FromArgb(40, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Left + 2, rect.Top + 2), new Point(rect.Left + 2, rect.Bottom - 2));
			borderPen.Color = Color.FromArgb(50, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Right + 1, rect.Top + 2), new Point(rect.Right + 1, rect.Bottom - 2));			
			borderPen.Color = Color.FromArgb(70, borderColor);
			gp.DrawLine(borderPen, new Point(rect.Right - 1, rect.Top + 2), new Point(rect.Right - 1, rect.Bottom - 2));

			//메뉴 이름이 표시되어있는 부분의 언더라인
			borderPen.Color = borderColor;
			// Separator under the title, 10 px below the title icon and inset 10 px from each
			// panel side.
			gp.DrawLine(borderPen, new Point(rect.Left + 10, _rectTitleIcon.Bottom + 10), new Point(rect.Right - 10, _rectTitleIcon.Bottom + 10) );
			borderPen.Dispose();
		}

		/// <summary>
		/// Builds a closed rounded-rectangle outline, or a plain rectangle when roundDepth is zero
		/// or less.
		/// </summary>
		private GraphicsPath CreateGraphicsPath(Rectangle rect, int roundDepth)
		{
			GraphicsPath path = new GraphicsPath();
			
			// A zero or negative size returns an empty path.
			if(rect.Width <= 0 || rect.Height <= 0)
			{
				return path;
			}

			if(roundDepth > 0)
			{
				// Get sizes
				int x = rect.Left;
				int y = rect.Top;
				int width = rect.Width;
				int height = rect.Height;
				int right = rect.Right;
				int bottom = rect.Bottom;

				int depth = roundDepth;

				// The radius is capped at a quarter of the shorter side. With 576×221 and depth 3
				// it stays 3; with height 8 it drops to 2.
				if(height > width)
				{
					if(depth * 4 > width)
						depth = width / 4;
				}
				else
				{
					if(depth * 4 > height)
						depth = height / 4;
				}
				
				// Each corner arc is drawn inside a square twice the radius wide.
				int doubleDepth = depth * 2;

				//왼쪽 상단
				Rectangle arc1 = new Rectangle(x, y, doubleDepth, doubleDepth);
				//오른쪽 상단
				Rectangle arc2 = new Rectangle(right - doubleDepth, y, doubleDepth, doubleDepth);
				//왼쪽 하단
				Rectangle arc3 = new Rectangle(x, bottom - doubleDepth, doubleDepth, doubleDepth);
				//오른쪽 하단
				Rectangle arc4 = new Rectangle(right - doubleDepth, bottom - doubleDepth, doubleDepth, doubleDepth);

				// 하단 우측 부터 Line을 그린다.
				path.AddArc(arc4, -2, 90);
				path.AddLine(new Point(right - depth, bottom), new Point(x + depth, bottom));
				//하단 좌측
				path.AddArc(arc3, 90, 90);
				path.AddLine(new Point(x, bottom - depth), new Point(x, y + depth));
				//상단 좌측
				path.AddArc(arc1, 180, 90);
				path.AddLine(new Point(x + depth, y), new Point(right - depth, y));
				//상단 우측
				path.AddArc(arc2, 270, 90);
				// The closing right edge runs back toward the starting arc, closing the outline
				// without an explicit CloseFigure call.
				path.AddLine(new Point(right, y + depth), new Point(right, bottom - depth));
			}
			else
			{
				// Simple Rectangle
				path.AddRectangle(rect);
			}
			
			return path;
		}

		#endregion - Methods
		
		/// <summary>
		/// Releases the designer component container, then defers to the base for the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region - 초기화, 생성기에 의해 생성된 코드

		/// <summary>
		/// Designer-generated setup: rtbInfo starts at y 272, beyond the 269 px client height, so
		/// it is hidden until the form expands.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuInformation));
			this.rtbInfo = new System.Windows.Forms.RichTextBox();
			this.btnOK = new Melralia.Browser.Controls.URollOverButton();
			this.btnDetailFileInfo = new Melralia.Browser.Controls.UImageButton();
			this.SuspendLayout();
			// 
			// rtbInfo
			// 
			this.rtbInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(247)), ((System.Byte)(248)));
			this.rtbInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbInfo.Location = new System.Drawing.Point(10, 272);
			this.rtbInfo.Multiline = true;
			this.rtbInfo.Name = "rtbInfo";
			this.rtbInfo.Size = new System.Drawing.Size(574, 190);
			this.rtbInfo.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.CacheImages = true;
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.DisabledImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_D;
			this.btnOK.Location = new System.Drawing.Point(521, 239);
			this.btnOK.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.btnOK.MouseOverImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_O;
			this.btnOK.Name = "btnOK";
			this.btnOK.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_N;
			this.btnOK.PushedImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_C;
			this.btnOK.Size = new System.Drawing.Size(64, 22);
			this.btnOK.TabIndex = 1;
			// 
			// btnDetailFileInfo
			// 
			this.btnDetailFileInfo.BackColor = System.Drawing.Color.Transparent;
			this.btnDetailFileInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDetailFileInfo.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDetailFileInfo.Location = new System.Drawing.Point(9, 239);
			this.btnDetailFileInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.btnDetailFileInfo.Name = "btnDetailFileInfo";
			this.btnDetailFileInfo.Size = new System.Drawing.Size(120, 22);
			this.btnDetailFileInfo.TabIndex = 0;
			this.btnDetailFileInfo.Text = "세부 파일 정보";
			// 
			// MenuInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(594, 269);
			this.Controls.Add(this.rtbInfo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDetailFileInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MenuInformation";
			this.ShowInTaskbar = false;
			this.Text = "ERP iU";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
