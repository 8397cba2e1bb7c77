/*
 * Shows one item's fields as read-only text and lets the user step through up to six pictures
 * named in the same DataRow. The constructor builds the text, puts each non-empty IMAGE1–IMAGE6
 * file name in _dic with a matching null slot in _imagedic, and binds the list to _dic. Choosing
 * an entry runs OnSelectedIndexChanged, which downloads that picture once through the shared
 * WebClient, caches it and shows it. Escape closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Drawing;
using System.Data;
using System.Text;

namespace Melralia.Common.Forms
{

    public class ImageViewer : CommonDialog
    {
        /// <summary>
        /// Maps a column key such as IMAGE2 to the file name stored in that column; only non-empty
        /// names get an entry, so its count is the number of pictures offered.
        /// </summary>
        private Dictionary<string, string>  _dic;
        /// <summary>
        /// Holds the same keys as _dic; a null value means not fetched yet, and a non-null one is
        /// the cached download reused on later selections.
        /// </summary>
        private Dictionary<string, Image>   _imagedic;
        /// <summary>
        /// One client, created in the constructor, serves every download for the life of the
        /// dialog.
        /// </summary>
        private WebClient                   _client;

        private SplitContainer splitContainer1;
        private ListBox _listBox;
        private PictureBox _pictureBox;
        private TextBox _textBox;
        private IContainer components = null;


        public ImageViewer(DataRow row)
        {
            InitializeComponent();

            try
            {
                StringBuilder buffer    = new StringBuilder();
                
                // Each line pairs the text Global.MainFrame.DD returns for a column name with the
                // row's value, giving six label-value lines in this order.
                buffer.AppendLine(string.Format("{0} : {1}", Global.MainFrame.DD("CD_ITEM"), row["CD_ITEM"]));
                buffer.AppendLine(string.Format("{0} : {1}", Global.MainFrame.DD("NM_ITEM"), row["NM_ITEM"]));
                buffer.AppendLine(string.Format("{0} : {1}", Global.MainFrame.DD("STND_ITEM"), row["STND_ITEM"]));
                buffer.AppendLine(string.Format("{0} : {1}", Global.MainFrame.DD("STND_DETAIL_ITEM"), row["STND_DETAIL_ITEM"]));
                buffer.AppendLine(string.Format("{0} : {1}", Global.MainFrame.DD("UNIT_IMNM"), row["UNIT_IMNM"]));
                buffer.AppendLine(string.Format("{0} : {1}", Global.MainFrame.DD("MAT_ITEM"), row["MAT_ITEM"]));

                _textBox.Text       = buffer.ToString();

                string file1        = row["IMAGE1"].ToString();
                string file2        = row["IMAGE2"].ToString();
                string file3        = row["IMAGE3"].ToString();
                string file4        = row["IMAGE4"].ToString();
                string file5        = row["IMAGE5"].ToString();
                string file6        = row["IMAGE6"].ToString();

                _dic               = new Dictionary<string, string>();
                _imagedic          = new Dictionary<string, Image>();

                // Empty names are skipped, so with only IMAGE1 and IMAGE4 filled the list shows
                // two entries, keyed IMAGE1 and IMAGE4.
                if (!string.IsNullOrEmpty(file1))
                {
                    _dic["IMAGE1"]      = file1;
                    _imagedic["IMAGE1"] = null;
                }
                
                if (!string.IsNullOrEmpty(file2))
                {
                    _dic["IMAGE2"]      = file2;
                    _imagedic["IMAGE2"] = null;
                }

                if (!string.IsNullOrEmpty(file3))
                {
                    _dic["IMAGE3"]      = file3;
                    _imagedic["IMAGE3"] = null;
                }

                if (!string.IsNullOrEmpty(file4))
                {
                    _dic["IMAGE4"]      = file4;
                    _imagedic["IMAGE4"] = null;
                }

                if (!string.IsNullOrEmpty(file5))
                {
                    _dic["IMAGE5"]      = file5;
                    _imagedic["IMAGE5"] = null;
                }

                if (!string.IsNullOrEmpty(file6))
                {
                    _dic["IMAGE6"]      = file6;
                    _imagedic["IMAGE6"] = null;
                }

                _client                 = new WebClient();

                // With no file names the list stays unbound and no handler is attached, so the
                // picture area stays empty.
                if (_dic.Count > 0)
                {
                    BindingSource bs    = new BindingSource();
                    bs.DataSource       = _dic;

                    // The list shows file names while SelectedValue yields the column key, which
                    // the handler looks up in both dictionaries.
                    _listBox.ValueMember    = "Key";
                    _listBox.DisplayMember  = "Value";
                    // The handler is attached before DataSource is set, so a selection change
                    // raised while the list fills is already handled.
                    _listBox.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
                    _listBox.DataSource     = bs;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// OnLoad event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            _listBox.Focus();
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            string key  = _listBox.SelectedValue.ToString();

            try
            {
                // A null slot means first view, so the file is read from the server path built
                // below; later views of the same key skip the download.
                if (_imagedic[key] == null)
                {
                    // For example, with company code C1, plant P1 and file a.jpg the address is
                    // HostURL followed by /shared/MF_File_Mng/C1/P1/PITEM/a.jpg.
                    string path = string.Format("{0}/shared/MF_File_Mng/{1}/{2}/PITEM/{3}", 
                                        Global.MainFrame.HostURL,
                                        Global.MainFrame.LoginInfo.CompanyCode,
                                        Global.MainFrame.LoginInfo.CdPlant,
                                        _dic[key]);

                    using (Stream stream   = _client.OpenRead(path))
                    using (Image src = Image.FromStream(stream))
                    {
                        Image img  = new Bitmap(src);
                        _imagedic[key]  = img;
                    }

                }

                _pictureBox.Image = _imagedic[key];
            }
            catch (Exception ex)
            {
                // A failed download or unreadable image leaves the slot null, so choosing that
                // entry again retries the fetch.
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
            // list has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 리소스 정리
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            if( disposing )
            {
                if (_pictureBox != null)
                {
                    _pictureBox.Image = null;
                }
                if (_imagedic != null)
                {
                    foreach (Image img in _imagedic.Values)
                    {
                        if (img != null)
                        {
                            img.Dispose();
                        }
                    }
                    _imagedic.Clear();
                }
                if (_client != null)
                {
                    _client.Dispose();
                    _client = null;
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._textBox = new System.Windows.Forms.TextBox();
            this._listBox = new System.Windows.Forms.ListBox();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._textBox);
            this.splitContainer1.Panel1.Controls.Add(this._listBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._pictureBox);
            this.splitContainer1.Size = new System.Drawing.Size(756, 547);
            this.splitContainer1.SplitterDistance = 321;
            this.splitContainer1.TabIndex = 0;
            // 
            // _textBox
            // 
            this._textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._textBox.BackColor = System.Drawing.Color.White;
            this._textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._textBox.Location = new System.Drawing.Point(0, 465);
            this._textBox.Multiline = true;
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.Size = new System.Drawing.Size(320, 79);
            this._textBox.TabIndex = 1;
            // 
            // _listBox
            // 
            this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._listBox.FormattingEnabled = true;
            this._listBox.ItemHeight = 12;
            this._listBox.Location = new System.Drawing.Point(0, 3);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(321, 448);
            this._listBox.TabIndex = 0;
            // 
            // _pictureBox
            // 
            this._pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pictureBox.Location = new System.Drawing.Point(0, 0);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new System.Drawing.Size(431, 547);
            this._pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureBox.TabIndex = 0;
            this._pictureBox.TabStop = false;
            // 
            // PITEMImageViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(756, 547);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "PITEMImageViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image View";
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
