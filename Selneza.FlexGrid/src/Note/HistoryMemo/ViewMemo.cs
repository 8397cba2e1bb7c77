/*
 * Shows the history memos stored for one grid cell's memo key, either as a read-only popup or as a
 * list dialog where memos can be written, edited and deleted. Show picks the mode, stores a
 * ViewMemoOpenParameter and calls CreateViewPanel. CreateViewPanel filters the grid's shared note
 * table into a ViewPanel and, in list mode with editing enabled, appends an EditPanel under the
 * last item. Save, edit and delete each change rows of that same note table and call SaveNote. The
 * view is then refreshed, either by appending one item or by rebuilding it with CreateViewPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Selneza.FlexGrid.Note.Base;
using Selneza.FlexGrid.Note.Events;
using Selneza.FlexGrid.Note.HistoryMemo;
using Selneza.FlexGrid.Note.HistoryMemo.Forms;
using Selneza.FlexGrid.Note.HistoryMemo.Data;
using System.IO;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// The _flex grid, FormParameter, IsFormEditingMode and the title and close-button rectangles
    /// are inherited. Show sets _Parameter in both accepted modes before it calls CreateViewPanel.
    /// </summary>
    public class ViewMemo : HistoryMemoBase
    {
        private System.ComponentModel.IContainer components = null;
        private Panel _PnlView;
        /// <summary>
        /// The mode, key and edit flag of the memo list currently shown; each View or List call to
        /// Show replaces it.
        /// </summary>
        private ViewMemoOpenParameter _Parameter;
        private ViewPanel _ViewPanel;
        /// <summary>
        /// Created by AddNCreateEditPanel and then reused. It stays null until list mode with
        /// editing enabled builds it.
        /// </summary>
        private EditPanel _EditPanel;
        /// <summary>
        /// Both buttons are created in the constructor and kept hidden; their click handlers
        /// forward only while the button is visible.
        /// </summary>
        private ImageButton _BtnSave;
        private ImageButton _BtnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Anchors _PnlView on all four sides so it resizes with the 400x340 client area; Show
        /// later moves and resizes it per mode.
        /// </summary>
        private void InitializeComponent()
        {
            this._PnlView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _PnlView
            // 
            this._PnlView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this._PnlView.BackColor = Color.Gainsboro;
            this._PnlView.Location = new System.Drawing.Point(22, 29);
            this._PnlView.Name = "_PnlView";
            this._PnlView.Size = new System.Drawing.Size(317, 282);
            this._PnlView.TabIndex = 2;
            // 
            // ViewMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 340);
            this.Controls.Add(this._PnlView);
            MaximizeBox = false;
            MinimizeBox = false; 
            this.Name = "ViewMemo";
            this.Text = ":: View Memo ::";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// InitializeComponent must run first because InitializeControl sizes the ViewPanel from
        /// _PnlView and adds it there. The two image buttons are then added, hidden.
        /// </summary>
        public ViewMemo()
        {
            InitializeComponent();

            InitializeControl();

            _BtnSave = new ImageButton();
            _BtnClose = new ImageButton();

            _BtnSave.Location = new Point(243, 190);
            _BtnSave.ImageNormalOn = ResxImage.GetBitmap("2008_memo_bt_save_over.gif");
            _BtnSave.ImageNormalOff = ResxImage.GetBitmap("2008_memo_bt_save_normal.gif");
            _BtnSave.ImageClickedOn = ResxImage.GetBitmap("2008_memo_bt_save_over.gif");
            _BtnSave.ImageClickedOff = ResxImage.GetBitmap("2008_memo_bt_save_normal.gif");
            _BtnSave.Cursor = Cursors.Hand;
            _BtnSave.Size = new Size(50, 23);
            _BtnSave.Click += new EventHandler(OnSaveClick);

            _BtnClose.Location = new Point(298, 190);
            _BtnClose.ImageNormalOn = ResxImage.GetBitmap("2008_memo_bt_close_over.gif");
            _BtnClose.ImageNormalOff = ResxImage.GetBitmap("2008_memo_bt_close_normal.gif");
            _BtnClose.ImageClickedOn = ResxImage.GetBitmap("2008_memo_bt_close_over.gif");
            _BtnClose.ImageClickedOff = ResxImage.GetBitmap("2008_memo_bt_close_normal.gif");
            _BtnClose.Cursor = Cursors.Hand;
            _BtnClose.Size = new Size(50, 23);
            _BtnClose.Click += new EventHandler(OnCloseClick);

            this.Controls.Add(_BtnSave);
            this.Controls.Add(_BtnClose);

            _BtnSave.Visible = false;
            _BtnClose.Visible = false;
        }


        /// <summary>
        /// A click inside the inherited close-button rectangle is routed to the EditPanel's close
        /// action. The check is skipped while that rectangle is empty.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (this._rectCloseButton != Rectangle.Empty)
            {
                if (this._rectCloseButton.Contains(e.Location))
                {
                    _EditPanel.PerformCloseClick();
                }
            }
        }

        /// <summary>
        /// A double-click inside the title rectangle triggers the same EditPanel close action as
        /// the close button.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (_rectTitle != Rectangle.Empty)
            {
                if (_rectTitle.Contains(e.Location))
                    _EditPanel.PerformCloseClick();
            }
        }

        void OnSaveClick(object sender, EventArgs e)
        {
            if (_BtnSave != null && _BtnSave.Visible)
                _EditPanel.PerformSaveClick();
        }

        void OnCloseClick(object sender, EventArgs e)
        {
            if (_BtnClose != null && _BtnClose.Visible)
                _EditPanel.PerformCloseClick();
        }

        /// <summary>
        /// Only stores the parameter; nothing is reloaded until CreateViewPanel runs.
        /// </summary>
        public void SetParameter(ViewMemoOpenParameter parameter)
        {
            _Parameter = parameter;
        }

        /// <summary>
        /// In list mode (DisplayAll) losing activation never reaches the base deactivate handling,
        /// so the list window stays open. The view-mode popup passes it on.
        /// </summary>
        protected override void OnCellNoteDeactivate(CellNoteDeactiveEventArgs e)
        {
            if (_Parameter.DisplayAll)
                return;
            base.OnCellNoteDeactivate(e);
        }

        /// <summary>
        /// When no memo items are left, the note is flagged as modified and its value emptied
        /// before the base handling runs. Listeners then see an empty value with Modified set.
        /// </summary>
        protected override void OnRaiseNoteInvisibled(CellNoteFormEventArgs e)
        {

            if (_ViewPanel.ViewItemCount == 0)
            {
                e.Modified = true;
                e.Parameter.Value = "";
            }
            base.OnRaiseNoteInvisibled(e);
        }

        /// <summary>
        /// Accepts only View and List; any other EditMode deactivates the note at once without
        /// loading data. View uses a 300x182 panel with DisplayAll false; List moves the panel to
        /// (20,30), sizes it 320x300 and sets DisplayAll true. If CreateViewPanel finds no memos
        /// for the key, the note is deactivated instead of shown. List opens through ShowDialog,
        /// View through the base Show.
        /// </summary>
        public override void Show(CellNoteFormParameter parameter)
        {
            if (parameter.EditMode == NoteEditMode.View)
            {
                _PnlView.Size = new Size(300, 182);

                this._BtnSave.Visible = false;
                this._BtnClose.Visible = false;

                // Value holds the memo key and ToString is called on it directly, so Value must
                // not be null here.
                ViewMemoOpenParameter para = new ViewMemoOpenParameter(parameter.Category,
                                                                       parameter.Company,
                                                                       parameter.Value.ToString(),
                                                                       false);
                para.EnabledEdit = parameter.EnabledEdit;

                SetParameter(para);
            }
            else if (parameter.EditMode == NoteEditMode.List)
            {
                _PnlView.Location = _PnlView.Location = new Point(20, 30);
                _PnlView.Size = new Size(320, 300);

                ViewMemoOpenParameter para = new ViewMemoOpenParameter(parameter.Category,
                                                                       parameter.Company,
                                                                       parameter.Value.ToString(),
                                                                       true);

                para.EnabledEdit = parameter.EnabledEdit;

                SetParameter(para);
            }
            else
            {
                base.OnCellNoteDeactivate(new CellNoteDeactiveEventArgs(false));
                return;
            }

            bool bRtn = CreateViewPanel();
            if (bRtn == false)
            {
                base.OnCellNoteDeactivate(new CellNoteDeactiveEventArgs(false));
            }
            else
            {
                // Button state is set only when an EditPanel exists, that is once list mode with
                // editing enabled has built one.
                if (_EditPanel != null)
                    _EditPanel.SetButtonState(parameter.EditMode);


                if (parameter.EditMode == NoteEditMode.List)
                {
                    ShowDialog(parameter);
                }
                else
                    base.Show(parameter);
            }
        }


        /// <summary>
        /// Creates the ViewPanel once and wires its three link events. Docking with Fill makes it
        /// follow _PnlView's size, so the explicit location and size set here give way to the dock
        /// layout.
        /// </summary>
        private void InitializeControl()
        {
            if (_ViewPanel == null)
            {
                _ViewPanel = new ViewPanel();

                _ViewPanel.ClickAttachFile += new ViewItemEventHandler(OnViewPanel_ClickAttachFile);
                _ViewPanel.ClickDelete += new ViewItemEventHandler(OnViewPanel_ClickDelete);
                _ViewPanel.ClickEdit += new ViewItemEventHandler(OnViewPanel_ClickEdit);


            }
            _ViewPanel.Location = new Point(0, 0);
            _ViewPanel.Size = new System.Drawing.Size(this._PnlView.Width, this._PnlView.Height);

            _ViewPanel.Dock = DockStyle.Fill;

            _ViewPanel.BackColor = Color.FromArgb(253, 253, 203);


            this._PnlView.Controls.Add(_ViewPanel);


            _ViewPanel.Paint += new PaintEventHandler(_ViewPanel_Paint);


            
        }

        /// <summary>
        /// Draws only the left, right and bottom edges. The rectangle is inset by 2 so the right
        /// and bottom lines fall inside the client area.
        /// </summary>
        void _ViewPanel_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(89, 86, 127)))
            {
                Rectangle rect3 = new Rectangle(0, 0, _ViewPanel.Width - 2, _ViewPanel.Height - 2);

                // ViewPanel 라인 그리기 ( 왼쪽 , 오른쪽 , 아래쪽 )
                e.Graphics.DrawLine(pen, rect3.Left, rect3.Top, rect3.Left, rect3.Bottom);
                e.Graphics.DrawLine(pen, rect3.Right, rect3.Top, rect3.Right, rect3.Bottom);
                e.Graphics.DrawLine(pen, rect3.Left, rect3.Bottom, rect3.Right, rect3.Bottom);                
            }            
        }

        /// <summary>
        /// Reloads the view from the grid's note table and returns false when there is no
        /// parameter. Rows whose MEMO_KEY matches are copied, highest MEMO_SEQ first, into a clone
        /// of the table. When no rows match, it clears the panel and returns false. Otherwise it
        /// fills the panel and, if editing is enabled, re-adds the EditPanel, because
        /// SetDataSource's Controls.Clear has just removed it.
        /// </summary>
        private bool CreateViewPanel()
        {
            if (_Parameter != null)
            {
                _ViewPanel.DisplayAll = _Parameter.DisplayAll;
                _ViewPanel.EnabledEdit = _Parameter.EnabledEdit;

                


                // 1. 데이터를 읽어온다.
                object[] obj = new object[5];
                // obj[4] is "1" in view mode and "0" in list mode; obj[3], the memo key, feeds the
                // filter below.
                if (_Parameter.DisplayAll == false)
                {
                    obj[0] = Melralia.Common.Forms.Global.MainFrame.LoginInfo.Language;
                    obj[1] = _Parameter.Category;
                    obj[2] = _Parameter.Company;
                    obj[3] = _Parameter.MemoKey;
                    obj[4] = "1";
                    
                }
                
                else
                {
                    obj[0] = Melralia.Common.Forms.Global.MainFrame.LoginInfo.Language;
                    obj[1] = _Parameter.Category;
                    obj[2] = _Parameter.Company;
                    obj[3] = _Parameter.MemoKey;
                    obj[4] = "0";
                    
                }


                
                // Select with no row-state argument returns current rows only, so rows deleted but
                // not yet saved are left out. The sort lists, for example, seq 3, 2, 1 from the
                // top.
                DataRow[] temp = _flex.NoteProcess.NoteDT.Select("MEMO_KEY='" + obj[3] + "'", "MEMO_SEQ DESC");
                // Clone copies only the schema; ImportRow then copies each matching row's values
                // into it.
                DataTable tbTemp = _flex.NoteProcess.NoteDT.Clone();
                foreach (DataRow dr in temp)
                {
                    tbTemp.ImportRow(dr);
                }
                // 2. ViewPanel을 그린다.
                if (tbTemp == null || tbTemp.Rows.Count == 0)
                {
                    // 2. ViewPanel을 그린다.
                    _ViewPanel.SetDataSource(tbTemp);
                    return false;
                }
                else
                {
                    // 2. ViewPanel을 그린다.
                    _ViewPanel.SetDataSource(tbTemp);

                    // AddNCreateEditPanel also requires DisplayAll, so the editor appears only in
                    // list mode with editing enabled.
                    if (_Parameter.EnabledEdit)
                        AddNCreateEditPanel();

                    return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Places the new-memo editor directly under the last item. When its 120 px height would
        /// reach past the panel's bottom, the width leaves 25 px instead of 10 for the vertical
        /// scrollbar that AutoScroll then shows. For example, with a 300 px panel and
        /// LastItemBottom 200, 200+120=320&gt;300, so the width is Width-25. The EditPanel and its
        /// event wiring are created once. Later calls reposition it, give it a fresh parameter with
        /// seq -1 and no file, and add it back.
        /// </summary>
        private void AddNCreateEditPanel()
        {
            
            if (_Parameter.DisplayAll)
            {
                int iHeight = 120;
                int iWidth = _ViewPanel.LastItemBottom + iHeight > _ViewPanel.Height ? _ViewPanel.Width - 25 : _ViewPanel.Width - 10;

                if (_EditPanel == null)
                {
                    _EditPanel = new EditPanel();
                    _EditPanel.Close += new EditorCloseEventHandler(OnEditPanel_Close);
                    _EditPanel.ClickSave += new EditorEventHandler(OnEditPanel_ClickSave);
                }

                _EditPanel.Location = new Point(5, _ViewPanel.LastItemBottom );
                EditMemoOpenParameter parameter = new EditMemoOpenParameter(_Parameter.Category, _Parameter.Company, _Parameter.MemoKey, -1, "");
                _EditPanel.SetParameter(parameter);
                int h = _ViewPanel.Height;
                _EditPanel.Size = new Size(iWidth, 120);
                
               
                
                _ViewPanel.Controls.Add(_EditPanel);

            }

        }

        /// <summary>
        /// Appends the new memo row to the shared note table, saves, then adds a matching item at
        /// the bottom of the view without reloading. MEMO_SEQ is one more than the largest seq for
        /// the same company and memo key: seqs 1 and 3 give 4. With no such rows, Compute returns
        /// DBNull and the seq starts at 1. On any exception the message box shows it and the view
        /// item is not added.
        /// </summary>
        private void OnEditPanel_ClickSave(object sender, EditorEventArgs e)
        {
            try
            {
                BizProcessMemo biz = new BizProcessMemo();

                object[] o = new object[6];

                o[0] = e.Category;
                o[1] = e.Company;
                o[2] = e.MemoKey;
                o[3] = e.Content;
                o[4] = "1";
                o[5] = Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID;
                int seq = e.MemoSeq;
                
                DataTable dt = _flex.NoteProcess.NoteDT;

                DataRow dr = dt.NewRow();
                dr["CATEGORY"] = o[0];
                dr["CO_CD"] = o[1]; 
                object m = dt.Compute("MAX(MEMO_SEQ) + 1", "CO_CD = '" + e.Company + "' AND MEMO_KEY = '" +  e.MemoKey + "'");
                if (m == null || m == DBNull.Value)
                    m = 1;
                seq = Convert.ToInt32(m);
                dr["MEMO_KEY"] = o[2];

                dr["MEMO_SEQ"] = m;
                
                dr["MEMO_CONTENT"] = o[3];
                dr["MEMO_TYPE"] = "1";

                dr["INSERT_ID"] = o[5];
                dr["INSERT_NM"] = Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserName;
                // The yyyyMMddHHmmss format matches what ViewPanel.SetDataSource parses on reload.
                dr["INSERT_DT"] = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                dt.Rows.Add(dr);
                DataRow gridDr = _flex.GetDataRow(_flex.Row);


                _flex.NoteProcess.SaveNote();

                // The item is built with the same seq written to the row, plus the login user, the
                // current time and the file info from the event.
                MemoDataItem item = new MemoDataItem(e.Category, e.Company, e.MemoKey, seq, e.Content);
                item.SetWriteInfo(Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID, Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserName, System.DateTime.Now);
                item.SetFileInfo(e.FileName, e.FileSize);


                _ViewPanel.AddNewItem(item);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// OK rebuilds the list from the note table; any other result closes the whole memo window.
        /// </summary>
        private void OnEditPanel_Close(object sender, EditorCloseEventArgs e)
        {
            if (e.DialogResult == DialogResult.OK) // 저장하고 닫았으면 EditPanel을 ViewPanel에 추가 한다.
            {
                CreateViewPanel();

            }
            else
            {
                this.Close();
            }
        }

        void OnViewPanel_ClickEdit(object sender, ViewItemEventArgs e)
        {        
            _ViewPanel.Height = _ViewPanel.Height - 100;

            // Only the memo's writer, compared by login user ID, may edit; anyone else gets a
            // message and nothing opens.
            if (e.MemoItemData.WriterID != Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID)
            {
                Melralia.Common.Forms.Global.MainFrame.ShowMessage("입력하신 사용자만 수정할 수 있습니다.");
            }
            else
            {


                // The writer gets a modal EditMemo in Update mode at this window's position,
                // preloaded with the memo's seq, file name and content. On OK the list is rebuilt
                // from the note table.
                EditMemo edit = new EditMemo();

                this.IsFormEditingMode = true;
                edit.SetFlexGrid(_flex);

                EditMemoOpenParameter para = new EditMemoOpenParameter(e.MemoItemData.Category,
                                                                       e.MemoItemData.Company,
                                                                       e.MemoItemData.MemoKey,
                                                                       e.MemoItemData.MemoSeq,
                                                                       e.MemoItemData.FileName);

                para.Content = e.MemoItemData.Content;

                edit.EditingMode = EditMemo.EditMode.Update;
                // The editor is first shown with this window's FormParameter, then given the memo
                // parameter, and finally reopened modally through ShowDialog.
                edit.Show(this.FormParameter);

                edit.SetParameter(para);
                edit.Location = this.Location;

                DialogResult rtnDialog = edit.ShowDialog();
                edit.Dispose();

                if (rtnDialog == DialogResult.OK)
                {
                    CreateViewPanel();
                }
            }
        }

        /// <summary>
        /// Only the writer may delete, and only after answering Yes to the confirmation. After the
        /// table change, the view item is removed. If no items remain, the panel is emptied and
        /// only the new-memo editor is added back; otherwise the list is rebuilt. SaveNote runs
        /// last, whether or not a row matched.
        /// </summary>
        void OnViewPanel_ClickDelete(object sender, ViewItemEventArgs e)
        {
            if (e.MemoItemData.WriterID != Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID)
            {
                Melralia.Common.Forms.Global.MainFrame.ShowMessage("입력하신 사용자만 삭제할 수 있습니다.");
            }
            else
            {
                DialogResult rtnDialog = Melralia.Common.Forms.Global.MainFrame.ShowMessage("데이터를 삭제 하시겠습니까?", "IY2");
                if (rtnDialog == DialogResult.Yes)
                {
                    object[] o = new object[4];
                    o[0] = e.MemoItemData.Category;
                    o[1] = e.MemoItemData.Company;
                    o[2] = e.MemoItemData.MemoKey;
                    o[3] = e.MemoItemData.MemoSeq;

                    DataTable dt = _flex.NoteProcess.NoteDT;
                    DataRow[] drs = dt.Select("MEMO_KEY = '"+o[2] + "' And MEMO_SEQ='"+ o[3] + "'");
                    // The row is deleted only when exactly one row matches both memo key and seq.
                    if (drs.Length == 1)
                    {
                        // Once deleted, the row is no longer returned by Select's default
                        // current-rows view, so findDrs counts only the memos left for this key.
                        drs[0].Delete();

                        DataRow gridDr = _flex.GetDataRow(_flex.Row);
                        DataRow[] findDrs = _flex.NoteProcess.NoteDT.Select("MEMO_KEY = '" + o[2] + "'");
                        // When this was the key's last memo, MEMO_CD is cleared on grid row
                        // _memoDeleteRow and a Memo/Delete CellContent event is raised for that
                        // row.
                        if (findDrs.Length == 0)
                        {
                            _flex[_flex._memoDeleteRow, "MEMO_CD"] = string.Empty;
                            CellContentEventArgs ce = new CellContentEventArgs(ContentType.Memo, CommandType.Delete,
                             _flex._memoDeleteRow, string.Empty);
                            _flex.OnCellContent(ce);
                            _flex[_flex._memoDeleteRow, "MEMO_CD"] = string.Empty;

                        }
                        else
                        {

                        }
                    }
                    _ViewPanel.RemoveViewItem(e.MemoItemData);
                    if (_ViewPanel.ViewItemCount == 0)
                    {
                        // Resets to the empty layout, with the cursor back at 5 so the editor sits
                        // at the top.
                        _ViewPanel.Controls.Clear();
                        _ViewPanel.LastItemBottom = 5;
                        AddNCreateEditPanel();
                    }
                    else
                    {
                        CreateViewPanel();
                    }

                    _flex.NoteProcess.SaveNote();
                }
            }

        }

        /// <summary>
        /// Fetches the memo's attachment through BizProcessMemo, asks for a target folder starting
        /// at C:\, writes the file there and opens the folder. The file is written only when
        /// exactly one file row comes back, but the folder is opened whenever one was chosen.
        /// Errors, including a rejected file name, end in a message box.
        /// </summary>
        private void OnViewPanel_ClickAttachFile(object sender, ViewItemEventArgs e)
        {
            try
            {                

                object[] o = new object[4];
                o[0] = e.MemoItemData.Category;
                o[1] = e.MemoItemData.Company;
                o[2] = e.MemoItemData.MemoKey;
                o[3] = e.MemoItemData.MemoSeq;

                BizProcessMemo biz = new BizProcessMemo();
                DataTable dt = biz.SelectMemoFile(o);

                string path = "C:\\";
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.SelectedPath = "C:\\";
                fbd.ShowNewFolderButton = true;

                bool selected = fbd.ShowDialog() == DialogResult.OK;
                string selectedPath = fbd.SelectedPath;
                fbd.Dispose();

                if (selected)
                {
                    path = selectedPath;

                    if (dt != null && dt.Rows.Count == 1)
                    {
                        // baseDir ends in exactly one separator, so the prefix test below cannot
                        // match a sibling folder such as C:\data2 for C:\data. GetFileName drops
                        // any directory part of the stored name. The full-path check then rejects
                        // names that resolve outside the folder or to the folder itself, such as
                        // an empty name.
                        string baseDir = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        string fileName = Path.GetFileName(dt.Rows[0]["MEMO_FILENAME"].ToString());
                        string saveFile = Path.GetFullPath(Path.Combine(baseDir, fileName));
                        if (!saveFile.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || saveFile.Length == baseDir.Length)
                            throw new IOException("Invalid attachment file name: " + dt.Rows[0]["MEMO_FILENAME"].ToString());
                        byte[] fileData = (byte[])dt.Rows[0]["MEMO_FILE"];

                        FileStream fs = null;
                        try
                        {
                            // FileMode.Create overwrites any existing file of the same name; the
                            // finally block closes the stream either way.
                            fs = new FileStream(saveFile, FileMode.Create);
                            fs.Write(fileData, 0, fileData.Length);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            if (fs != null)
                                fs.Close();
                        }
                    }
                    // Opens the chosen folder through the shell, even when no file was written.
                    Process.Start(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
