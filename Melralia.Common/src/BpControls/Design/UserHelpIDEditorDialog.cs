/*
 * Dialog that lists user-defined help IDs read from an XML file at a fixed local path, grouped by
 * a two-letter module code taken from each ID. The file is loaded when the form is first shown.
 * Each row keeps its parsed CodeHelpItem in Tag, and selecting a row shows that item's description
 * in the box below. Double-clicking a row or pressing OK closes the dialog with DialogResult.OK.
 * The caller then reads SelectedHelpID, SelectedCode and SelectedName, which look only at a single
 * selected row and return an empty string otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Common.Forms;
using System.Xml;
using System.IO;

namespace Melralia.Common.BpControls.Design
{
    internal class UserHelpIDEditorDialog : Melralia.Common.Forms.CommonDialog
    {
        #region child

        /// <summary>
        /// Holds one LIST entry from the XML file; the constructor works out its module from the
        /// ID.
        /// </summary>
        private class CodeHelpItem
        {
            private string _id;
            private string _desc;
            private string _caption;
            private string _module;
            private string _code;
            private string _value;

            public CodeHelpItem(string id, string caption, string description)
            {
                _id = id;
                _desc = description;
                _caption = caption;

                _code = string.Empty;
                _value = string.Empty;

                // The module is the two characters at index 2 and 3, upper-cased, and only IDs
                // longer than four characters get one: "H_pu_ITEM" gives "PU". A four-character ID
                // such as "ABCD" gets an empty module and is placed in the common group.
                if (_id.Length > 4)
                {
                    _module = _id.Substring(2, 2).ToUpper();
                }
                else
                {
                    _module = string.Empty;
                }
            }

            /// <summary>
            /// Chains to the three-argument constructor, so the module is derived before code and
            /// value are set.
            /// </summary>
            public CodeHelpItem(string id, string caption, string description, string code, string value)
                : this(id, caption, description)
            {
                _code = code;
                _value = value;
            }

            public string HelpID
            {
                get { return _id; }
            }
            public string Caption
            {
                get { return _caption; }
            }
            public string DESCRIPTION
            {
                get { return _desc; }
            }
            public string MODULE
            {
                get { return _module; }
            }
            public string Code
            {
                get { return _code; }
            }
            public string Value
            {
                get { return _value; }
            }
        }

        #endregion child

        private System.Windows.Forms.Button _ok;
        private System.Windows.Forms.Button _cancel;
        private System.Windows.Forms.ListView _listView;
        /// <summary>
        /// Read-only box that shows the DESCRIPTION of the selected row.
        /// </summary>
        private System.Windows.Forms.TextBox _desc;
        private System.Windows.Forms.ColumnHeader _colName;
        private System.Windows.Forms.ColumnHeader _colCaption;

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
            _ok = new System.Windows.Forms.Button();
            _cancel = new System.Windows.Forms.Button();
            _listView = new System.Windows.Forms.ListView();
            _colName = new System.Windows.Forms.ColumnHeader();
            _desc = new System.Windows.Forms.TextBox();
            _colCaption = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // _ok
            // 
            _ok.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            _ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            _ok.Location = new System.Drawing.Point(197, 285);
            _ok.Name = "_ok";
            _ok.Size = new System.Drawing.Size(75, 23);
            _ok.TabIndex = 0;
            _ok.Text = "확인";
            _ok.UseVisualStyleBackColor = true;
            // 
            // _cancel
            // 
            _cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            _cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _cancel.Location = new System.Drawing.Point(278, 285);
            _cancel.Name = "_cancel";
            _cancel.Size = new System.Drawing.Size(75, 23);
            _cancel.TabIndex = 1;
            _cancel.Text = "취소";
            _cancel.UseVisualStyleBackColor = true;
            // 
            // _listView
            // 
            _listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            _listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            _colName,
            _colCaption});
            _listView.FullRowSelect = true;
            _listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            _listView.HideSelection = false;
            _listView.Location = new System.Drawing.Point(7, 1);
            _listView.MultiSelect = false;
            _listView.Name = "_listView";
            _listView.Size = new System.Drawing.Size(346, 215);
            _listView.TabIndex = 2;
            _listView.TabStop = false;
            _listView.UseCompatibleStateImageBehavior = false;
            _listView.View = System.Windows.Forms.View.Details;
            _listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnMouseDoubleClick);
            _listView.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
            // 
            // _colName
            // 
            _colName.Text = "이름";
            _colName.Width = 117;
            // 
            // _desc
            // 
            _desc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            _desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _desc.Location = new System.Drawing.Point(7, 222);
            _desc.Multiline = true;
            _desc.Name = "_desc";
            _desc.ReadOnly = true;
            _desc.Size = new System.Drawing.Size(346, 57);
            _desc.TabIndex = 3;
            _desc.TabStop = false;
            // 
            // _colCaption
            // 
            _colCaption.Text = "설명";
            // 
            // UserHelpIDEditorDialog
            // 
            this.AcceptButton = _ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = _cancel;
            this.ClientSize = new System.Drawing.Size(362, 320);
            this.Controls.Add(_desc);
            this.Controls.Add(_listView);
            this.Controls.Add(_cancel);
            this.Controls.Add(_ok);
            this.MinimumSize = new System.Drawing.Size(370, 300);
            this.Name = "UserHelpIDEditorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "사용자 정의 HelpID 리스트";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        System.ComponentModel.IContainer components = null;

        public UserHelpIDEditorDialog()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Widths are set after the form is shown so they follow the list's real width. At the
            // designer width of 346, the name column gets 346/5*2 = 138 (the division happens
            // first) and the caption column gets 346-138-4 = 204.
            _colName.Width = (_listView.Width / 5 * 2);
            _colCaption.Width = _listView.Width - _colName.Width - 4;

            // Shown fires only on the first display, so the list is filled once per dialog
            // instance.
            LoadXml();
        }

        private void LoadXml()
        {
            string xmlPath = @"C:\ERPUCodeHelp.Xml";

            // If the file is missing, the list stays empty and every Selected* property returns an
            // empty string.
            if (!File.Exists(xmlPath)) return;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);

            // Reads only LIST elements that sit directly under a CODE root element.
            XmlNodeList list = xmlDoc.SelectNodes("CODE/LIST");

            // Group with no header; it collects items whose ID yields no module code.
            ListViewGroup commonGroup = new ListViewGroup();
            _listView.Groups.Add(commonGroup);

            // Records which module codes already have a group, so each code gets exactly one
            // group. Groups are added in the order their code first appears.
            Dictionary<string, ListViewGroup> modules = new Dictionary<string, ListViewGroup>();
            ListViewGroup group;

            foreach (XmlNode node in list)
            {
                group = null;
                XmlNode id = node.SelectSingleNode("ID");
                // Entries with no ID element are skipped; any other missing child element becomes
                // an empty string.
                if (id == null)
                {
                    continue;
                }
                XmlNode description = node.SelectSingleNode("DESC");
                XmlNode caption = node.SelectSingleNode("CAPTION");
                XmlNode code = node.SelectSingleNode("CODE");
                XmlNode value = node.SelectSingleNode("VALUE");

                string xId = id.InnerText;
                string xCaption = (caption != null) ? caption.InnerText : string.Empty;
                string xDesc = (description != null) ? description.InnerText : string.Empty;
                string xCode = (code != null) ? code.InnerText : string.Empty;
                string xValue = (value != null) ? value.InnerText : string.Empty;

                CodeHelpItem item = new CodeHelpItem(xId, xCaption, xDesc, xCode, xValue);

                if (item.MODULE == string.Empty)
                {
                    group = commonGroup;
                }
                else
                {
                    if (modules.ContainsKey(item.MODULE))
                    {
                        // Fetches the group from the ListView by key, which is the module code
                        // passed as the group's name when it was created.
                        group = _listView.Groups[item.MODULE];
                    }
                    else
                    {
                        group = new ListViewGroup(item.MODULE, item.MODULE);
                        modules[item.MODULE] = group;
                        _listView.Groups.Add(group);
                    }
                }

                // The row text is the trimmed ID, and SelectedHelpID returns this text;
                // CodeHelpItem still holds the untrimmed ID.
                ListViewItem litem = new ListViewItem(id.InnerText.Trim(), group);
                litem.SubItems.Add(xCaption);
                litem.Tag = item;

                _listView.Items.Add(litem);
            }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires while the old row is being deselected, when no row
            // is selected, so the description is cleared in that case.
            if (_listView.SelectedItems.Count != 1)
            {
                _desc.Text = string.Empty;
            }
            else
            {
                ListViewItem item = _listView.SelectedItems[0];
                if (item.Tag != null && item.Tag is CodeHelpItem)
                {
                    CodeHelpItem hi = item.Tag as CodeHelpItem;
                    _desc.Text = hi.DESCRIPTION;
                }
            }
        }

        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_listView.SelectedItems.Count != 1) return;

            // OK's DialogResult is OK, so this closes the dialog as if the button had been
            // pressed.
            _ok.PerformClick();
        }

        #region Property

        public string SelectedHelpID
        {
            get
            {
                if (_listView.SelectedItems.Count == 1)
                {
                    ListViewItem item = _listView.SelectedItems[0];
                    return item.Text;
                }
                return string.Empty;
            }
        }

        public string SelectedCode
        {
            get
            {
                if (_listView.SelectedItems.Count == 1)
                {
                    ListViewItem item = _listView.SelectedItems[0];
                    CodeHelpItem hi = item.Tag as CodeHelpItem;
                    // Returns the text of the entry's CODE element.
                    return hi.Code;
                }
                return string.Empty;
            }
        }

        public string SelectedName
        {
            get
            {
                if (_listView.SelectedItems.Count == 1)
                {
                    ListViewItem item = _listView.SelectedItems[0];
                    CodeHelpItem hi = item.Tag as CodeHelpItem;
                    // Returns the entry's VALUE element text, not its caption.
                    return hi.Value;
                }
                return string.Empty;
            }
        }

        #endregion Property
    }
}
