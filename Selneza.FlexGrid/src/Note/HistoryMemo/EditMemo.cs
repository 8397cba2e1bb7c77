/*
 * Dialog that edits one memo attached to a grid cell. Show builds an open parameter from the
 * cell's note parameter and passes it to an embedded EditPanel, or, outside edit mode, reports
 * deactivation and returns without showing anything. When the panel raises ClickSave, the handler
 * either appends a row to the grid's note table with the next sequence number for that company and
 * memo key, or rewrites the content of the matching row. It then saves through the note process
 * and reports a successful deactivation. Panel close reports deactivation without a save, and the
 * drawn close button and a title double-click both go through the panel's PerformCloseClick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;

using Selneza.FlexGrid.Note.Events;
using Selneza.FlexGrid.Note.Base;
using Selneza.FlexGrid.Note.HistoryMemo.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// Carries a memo's identity and content from the edit panel to the save handler. The
    /// constructor does not set Category, Company, FileName or FileSize, so the sender fills them
    /// afterwards, and Cancel and IsNew default to false.
    /// </summary>
    public class EditorEventArgs : EventArgs
    {
        public string Category;
        public string Company;
        public string MemoKey;
        public int MemoSeq;
        public string Content;
        public string FileName;
        public long FileSize;
        public bool Cancel = false;
        public bool IsNew = false;

        public EditorEventArgs(bool isNew, string memoKey, int memoSeq, string content)
        {
            this.IsNew = isNew;
            this.MemoKey = memoKey;
            this.MemoSeq = memoSeq;
            this.Content = content;
        }
    }

    public class EditMemo : HistoryMemoBase
    {
        #region Constructor

        /// <summary>
        /// CreateEditPanel adds the panel to _PnlEdit, which exists only after InitializeComponent
        /// has run, so the two calls must stay in this order.
        /// </summary>
        public EditMemo()
        {
            InitializeComponent();
            this.CreateEditPanel();
        }

        #endregion

        #region initializeComponents

        /// <summary>
        /// Default memo content를 관리하기 위한 display panel
        /// </summary>
        private EditPanel _EditPanel = null;
        /// <summary>
        /// Edit Panel을 가지고 있는 panel
        /// </summary>
        private System.Windows.Forms.Panel _PnlEdit;
        /// <summary>
        /// 편집창을 닫기 위한 버튼
        /// </summary>
        private System.Windows.Forms.Button _BtnClose;

        /// <summary>
        /// 에디터의 모드를 나타내는 열거형(추가, 갱신)
        /// </summary>
        public enum EditMode { Insert, Update }
        /// <summary>
        /// Defaults to Insert, so a caller that never sets EditingMode gets a new memo row on save.
        /// </summary>
        private EditMode _EditMode = EditMode.Insert;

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
            this._PnlEdit = new System.Windows.Forms.Panel();
            this._BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _PnlEdit
            // 
            this._PnlEdit.BackColor = System.Drawing.Color.Gainsboro;
            this._PnlEdit.Location = new System.Drawing.Point(29, 32);
            this._PnlEdit.Name = "_PnlEdit";
            this._PnlEdit.Size = new System.Drawing.Size(300, 182);
            this._PnlEdit.TabIndex = 0;
            // 
            // _BtnClose
            // 
            this._BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._BtnClose.Location = new System.Drawing.Point(234, 239);
            this._BtnClose.Name = "_BtnClose";
            this._BtnClose.Size = new System.Drawing.Size(99, 23);
            this._BtnClose.TabIndex = 1;
            this._BtnClose.Text = "닫  기";
            this._BtnClose.UseVisualStyleBackColor = true;
            this._BtnClose.Click += new System.EventHandler(this._BtnClose_Click);
            // 
            // EditMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._BtnClose;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this._BtnClose);
            this.Controls.Add(this._PnlEdit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMemo";
            this.Text = ":: Edit Memo ::";
            this.ResumeLayout(false);

        }

        #endregion


        #region Public method

        /// <summary>
        /// 에디터의 모드를 가져오거나 설정합니다.
        /// </summary>
        public EditMode EditingMode
        {
            get { return _EditMode; }
            set { _EditMode = value; }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnCellNoteDeactivate(CellNoteDeactiveEventArgs e)
        {

        }

        /// <summary>
        /// Only NoteEditMode.Edit opens the dialog. The memo key is the cell value's text, so Value
        /// must be non-null, and the panel is opened with sequence -1 and empty content.
        /// </summary>
        public override void Show(CellNoteFormParameter parameter)
        {
            if (parameter.EditMode == NoteEditMode.Edit)
            {
                EditMemoOpenParameter openParam = new EditMemoOpenParameter(
                    parameter.Category,
                    parameter.Company,
                    parameter.Value.ToString(),
                    -1,
                    "");
                this.SetParameter(openParam);
            }
            else
            {
                // Any other mode reports a non-saving deactivation and returns before ShowDialog,
                // so no window appears.
                base.OnCellNoteDeactivate(new CellNoteDeactiveEventArgs(false));
                return;
            }

            base.ShowDialog(parameter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // An Empty rectangle skips hit-testing, so clicks do nothing until the base form has
            // set the close-button area.
            if (_rectCloseButton != Rectangle.Empty)
            {
                if (_rectCloseButton.Contains(e.Location))
                {
                    _EditPanel.PerformCloseClick();
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (_rectTitle != Rectangle.Empty)
            {
                if (_rectTitle.Contains(e.Location))
                    _EditPanel.PerformCloseClick();
            }
        }

        private void _BtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 편집 윈도우의 parameter를 설정합니다.
        /// </summary>
        /// <param name="parameter"></param>
        public void SetParameter(EditMemoOpenParameter parameter)
        {
            _EditPanel.SetParameter(parameter);

        }



        /// <summary>
        /// Edit Panel을 생성합니다.
        /// </summary>
        private void CreateEditPanel()
        {
            // The null check means the Close and ClickSave handlers are attached only once, even
            // if this runs again. Position, docking and adding to _PnlEdit are repeated on every
            // call.
            if (_EditPanel == null)
            {
                _EditPanel = new EditPanel();
                _EditPanel.Close += new EditorCloseEventHandler(OnEditPanel_Close);
                _EditPanel.ClickSave += new EditorEventHandler(OnEditPanel_ClickSave);
            }
            _EditPanel.Location = new Point(0, 0);
            _EditPanel.Dock = DockStyle.Fill;
            _PnlEdit.Controls.Add(_EditPanel);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable filter literal; for
        /// example A'B becomes A''B. Null yields an empty string.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void OnEditPanel_ClickSave(object sender, EditorEventArgs e)
        {
            try
            {
                // 입력 or 수정 처리
                if (_EditMode == EditMode.Insert)
                {
                    _flex.NoteProcess.IsInsertNote = true;
                    System.Data.DataTable dt = _flex.NoteProcess.NoteDT;
                    System.Data.DataRow dr = dt.NewRow();

                    dr["CATEGORY"] = e.Category;
                    dr["CO_CD"] = e.Company;
                    dr["MEMO_KEY"] = e.MemoKey;

                    // MAX over no matching rows gives DBNull, whose text is empty, so the first
                    // memo for a company and key gets sequence 1. Existing sequences 1 and 3 would
                    // give 4.
                    object seq = dt.Compute("MAX(MEMO_SEQ) + 1", "CO_CD = '" + EscapeFilterValue(e.Company) + "' AND MEMO_KEY = '" + EscapeFilterValue(e.MemoKey) + "'");
                    if (seq.ToString().Equals("")) dr["MEMO_SEQ"] = 1;
                    else dr["MEMO_SEQ"] = seq;

                    dr["MEMO_CONTENT"] = e.Content;
                    dr["MEMO_TYPE"] = "1";
                    dr["INSERT_ID"] = Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID;
                    dr["INSERT_NM"] = Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserName;
                    // Local time as a 14-digit string running from year down to seconds.
                    dr["INSERT_DT"] = DateTime.Now.ToString("yyyyMMddHHmmss");

                    dt.Rows.Add(dr);
                    
                    // Writes the memo key into the current row's default-note column, then raises
                    // a Memo Add content event for that row.
                    _flex[_flex.Row, _flex.CellNoteInfo.DBColumnNameForDefaultNote] = e.MemoKey;
                    CellContentEventArgs ce = new CellContentEventArgs(ContentType.Memo, CommandType.Add, _flex.Row, e.MemoKey);
                    _flex.OnCellContent(ce);

                }
                else if (_EditMode == EditMode.Update)
                {
                    object[] param = new object[] { e.Category, e.Company, e.MemoKey, e.MemoSeq, e.Content, "1", Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID };

                    // Matches on memo key and sequence only, not on company or category. Content
                    // changes only when exactly one row matches, but the save below runs either
                    // way.
                    System.Data.DataRow[] drs = _flex.NoteProcess.NoteDT.Select(
                        "MEMO_KEY='" + EscapeFilterValue(param[2]) + "' And MEMO_SEQ ='" + param[3] + "'");

                    if (drs.Length == 1)
                    {
                        drs[0]["MEMO_CONTENT"] = e.Content;
                        System.Data.DataRow row = _flex.GetDataRow(_flex.Row);
                    }
                }

                // Both modes reach this save. On success the result is OK and deactivation is
                // reported with true; any exception is shown in a message box and leaves
                // DialogResult unchanged.
                _flex.NoteProcess.SaveNote();
                DialogResult = DialogResult.OK;
                base.OnCellNoteDeactivate(new CellNoteDeactiveEventArgs(true));
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }

        /// <summary>
        /// Reports deactivation with false, meaning nothing was saved.
        /// </summary>
        private void OnEditPanel_Close(object sender, EditorCloseEventArgs e)
        {
            base.OnCellNoteDeactivate(new CellNoteDeactiveEventArgs(false));
        }
        #endregion
    }
}
