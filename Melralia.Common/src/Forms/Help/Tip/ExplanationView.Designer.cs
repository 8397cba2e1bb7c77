using Melralia.Common.BpControls.Component;
using Melralia.BravoVex.Erpu.Resource;
namespace Melralia.Common.Forms.Help.Tip
{
    partial class ExplanationView
    {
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
            this.btnClose = new Melralia.Common.BpControls.Component.BpRollOverButton();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.btnClose.CacheImages = true;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledImage = null;
            this.btnClose.Location = new System.Drawing.Point(309, 8);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.MouseOverImage = HelpFormResource.BP_CLOSEHELP_O;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = HelpFormResource.BP_CLOSEHELP_N;
            this.btnClose.PushedImage = HelpFormResource.BP_CLOSEHELP_O;
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.TabIndex = 0;
            // 
            // ExplanationView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnClose);
            this.Name = "ExplanationView";
            this.Size = new System.Drawing.Size(340, 500);
            this.ResumeLayout(false);
        }

        private Melralia.Common.BpControls.Component.BpRollOverButton btnClose;
    }
}
