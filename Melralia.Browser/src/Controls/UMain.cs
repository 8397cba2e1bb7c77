/*
 * Hosts the main browser area: a table layout whose stretching row holds a split container with a
 * side bar on the left and page tabs on the right, over a fixed 24-pixel status bar. A right click
 * on the selected tab's header opens a close menu, whose items are told apart by name and unload
 * pages through Global.MainFrame while leaving default and main web pages open. The side bar is
 * rebuilt by CreateAndOpenSideBar, which restores the saved splitter width and collapse state.
 * OpenSideBar and CloseSideBar keep the split state and the menu tab's button in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.BravoVex.Erpu.BusinessConfig;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Helpers;
using Melralia.Browser.Resources;
using Melralia.Browser.UserControls;
using Melralia.Common.Forms;
using Melralia.Common.Repository;
using Melralia.ERPU.Drawing;

namespace Melralia.Browser.Controls
{
	internal partial class UMain : UserControl, IApplyLang
	{
		private ContextMenuStrip _contextMenuStrip;

		public event EventHandler TabControlSelectedIndexChanged;

		public UMain()
		{
			// Double buffering with redraw on resize stops the border painted in
			// OnTableLayoutPaint from flickering or going stale.
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
			// Set before InitializeComponent, so the language is already in place while the
			// designer creates the child controls.
			Global.CurLanguage = (Language)ClientRepository.CurLanguage;
			InitializeComponent();
			InitializeControls();
		}

		/// <summary>
		/// Runs once from the constructor, after InitializeComponent, because it wires events on
		/// the controls the designer created.
		/// </summary>
		private void InitializeControls()
		{
			_contextMenuStrip = new ContextMenuStrip();

			string closeText = StringResource.GetString("닫기");
			string closeAllText = StringResource.GetString("모두 닫기");
			string closeOthersText = StringResource.GetString("이 창을 제외하고 모두 닫기");

			// The item names set below are the keys that ContextMenuStrip_Opening and
			// OnContextMenuClick use to find and dispatch the items, so they must stay in step
			// with those methods.
			ToolStripMenuItem item = new ToolStripMenuItem(closeText, null, new EventHandler(OnContextMenuClick));
			item.Name = "mnuClose";
			_contextMenuStrip.Items.Add(item);

			item = new ToolStripMenuItem(closeOthersText, null, new EventHandler(OnContextMenuClick));
			item.Name = "mnuCurExcpetClose";
			_contextMenuStrip.Items.Add(item);

			item = new ToolStripMenuItem(closeAllText, null, new EventHandler(OnContextMenuClick));
			item.Name = "mnuAllClose";
			_contextMenuStrip.Items.Add(item);

			_contextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
			_contextMenuStrip.Font = ClientRepository.Font;

			// Stays disabled until CreateAndOpenSideBar enables it; RemoveSideBar disables it
			// again.
			mSplitContainer.Enabled = false;
			mSplitContainer.Click += new EventHandler(OnSplitContaineClick);
			mTabControl.MouseUp += new MouseEventHandler(OnTabControlMouseUp);
			mTabControl.SelectedIndexChanged += new EventHandler(mTabControl_SelectedIndexChanged);
			mTableLayout.Paint += new PaintEventHandler(OnTableLayoutPaint);

			// The gradient is applied only when all four resource colours are set; otherwise the
			// designer's Black style colours remain.
			if (MainResource.SplitterBackColorBegin != Color.Empty
				&& MainResource.SplitterBackColorEnd != Color.Empty
				&& MainResource.HotSplitterBackColorBegin != Color.Empty
				&& MainResource.HotSplitterBackColorEnd != Color.Empty)
			{
				mSplitContainer.BackgroundColor = new BrushInfo(GradientStyle.ForwardDiagonal, MainResource.SplitterBackColorBegin, MainResource.SplitterBackColorEnd);
				mSplitContainer.HotBackgroundColor = new BrushInfo(GradientStyle.ForwardDiagonal, MainResource.HotSplitterBackColorBegin, MainResource.HotSplitterBackColorEnd);
			}

			mSplitContainer.Panel1.BackColor = MainResource.SplitterPanel1BackColor;
		}

		/// <summary>
		/// Runs on every opening: for any language other than KR it overwrites the resource texts
		/// with fixed English labels, while KR keeps the texts set in InitializeControls.
		/// </summary>
		private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (Global.CurLanguage != Language.KR)
			{
				ToolStripMenuItem item = _contextMenuStrip.Items["mnuClose"] as ToolStripMenuItem;
				if (item != null)
					item.Text = "Close";

				item = _contextMenuStrip.Items["mnuCurExcpetClose"] as ToolStripMenuItem;
				if (item != null)
					item.Text = "Close All But This";

				item = _contextMenuStrip.Items["mnuAllClose"] as ToolStripMenuItem;
				if (item != null)
					item.Text = "Close All";
			}
		}

		/// <summary>
		/// Only a right click on the header of the selected tab opens the menu, and never for a
		/// default or main web page; since only one tab is selected, the menu shows at most once
		/// per click.
		/// </summary>
		private void OnTabControlMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;

			for (int index = 0; index < mTabControl.TabCount; index++)
			{
				UTabPage page = (UTabPage)mTabControl.TabPages[index];
				if (page.PageType == PageTypes.DefaultPage || page.PageType == PageTypes.MainWebPage)
					continue;

				if (mTabControl.SelectedTab == page && mTabControl.GetTabRect(index).Contains(e.Location))
				{
					// e.Location is relative to the tab control, so it is turned into screen
					// coordinates for Show.
					_contextMenuStrip.Show(mTabControl.PointToScreen(new Point(e.X, e.Y)));
				}
			}
		}

		/// <summary>
		/// Default and main web pages survive every item. "Close others" selects the kept page
		/// again after unloading the rest.
		/// </summary>
		private void OnContextMenuClick(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			UTabPage selectedPage = mTabControl.SelectedTab as UTabPage;
			if (selectedPage == null)
				return;

			if (item.Name == "mnuClose")
			{
				if (selectedPage.PageType == PageTypes.MainWebPage)
					return;
				if (selectedPage.PageType == PageTypes.DefaultPage)
					return;

				Global.MainFrame.UnLoadPage(selectedPage.PageID, true);
			}
			else if (item.Name == "mnuCurExcpetClose")
			{
				foreach (UTabPage page in mTabControl.TabPages)
				{
					if (page == selectedPage)
						continue;
					if (page.PageType == PageTypes.MainWebPage)
						continue;
					if (page.PageType == PageTypes.DefaultPage)
						continue;

					Global.MainFrame.UnLoadPage(page.PageID, true);
				}
				mTabControl.SelectedTab = selectedPage;
			}
			else if (item.Name == "mnuAllClose")
			{
				foreach (UTabPage page in mTabControl.TabPages)
				{
					if (page.PageType == PageTypes.MainWebPage)
						continue;
					if (page.PageType == PageTypes.DefaultPage)
						continue;

					Global.MainFrame.UnLoadPage(page.PageID, true);
				}
			}
		}

		private void OnTableLayoutPaint(object sender, PaintEventArgs e)
		{
			int height = mTableLayout.ClientRectangle.Height;
			int width = mTableLayout.ClientRectangle.Width;

			using (Pen pen = new Pen(MainResource.UMainBorder))
			{
				// With a one-pixel pen, a rectangle of width w covers w + 1 pixels, hence the
				// minus one; for a 505 by 243 client area the border runs from (0,0) to (504,242).
				e.Graphics.DrawRectangle(pen, 0, 0, width - 1, height - 1);
			}
		}

		private void mTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-raised with the tab control as sender; with no subscribers nothing happens.
			if (TabControlSelectedIndexChanged != null)
				TabControlSelectedIndexChanged(mTabControl, EventArgs.Empty);
		}

		private void OnSplitContaineClick(object sender, EventArgs e)
		{
			bool collapsed = mSplitContainer.Panel1Collapsed;
			MainBrowser.Manager.UMainForm.MenuTab.MenuButtonStateChange(collapsed);
		}

		/// <summary>
		/// Does nothing when the system settings hide the default home; otherwise adds a tab titled
		/// "Main" that hosts a docked DefaultPage.
		/// </summary>
		public void OpenDefaultMainPage()
		{
			if (!BusinessInfo.SysInfo.VisibleDefaultHome)
				return;

			DefaultPage defaultPage = new DefaultPage();
			defaultPage.Dock = DockStyle.Fill;

			UTabPage tabPage = TabPageInstanceFactory.CreateTabPage(PageTypes.DefaultPage, defaultPage, string.Empty, "Main", string.Empty);
			tabPage.Controls.Add(defaultPage);
			mTabControl.TabPages.Add(tabPage);
		}

		public void CreateAndOpenSideBar()
		{
			// Any existing side bar is removed and disposed first, so only one side bar ever sits
			// in Panel1.
			this.SuspendLayout();

			if (mSideBar != null)
			{
				RemoveSideBar();
				Application.DoEvents();
			}

			mSideBar = new USideBar();
			mSideBar.Location = new Point(0, 0);
			mSideBar.Dock = DockStyle.Fill;
			mSplitContainer.Panel1.Controls.Add(mSideBar);

			this.ResumeLayout(false);
			Application.DoEvents();

			// The splitter is enabled only after the new side bar is in place, because
			// RemoveSideBar turned it off.
			mSplitContainer.Enabled = true;
			mSplitContainer.SplitterDistance = ClientRepository.SplitterDistance;

			bool collapsed = ClientRepository.Panel1Collapsed;
			// A saved open state goes through OpenSideBar; a saved collapsed state only sets
			// PanelToggled, matching what CloseSideBar leaves behind.
			if (!collapsed)
				OpenSideBar();
			else
				mSplitContainer.PanelToggled = true;

			MainBrowser.Manager.UMainForm.MenuTab.MenuButtonStateChange(collapsed);
		}

		public void RemoveSideBar()
		{
			if (mSideBar != null)
			{
				mSplitContainer.Panel1.Controls.Remove(mSideBar);
				mSideBar.Dispose();
				mSideBar = null;
				mSplitContainer.Enabled = false;
			}
		}

		/// <summary>
		/// Does nothing while no side bar exists. PanelToggled is set to match the collapsed state,
		/// and the menu button is shown even when the panel was already open.
		/// </summary>
		public void OpenSideBar()
		{
			if (mSideBar == null)
				return;

			if (mSplitContainer.Panel1Collapsed)
			{
				mSplitContainer.Panel1Collapsed = false;
				mSplitContainer.PanelToggled = false;
			}

			MainBrowser.Manager.UMainForm.MenuTab.MenuButtonShow();
		}

		/// <summary>
		/// Mirror of OpenSideBar: collapses Panel1, sets PanelToggled, and hides the menu button.
		/// </summary>
		public void CloseSideBar()
		{
			if (mSideBar == null)
				return;

			if (!mSplitContainer.Panel1Collapsed)
			{
				mSplitContainer.Panel1Collapsed = true;
				mSplitContainer.PanelToggled = true;
			}

			MainBrowser.Manager.UMainForm.MenuTab.MenuButtonHide();
		}

		/// <summary>
		/// Null after RemoveSideBar until CreateAndOpenSideBar builds a new one.
		/// </summary>
		public USideBar SideBar
		{
			get
			{
				return mSideBar;
			}
		}

		public UTabControl TabControl
		{
			get
			{
				return mTabControl;
			}
		}

		public UStatusBar StatusBar
		{
			get
			{
				return mStatusBar;
			}
		}

		public bool SideBarClosed
		{
			get
			{
				return mSplitContainer.Panel1Collapsed;
			}
		}

		/// <summary>
		/// Hidden from the designer and its serialization, so the value comes from the split
		/// container at run time rather than from generated code.
		/// </summary>
		[DefaultValue(195)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SplitterDistance
		{
			get
			{
				return mSplitContainer.SplitterDistance;
			}
			set
			{
				mSplitContainer.SplitterDistance = value;
			}
		}

		[DefaultValue(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Panel1Collapsed
		{
			get
			{
				return mSplitContainer.Panel1Collapsed;
			}
			set
			{
				mSplitContainer.Panel1Collapsed = value;
			}
		}

		/// <summary>
		/// Updates the status bar first, then each tab whose hosted Page implements IApplyLang;
		/// pages that don't are skipped.
		/// </summary>
		void IApplyLang.ApplyLang()
		{
			IApplyLang statusBar = StatusBar;
			if (statusBar == null)
				return;

			statusBar.ApplyLang();

			foreach (UTabPage tabPage in mTabControl.TabPages)
			{
				IApplyLang page = tabPage.Page as IApplyLang;
				if (page != null)
					page.ApplyLang();
			}
		}
	}
}
