/*
 * Builds a scrolling list of memo entries. For each entry it stacks a label with writer, time and
 * content and, below that, a row of links for edit, delete and the attached file. _items and the
 * child controls are kept in step: both controls of an entry carry that entry as Tag.
 * _lastItemBottom is the vertical cursor where the next entry starts; ViewMemo reads it to place
 * its editor and resets it when it empties the panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// 메모 목록: 메모 하나마다 작성자/일시/내용과 수정, 삭제, 첨부파일 링크를 위에서 아래로 쌓는다.
    /// </summary>
    internal class ViewPanel : Panel
    {
        private readonly List<MemoDataItem> _items = new List<MemoDataItem>();
        /// <summary>
        /// Starts at 5 px, and each entry moves it down by 48 + 20 + 5 = 73 px, so the second entry
        /// starts at 78.
        /// </summary>
        private int _lastItemBottom = 5;

        public event ViewItemEventHandler ClickAttachFile;
        public event ViewItemEventHandler ClickDelete;
        public event ViewItemEventHandler ClickEdit;

        public ViewPanel()
        {
            this.AutoScroll = true;
        }

        public bool DisplayAll { get; set; }
        public bool EnabledEdit { get; set; }
        public int ViewItemCount { get { return _items.Count; } }

        public int LastItemBottom
        {
            get { return _lastItemBottom; }
            set { _lastItemBottom = value; }
        }

        /// <summary>
        /// Replaces everything: it clears the items, all child controls (including any editor a
        /// caller added) and the cursor, then adds entries in table order. An unparsable MEMO_SEQ
        /// becomes 0 and an unparsable INSERT_DT becomes DateTime.MinValue. File size is set to 0
        /// here.
        /// </summary>
        public void SetDataSource(DataTable dt)
        {
            _items.Clear();
            this.Controls.Clear();
            _lastItemBottom = 5;
            foreach (DataRow dr in dt.Rows)
            {
                int seq;
                int.TryParse(dr["MEMO_SEQ"].ToString(), out seq);
                MemoDataItem item = new MemoDataItem(dr["CATEGORY"].ToString(), dr["CO_CD"].ToString(), dr["MEMO_KEY"].ToString(), seq, dr["MEMO_CONTENT"].ToString());
                DateTime date;
                DateTime.TryParseExact(dr["INSERT_DT"].ToString(), "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out date);
                item.SetWriteInfo(dr["INSERT_ID"].ToString(), dr["INSERT_NM"].ToString(), date);
                if (dt.Columns.Contains("MEMO_FILENAME")) item.SetFileInfo(dr["MEMO_FILENAME"].ToString(), 0);
                AddNewItem(item);
            }
        }

        /// <summary>
        /// The label is the panel width less 30, but never narrower than 50. Edit and delete links
        /// appear only when EnabledEdit is set, and the file link only when FileName is non-empty.
        /// </summary>
        public void AddNewItem(MemoDataItem item)
        {
            _items.Add(item);
            Label label = new Label();
            label.Tag = item;
            label.AutoSize = false;
            label.Location = new Point(5, _lastItemBottom);
            label.Size = new Size(Math.Max(50, this.Width - 30), 48);
            label.Text = string.Format("{0} [{1:yyyy-MM-dd HH:mm}]\n{2}", item.WriterName, item.WriteDate, item.Content);
            this.Controls.Add(label);
            _lastItemBottom = label.Bottom;

            FlowLayoutPanel links = new FlowLayoutPanel();
            links.Tag = item;
            links.Location = new Point(5, _lastItemBottom);
            links.Size = new Size(label.Width, 20);
            if (EnabledEdit)
            {
                AddLink(links, "수정", item, delegate(MemoDataItem i) { if (ClickEdit != null) ClickEdit(this, new ViewItemEventArgs(i)); });
                AddLink(links, "삭제", item, delegate(MemoDataItem i) { if (ClickDelete != null) ClickDelete(this, new ViewItemEventArgs(i)); });
            }
            if (!string.IsNullOrEmpty(item.FileName))
                AddLink(links, item.FileName, item, delegate(MemoDataItem i) { if (ClickAttachFile != null) ClickAttachFile(this, new ViewItemEventArgs(i)); });
            this.Controls.Add(links);
            _lastItemBottom = links.Bottom + 5;
        }

        private void AddLink(Control parent, string text, MemoDataItem item, Action<MemoDataItem> click)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Text = text;
            // Each link captures its own item, so the event reports the entry the link belongs to.
            link.LinkClicked += delegate { click(item); };
            parent.Controls.Add(link);
        }

        /// <summary>
        /// Removes the item and every control tagged with it, by reference. Remaining controls keep
        /// their positions and the cursor is unchanged, so callers rebuild or reset afterwards, as
        /// ViewMemo does.
        /// </summary>
        public void RemoveViewItem(MemoDataItem item)
        {
            _items.Remove(item);
            for (int i = this.Controls.Count - 1; i >= 0; i--)
                if (this.Controls[i].Tag == item) this.Controls.RemoveAt(i);
        }
    }
}
