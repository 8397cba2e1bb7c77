using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Controls.Head
{
    partial class MenuTabButton
    {
        private System.ComponentModel.IContainer components = null;

        private URollOverButton BtnMenuHide;
        private URollOverButton BtnMenuShow;
        private URollOverButton BtnMenu;
        private URollOverButton BtnBusinessGuide;

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnMenuHide = new URollOverButton();
            this.BtnMenuShow = new URollOverButton();
            this.BtnMenu = new URollOverButton();
            this.BtnBusinessGuide = new URollOverButton();
            this.SuspendLayout();
            // 
            // BtnMenuHide
            // 
            this.BtnMenuHide.CacheImages = true;
            this.BtnMenuHide.DialogResult = DialogResult.None;
            this.BtnMenuHide.DisabledImage = MainResource.GMT_CLOSEMENU_D;
            this.BtnMenuHide.Location = new Point(0, 1);
            this.BtnMenuHide.Margin = new Padding(0);
            this.BtnMenuHide.MouseOverImage = MainResource.GMT_CLOSEMENU_O;
            this.BtnMenuHide.Name = "BtnMenuHide";
            this.BtnMenuHide.NormalImage = MainResource.GMT_CLOSEMENU_N;
            this.BtnMenuHide.PushedImage = MainResource.GMT_CLOSEMENU_C;
            this.BtnMenuHide.Size = new Size(22, 24);
            this.BtnMenuHide.TabIndex = 0;
            // 
            // BtnMenuShow
            // 
            this.BtnMenuShow.CacheImages = true;
            this.BtnMenuShow.DialogResult = DialogResult.None;
            this.BtnMenuShow.DisabledImage = MainResource.GMT_OPENMENU_D;
            this.BtnMenuShow.Location = new Point(0, 1);
            this.BtnMenuShow.Margin = new Padding(0);
            this.BtnMenuShow.MouseOverImage = MainResource.GMT_OPENMENU_O;
            this.BtnMenuShow.Name = "BtnMenuShow";
            this.BtnMenuShow.NormalImage = MainResource.GMT_OPENMENU_N;
            this.BtnMenuShow.PushedImage = MainResource.GMT_OPENMENU_C;
            this.BtnMenuShow.Size = new Size(22, 24);
            this.BtnMenuShow.TabIndex = 1;
            this.BtnMenuShow.Visible = false;
            // 
            // BtnMenu
            // 
            this.BtnMenu.CacheImages = true;
            this.BtnMenu.DialogResult = DialogResult.None;
            this.BtnMenu.DisabledImage = MultiLangResource.GMT_MENU_D;
            this.BtnMenu.Location = new Point(22, 1);
            this.BtnMenu.Margin = new Padding(0);
            this.BtnMenu.MouseOverImage = MultiLangResource.GMT_MENU_O;
            this.BtnMenu.Name = "BtnMenu";
            this.BtnMenu.NormalImage = MultiLangResource.GMT_MENU_N;
            this.BtnMenu.PushedImage = MultiLangResource.GMT_MENU_C;
            this.BtnMenu.Size = new Size(69, 24);
            this.BtnMenu.TabIndex = 2;
            // 
            // BtnBusinessGuide
            // 
            this.BtnBusinessGuide.CacheImages = true;
            this.BtnBusinessGuide.DialogResult = DialogResult.None;
            this.BtnBusinessGuide.DisabledImage = MultiLangResource.GMT_HELPER_D;
            this.BtnBusinessGuide.Location = new Point(91, 1);
            this.BtnBusinessGuide.Margin = new Padding(0);
            this.BtnBusinessGuide.MouseOverImage = MultiLangResource.GMT_HELPER_O;
            this.BtnBusinessGuide.Name = "BtnBusinessGuide";
            this.BtnBusinessGuide.NormalImage = MultiLangResource.GMT_HELPER_N;
            this.BtnBusinessGuide.PushedImage = MultiLangResource.GMT_HELPER_C;
            this.BtnBusinessGuide.Size = new Size(91, 24);
            this.BtnBusinessGuide.TabIndex = 3;
            // 
            // MenuTabButton
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.BtnMenuHide);
            this.Controls.Add(this.BtnMenuShow);
            this.Controls.Add(this.BtnMenu);
            this.Controls.Add(this.BtnBusinessGuide);
            this.Name = "MenuTabButton";
            this.Size = new Size(182, 24);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
