/*
 * Draws a TabControl's header strip itself: a tiled background, each page's header from off/on
 * images, and a centred caption. A process icon is drawn before captions of pages found in the
 * side bar's favourites tree. When headers overflow, Windows adds native scroll arrows. The
 * control finds them by class name, subclasses them, moves them to the right edge and repaints
 * them with its own left/right images. This is set up once and checked again on create, resize and
 * page add or remove. A deselect that would leave index -1 is cancelled, and the index recorded
 * when a page was removed is selected instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Controls
{
    internal class UTabControl : TabControl
	{
		// 변수
		private const int MARGIN   = 10;
		/// <summary>
		/// Header height in pixels. It also sets ItemSize together with TAB_WIDTH, and the height
		/// of the hover area in OnMouseMove.
		/// </summary>
		private const int TAB_HEIGHT = 26;
		private const int TAB_WIDTH = 30;
		private const int TBN_LWIDTH = 10;
		private const int TBN_RWIDTH = 10;
		private const int TBN_HEIGHT = 33;
		private const int TBO_LWIDTH = 10;
		private const int TBO_RWIDTH = 10;
		private const int TBO_HEIGHT = 34;

		private const int GTAB_PATTERN_WIDTH = 2;	// tab pattern image width
		private const int GTAB_HEIGHT = 26;			// tab height
		private const int GTAB_ON_WIDTH = 4;		// tab on image width

		// tabmove image
		private const int TABMOVE_WIDTH = 28;
		private const int TABMOVE_HEIGHT = 25;

		/// <summary>
		/// Win32 codes: GW_CHILD returns a window's first child, GW_HWNDNEXT its next sibling, and
		/// WM_PAINT is the message replaced on the subclassed arrow window.
		/// </summary>
		private const int GW_HWNDNEXT = 2;
		private const int GW_CHILD = 5;
		private const int WM_PAINT = 0x000F;

        /// <summary>
        /// Page index recorded in OnControlRemoved and used up by OnDeselecting; -1 means nothing
        /// is pending.
        /// </summary>
        private int _prevTabIndex = -1;
        /// <summary>
        /// Re-entrancy guard. Setting SelectedIndex inside OnDeselecting raises Deselecting again,
        /// and this flag makes that nested call skip the logic.
        /// </summary>
        private bool _isDeselectEventDoing = false;
		
		/// <summary>
		/// Tiles the background across the header row in DrawControl.
		/// </summary>
		private TextureBrush bgBrush = new TextureBrush(MainResource.GTAB_PATTERN);
		
		// sub class
		private SubClass subclass;

		// show
		private bool showedUpDown = false;

		/// <summary>
		/// Created in the constructor from the image lists below. The On brush uses tabOnImages[1],
		/// the pattern image.
		/// </summary>
		private TextureBrush bgTabBrush_Off = null;
		private TextureBrush bgTabBrush_On = null;
		private TextureBrush bgTabBrush_Over = null;
		private List<Image> tabOffImages = null;
		private List<Image> tabOnImages = null;
		private List<Image> tabOverImages = null;

		private StringFormat stringFormat = null;

        /// <summary>
        /// Drawn onto the subclassed arrow window. The left normal image's size also sets that
        /// window's size in UpdateUpDown.
        /// </summary>
        private Image leftMoveNormalImage = MainResource.GTAB_LEFTMOVE_N;
        private Image leftMoveDisableImage = MainResource.GTAB_LEFTMOVE_D; 
		private Image rightMoveNormalImage = MainResource.GTAB_RIGHTMOVE_N; 
		private Image rightMoveDisableImage = MainResource.GTAB_RIGHTMOVE_D; 
			
		public UTabControl() : base()
		{
			// UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint and
			// DrawControl. DoubleBuffer paints off-screen first, and ResizeRedraw repaints on
			// every size change.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Must run before the brushes are created, because they index into the lists this call
			// fills.
			InitializeControl();
			this.bgTabBrush_Off = new TextureBrush(this.tabOffImages[0]);
			this.bgTabBrush_On = new TextureBrush(this.tabOnImages[1]);
			this.bgTabBrush_Over = new TextureBrush(this.tabOverImages[0]);

			this.stringFormat = new StringFormat();
			this.stringFormat.Alignment = StringAlignment.Center;
			this.stringFormat.LineAlignment = StringAlignment.Center;
		}

		private void InitializeControl()
		{
			this.SuspendLayout();

			TabPages.Clear();
			ItemSize = new Size(UTabControl.TAB_WIDTH, UTabControl.TAB_HEIGHT);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Padding = new Point(3, 3);

			this.tabOffImages = new List<Image>();
			this.tabOffImages.Add(MainResource.GTAB_PATTERN_OFF);
			this.tabOnImages = new List<Image>();
			this.tabOnImages.Add(MainResource.GTAB_LEFT_ON); // left
			this.tabOnImages.Add(MainResource.GTAB_PATTERN_ON); // pattern
			this.tabOnImages.Add(MainResource.GTAB_RIGHT_ON); // right
			this.tabOverImages = new List<Image>();
			this.tabOverImages.Add(MainResource.GTAB_PATTERN_OVER);

			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Only when disposing is true, disposes the four brushes and every image held in the three
		/// lists, then defers to the base class.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{ 
			if (disposing) 
			{
				if (this.bgBrush != null) this.bgBrush.Dispose();
				if (this.bgTabBrush_Off != null) this.bgTabBrush_Off.Dispose();
				if (this.bgTabBrush_On != null) this.bgTabBrush_On.Dispose();
				if (this.bgTabBrush_Over != null) this.bgTabBrush_Over.Dispose();

				Image image; if (this.tabOffImages != null) { foreach (Image tempImage in this.tabOffImages) { image = tempImage; image.Dispose(); } }
				if (this.tabOnImages != null) { foreach (Image tempImage in this.tabOnImages) { image = tempImage; image.Dispose(); } }
				if (this.tabOverImages != null) { foreach (Image tempImage in this.tabOverImages) { image = tempImage; image.Dispose(); } }
			} 

			base.Dispose(disposing); 
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			DrawControl(e.Graphics);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Shows a hand cursor while the pointer is over the header row (the top TAB_HEIGHT
			// pixels) and the mouse is not captured. The base call always runs, so MouseMove
			// handlers still fire.
			if (!this.Capture)
			{
				Point pt = new Point(e.X, e.Y);
				Rectangle rt = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width, UTabControl.TAB_HEIGHT);
				if (rt.Contains(pt))
					this.Cursor = Cursors.Hand;
				else
					this.Cursor = Cursors.Default;
			}

			base.OnMouseMove(e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			this.Cursor = Cursors.Default;
			base.OnMouseLeave(e);
		}
		protected override void OnCreateControl()
		{
			// The native handle exists after the base call, so child windows can now be searched.
			base.OnCreateControl();
			FinUpDown();
		}
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			FinUpDown();
			UpdateUpDown();
		}
		protected override void OnControlRemoved(ControlEventArgs e)
		{
            //tab Remove되기전에 Previous index를 가져와서 재설정해준다.
            base.OnControlRemoved(e);
			FinUpDown();
			UpdateUpDown();

            // The page's index is looked up after base has run and kept for OnDeselecting. IndexOf
            // gives -1 if the page is no longer listed, and that leaves nothing to restore.
            TabPage page = e.Control as TabPage;
            if (page != null)
                _prevTabIndex = TabPages.IndexOf(page);            
        }
        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            
            if (!_isDeselectEventDoing)
            {
                _isDeselectEventDoing = true;
                if (e.Action == TabControlAction.Deselecting)
                {
                    // TabPageIndex -1 means no page would end up selected. When a page index is
                    // recorded, that deselect is cancelled and the recorded index is selected instead.
                    if (e.TabPageIndex == -1)
                    {
                        if (_prevTabIndex != -1)
                        {
                            e.Cancel = true;
                            // Clamped to the last control. For example, a recorded index of 4 with
                            // 3 controls left selects index 2.
                            SelectedIndex = _prevTabIndex < this.Controls.Count ? _prevTabIndex : this.Controls.Count - 1;
                            _prevTabIndex = -1;
                        }
                    }
                }
                _isDeselectEventDoing = false;
            }   
        }
        
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// A new selection can scroll the header row, so the arrows are repositioned and the
			// whole control is repainted.
			base.OnSelectedIndexChanged (e);
			UpdateUpDown();

			this.Invalidate();
		}
		
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			FinUpDown();
			UpdateUpDown();
		}

		/// <summary>
		/// Walks the tab control's child windows for the Win32 up-down control (class
		/// msctls_updown32) that scrolls overflowing headers. The first one found is subclassed so
		/// its painting can be replaced. Once subclass is set, the method returns at once, so
		/// subclassing happens at most once per control.
		/// </summary>
		private void FinUpDown()
		{
			if (this.subclass != null) return;

			bool found = false;
			for (IntPtr Child = Win32.GetWindow(this.Handle, GW_CHILD); Child != IntPtr.Zero; Child = Win32.GetWindow(Child, GW_HWNDNEXT))
			{
				char[] temp = new char[33];
				// GetClassName writes at most 32 characters. numChars trims the buffer to the
				// actual name length.
				int numChars = Win32.GetClassName(Child, temp, 32);
				string className = new string(temp, 0, numChars);
				if (className == "msctls_updown32")
				{
					found = true;
					if (!showedUpDown)
					{
						this.subclass = new SubClass(Child, true);
						this.subclass.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(subclass_SubClassedWndProc);
						this.showedUpDown = true;
					}
					break;
				}
			}

			if (!found && showedUpDown)
				this.showedUpDown = false; 
		}
		/// <summary>
		/// When the arrow window exists and is visible, this moves it to 60 pixels left of the
		/// right edge at the top. Its width is two left-arrow images, because both arrows sit side
		/// by side. It is then invalidated so subclass_SubClassedWndProc repaints it.
		/// </summary>
		private void UpdateUpDown()
		{
			if (this.showedUpDown)
			{
				if (Win32.IsWindowVisible(this.subclass.Handle))
				{
					Rectangle rect = this.ClientRectangle;
					// Example: a client width of 800 places the arrow window at x=740.
					SubClass.SetMoveWindow(this.subclass.Handle, rect.Width - 60,  0,  leftMoveNormalImage.Width * 2 ,  leftMoveNormalImage.Height, true); 

					Rectangle r = new Rectangle();
					Win32.GetClientRect(this.subclass.Handle, ref r);
					Win32.InvalidateRect(this.subclass.Handle, ref r, true);
				}
			}
		}
		/// <summary>
		/// Returns 1 for WM_PAINT, after drawing the custom arrows through a window DC, and 0 for
		/// every other message.
		/// </summary>
		private int subclass_SubClassedWndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_PAINT:
					IntPtr hdc = Win32.GetWindowDC(this.subclass.Handle);
					Graphics g = Graphics.FromHdc(hdc);
					this.DrawIcons(g);
					g.Dispose();
					Win32.ReleaseDC(this.subclass.Handle, hdc);
					m.Result = IntPtr.Zero;

					Rectangle srect = new Rectangle();
					Win32.GetClientRect(this.subclass.Handle, ref srect);
					// BeginPaint is never called here, so validating the client area clears the
					// update region. Otherwise Windows would keep sending WM_PAINT.
					Win32.ValidateRect(this.subclass.Handle, ref srect);
					return 1;
			}

			return 0;
		}
		/// <summary>
		/// Fills the arrow window with a flat grey, then draws each arrow as enabled or disabled.
		/// The left arrow is enabled when the first header starts left of the client area, meaning
		/// it has scrolled. The right arrow is enabled when the last header ends past the client
		/// width minus the arrow window width. The right arrow is drawn TABMOVE_WIDTH pixels to the
		/// right of the left one.
		/// </summary>
		private void DrawIcons(Graphics g)
		{
			Rectangle rect = this.ClientRectangle;
			Rectangle r = new Rectangle();
			Win32.GetClientRect(this.subclass.Handle, ref r);
			using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(246,246,246)))
				g.FillRectangle(fillBrush, r);

			if (TabCount > 0)
			{
				if(GetTabRect(0).Left < rect.Left)
					g.DrawImage(leftMoveNormalImage, r.Left, r.Top, leftMoveNormalImage.Width, leftMoveNormalImage.Height);
				else
					g.DrawImage(leftMoveDisableImage, r.Left, r.Top, leftMoveDisableImage.Width, leftMoveDisableImage.Height);
			}

			if (TabCount > 0)
			{
				// Example: with a client width of 800 and an arrow window 56 wide, the right arrow
				// is enabled once the last header ends beyond x=744.
				if (GetTabRect(TabCount - 1).Right > rect.Width - r.Width)
					g.DrawImage(rightMoveNormalImage, r.Left + UTabControl.TABMOVE_WIDTH, r.Top, rightMoveNormalImage.Width, rightMoveNormalImage.Height);
				else
					g.DrawImage(rightMoveDisableImage, r.Left + UTabControl.TABMOVE_WIDTH, r.Top, rightMoveDisableImage.Width, rightMoveDisableImage.Height);
			}

		}
		/// <summary>
		/// Paints the whole control white and tiles the header row. It then draws the headers,
		/// clipped so they stop short of the arrow window. Finally it draws a two-pixel frame in
		/// the selected page's back colour around the page area.
		/// </summary>
		private void DrawControl(Graphics g)
		{
			if (!this.Visible)
				return;

			Rectangle r = this.ClientRectangle;
			Rectangle r_tab = new Rectangle(r.Left, r.Top, r.Width, UTabControl.GTAB_HEIGHT);
			Rectangle r_c= new Rectangle(r.Left, r.Top, r.Width, r.Height);

            SolidBrush gray1 = new SolidBrush(Color.White);   // Control background / 흰 바탕 
            g.FillRectangle(gray1, r_c);
            gray1.Dispose();
			
			// Control background
			g.FillRectangle(this.bgBrush, r_tab);

            Rectangle cr = this.DisplayRectangle;
            int borderWidth = SystemInformation.Border3DSize.Width;
            // The display area is widened by the 3D border size on each side, and this rectangle
            // bounds both the clip and the frame.
            cr.Inflate(borderWidth, borderWidth);

            Region cur_clip = g.Clip;

            Rectangle clip_r;

            // Right limit for headers when no visible arrow window exists: 10 pixels past the
            // widened display width.
            int moveicon_loc = cr.Width+10;

            if (this.showedUpDown)
            {
                // 아이콘 영역은 그리지 말자
                if (Win32.IsWindowVisible(this.subclass.Handle))
                {
                    Rectangle rect = new Rectangle();
                    Win32.GetWindowRect(this.subclass.Handle, ref rect);
                    // GetWindowRect gives screen coordinates; converting them to client
                    // coordinates gives the arrow window's left x.
                    Rectangle trans_rect = this.RectangleToClient(rect);
                    moveicon_loc = trans_rect.X;
                }
            }
            // The clip runs from 2 pixels left of the display area to TBO_LWIDTH pixels short of
            // the arrow window, so headers scrolled under the arrows are hidden. Example: arrows
            // at x=740 give a clip width of 730.
            clip_r = new Rectangle(cr.Left - 2, r.Top, moveicon_loc-UTabControl.TBO_LWIDTH, r.Height);
            g.SetClip(clip_r);
			// Draw tabs
			for (int i=0; i < TabCount; i++)
			{
				// Only UTabPage instances have their headers painted; this control draws nothing
				// for other page types.
				if (TabPages[i] is UTabPage)
					DrawTab(g, (UTabPage)TabPages[i], i);
			}

            g.Clip = cur_clip;

			// Draw container
			if (SelectedTab != null)
			{
                UTabPage uPage = SelectedTab as UTabPage;
                
                if(uPage != null)
                {

                    Color containerColor = uPage.BackColor;
                    Pen containerPen = new Pen(containerColor);
                    // Two nested rectangles, the second one pixel smaller, form a frame two pixels
                    // thick inside the widened display area.
                    cr.Offset(1, 1);
                    cr.Width -= 2; cr.Height -= 2;
                    g.DrawRectangle(containerPen, cr);
                    cr.Width -= 1; cr.Height -= 1;
                    g.DrawRectangle(containerPen, cr);
                    containerPen.Dispose();
                }
			}
		}
		/// <summary>
		/// Picks the painter from the selected index. isExFrame is true for every page type except
		/// ERPPage.
		/// </summary>
		private void DrawTab(Graphics g, UTabPage page, int index)
		{
			bool selected = this.SelectedIndex == index;
			bool isExFrame = (page.PageType != PageTypes.ERPPage);
			if (selected)
				DrawTab_Selected(g, page, index, isExFrame);
			else
                DrawTab_UnSelected(g, page, index, isExFrame);            
		}
		/// <summary>
		/// Widens the header rectangle 2 pixels left, 1 up and 3 taller, and fills it from y=0 with
		/// the off background. It then draws a vertical separator at the right edge, followed by
		/// the trimmed caption centred.
		/// </summary>
		private void DrawTab_UnSelected(Graphics g, UTabPage page, int index, bool isWebPage)
		{
			Rectangle realRect = GetTabRect(index);
            realRect.X = realRect.X - 2; 
			realRect.Y = realRect.Y - 1;
			realRect.Height = realRect.Height + 3;

            g.FillRectangle(this.bgTabBrush_Off, new Rectangle(realRect.Left, 0, realRect.Width, realRect.Height));

            //수직선
            Pen inpen = new Pen(Color.FromArgb(212, 222, 229));

            g.DrawLine(inpen, new Point(realRect.Right, realRect.Top) , new Point(realRect.Right, realRect.Bottom-2));
            inpen.Dispose();

			// draw string
			Color textColor = Color.Empty;
			// A non-empty resource colour overrides the control's ForeColor.
			if (MainResource.UTabForeColor != Color.Empty) textColor = MainResource.UTabForeColor;
			else textColor = this.ForeColor;

            bool isFavorTree;
            //즐겨찾기 메뉴에 있는 화면이면 앞에 폴더이미지를 그려준다.
            if ((Melralia.Browser.Helpers.MainBrowser.Manager.UMain.SideBar != null) && !string.IsNullOrEmpty(page.PageID))
			{
				// If the page's PageID is in the side bar's process menu tree, the GM_PROCESS icon
				// is drawn vertically centred at the left and the caption rectangle shifts 5
				// pixels right.
				isFavorTree = Melralia.Browser.Helpers.MainBrowser.Manager.UMain.SideBar.OutlookBar.IsFindTreeViewProcessMenu(page.PageID);

				if (isFavorTree)
				{
					Image p_Image = MainResource.GM_PROCESS;
					g.DrawImage(p_Image, new Rectangle(realRect.X + 2, (realRect.Height - p_Image.Height) / 2, p_Image.Width, p_Image.Height));
					realRect.X = realRect.X + 5; //폴더 이미지만큼 여백을 늘려준다.

				}
			}


			Font textBold = this.Font;
			using (Brush textBrush = new SolidBrush(textColor))
                g.DrawString(page.Text.Trim(), textBold, textBrush, realRect, stringFormat);

		}
		/// <summary>
		/// Same layout as the unselected painter, but it uses the On brush and the selected text
		/// colour and draws no separator line.
		/// </summary>
		private void DrawTab_Selected(Graphics g, UTabPage page, int index, bool isWebPage)
		{

			Rectangle realRect = GetTabRect(index);
            realRect.X = realRect.X - 2;
            realRect.Y = realRect.Y - 1; ;
			realRect.Height = realRect.Height+3;          

            g.FillRectangle(bgTabBrush_On, new Rectangle(realRect.Left, 0, realRect.Width, realRect.Height)); 
			// draw string
			Color textColor = Color.Empty;
			if (MainResource.UTabSelectForeColor != Color.Empty) textColor = MainResource.UTabSelectForeColor;
			else textColor = this.ForeColor;

            bool isFavorTree;
            //즐겨찾기 메뉴에 있는 화면이면 앞에 폴더이미지를 그려준다.
            if ((Melralia.Browser.Helpers.MainBrowser.Manager.UMain.SideBar != null) && !string.IsNullOrEmpty(page.PageID))
			{
				isFavorTree = Melralia.Browser.Helpers.MainBrowser.Manager.UMain.SideBar.OutlookBar.IsFindTreeViewProcessMenu(page.PageID);

				if (isFavorTree)
				{
					Image p_Image = MainResource.GM_PROCESS;
					g.DrawImage(p_Image, new Rectangle(realRect.X + 2, (realRect.Height - p_Image.Height) / 2, p_Image.Width, p_Image.Height));
					realRect.X = realRect.X + 5; //폴더 이미지만큼 여백을 늘려준다.
				}
			}

			Font textBold = this.Font;
			using (Brush textBrush = new SolidBrush(textColor))
                g.DrawString(page.Text.Trim(), textBold, textBrush, realRect, stringFormat);
		}
    }
}
