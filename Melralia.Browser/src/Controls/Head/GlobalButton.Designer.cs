using System.ComponentModel;
using System.Drawing;
using Melralia.BravoVex.Erpu.Resource;

namespace Melralia.Browser.Controls.Head
{
    partial class GlobalButton
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalButton));
            this.toolTip      = new System.Windows.Forms.ToolTip(components);

            this.BtnSearch    = new URollOverButton();
            this.BtnAdd       = new URollOverButton();
            this.BtnDel       = new URollOverButton();
            this.BtnSave      = new URollOverButton();
            this.BtnPrint     = new URollOverButton();
            this.BtnClose     = new URollOverButton();
            this.BtnHelp      = new URollOverButton();

            this.SuspendLayout();

            #region BtnSearch - 조회 버튼
            this.BtnSearch.CacheImages = true;
            this.BtnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSearch.DisabledImage = MultiLangResource.GC_SEARCH_D;
            this.BtnSearch.Location = new System.Drawing.Point(0, 0);
            this.BtnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSearch.MouseOverImage = MultiLangResource.GC_SEARCH_O;
            this.BtnSearch.Name = "mBtnSearch";
            this.BtnSearch.NormalImage = MultiLangResource.GC_SEARCH_N;
            this.BtnSearch.PushedImage = MultiLangResource.GC_SEARCH_C;
            this.BtnSearch.Size = new System.Drawing.Size(80, 47);
            this.BtnSearch.TabIndex = 0;
           #endregion

            #region BtnAdd - 추가 버튼
            this.BtnAdd.CacheImages = true;
            this.BtnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnAdd.DisabledImage = MultiLangResource.GC_ADD_D;
            this.BtnAdd.Location = new System.Drawing.Point(80, 0);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.BtnAdd.MouseOverImage = MultiLangResource.GC_ADD_O;
            this.BtnAdd.Name = "mBtnAdd";
            this.BtnAdd.NormalImage = MultiLangResource.GC_ADD_N;
            this.BtnAdd.PushedImage = MultiLangResource.GC_ADD_C;
            this.BtnAdd.Size = new System.Drawing.Size(80, 47);
            this.BtnAdd.TabIndex = 1;
            #endregion

            #region BtnDel - 삭제 버튼
            this.BtnDel.CacheImages = true;
            this.BtnDel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnDel.DisabledImage = MultiLangResource.GC_DEL_D;
            this.BtnDel.Location = new System.Drawing.Point(160, 0);
            this.BtnDel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnDel.MouseOverImage = MultiLangResource.GC_DEL_O;
            this.BtnDel.Name = "mBtnDel";
            this.BtnDel.NormalImage = MultiLangResource.GC_DEL_N;
            this.BtnDel.PushedImage = MultiLangResource.GC_DEL_C;
            this.BtnDel.Size = new System.Drawing.Size(80, 47);
            this.BtnDel.TabIndex = 2;
            #endregion

            #region BtnSave - 저장 버튼
            this.BtnSave.CacheImages = true;
            this.BtnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSave.DisabledImage = MultiLangResource.GC_SAVE_D;
            this.BtnSave.Location = new System.Drawing.Point(240, 0);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSave.MouseOverImage = MultiLangResource.GC_SAVE_O;
            this.BtnSave.Name = "mBtnSave";
            this.BtnSave.NormalImage = MultiLangResource.GC_SAVE_N;
            this.BtnSave.PushedImage = MultiLangResource.GC_SAVE_C;
            this.BtnSave.Size = new System.Drawing.Size(80, 47);
            this.BtnSave.TabIndex = 3;
            #endregion

            #region BtnPrint - 인쇄 버튼
            this.BtnPrint.CacheImages = true;
            this.BtnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnPrint.DisabledImage = MultiLangResource.GC_PRINT_D;
            this.BtnPrint.Location = new System.Drawing.Point(320, 0);
            this.BtnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPrint.MouseOverImage = MultiLangResource.GC_PRINT_O;
            this.BtnPrint.Name = "mBtnPrint";
            this.BtnPrint.NormalImage = MultiLangResource.GC_PRINT_N;
            this.BtnPrint.PushedImage = MultiLangResource.GC_PRINT_C;
            this.BtnPrint.Size = new System.Drawing.Size(80, 47);
            this.BtnPrint.TabIndex = 4;
            #endregion

            #region BtnClose - 닫기 버튼
            this.BtnClose.CacheImages = true;
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnClose.DisabledImage = MultiLangResource.GC_CLOSE_D;
            this.BtnClose.Location = new System.Drawing.Point(400, 0);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.BtnClose.MouseOverImage = MultiLangResource.GC_CLOSE_O;
            this.BtnClose.Name = "mBtnClose";
            this.BtnClose.NormalImage = MultiLangResource.GC_CLOSE_N;
            this.BtnClose.PushedImage = MultiLangResource.GC_CLOSE_C;
            this.BtnClose.Size = new System.Drawing.Size(80, 47);
            this.BtnClose.TabIndex = 5;
            #endregion

            #region BtnHelp - 도움말 버튼
            this.BtnHelp.CacheImages = true;
            this.BtnHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnHelp.DisabledImage = MultiLangResource.GC_HELP_D;
            this.BtnHelp.Location = new System.Drawing.Point(480, 0);
            this.BtnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.BtnHelp.MouseOverImage = MultiLangResource.GC_HELP_O;
            this.BtnHelp.Name = "mBtnHelp";
            this.BtnHelp.NormalImage = MultiLangResource.GC_HELP_N;
            this.BtnHelp.PushedImage = MultiLangResource.GC_HELP_C;
            this.BtnHelp.Size = new System.Drawing.Size(80, 47);
            this.BtnHelp.TabIndex = 6;
            #endregion
            
            #region GlobalButton - UserControl

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.BtnHelp);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnDel);            
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnSearch);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SearchBar2";
            this.Size = new System.Drawing.Size(560, 47);
            
            this.ResumeLayout(false);

            #endregion
        }

        #endregion

        #region Component Variables

        private System.Windows.Forms.ToolTip toolTip;

        private URollOverButton BtnSearch;
        private URollOverButton BtnAdd;
        private URollOverButton BtnDel;
        private URollOverButton BtnSave;
        private URollOverButton BtnPrint;
        private URollOverButton BtnClose;
        private URollOverButton BtnHelp;
        #endregion
    }
}
