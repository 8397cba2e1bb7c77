using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Controls.Head
{
	internal partial class GlobalSearch
	{
		private URollOverButton btnAddressPrev;
		private URollOverButton btnAddressNext;
		private SearchComboToolBar SearchCombo;

		private System.ComponentModel.IContainer components = null;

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
			this.btnAddressPrev = new URollOverButton();
			this.btnAddressNext = new URollOverButton();
			this.SearchCombo = new SearchComboToolBar();
			this.SuspendLayout();
			// 
			// btnAddressPrev
			// 
			this.btnAddressPrev.CacheImages = true;
			this.btnAddressPrev.DialogResult = DialogResult.None;
			this.btnAddressPrev.DisabledImage = MainResource.GS_LEFTMOVE_D;
			this.btnAddressPrev.Location = new System.Drawing.Point(4, 4);
			this.btnAddressPrev.Margin = new Padding(0);
			this.btnAddressPrev.MouseOverImage = MainResource.GS_LEFTMOVE_O;
			this.btnAddressPrev.Name = "btnAddressPrev";
			this.btnAddressPrev.NormalImage = MainResource.GS_LEFTMOVE_N;
			this.btnAddressPrev.PushedImage = MainResource.GS_LEFTMOVE_C;
			this.btnAddressPrev.Size = new System.Drawing.Size(15, 20);
			this.btnAddressPrev.TabIndex = 0;
			// 
			// btnAddressNext
			// 
			this.btnAddressNext.CacheImages = true;
			this.btnAddressNext.DialogResult = DialogResult.None;
			this.btnAddressNext.DisabledImage = MainResource.GS_RIGHTMOVE_D;
			this.btnAddressNext.Location = new System.Drawing.Point(20, 4);
			this.btnAddressNext.Margin = new Padding(0);
			this.btnAddressNext.MouseOverImage = MainResource.GS_RIGHTMOVE_O;
			this.btnAddressNext.Name = "btnAddressNext";
			this.btnAddressNext.NormalImage = MainResource.GS_RIGHTMOVE_N;
			this.btnAddressNext.PushedImage = MainResource.GS_RIGHTMOVE_C;
			this.btnAddressNext.Size = new System.Drawing.Size(15, 20);
			this.btnAddressNext.TabIndex = 1;
			// 
			// SearchCombo
			// 
			this.SearchCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.SearchCombo.BackColor = System.Drawing.Color.Transparent;
			this.SearchCombo.Location = new System.Drawing.Point(40, 2);
			this.SearchCombo.Margin = new Padding(0);
			this.SearchCombo.Name = "SearchCombo";
			this.SearchCombo.Padding = new Padding(1);
			this.SearchCombo.Size = new System.Drawing.Size(578, 25);
			this.SearchCombo.TabIndex = 2;
			// 
			// GlobalSearch
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.SearchCombo);
			this.Controls.Add(this.btnAddressPrev);
			this.Controls.Add(this.btnAddressNext);
			this.Margin = new Padding(0);
			this.Name = "GlobalSearch";
			this.Size = new System.Drawing.Size(620, 30);
			this.ResumeLayout(false);
		}
	}
}
