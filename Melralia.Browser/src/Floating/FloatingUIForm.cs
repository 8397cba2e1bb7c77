/*
 * Hosts one page control in a separate window, below a header that holds a toolbar and a button
 * for capturing or restoring the page. SetClientPage installs the page after construction. It
 * accepts only controls that are both IClient and PageBase, adds the control, routes the toolbar
 * to the page's handler and copies the page's button-enabled flags. Activation records this page
 * as current in BrowserManager, and deactivation gives that role back to the page on the selected
 * main tab. Closing asks the page's exit handler and can be canceled, while restore moves the page
 * back into the main form and then closes this window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ERPU.Resource;

using Melralia.Common.BpControls;
using Melralia.Common.Forms;
using Melralia.Browser.Controls;
using Melralia.Browser.Helpers;
using Melralia.BravoVex.Erpu.Forms;

namespace Melralia.Browser.Floating
{
	internal class FloatingUIForm : FormBase, IFloatingForm, IPageContainer
	{
		/// <summary>
		/// Set by SetClientPage and cleared in Dispose. OnActivated and the help handler read it
		/// without a null check, so a page must be installed before the form is shown.
		/// </summary>
		private IClient _ClientPage = null;

		#region Initializing Designer
		private FloatingButtonToolBar toolBar;
		private FloatingAlignButton btnAlignButton;
		private System.ComponentModel.IContainer components = null;
		#endregion

		public FloatingUIForm() : base()
		{
			InitializeComponent();
            InitializeEvent();
		}
		
        private void InitializeEvent()
		{
			this.btnAlignButton.ClickCapture	+= new System.EventHandler(OnCaptureButton_Click);
			this.btnAlignButton.ClickRestore	+= new System.EventHandler(OnRestoreButton_Click);
		}

		
		protected override void OnActivated(EventArgs e)
		{
			BrowserManager.CurrentPageID = this.ClientPage.PageID;
			BrowserManager.CurrentPageName = this.ClientPage.PageName;

			base.OnActivated (e);
		}

		protected override void OnDeactivate(EventArgs e)
		{
            // When this window loses focus, the main window's selected tab becomes the current
            // page again. A missing tab or a non-UserControl page leaves the toolbar routing and
            // the current IDs as they are.
            UTabPage tp = (UTabPage)Helpers.MainBrowser.Manager.UMain.TabControl.SelectedTab;    
            UserControl uc = tp == null ? null : tp.Page as UserControl;
            if(uc != null)
            {

                if (uc is IToolBarEventHandler)
                {
                    IToolBarEventHandler tbeh = (IToolBarEventHandler)uc;
                    // Points the main search bar's toolbar buttons back at the tab page, because
                    // they may have been routed elsewhere.
                    Helpers.MainBrowser.Manager.UMainForm.SearchBar.SetMainToolBarButtonEventHandler(tbeh);
                }
                if (uc is IClient)
                {
                    ((IClient)uc).SetToolBarButtonState();
                    BrowserManager.CurrentPageID = ((IClient)uc).PageID;
                }
                else
                {
                    // A page that is not an IClient has no PageID, so its control Name serves as
                    // the ID instead.
                    BrowserManager.CurrentPageID = uc.Name;
                }
                
                BrowserManager.CurrentPageName = tp.PageName;
            }

			base.OnDeactivate (e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Centres the toolbar and keeps its Top. For example, a width of 826 and a toolbar
			// width of 578 give x = (826 - 578) / 2 = 124.
			if(this.toolBar != null)
				this.toolBar.Location = new Point((this.Width - this.toolBar.Width) / 2, this.toolBar.Top);

			// btnAlignButton
			if(this.btnAlignButton != null)
				this.btnAlignButton.Location = new Point(this.Width - (this.btnAlignButton.Width + 15), 30);

			base.OnLayout(levent);
		}

		#region OnPaint
		protected override void OnPaint(PaintEventArgs e)
		{
			// 그라데이션 배경 그리기
			Rectangle rt = new Rectangle(0, 0, this.Width, 60);
			// Draws a horizontal gradient over the top 60 pixels. This matches the form's top
			// Padding of 60, so the page docked below does not cover the header.
			Point pt1 = new Point(0, 25);
			Point pt2 = new Point(this.Width, 25);
			Color c1 = Color.FromArgb(82,109,161);
			Color c2 = Color.FromArgb(67,75,104);
			
			using (Brush br = new LinearGradientBrush(pt1, pt2, c1, c2))
			{
				e.Graphics.FillRectangle(br, rt);
			}

			base.OnPaint (e);
		}
		#endregion

		#region Overrided Dispose If Disposing is true
		protected override void Dispose( bool disposing )
		{
			if (this._ClientPage != null)
			{
				// Detaching the page first keeps it out of the form's Controls, so base.Dispose
				// does not dispose it together with the form's children.
				if (this.Controls.Contains(this._ClientPage as System.Windows.Forms.Control))
					this.Controls.Remove(this._ClientPage as System.Windows.Forms.Control);
                
				this._ClientPage = null;				
			}	

			if(disposing && components != null)
				components.Dispose();		
			
			base.Dispose(disposing);
		}
		#endregion
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the window, and the key is still passed on to the base handler.
			if (keyData == (Keys.Escape))
				this.Close();
				
			return base.ProcessCmdKey(ref msg, keyData);
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (this._ClientPage == null) return;
			// A page that restore has already moved to the main form is no longer parented here,
			// so its exit handler is not asked.
			if ((this._ClientPage as System.Windows.Forms.Control).Parent != this) return;
			
			IToolBarEventHandler client = this._ClientPage as IToolBarEventHandler;
			if (client == null) return;

			// A false result from the page's exit handler cancels the close.
			bool ok = client.OnToolBarExitButtonClicked(null, new EventArgs());
			if (!ok) e.Cancel = true;

			base.OnFormClosing (e);
		}

		private void OnToolBar_CloseClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnToolBar_HelpClick(object sender, EventArgs e)
		{
			// Help shows nothing when the page has no menu node or its node is of PROCESS type.
			UTreeNode node = MainBrowser.Manager.UMain.SideBar.OutlookBar.FindTreeNode(this.ClientPage.PageID); 
			
			if ( node == null || node.MenuType == MenuTypes.PROCESS ) 
				return;

			using (Browser.UserControls.MenuInformation f = new Browser.UserControls.MenuInformation())
			{
				f.ShowDialog();
			}
		}

		private void OnRestoreButton_Click(object sender, EventArgs e)
		{
			try
			{
				Browser.Forms.MainForm mainForm = Global.MainFrame as Browser.Forms.MainForm;
				if (mainForm == null ) return;

				PageBase clientPage = this._ClientPage as PageBase;
				if (clientPage == null) return;

				// The page is removed before it is attached elsewhere. The following Close then
				// finds the page's Parent is not this form, so OnFormClosing skips the exit
				// prompt.
				this.Controls.Remove(_ClientPage as System.Windows.Forms.Control);
				mainForm.AttachFloatingPage(clientPage, clientPage.PageID, clientPage.PageName);

				this.Close();
			}	
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}

		private void OnCaptureButton_Click(object sender, EventArgs e)
		{
			try
			{
				PageBase clientPage = this._ClientPage as PageBase;
				if (clientPage == null) return;

				Browser.ScreenPrint.ScreenPrintService printService = new Browser.ScreenPrint.ScreenPrintService();				
				printService.Print(clientPage);
			}
			catch (Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}

		/// <summary>
		/// Returns false and changes nothing unless ctrl is both an IClient and a PageBase. The
		/// cast to IToolBarEventHandler throws if the page does not implement it. Every call adds
		/// another CloseClick and HelpClick subscription.
		/// </summary>
		public bool SetClientPage(System.Windows.Forms.Control ctrl)
		{
			IClient client = ctrl as IClient;
			if (client == null) return false;

			PageBase pageBase = client as PageBase;
			if (pageBase == null) return false;
			
			this._ClientPage = client;
			this.Controls.Add(ctrl);
			this.toolBar.SetToolBarButtonEventHandler((IToolBarEventHandler)client);
			this.toolBar.SetToolBarButtonState("SEARCH", pageBase.ToolBarSearchButtonEnabled);
			this.toolBar.SetToolBarButtonState("ADD"	, pageBase.ToolBarAddButtonEnabled);
			this.toolBar.SetToolBarButtonState("SAVE"	, pageBase.ToolBarSaveButtonEnabled);
			this.toolBar.SetToolBarButtonState("DEL"	, pageBase.ToolBarDeleteButtonEnabled);
			this.toolBar.SetToolBarButtonState("PRINT"	, pageBase.ToolBarPrintButtonEnabled);
			this.Text = pageBase.PageName;

			this.toolBar.CloseClick += new EventHandler(OnToolBar_CloseClick);
			this.toolBar.HelpClick += new EventHandler(OnToolBar_HelpClick);

			return true;
		}

		public void SetToolBarButtonState(string toolBarID, bool enabled)
		{
			this.toolBar.SetToolBarButtonState(toolBarID, enabled);
		}

		public IClient ClientPage
		{
			get { return this._ClientPage; }
		}
		#region Component Designer generated code
		/// <summary> 
		/// Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloatingUIForm));
            this.toolBar = new Browser.Floating.FloatingButtonToolBar();
            this.btnAlignButton = new Browser.Floating.FloatingAlignButton();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.BackColor = Color.Transparent;
            this.toolBar.Location = new Point(32, 9);
            this.toolBar.Margin = new Padding(0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new Size(578, 47);
            this.toolBar.TabIndex = 5;

            // 
            // btnAlignButton
            // 
            this.btnAlignButton.BackColor = Color.Transparent;
            this.btnAlignButton.Location = new Point(727, 29);
            this.btnAlignButton.Name = "btnAlignButton";
            this.btnAlignButton.Size = new Size(78, 23);
            this.btnAlignButton.TabIndex = 6;

            // 
            // FloatingUIForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(826, 437);
            this.Controls.Add(this.btnAlignButton);
            this.Controls.Add(this.toolBar);
            this.Icon = Melralia.BravoVex.Erpu.Resource.Resource_Icon.ERPUICon;
            this.Name = "FloatingUIForm";
            this.Padding = new Padding(5, 60, 5, 5);
            this.Text = "FloatingUIForm";
            this.ResumeLayout(false);

        }
		#endregion

		#region IPageContainer 멤버
		/// <summary>
		/// Explicit interface member, so callers holding only an IPageContainer can bring this
		/// window to the front.
		/// </summary>
		void IPageContainer.Activate()
		{
			this.Activate();
		}
		#endregion
	}
}
