/*
 * Shows a borderless drop-down menu of six shortcut buttons, clipped to a rounded rectangle and
 * painted from resource images. The constructor runs designer setup, event wiring, sizing and
 * clipping in that order, and each step relies on the one before it. Two of the buttons appear
 * only when their feature is configured, and the form height shrinks to end just below the last
 * visible button. A button click switches the main window's sidebar body, opens the recent-menu
 * list or launches an external program. Escape, the close glyph, losing activation or leaving the
 * form hide the popup rather than dispose it, so the instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;

using Melralia.Browser.Helpers;
using Melralia.Common.Forms;

using Melralia.BravoVex.Erpu.Util;
using Melralia.BravoVex.Erpu.License;
using Melralia.BravoVex.Erpu.Security;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Resources;
using Melralia.Browser.Controls.NEOC3;
using Melralia.Browser.Controls.RecentMenu;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// Menu Popup 정의
    /// </summary>
    internal class MenuPopup : Form
	{
		/// <summary>
		/// Chrome images are loaded in OnLayout, and OnPaint draws them, so OnPaint relies on a
		/// layout pass having run first.
		/// </summary>
		private System.Drawing.Image _imageTop;
		private System.Drawing.Image _imagePattern;
		private System.Drawing.Image _imageBottom;
		private System.Drawing.Image _imageTitle;
		private System.Drawing.Image _imageLine;
		private System.Drawing.Image _imageCloseN;
		private System.Drawing.Image _imageCloseO;
		
		/// <summary>
		/// Hit area of the close glyph in client coordinates, recomputed on every layout from the
		/// current width.
		/// </summary>
		private System.Drawing.Rectangle _RectClose;

		private HeadSubMenuButton btnRecent;
		private HeadSubMenuButton btnAllMenu;
		private HeadSubMenuButton btnMyMenu;
		private HeadSubMenuButton btnFavor;
		private HeadSubMenuButton btnNeoC3;
		private HeadSubMenuButton btnLinkTax;

		private System.ComponentModel.IContainer components = null;

		#region 생성자
		public MenuPopup()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// 다국어 리소스 메니져 설정
			MultiLangResource.SetResourceManager(Global.CurLanguage);

			InitializeComponent();

			// The buttons only exist after InitializeComponent, so events can only be wired after
			// it.
			InitializeEvent();
		
			// Sets the final ClientSize, which InitializeRoundingEdge then reads, so the clipping
			// region matches the shrunken height.
			InitializePaint();

			InitializeRoundingEdge();
		}
		#endregion

		#region 초기화 메서드 정의
		/// <summary>
		/// 초기화 메서드 
		/// </summary>
		private void InitializeEvent()
		{
			this.KeyDown += new KeyEventHandler(MenuPopup_KeyDown);
			this.Leave += new EventHandler(MenuPopup_Leave);

			btnRecent.Click += new EventHandler(BtnRecent_Click);
			btnRecent.MouseHover += new EventHandler(BtnRecent_MouseHover);
			btnRecent.MouseLeave += new EventHandler(BtnRecent_MouseLeave);
			btnRecent.LostFocus += new EventHandler(BtnRecent_LostFocus);
			btnAllMenu.Click += new EventHandler(BtnAllMenu_Click);
			btnMyMenu.Click += new EventHandler(BtnMyMenu_Click);
			btnFavor.Click += new EventHandler(BtnFavor_Click);
			btnNeoC3.Click += new EventHandler(BtnNeoC3_Click);
			btnLinkTax.Click += new EventHandler(BtnLinkTax_Click);
		}

		/// <summary>
		/// 둥근 모양 만들기
		/// </summary>
		private void InitializeRoundingEdge()
		{
			// The rounded path built from this rectangle becomes the window Region, so anything
			// outside it is neither drawn nor clickable.
			Rectangle rect = this.DisplayRectangle;
			float diameter = 5F;
			GraphicsPath path = GetRoundRect(rect.X, rect.Y, rect.Width - 1.9F, rect.Height - 1, diameter);
			this.Region = new Region(path);
		}

		/// <summary>
		/// 기본 사항 초기화 (컨트롤 사이즈, 텍스트 설정)
		/// </summary>
		private void InitializePaint()
		{
			Size size = ClientSize;
			// Each flag is read again on every access, and YnCTR queries the registry each time.
			btnNeoC3.Visible = YnNEOC3;
			btnLinkTax.Visible = YnCTR;
			// 결합 설정에 따라 나타냄
			if (!YnNEOC3)
			{
				btnLinkTax.Location = new Point(btnNeoC3.Location.X, btnNeoC3.Location.Y);
				// With the designer layout, btnNeoC3.Bottom is 183 + 34 = 217, so the height
				// becomes 225.
				size = new Size(ClientSize.Width, btnNeoC3.Bottom + 8);
			}
			if (!YnCTR)
				size = new Size(ClientSize.Width, btnNeoC3.Bottom + 8);
			if (!YnNEOC3 && !YnCTR)
				size = new Size(ClientSize.Width, btnFavor.Bottom + 8);
			if (YnNEOC3 && YnCTR)
				size = new Size(ClientSize.Width, btnLinkTax.Bottom + 8);

			ClientSize = size;

			// Titles are set again through the string resource, so they replace the designer's
			// literals with the current language.
			btnRecent.Title = StringResource.GetString("최근 사용 메뉴");
			btnAllMenu.Title = StringResource.GetString("전체 메뉴");
			btnFavor.Title = StringResource.GetString("즐겨찾기");
			btnNeoC3.Title = StringResource.GetString("내부회계관리");
			btnLinkTax.Title = StringResource.GetString("연결납세");
		}
		#endregion

		#region 오버라이드 메서드 정의
		/// <summary>
		/// 레이아웃 설정
		/// </summary>
		/// <param name="levent"></param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			_imageTop = MainResource.GMT_SUBBOX_TOP;
			_imagePattern = MainResource.GMT_SUBBOX_PATTERN;
			_imageBottom = MainResource.GMT_SUBBOX_BOTTOM;

			_imageTitle = MultiLangResource.GMT_MENU_TITLE;
			_imageLine = MainResource.GMT_SUBBOX_HLINE;

			_imageCloseN = MainResource.TS_CLOSE_N;
			_imageCloseO = MainResource.TS_CLOSE_O;

			// Places the glyph 9 px from the top and right edges. For example, at width 182 and a
			// 12 px image, x = 182 - 9 - 12 = 161.
			_RectClose = new Rectangle(this.Width - 9 - _imageCloseN.Width, 9, _imageCloseN.Width, _imageCloseN.Height);

			// Forces a repaint after the layout, because the chrome depends on the new size.
			Invalidate();

			base.OnLayout(levent);
		}

		/// <summary>
		/// Paint 메서드 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			ImageAttributes attr = new ImageAttributes();
			// With Tile wrap, the pattern repeats down the whole client height instead of being
			// stretched.
			attr.SetWrapMode(WrapMode.Tile);

			g.DrawImage(_imagePattern, new Rectangle(0, 0, _imagePattern.Width, this.ClientSize.Height), 0, 0, _imagePattern.Width, _imagePattern.Height, GraphicsUnit.Pixel, attr);
			attr.Dispose();
			g.DrawImage(_imageTop, new Rectangle(0, 0, _imageTop.Width, _imageTop.Height));
			g.DrawImage(_imageTitle, new Rectangle(7, 7, _imageTitle.Width, _imageTitle.Height));
			g.DrawImage(_imageCloseN, _RectClose);
			// The bottom image is anchored to the current client height, so it follows the height
			// chosen in InitializePaint.
			g.DrawImage(_imageBottom, new Rectangle(0, ClientSize.Height - _imageBottom.Height, _imageBottom.Width, _imageBottom.Height));

			// 구분선
			g.DrawImage(_imageLine, new Rectangle(8, btnRecent.Bottom + 2, _imageLine.Width, _imageLine.Height));
			g.DrawImage(_imageLine, new Rectangle(8, btnFavor.Bottom + 2, _imageLine.Width, _imageLine.Height));

			base.OnPaint(e);
		}

		/// <summary>
		/// Deactivate 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			// Hiding on deactivation closes the popup as soon as the user activates another
			// window.
			this.Hide();
		}

		/// <summary>
		/// 클릭 이벤트 처리 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			Point p = new Point(e.X, e.Y);

			// Only clicks inside the close glyph hide the form. Other clicks on the background
			// pass straight to the base handler.
			if (this._RectClose.Contains(p))
			{
				this.Hide();
			}

			base.OnMouseClick(e);
		}

		/// <summary>
		/// 마우스 무브 이벤트 처리 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// While the mouse is captured, the cursor is left unchanged.
			if (this.Capture)
			{
			}
			else
			{
				Point p = new Point(e.X, e.Y);

				if (this._RectClose.Contains(p))
				{
					this.Cursor = System.Windows.Forms.Cursors.Hand;
				}
				else
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// 키 다운 이벤트 처리 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuPopup_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
				this.Hide();
		}

		private void MenuPopup_Leave(object sender, EventArgs e)
		{
			this.Hide();
		}

		#region 버튼 이벤트 처리

		private void BtnRecent_MouseHover(object sender, EventArgs e)
		{
			// A fresh context menu is created and assigned on every hover, and the same steps run
			// again for the Click handler.
			RecentMenuContext menu = RecentMenuContext.CreateInstance();
			btnRecent.ContextMenuStrip = menu;

			// The point is in the button's own coordinates. With the designer size of 166x34, it
			// is (156, -33), which is one button height above the button and 10 px in from its
			// right end.
			Point pt = btnRecent.PointToScreen(new Point(btnRecent.Right - 10, btnRecent.Top - btnRecent.Height + 1));
			btnRecent.ContextMenuStrip.Show(pt);
		}

		/// <summary>
		/// 최근 사용 메뉴 클릭 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnRecent_Click(object sender, EventArgs e)
		{
			RecentMenuContext menu = RecentMenuContext.CreateInstance();
			btnRecent.ContextMenuStrip = menu;

			Point pt = btnRecent.PointToScreen(new Point(btnRecent.Right - 10, btnRecent.Top - btnRecent.Height + 1));
			btnRecent.ContextMenuStrip.Show(pt);
		}

		private void BtnRecent_MouseLeave(object sender, EventArgs e)
		{
			// ContextMenuStrip stays null until the first hover or click, so there is nothing to
			// close before then.
			if (btnRecent.ContextMenuStrip == null) return;
			btnRecent.ContextMenuStrip.Close();
		}

		private void BtnRecent_LostFocus(object sender, EventArgs e)
		{
			if (btnRecent.ContextMenuStrip == null) return;
			btnRecent.ContextMenuStrip.Close();
		}

		/// <summary>
		/// 전체 메뉴 클릭 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnAllMenu_Click(object sender, EventArgs e)
		{
			// Both the body and the header selection are set, which keeps the sidebar header in
			// step with the body shown.
			MainBrowser.Manager.UMain.SideBar.SelectBody(BodyType.BasicMenu);
			MainBrowser.Manager.UMain.SideBar.Header.SelectedBody = BodyType.BasicMenu;
			this.Hide();
		}

		/// <summary>
		/// 나의 메뉴 클릭 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnMyMenu_Click(object sender, EventArgs e)
		{
			MainBrowser.Manager.UMain.SideBar.SelectBody(BodyType.MyMenu);
			MainBrowser.Manager.UMain.SideBar.Header.SelectedBody = BodyType.MyMenu;
			this.Hide();
		}

		/// <summary>
		/// 즐겨찾기 보기 클릭 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnFavor_Click(object sender, EventArgs e)
		{
			MainBrowser.Manager.UMain.SideBar.SelectBody(BodyType.Favorites);
			MainBrowser.Manager.UMain.SideBar.Header.SelectedBody = BodyType.Favorites;
			this.Hide();
		}

		/// <summary>
		/// 내부회계관리시스템 move
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnNeoC3_Click(object sender, EventArgs e)
		{
			NEOC3Info neoc3 = new NEOC3Info();
			// Stops when the role check returns false, leaving the popup open and the tabs
			// untouched.
			if (!neoc3.SelectRoleC3(this.Font)) return;

			// 회계자원 메뉴가 생겼을 때, 기존 생성한 탭 삭제 후 SelectBody
			UTabPage page = neoc3.GetC3Menu();
			// Removes an existing tab first, so that selecting the body afterwards starts from a
			// new tab.
			if (page != null)
				MainBrowser.Manager.UMain.TabControl.TabPages.Remove(page);

			Application.DoEvents(); // Cursor.Current를 초기화하지 못하고 무조건 skip탭을 만드는것 방지 코드

			MainBrowser.Manager.UMain.SideBar.SelectBody(BodyType.NEOC3);
			MainBrowser.Manager.UMain.SideBar.Header.SelectedBody = BodyType.NEOC3;

			this.Hide();
		}

		/// <summary>
		/// 연결납세 move
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnLinkTax_Click(object sender, EventArgs e)
		{
			// The registry value "FLModule" holds the path of the program to launch. A missing
			// value becomes an empty string and ends the handler.
			string str = Register.GetRootValue("FLModule") == null ? string.Empty : Register.GetRootValue("FLModule").ToString();
			if (string.IsNullOrEmpty(str)) return;

			System.IO.FileInfo fi = new System.IO.FileInfo(str);
			if (fi.Exists)
			{
				ProcessStartInfo cpsi = new ProcessStartInfo(fi.FullName);
				// Uses the program's own folder as the working directory, so relative paths inside
				// it resolve from there.
				cpsi.WorkingDirectory = fi.DirectoryName;
				Process.Start(cpsi);
			}
			else
				Global.MainFrame.ShowMessage(StringResource.GetString("지정된 파일을 찾을 수 없습니다."));
		}
		#endregion

		/// <summary>
		/// 둥근 선 그리기
		/// </summary>
		/// <param name="X"></param>
		/// <param name="Y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="radius"></param>
		/// <returns></returns>
		private GraphicsPath GetRoundRect(float X, float Y, float width, float height, float radius)
		{
			// Builds a closed outline clockwise from the top edge, with four straight edges and
			// four quarter arcs at 270, 0, 90 and 180 degrees. Each arc sits in a square with a
			// side of 2 * radius, so the 5F passed in gives 10x10 corner boxes.
			GraphicsPath roundRect = new GraphicsPath();
			roundRect.AddLine(X + radius, Y, X + width - (radius * 2), Y);
			roundRect.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
			roundRect.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
			roundRect.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
			roundRect.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
			roundRect.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
			roundRect.AddLine(X, Y + height - (radius * 2), X, Y + radius);
			roundRect.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
			roundRect.CloseFigure();

			return roundRect;
		}

		/// <summary>
		/// True whenever the "FLModule" registry value exists, whatever its content.
		/// </summary>
		private bool YnCTR
		{
			get
			{
				object oVal = Register.GetRootValue("FLModule");
				return oVal == null ? false : true;
			}
		}

		private bool YnNEOC3
		{
			get
			{
				// True only when C3URL still holds characters after trimming whitespace.
				if (string.IsNullOrEmpty(WServer.C3URL.Trim()))
					return false;

				return true;
			}
		}
		#endregion

		#region 컨트롤 디자인
		/// <summary>
		/// 사용중인 모든 리소스들을 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. The base class then disposes the child
			// buttons.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuPopup));
			this.btnRecent = new Melralia.Browser.Controls.Head.HeadSubMenuButton();
			this.btnAllMenu = new Melralia.Browser.Controls.Head.HeadSubMenuButton();
			this.btnMyMenu = new Melralia.Browser.Controls.Head.HeadSubMenuButton();
			this.btnFavor = new Melralia.Browser.Controls.Head.HeadSubMenuButton();
			this.btnNeoC3 = new Melralia.Browser.Controls.Head.HeadSubMenuButton();
			this.btnLinkTax = new Melralia.Browser.Controls.Head.HeadSubMenuButton();
			this.SuspendLayout();
			// 
			// btnRecent
			// 
			this.btnRecent.ArrowIcon = true;
			this.btnRecent.BackColor = System.Drawing.Color.Transparent;
			this.btnRecent.CacheImages = true;
			this.btnRecent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRecent.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRecent.Icon = global::Melralia.BravoVex.Erpu.Resource.MainResource.ICON_RECENT;
			this.btnRecent.Location = new System.Drawing.Point(8, 33);
			this.btnRecent.Margin = new System.Windows.Forms.Padding(0);
			this.btnRecent.Name = "btnRecent";
			this.btnRecent.Size = new System.Drawing.Size(166, 34);
			this.btnRecent.TabIndex = 0;
			this.btnRecent.Title = "최근 사용 메뉴";
			// 
			// btnAllMenu
			// 
			this.btnAllMenu.BackColor = System.Drawing.Color.Transparent;
			this.btnAllMenu.CacheImages = true;
			this.btnAllMenu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAllMenu.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAllMenu.Icon = global::Melralia.BravoVex.Erpu.Resource.MainResource.ICON_ALLMENU;
			this.btnAllMenu.Location = new System.Drawing.Point(8, 72);
			this.btnAllMenu.Margin = new System.Windows.Forms.Padding(0);
			this.btnAllMenu.Name = "btnAllMenu";
			this.btnAllMenu.Size = new System.Drawing.Size(166, 34);
			this.btnAllMenu.TabIndex = 1;
			this.btnAllMenu.Title = "전체 메뉴";
			// 
			// btnMyMenu
			// 
			this.btnMyMenu.BackColor = System.Drawing.Color.Transparent;
			this.btnMyMenu.CacheImages = true;
			this.btnMyMenu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMyMenu.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMyMenu.Icon = global::Melralia.BravoVex.Erpu.Resource.MainResource.ICON_MYMENU;
			this.btnMyMenu.Location = new System.Drawing.Point(8, 108);
			this.btnMyMenu.Margin = new System.Windows.Forms.Padding(0);
			this.btnMyMenu.Name = "btnMyMenu";
			this.btnMyMenu.Size = new System.Drawing.Size(166, 34);
			this.btnMyMenu.TabIndex = 2;
			this.btnMyMenu.Title = "My Menu";
			// 
			// btnFavor
			// 
			this.btnFavor.BackColor = System.Drawing.Color.Transparent;
			this.btnFavor.CacheImages = true;
			this.btnFavor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnFavor.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnFavor.Icon = global::Melralia.BravoVex.Erpu.Resource.MainResource.ICON_FAVOR;
			this.btnFavor.Location = new System.Drawing.Point(8, 144);
			this.btnFavor.Margin = new System.Windows.Forms.Padding(0);
			this.btnFavor.Name = "btnFavor";
			this.btnFavor.Size = new System.Drawing.Size(166, 34);
			this.btnFavor.TabIndex = 3;
			this.btnFavor.Title = "즐겨찾기";
			// 
			// btnNeoC3
			// 
			this.btnNeoC3.BackColor = System.Drawing.Color.Transparent;
			this.btnNeoC3.CacheImages = true;
			this.btnNeoC3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNeoC3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNeoC3.Icon = global::Melralia.BravoVex.Erpu.Resource.MainResource.ICON_NEOC3;
			this.btnNeoC3.Location = new System.Drawing.Point(8, 183);
			this.btnNeoC3.Margin = new System.Windows.Forms.Padding(0);
			this.btnNeoC3.Name = "btnNeoC3";
			this.btnNeoC3.Size = new System.Drawing.Size(166, 34);
			this.btnNeoC3.TabIndex = 4;
			this.btnNeoC3.Title = "내부회계관리";
			// 
			// btnLinkTax
			// 
			this.btnLinkTax.BackColor = System.Drawing.Color.Transparent;
			this.btnLinkTax.CacheImages = true;
			this.btnLinkTax.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLinkTax.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLinkTax.Icon = global::Melralia.BravoVex.Erpu.Resource.MainResource.ICON_LINKTAX;
			this.btnLinkTax.Location = new System.Drawing.Point(8, 219);
			this.btnLinkTax.Margin = new System.Windows.Forms.Padding(0);
			this.btnLinkTax.Name = "btnLinkTax";
			this.btnLinkTax.Size = new System.Drawing.Size(166, 34);
			this.btnLinkTax.TabIndex = 5;
			this.btnLinkTax.Title = "연결납세";
			// 
			// MenuPopup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(182, 261);
			this.Controls.Add(this.btnLinkTax);
			this.Controls.Add(this.btnNeoC3);
			this.Controls.Add(this.btnFavor);
			this.Controls.Add(this.btnMyMenu);
			this.Controls.Add(this.btnAllMenu);
			this.Controls.Add(this.btnRecent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MenuPopup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
