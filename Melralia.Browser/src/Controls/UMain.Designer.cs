using System.Windows.Forms;
using Melralia.ERPU.Windows.Forms;
using System.ComponentModel;

namespace Melralia.Browser.Controls
{
	partial class UMain
	{
		private IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UMain));
			this.mTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.mSplitContainer = new Melralia.ERPU.Windows.Forms.SplitContainerAdv();
			this.mSideBar = new Melralia.Browser.Controls.USideBar();
			this.mTabControl = new Melralia.Browser.Controls.UTabControl();
			this.mStatusBar = new Melralia.Browser.Controls.UStatusBar();
			this.mTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).BeginInit();
			this.mSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTableLayout
			// 
			this.mTableLayout.ColumnCount = 1;
			this.mTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.mTableLayout.Controls.Add(this.mSplitContainer, 0, 2);
			this.mTableLayout.Controls.Add(this.mStatusBar, 0, 3);
			this.mTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mTableLayout.Location = new System.Drawing.Point(0, 5);
			this.mTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this.mTableLayout.Name = "mTableLayout";
			this.mTableLayout.RowCount = 4;
			this.mTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.mTableLayout.Size = new System.Drawing.Size(505, 243);
			this.mTableLayout.TabIndex = 0;
			// 
			// mSplitContainer
			// 
			this.mSplitContainer.CollapsedPanel = Melralia.ERPU.Windows.Forms.CollapsedPanel.Panel1;
			this.mSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mSplitContainer.FixedPanel = Melralia.ERPU.Windows.Forms.FixedPanel.Panel1;
			this.mSplitContainer.HotExpandLine = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(107)))), ((int)(((byte)(207)))));
			this.mSplitContainer.Location = new System.Drawing.Point(1, 64);
			this.mSplitContainer.Margin = new System.Windows.Forms.Padding(0);
			this.mSplitContainer.Name = "mSplitContainer";
			// 
			// mSplitContainer.Panel1
			// 
			this.mSplitContainer.Panel1.BackgroundColor = new Melralia.ERPU.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))));
			this.mSplitContainer.Panel1.Controls.Add(this.mSideBar);
			this.mSplitContainer.Panel1Collapsed = true;
			// 
			// mSplitContainer.Panel2
			// 
			this.mSplitContainer.Panel2.BackgroundColor = new Melralia.ERPU.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))));
			this.mSplitContainer.Panel2.Controls.Add(this.mTabControl);
			this.mSplitContainer.PanelToBeCollapsed = Melralia.ERPU.Windows.Forms.CollapsedPanel.Panel1;
			this.mSplitContainer.Size = new System.Drawing.Size(507, 155);
			this.mSplitContainer.SplitterDistance = 195;
			this.mSplitContainer.SplitterWidth = 7;
			this.mSplitContainer.Style = Melralia.ERPU.Windows.Forms.Style.Black;
			this.mSplitContainer.TabIndex = 5;
			// 
			// mSideBar
			// 
			this.mSideBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mSideBar.Location = new System.Drawing.Point(0, 0);
			this.mSideBar.Margin = new System.Windows.Forms.Padding(0);
			this.mSideBar.Name = "mSideBar";
			this.mSideBar.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.mSideBar.Size = new System.Drawing.Size(0, 100);
			this.mSideBar.TabIndex = 0;
			// 
			// mTabControl
			// 
			this.mTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mTabControl.ItemSize = new System.Drawing.Size(30, 23);
			this.mTabControl.Location = new System.Drawing.Point(0, 0);
			this.mTabControl.Margin = new System.Windows.Forms.Padding(0);
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.Padding = new System.Drawing.Point(0, 0);
			this.mTabControl.SelectedIndex = 0;
			this.mTabControl.Size = new System.Drawing.Size(502, 155);
			this.mTabControl.TabIndex = 0;
			// 
			// mStatusBar
			// 
			this.mStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mStatusBar.AutoSize = false;
			this.mStatusBar.BackgroundImage = Melralia.BravoVex.Erpu.Resource.MainResource.STATUS_PATTERN;
			this.mStatusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.mStatusBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(82)))), ((int)(((byte)(120)))));
			this.mStatusBar.Location = new System.Drawing.Point(1, 219);
			this.mStatusBar.Margin = new System.Windows.Forms.Padding(0);
			this.mStatusBar.Name = "mStatusBar";
			this.mStatusBar.Size = new System.Drawing.Size(507, 24);
			this.mStatusBar.SizingGrip = false;
			this.mStatusBar.TabIndex = 6;
			this.mStatusBar.Text = "uStatusBar1";
			this.mStatusBar.TextInformation = "";
			this.mStatusBar.TextMessage = "";
			this.mStatusBar.TextVersion = "";
			// 
			// UMain
            // 
            this.Controls.Add(this.mTableLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UMain";
			this.Size = new System.Drawing.Size(827, 619);
			this.mTableLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).EndInit();
			this.mSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private UStatusBar mStatusBar;
		private USideBar mSideBar;
		private UTabControl mTabControl;
		private Melralia.ERPU.Windows.Forms.SplitContainerAdv mSplitContainer;
		private System.Windows.Forms.TableLayoutPanel mTableLayout;
	}
}
