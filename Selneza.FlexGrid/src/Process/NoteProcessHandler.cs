/*
 * Holds the history memos of one grid (NoteDT) and saves their changes through BizProcessMemo.
 */
using System.Data;
using Selneza.FlexGrid.Note.HistoryMemo.Data;

namespace Selneza.FlexGrid
{
    /// <summary>
    /// The memo table is kept in memory between LoadNote and SaveNote, and the row state of each
    /// row decides what SaveNote sends, so callers edit NoteDT rows in place and do not call
    /// AcceptChanges themselves.
    /// </summary>
    internal class NoteProcessHandler
    {
        private DataTable _noteDT;

        internal bool IsInsertNote { get; set; }

        internal DataTable NoteDT
        {
            get
            {
                // The table is built on first read, so rows can be added before any LoadNote;
                // every column but MEMO_SEQ is a string column.
                if (_noteDT == null)
                {
                    _noteDT = new DataTable("MEMO");
                    foreach (string col in new string[] { "CATEGORY", "CO_CD", "MEMO_KEY", "MEMO_CONTENT", "MEMO_TYPE", "INSERT_ID", "INSERT_NM", "INSERT_DT", "MEMO_FILENAME" })
                        _noteDT.Columns.Add(col);
                    _noteDT.Columns.Add("MEMO_SEQ", typeof(int));
                }
                return _noteDT;
            }
            set { _noteDT = value; }
        }

        /// <summary>
        /// 분류의 메모를 모두 읽는다 (UP_COMMON_SYS_SMEMO_S_CATEGORY).
        /// </summary>
        internal void LoadNote(string category, string company)
        {
            DataTable dt = new BizProcessMemo().SelectMemoListForCategory(new object[] { category, company });
            // A null result keeps the current table, including any rows not yet saved.
            if (dt != null) _noteDT = dt;
        }

        /// <summary>
        /// 추가/수정/삭제된 메모를 UP_COMMON_SYS_SMEMO_I/_U/_D 로 저장한다.
        /// </summary>
        internal void SaveNote()
        {
            BizProcessMemo biz = new BizProcessMemo();
            foreach (DataRow dr in NoteDT.Rows)
            {
                // Added rows are inserted without MEMO_SEQ; Modified rows are updated by MEMO_SEQ;
                // Deleted rows are read through their Original version, because reading the
                // current values of a deleted row throws. Unchanged rows are skipped.
                if (dr.RowState == DataRowState.Added)
                    biz.InsertMemo(new object[] { dr["CATEGORY"], dr["CO_CD"], dr["MEMO_KEY"], dr["MEMO_CONTENT"], dr["MEMO_TYPE"], dr["INSERT_ID"] });
                else if (dr.RowState == DataRowState.Modified)
                    biz.UpdateMemo(new object[] { dr["CATEGORY"], dr["CO_CD"], dr["MEMO_KEY"], dr["MEMO_SEQ"], dr["MEMO_CONTENT"], dr["MEMO_TYPE"], dr["INSERT_ID"] });
                else if (dr.RowState == DataRowState.Deleted)
                    biz.DeleteMemo(new object[] { dr["CATEGORY", DataRowVersion.Original], dr["CO_CD", DataRowVersion.Original], dr["MEMO_KEY", DataRowVersion.Original], dr["MEMO_SEQ", DataRowVersion.Original] });
            }
            // This clears the pending states only after every call has returned, so a second
            // SaveNote sends nothing again. If a call throws, this line is not reached, and both
            // the row states and IsInsertNote stay as they were.
            NoteDT.AcceptChanges();
            IsInsertNote = false;
        }
    }
}
