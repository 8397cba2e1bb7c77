/*
 * A notice window that shows a web page and lets the user hide it for the rest of the day. The
 * choice is stored as an empty marker file, named from today's date, in a tempdata folder under
 * the startup path. NeedShow reports whether today's marker is absent. The confirm click deletes
 * every existing marker, creates today's only when the checkbox is ticked, and then closes the
 * window.
 */
namespace Melralia.Browser.Notice
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    internal class PopupForm : Form
    {
        private Button btn확인;
        private CheckBox chk확인;
        private System.ComponentModel.IContainer components = null;
        private WebBrowser _web;

        public PopupForm(string urlString)
        {
            this.InitializeComponent();
            // InitializeComponent must run first, because _web is created there.
            this._web.Navigate(urlString);
        }

        private void btn확인_Click(object sender, EventArgs e)
        {
            // The yyyyMMdd pattern gives an eight-digit name, so the same marker name holds for
            // the whole calendar day.
            string fileName = DateTime.Today.ToString("yyyyMMdd") + ".notice";
            string dirPath = Application.StartupPath + @"\tempdata";
            string filePath = dirPath + @"\" + fileName;
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            // Deleting all markers first leaves at most one marker in the folder, and it also
            // clears today's marker if the box is unticked.
            string[] files = Directory.GetFiles(dirPath, "*.notice");
            foreach (string file in files)
            {
                File.Delete(file);
            }
            if (this.chk확인.Checked)
            {
                // Dispose releases the handle that File.Create returns, so the empty file is not
                // left open.
                File.Create(filePath).Dispose();
            }
            base.Close();
        }

        public static bool NeedShow()
        {
            string fileName = DateTime.Today.ToString("yyyyMMdd") + ".notice";
            string dirPath = Application.StartupPath + @"\tempdata";
            string filePath = dirPath + @"\" + fileName;
            // Builds the same path as the click handler, so a marker from an earlier day never
            // matches and the popup shows again on a new day.
            return !File.Exists(filePath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._web = new System.Windows.Forms.WebBrowser();
            this.btn확인 = new System.Windows.Forms.Button();
            this.chk확인 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _web
            // 
            this._web.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._web.Location = new System.Drawing.Point(0, 0);
            this._web.MinimumSize = new System.Drawing.Size(20, 20);
            this._web.Name = "_web";
            this._web.Size = new System.Drawing.Size(519, 504);
            this._web.TabIndex = 0;
            this._web.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // btn확인
            // 
            this.btn확인.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn확인.Location = new System.Drawing.Point(399, 512);
            this.btn확인.Name = "btn확인";
            this.btn확인.Size = new System.Drawing.Size(106, 23);
            this.btn확인.TabIndex = 1;
            this.btn확인.Text = "확인";
            this.btn확인.UseVisualStyleBackColor = true;
            this.btn확인.Click += new System.EventHandler(this.btn확인_Click);
            // 
            // chk확인
            // 
            this.chk확인.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk확인.AutoSize = true;
            this.chk확인.Location = new System.Drawing.Point(261, 516);
            this.chk확인.Name = "chk확인";
            this.chk확인.Size = new System.Drawing.Size(132, 16);
            this.chk확인.TabIndex = 2;
            this.chk확인.Text = "오늘 하루 열지 않음";
            this.chk확인.UseVisualStyleBackColor = true;
            // 
            // PopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 545);
            this.Controls.Add(this.chk확인);
            this.Controls.Add(this.btn확인);
            this.Controls.Add(this._web);
            this.Name = "PopupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "::: 공 지 :::";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
