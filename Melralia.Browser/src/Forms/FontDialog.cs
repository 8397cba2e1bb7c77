/*
 * Shows a modal picker that limits the choice to a language-dependent list of font names that are
 * installed on the machine, and previews the highlighted font. The two-argument constructor fills
 * the list and preselects the caller's font. A change of selection rebuilds the preview font and
 * disposes the one it replaces. OK builds a 9-point regular font into ChoiceFont and closes with
 * DialogResult.OK; Cancel and Escape close without setting it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.BravoVex.Util;
using Melralia.BravoVex.Erpu.Forms;

namespace Melralia.Browser.Forms
{
    /// <summary>
    /// 자료실 폰트 선택 팝업
    /// </summary>
    internal class FontDialog : FormBase
    {
        /// <summary>
        /// One candidate font per name from InitializeFont, in the same order; read by
        /// InitializeControls to fill the list.
        /// </summary>
        private System.Drawing.Font[] FontCollection;
        private System.Windows.Forms.Label label1;
        private Melralia.Browser.Controls.UTextBox txtFontName;
        private System.Windows.Forms.ListBox listFont;
        private System.Windows.Forms.GroupBox grpView;
        private Melralia.Browser.Controls.URollOverButton btnCancel;
        private Melralia.Browser.Controls.URollOverButton btnOK;
        private Melralia.Browser.Controls.UTextBox txtView;
        private string _language = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public FontDialog()
        {
            InitializeComponent();
            InitializeEvent();
        }

        public FontDialog(string language, Font font)
            : this()
        {
            _language = language;

            txtFontName.Text = font.Name;

            InitializeFont();
            InitializeControls();

            // Setting SelectedItem raises SelectedValueChanged, which also loads the preview.
            // Nothing is selected if the caller's font is not among the listed names.
            for (int i = 0; i < listFont.Items.Count; i++)
            {
                if (listFont.Items[i].ToString().Equals(font.Name))
                    listFont.SelectedItem = listFont.Items[i];
            }
        }

        private void InitializeEvent()
        {
            btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            listFont.SelectedValueChanged += new System.EventHandler(this.ListFont_SelectedValueChanged);
        }

        private void InitializeFont()
        {
            string[] names = null;

            // Any code other than "KR", "US", "JP" or "CH", including the empty default, takes the
            // default list.
            switch (_language)
            {
                case "KR": names = new string[] { "Arial Unicode MS", "MS PGothic", "MS PMincho", "MS UI Gothic", "SimSun-PUA", "GulimChe", "궁서체", "돋움", "돋움체", "바탕", "새굴림" }; break;
                case "US": names = new string[] { "Arial Unicode MS", "MS PGothic", "MS PMincho", "MS UI Gothic", "SimSun-PUA", "GulimChe", "돋움", "새굴림" }; break;
                case "JP": case "CH":
                    names = new string[] { "Arial Unicode MS", "MS Gothic", "MS Mincho", "MS PGothic", "MS PMincho", "MS UI Gothic", "SimSun", "SimSun-PUA" }; break;
                default:
                    names = new string[] { "Arial Unicode MS", "MS PGothic", "MS PMincho", "MS UI Gothic", "SimSun-PUA", "GulimChe", "궁서체", "돋움", "바탕", "새굴림" }; break;
            }

            this.FontCollection = new System.Drawing.Font[names.Length];

            int idx = 0;
            foreach (string name in names)
            {
                FontCollection[idx] = this.SetFont(name);
                idx++;
            }
        }

        private void InitializeControls()
        {
            this.listFont.Items.Clear();

            // Keeps only fonts whose Name equals an installed family name. Contains stops the same
            // name from being added twice.
            foreach (System.Drawing.Font fontItem in this.FontCollection)
            {
                if (fontItem == null)
                    continue;

                foreach (FontFamily systemFont in FontFamily.Families)
                {
                    if (fontItem.Name.Equals(systemFont.Name) && !this.listFont.Items.Contains(systemFont.Name))
                        this.listFont.Items.Add(systemFont.Name);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handler.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no selection this falls back to the name shown in txtFontName, which the
                // constructor copied from the incoming font.
                if (listFont.SelectedItem == null)
                    this.ChoiceFont = this.SetFont(txtFontName.Text);
                else
                    this.ChoiceFont = this.SetFont(listFont.SelectedItem.ToString());

                // btnOK's own DialogResult is None, so setting the result here is what closes the
                // dialog. On an exception the dialog stays open and ChoiceFont may already hold
                // the new font.
                DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                MsgHandler.ShowError(err);
            }
        }


        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ListFont_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (listFont.SelectedItem == null)
                    return;

                txtFontName.Text = listFont.SelectedItem.ToString();
                Font oldFont = txtView.Font;
                txtView.Font = this.SetFont(listFont.SelectedItem.ToString());
                // Until its first assignment, txtView shows its parent group box's font object.
                // Disposing that one would destroy a font still in use by grpView.
                if (!object.ReferenceEquals(oldFont, grpView.Font))
                    oldFont.Dispose();
            }
            catch (Exception err)
            {
                MsgHandler.ShowError(err);
            }
        }

        /// <summary>
        /// Every font made here is 9 point and regular, so the size and style of the caller's font
        /// are not carried over.
        /// </summary>
        private Font SetFont(string font)
        {
            return new Font(font, 9, FontStyle.Regular);
        }

        private Font br;
        /// <summary>
        /// Stays null unless OK succeeded.
        /// </summary>
        internal Font ChoiceFont
        {
            get { return br; }
            set { br = value; }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFontName = new Melralia.Browser.Controls.UTextBox();
            this.listFont = new System.Windows.Forms.ListBox();
            this.grpView = new System.Windows.Forms.GroupBox();
            this.txtView = new Melralia.Browser.Controls.UTextBox();
            this.btnCancel = new Melralia.Browser.Controls.URollOverButton();
            this.btnOK = new Melralia.Browser.Controls.URollOverButton();
            this.grpView.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "글꼴 :";
            // 
            // txtFontName
            // 
            this.txtFontName.Location = new System.Drawing.Point(14, 24);
            this.txtFontName.Name = "txtFontName";
            this.txtFontName.ReadOnly = true;
            this.txtFontName.Size = new System.Drawing.Size(160, 21);
            this.txtFontName.TabIndex = 1;
            // 
            // listFont
            // 
            this.listFont.FormattingEnabled = true;
            this.listFont.ItemHeight = 12;
            this.listFont.Location = new System.Drawing.Point(14, 45);
            this.listFont.Name = "listFont";
            this.listFont.Size = new System.Drawing.Size(160, 160);
            this.listFont.TabIndex = 2;
            // 
            // grpView
            // 
            this.grpView.Controls.Add(this.txtView);
            this.grpView.Location = new System.Drawing.Point(180, 12);
            this.grpView.Name = "grpView";
            this.grpView.Size = new System.Drawing.Size(302, 195);
            this.grpView.TabIndex = 3;
            this.grpView.TabStop = false;
            this.grpView.Text = "미리보기";
            // 
            // txtView
            // 
            this.txtView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtView.Location = new System.Drawing.Point(15, 33);
            this.txtView.Multiline = true;
            this.txtView.Name = "txtView";
            this.txtView.Size = new System.Drawing.Size(271, 143);
            this.txtView.TabIndex = 0;
            this.txtView.Text = "글꼴 미리보기 입니다.\r\n\r\nThis is a preview of the font style.\r\n\r\n字体预览。";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.CacheImages = true;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CANCEL_D;
            this.btnCancel.Location = new System.Drawing.Point(248, 237);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CANCEL_O;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CANCEL_N;
            this.btnCancel.PushedImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CANCEL_C;
            this.btnCancel.Size = new System.Drawing.Size(64, 22);
            this.btnCancel.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.CacheImages = true;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_D;
            this.btnOK.Location = new System.Drawing.Point(180, 237);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_O;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_N;
            this.btnOK.PushedImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CONFIRM_C;
            this.btnOK.Size = new System.Drawing.Size(64, 22);
            this.btnOK.TabIndex = 4;
            // 
            // FontDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(494, 269);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpView);
            this.Controls.Add(this.listFont);
            this.Controls.Add(this.txtFontName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "폰트 설정";
            this.grpView.ResumeLayout(false);
            this.grpView.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
