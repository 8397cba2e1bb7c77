/*
 * Builds the grid's right-click menu, shows it, and carries out its commands. Releasing the right
 * button on a data cell first selects that cell, then shows a fresh menu from CreateGridMenu, so
 * commands that read Row and Col act on the clicked cell. Each item's handler goes through Run,
 * which turns any exception into a message box. The helpers behind the items change the filter,
 * column visibility or DataView sort order, or open note and memo windows placed over the current
 * cell using GetCellRect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Selneza.FlexGrid.Automation;
using Selneza.FlexGrid.ContextMenu;
using Selneza.FlexGrid.Forms;
using Selneza.FlexGrid.Note;
using Selneza.FlexGrid.Note.HistoryMemo;
using Selneza.FlexGrid.Note.SimpleMemo;
using Selneza.FlexGrid.Options;
using Selneza.FlexGrid.Print;
using Selneza.FlexGrid.UserInfo;

namespace Selneza.FlexGrid
{
    public partial class FlexGrid
    {
        #region 컨텍스트 메뉴
        /// <summary>
        /// 셀에서 오른쪽 단추를 놓으면 그리드 메뉴를 띄운다 (HasMyMenu 이면 화면이 자기 메뉴를 쓴다).
        /// </summary>
        private void OnMouseUpMenu(object sender, MouseEventArgs e)
        {
            // Only the right button opens this menu. When HasMyMenu is set, the grid leaves right
            // clicks to the hosting screen's own menu.
            if (e.Button != MouseButtons.Right || HasMyMenu) return;
            HitTestInfo hit = HitTest(e.X, e.Y);
            // Clicks on headers, empty area or any fixed row are ignored, so only cells at or
            // below Rows.Fixed get the menu.
            if (hit.Type != HitTestTypeEnum.Cell || hit.Row < Rows.Fixed) return;
            // Selecting first matters because every command reads Row and Col. Without it, a
            // command would act on the cell that was selected before the click.
            Select(hit.Row, hit.Column);
            CreateGridMenu().Show(this, e.Location);
        }

        /// <summary>
        /// A new menu is built on every call, so the XLFORM and DEBUG entries follow UseXlFormPrint
        /// and UseDebugView as they are when the menu opens. Items appear in the order added, in
        /// groups split by separators.
        /// </summary>
        internal GridContextMenuStrip CreateGridMenu()
        {
            GridContextMenuStrip menu = new GridContextMenuStrip();
            // Find and filter open modeless windows owned by the containing form, so the grid
            // stays usable while they are open.
            menu.CreateMenuItem("FIND", "찾기", null, delegate { Run(delegate { new frmFind(this).Show(FindForm()); }); });
            menu.CreateMenuItem("FILTER", "필터", null, delegate { Run(delegate { new frmFiltering(this).Show(FindForm()); }); });
            menu.CreateMenuItem("FILTER_CLEAR", "필터 해제", null, delegate { Run(ClearFilter); });
            menu.CreateMenuItem("HIDDEN", "컬럼 숨기기/보이기", null, delegate { Run(ShowHidden); });
            menu.CreateMenuItem("SORTLIST", "정렬 목록", null, delegate { Run(ShowSortList); });
            // Modal windows are wrapped in using, so they are disposed as soon as ShowDialog
            // returns.
            menu.CreateMenuItem("SUBTOTAL", "정렬 및 소계", null, delegate { Run(delegate { using (SubTotalAdmin frm = new SubTotalAdmin(this)) frm.ShowDialog(this); }); });
            menu.CreateMenuSeperator(null);
            menu.CreateMenuItem("NOTE", "셀 메모", null, delegate { Run(ShowCellNote); });
            menu.CreateMenuItem("MEMO", "메모 이력", null, delegate { Run(delegate { ShowMemo(NoteEditMode.View); }); });
            menu.CreateMenuItem("MEMO_ADD", "메모 추가", null, delegate { Run(delegate { ShowMemo(NoteEditMode.Edit); }); });
            menu.CreateMenuItem("MEMO_LIST", "메모 목록", null, delegate { Run(delegate { using (ListMemo frm = new ListMemo(this)) frm.ShowDialog(this); }); });
            menu.CreateMenuItem("CHECKPEN", "체크펜", null, delegate { Run(delegate { _checkPenHandler.SetCheckPen(this, Row, Col); }); });
            menu.CreateMenuItem("USERINFO", "입력자 정보", null, delegate { Run(delegate { new UserInfoProcessHandler().ShowUserInfo(this); }); });
            menu.CreateMenuSeperator(null);
            // The export entries are collected on this item, which AddPopup then attaches to the
            // menu as a submenu.
            ToolStripMenuItem export = new ToolStripMenuItem("내보내기");
            menu.CreateMenuItem(export, "EXCEL", "엑셀", null, delegate { Run(delegate { DataControlProcess.ExportToExcel(this, false, true); }); });
            menu.CreateMenuItem(export, "CSV", "CSV", null, delegate { Run(delegate { DataControlProcess.ExportToCSV(this); }); });
            menu.CreateMenuItem(export, "TEXT", "텍스트", null, delegate { Run(delegate { DataControlProcess.ExportToText(this); }); });
            menu.CreateMenuItem(export, "USERDEFINE", "사용자 정의", null, delegate { Run(delegate { DataControlProcess.ShowUserDefineDlg(this); }); });
            if (UseXlFormPrint)
                menu.CreateMenuItem(export, "XLFORM", "엑셀 서식출력", null, delegate { Run(delegate { using (frmXLCaptionSelect frm = new frmXLCaptionSelect(this)) frm.ShowDialog(this); }); });
            menu.AddPopup(export);
            menu.CreateMenuItem("PRINT", "인쇄 미리보기", null, delegate { Run(delegate { FlexGridPrinter.DoPrint(this); }); });
            if (UseDebugView)
                menu.CreateMenuItem("DEBUG", "디버그", null, delegate { Run(delegate { new frmDebug(this, _alDummyColumn).Show(FindForm()); }); });
            return menu;
        }

        /// <summary>
        /// Shows any exception's message in a box captioned with the grid's Text, so a failing
        /// command doesn't escape the menu click handler.
        /// </summary>
        private void Run(MethodInvoker job)
        {
            try
            {
                job();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// The filter flags and the remembered filter column are reset along with RowFilter, so the
        /// grid no longer reports an active filter, and the empty filter shows every row again.
        /// </summary>
        private void ClearFilter()
        {
            IsDataFilterByFlex = false;
            IsOpenFrmFilter = false;
            FilterProcess.FilterColumnName = null;
            RowFilter = string.Empty;
        }

        private void ShowHidden()
        {
            using (frmHidden frm = new frmHidden(this))
            {
                // A cancelled dialog changes nothing.
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                // Names from the dialog that match no column are skipped rather than throwing.
                foreach (KeyValuePair<string, bool> col in frm.ColNames)
                    if (Cols[col.Key] != null) Cols[col.Key].Visible = col.Value;
            }
        }

        /// <summary>
        /// 정렬 목록 창에서 고른 컬럼들로 DataView 를 정렬한다 (창은 머리글 글자를 돌려주므로
        /// 창이 읽은 머리글 행에서 같은 글자의 보이는 컬럼 이름으로 바꾼다).
        /// </summary>
        private void ShowSortList()
        {
            using (frmSortList frm = new frmSortList(this, MouseCol))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                // The choices are saved on the grid before the form is disposed, and they are kept
                // even when no DataView is bound.
                ListSortingColumn = frm.getSortingList;
                SortListStyle = frm.sortStyle;
            }
            if (_dv == null) return;
            List<string> sorts = new List<string>();
            // Picks the header row the captions are read from. Example: with Rows.Fixed = 2 and
            // sums at the top, (2 - 1) - 1 = 0, the row above the sum row; otherwise it is 2 - 1 =
            // 1.
            int header = (SumPosition == SumPositionEnum.Top ? Rows.Fixed - 1 : Rows.Fixed) - 1;
            // Each caption maps to the first visible column whose header text equals it, and
            // captions with no match are dropped. Every column gets the same direction, ASC when
            // SortListStyle is true.
            if (ListSortingColumn != null)
                foreach (string caption in ListSortingColumn)
                    for (int c = Cols.Fixed; c < Cols.Count; c++)
                        if (Cols[c].Visible && caption == Convert.ToString(this[header, c])) { sorts.Add(Cols[c].Name + (SortListStyle ? " ASC" : " DESC")); break; }
            // Example: captions resolving to columns A and B with SortListStyle false give "A
            // DESC, B DESC". An empty list gives an empty Sort, which removes the sort order.
            _dv.Sort = string.Join(", ", sorts.ToArray());
        }

        /// <summary>
        /// Editing is allowed only when the note grant type is Edit, whatever mode is requested.
        /// </summary>
        private CellNoteFormParameter CreateNoteParameter(NoteEditMode mode)
        {
            CellNoteFormParameter param = new CellNoteFormParameter();
            param.Category = _cellNoteInfo.CategoryID;
            param.Company = Melralia.Common.Forms.Global.MainFrame == null ? "" : Melralia.Common.Forms.Global.MainFrame.LoginInfo.CompanyCode;
            param.EditMode = mode;
            param.EnabledEdit = _cellNoteInfo.NoteGrantType == NoteGrantType.Edit;
            // The current cell's rectangle is turned into screen coordinates so the window can be
            // placed over that cell.
            param.CellRectangle = RectangleToScreen(GetCellRect(Row, Col));
            return param;
        }

        /// <summary>
        /// 셀 글자를 간단 메모 창에서 고친다.
        /// </summary>
        private void ShowCellNote()
        {
            CellNoteFormParameter param = CreateNoteParameter(NoteEditMode.Edit);
            // Row and column are copied into locals so the callback writes back to the cell that
            // was shown, even if the selection moves while the note is open.
            int row = Row, col = Col;
            param.Value = this[row, col] == null ? "" : this[row, col].ToString();
            CellNote note = new CellNote();
            note.SetFlexGrid(this);
            note.NoteInvisibled += delegate(object sender, Note.Events.CellNoteFormEventArgs e)
            {
                // The cell is written only when the note reports a change, so closing without
                // edits leaves both the value and the row state untouched.
                if (e.Modified) this[row, col] = e.Parameter.Value;
            };
            note.Show(param);
        }

        /// <summary>
        /// 메모 컬럼(DBColumnNameForDefaultNote)의 메모 키로 메모 이력을 보거나 추가한다.
        /// </summary>
        private void ShowMemo(NoteEditMode mode)
        {
            CellNoteFormParameter param = CreateNoteParameter(mode);
            string col = _cellNoteInfo.DBColumnNameForDefaultNote;
            // The memo key is empty when the configured column is missing from the grid or its
            // cell is null.
            param.Value = Cols[col] == null || this[Row, col] == null ? "" : this[Row, col].ToString();
            _memoDeleteRow = Row;
            // Edit mode opens EditMemo and any other mode opens ViewMemo. Both are set up through
            // HistoryMemoBase.
            Note.HistoryMemo.Forms.HistoryMemoBase memo = mode == NoteEditMode.Edit ? (Note.HistoryMemo.Forms.HistoryMemoBase)new EditMemo() : new ViewMemo();
            memo.SetFlexGrid(this);
            memo.Show(param);
        }

        /// <summary>
        /// Adds up the display widths of all columns before col and the display heights of all rows
        /// before row, fixed ones included. Example: columns 0 and 1 at 40 and 100 pixels put
        /// column 2 at x = 140.
        /// </summary>
        private Rectangle GetCellRect(int row, int col)
        {
            int x = 0, y = 0;
            for (int c = 0; c < col && c < Cols.Count; c++) x += Cols[c].WidthDisplay;
            for (int r = 0; r < row && r < Rows.Count; r++) y += Rows[r].HeightDisplay;
            return new Rectangle(x, y, Cols[col].WidthDisplay, Rows[row].HeightDisplay);
        }
        #endregion
    }
}
