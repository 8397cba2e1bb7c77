/*
 * Adds validation, change-tracking and display helpers to a C1FlexGrid-derived grid bound through
 * the DataView _dv and the DataTable _dt. The obsolete CheckView_ methods scan data rows, while
 * the CheckRow_ methods look only at the current Row; each takes column names and an "OR"/"AND"
 * mode that decides whether one matching column or all of them make a row match. The GetChanges
 * overloads and GetDataSetForSave extract added, modified and deleted rows from _dt; columns in
 * _alDummyColumn or dummyColumns don't count when deciding whether a modified row really changed.
 * CellMove steps the selection to the next editable cell, and the checkbox helpers turn Y;N-style
 * column formats into cell check states.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Common.Controls;
using System.Data;
using System.Collections;
using System.Linq;
using System.ComponentModel;

using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid;


using Melralia.BravoVex.Erpu.Resource;

namespace Selneza.FlexGrid
{
    public partial class FlexGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        #region public 변경/체크메소드
        /// <summary>
        /// Runs the compare check, and when it reports a column, brings that column's entry control
        /// into view and focuses it. focusedControls must line up index by index with arrColName1.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckView_Compare(string[] arrColName1, string compareValue1, string compareOperator1, string[] arrColName2, string compareValue2, string compareOperator2, out int row, out string colName, string OrAnd, object[] focusedControls)
        {
            bool flag = false;
            Control control = null;
            flag = CheckView_Compare(arrColName1, compareValue1, compareOperator1, arrColName2, compareValue2, compareOperator2, out row, out colName, OrAnd);
            if (flag)
            {
                // Only names from the first list are searched, so a column reported from
                // arrColName2 makes this return false.
                for (int i = 0; i < arrColName1.Length; i++)
                {
                    if (colName == arrColName1[i])
                    {
                        control = (Control)focusedControls[i];
                        // Walks up the parent chain. The first TabPage found is made the selected
                        // tab of its parent, which must be a TabControlExt, and the walk stops
                        // early at a control whose type is named MainForm.
                        while (control != null)
                        {
                            control = control.Parent;
                            if (control == null) break;
                            if (control.GetType().Name == "TabPage")
                            {
                                ((TabControlExt)control.Parent).SelectedTab = (TabPage)control;
                                break;
                            }
                            else if (control.GetType().Name == "MainForm")
                            {
                                break;
                            }
                        }
                        ((Control)focusedControls[i]).Focus();
                        // DoEvents lets the pending tab switch and focus change be processed
                        // before returning.
                        Application.DoEvents();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks for two data rows holding the same values in every listed column, comparing
        /// case-insensitively, and returns the earlier of the two rows.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckView_HasDup(string[] arrColName, out int row)
        {
            string key;
            Dictionary<string, int> dic = new Dictionary<string, int>();
            for (int _row = this.Rows.Fixed; _row <= Rows.Count - 1; _row++)
            {
                // With a bound view only Added and Modified rows are compared, so duplicates among
                // untouched rows are not reported.
                if (_dv != null && (this.RowState(_row) == DataRowState.Unchanged || this.RowState(_row) == DataRowState.Deleted || this.RowState(_row) == DataRowState.Detached)) continue;
                key = "";
                // A separator character follows each value, so ("AB","C") and ("A","BC") build
                // different keys.
                for (int i = 0; i < arrColName.Length; i++) key += Convert.ToString(this[_row, arrColName[i]]) + "\u001F";
                if (dic.ContainsKey(key.ToUpper()))
                {
                    // Example: rows 3 and 7 hold "a","1" and "A","1". Row 7 finds the key stored
                    // by row 3, so row = 3.
                    row = (int)dic[key.ToUpper()];
                    return true;
                }
                else
                    dic[key.ToUpper()] = _row;
            }
            row = -1;
            return false;
        }


        /// <summary>
        /// Same focusing behaviour as the compare overload: the control matching the reported
        /// column is revealed in its tab and focused.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckView_HasNull(string[] arrColName, out int row, out string colName, string OrAnd, object[] focusedControls)
        {
            bool flag = false;
            Control control = null;
            flag = CheckView_HasNull(arrColName, out row, out colName, OrAnd);
            if (flag)
            {
                for (int i = 0; i < arrColName.Length; i++)
                {
                    if (colName == arrColName[i])
                    {
                        control = (Control)focusedControls[i];
                        while (control != null)
                        {
                            control = control.Parent;
                            if (control == null) break;
                            if (control.GetType().Name == "TabPage")
                            {
                                ((TabControlExt)control.Parent).SelectedTab = (TabPage)control;
                                break;
                            }
                            else if (control.GetType().Name == "MainForm")
                            {
                                break;
                            }
                        }
                        ((Control)focusedControls[i]).Focus();
                        Application.DoEvents();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Scans data rows top-down for blank cells, where null and whitespace-only text both count
        /// as blank.
        /// </summary>
        [Obsolete("대신 Verify~ 로 시작하는 속성들을 그리드 초기화시 한번만 셋팅하세요.")]
        public bool CheckView_HasNull(string[] arrColName, out int row, out string colName, string OrAnd)
        {
            int cnt = 0;
            for (int idx = Rows.Fixed; idx <= Rows.Count - 1; idx++)
            {
                // As in CheckView_HasDup, unchanged, deleted and detached rows are skipped while a
                // view is bound.
                if (_dv != null && (this.RowState(idx) == DataRowState.Unchanged || this.RowState(idx) == DataRowState.Deleted || this.RowState(idx) == DataRowState.Detached)) continue;
                cnt = 0;

                for (int i = 0; i < arrColName.Length; i++)
                {
                    if (Convert.ToString(this[idx, arrColName[i]]).Trim() == "")
                    {
                        // OR mode reports the first blank cell of the first row that has one. AND
                        // mode matches a row only when every listed column is blank, and then
                        // reports the first listed column. Example: A blank and B "x": OR returns
                        // A, AND moves on.
                        if (OrAnd.ToUpper() == "OR")
                        {
                            row = idx;
                            colName = arrColName[i];
                            return true;
                        }
                        else
                            cnt++;
                    }
                }
                if (cnt == arrColName.Length)
                {
                    row = idx;
                    colName = arrColName[0];
                    return true;
                }
            }

            row = -1;
            colName = "";
            return false;
        }


        /// <summary>
        /// Removes data rows whose listed cells are empty, under the same OR/AND rules, and returns
        /// IsDataChanged afterwards.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckView_DeleteIfNull(string[] arrColName, string OrAnd)
        {
            int cnt = 0;
            // Runs from the last row upward, so removing a row doesn't shift rows not yet visited.
            for (int idx = Rows.Count - 1; idx >= this.Rows.Fixed; idx--)
            {
                // DataView 일때 Unchanged, Deleted Row 인 경우 Continue
                if (_dv != null && (this.RowState(idx) == DataRowState.Unchanged || this.RowState(idx) == DataRowState.Deleted || this.RowState(idx) == DataRowState.Detached)) continue;
                cnt = 0;
                for (int i = 0; i < arrColName.Length; i++)
                {
                    // Cells with an invalid range are skipped and not counted, so in AND mode such
                    // a row never reaches the full count and is kept.
                    if (!GetCellRange(idx, arrColName[i]).IsValid) continue; // Merge Range 때문에 추가.

                    // Unlike CheckView_HasNull, text is not trimmed, so a cell holding a space is
                    // kept.
                    if (this[idx, arrColName[i]] == null || this[idx, arrColName[i]].ToString() == "")
                    {
                        if (OrAnd.ToUpper() == "OR")
                        {
                            // OR mode removes the row at its first empty cell and ends the inner
                            // loop. cnt stays 0, so the AND test below does not fire for a
                            // non-empty list.
                            this.Rows.Remove(idx);
                            break;
                        }
                        else
                            cnt++;
                    }
                }
                if (cnt == arrColName.Length)
                    this.Rows.Remove(idx);
            }
            return this.IsDataChanged;
        }


        /// <summary>
        /// Tests the current Row's listed columns against compareValue with compareOperator,
        /// combining the results by OR or AND.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckRow_Compare(string[] arrColName, decimal compareValue, string compareOperator, out string colName, string OrAnd)
        {
            decimal srcValue;
            int cnt = 0;
            for (int i = 0; i < arrColName.Length; i++)
            {
                // While an editor is open on the current column, its uncommitted text is used, so
                // the check sees what is being typed.
                if (this.Editor != null && arrColName[i] == base.Cols[base.Col].Name)
                    srcValue = FlexGrid.CDecimal(EditData);
                else
                    srcValue = FlexGrid.CDecimal(this[Row, arrColName[i]]);

                // Example: cell 5, compareValue 10, operator "<" gives true, and in OR mode that
                // column is returned at once.
                if (MyCompare(1, srcValue, compareValue, compareOperator))
                {
                    if (OrAnd.ToUpper() == "OR")
                    {
                        colName = arrColName[i];
                        return true;
                    }
                    else
                        cnt++;
                }
            }
            // AND succeeds only when every column passed, and it reports the first listed column.
            if (cnt == arrColName.Length)
            {
                colName = arrColName[0];
                return true;
            }
            else
            {
                colName = "";
                return false;
            }
        }


        /// <summary>
        /// String variant: ordering follows string.CompareTo, and equality uses Equals, both
        /// through MyCompare.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckRow_Compare(string[] arrColName, string compareValue, string compareOperator, out string colName, string OrAnd)
        {
            string srcValue;
            int cnt = 0;
            for (int i = 0; i < arrColName.Length; i++)
            {
                if (this.Editor != null && arrColName[i] == base.Cols[base.Col].Name)
                    srcValue = EditData;
                else
                    srcValue = this[Row, arrColName[i]].ToString();

                if (MyCompare(2, srcValue, compareValue, compareOperator))
                {
                    if (OrAnd.ToUpper() == "OR")
                    {
                        colName = arrColName[i];
                        return true;
                    }
                    else
                        cnt++;
                }
            }
            if (cnt == arrColName.Length)
            {
                colName = arrColName[0];
                return true;
            }
            else
            {
                colName = "";
                return false;
            }
        }


        /// <summary>
        /// 선택된 로우가 배열 칼럼들의 값이 같은 로우가 있는지 Check한다.
        /// DF105 명세서 소스 변경의 건 수정 2003.11.13
        /// </summary>
        /// <param name="arrColName">비교할 Column의 배열</param>
        /// <returns>True : 동일한 Row 존재 False : 동일한 로우 비존재</returns>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckRow_HasDup(string[] arrColName)
        {
            // Builds the current row's key as CheckView_HasDup does and compares it
            // case-insensitively with every other data row. No row state is skipped here, so
            // unchanged rows count too.
            string key = "";
            string strValue;
            int i = 0;
            for (; i < arrColName.Length; i++)
            {
                key += Convert.ToString(this[this.Row, arrColName[i]]) + "\u001F";
            }
            for (int _row = this.Rows.Fixed; _row <= Rows.Count - 1; _row++)
            {
                if (_row == this.Row) continue;
                strValue = "";
                for (i = 0; i < arrColName.Length; i++) strValue += Convert.ToString(this[_row, arrColName[i]]) + "\u001F";
                if (key.ToUpper() == strValue.ToUpper())
                {

                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Only an empty string after conversion counts as blank. Null converts to "", but
        /// whitespace is not trimmed.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckRow_HasNull(string[] arrColName, out string colName, string OrAnd)
        {
            int cnt = 0;
            string stVal;
            int i = 0;
            for (; i < arrColName.Length; i++)
            {
                stVal = Convert.ToString(this[Row, arrColName[i]]);
                if (stVal == "")
                {
                    if (OrAnd.ToUpper() == "OR")
                    {
                        colName = arrColName[i];
                        return true;
                    }
                    else
                        cnt++;
                }
            }
            if (cnt == arrColName.Length)
            {
                colName = arrColName[0];
                return true;
            }
            else
            {
                colName = "";
                return false;
            }
        }


        /// <summary>
        /// Removes the current Row when its listed cells are empty under the OR/AND rules, then
        /// returns IsDataChanged.
        /// </summary>
        [Obsolete("대신 그리드 초기화시에 Verify~ 메소드를 사용하세요.")]
        public bool CheckRow_DeleteIfNull(string[] arrColName, string OrAnd)
        {
            int cnt = 0;
            string stVal;
            int i = 0;
            for (; i < arrColName.Length; i++)
            {
                stVal = Convert.ToString(this[Row, arrColName[i]]);
                if (stVal == "")
                {
                    if (OrAnd.ToUpper() == "OR")
                    {
                        this.Rows.Remove(Row);
                        break;
                    }
                    else
                        cnt++;
                }
            }
            if (cnt == arrColName.Length)
                this.Rows.Remove(Row);

            return this.IsDataChanged;
        }

        /// <summary>
        /// Null when no table is bound; otherwise DataTable.GetChanges, which is itself null when
        /// no row matches.
        /// </summary>
        public System.Data.DataTable GetChanges(System.Data.DataRowState rowStates)
        {
            if (_dt == null) return null;
            return _dt.GetChanges(rowStates);
        }

        /// <summary>
        /// "U" keeps unchanged rows plus modified rows whose only differences lie in
        /// _alDummyColumn. "M" keeps modified rows with at least one difference outside those
        /// columns.
        /// </summary>
        private System.Data.DataTable GetChanges(string gubun)
        {
            System.Data.DataTable dt = null;
            int n;

            System.Data.DataTable dt2;

            if (gubun == "U")
            {
                n = 0;

                dt = _dt.GetChanges(System.Data.DataRowState.Unchanged | System.Data.DataRowState.Modified);

                if (dt == null) return null;

                // dt2 is a copy rolled back to original values. With only Unchanged and Modified
                // rows, rolling back removes nothing, so dt2 stays aligned with dt row by row.
                dt2 = dt.Copy();
                dt2.RejectChanges();

                for (int idx = dt.Rows.Count - 1; idx >= 0; idx--)
                {
                    if (dt.Rows[idx].RowState == System.Data.DataRowState.Modified)
                    {
                        n = 0;
                        for (int col = 0; col < dt.Columns.Count; col++)
                        {
                            // Values are compared as strings, so DBNull and "" count as equal.
                            // Each difference in a dummy column is taken back. Example: a row
                            // differing in one ordinary and one dummy column gives n = 1.
                            if (dt.Rows[idx][col].ToString() != dt2.Rows[idx][col].ToString())
                            {
                                n++;
                                if (_alDummyColumn != null && _alDummyColumn.Contains(dt.Columns[col].ColumnName))
                                    n--;
                            }
                        }
                        if (n != 0)
                        {
                            // Both tables lose the same index to stay aligned. The backward loop
                            // keeps removal from skipping rows.
                            dt.Rows.RemoveAt(idx);
                            dt2.Rows.RemoveAt(idx);
                        }
                    }
                }
            }
            else if (gubun == "M")
            {
                n = 0;

                dt = _dt.GetChanges(System.Data.DataRowState.Modified);
                if (dt == null) return null;

                dt2 = dt.Copy();
                dt2.RejectChanges();

                for (int idx = dt.Rows.Count - 1; idx >= 0; idx--)
                {
                    if (dt.Rows[idx].RowState == System.Data.DataRowState.Modified)
                    {
                        n = 0;
                        for (int col = 0; col < dt.Columns.Count; col++)
                        {
                            if (dt.Rows[idx][col].ToString() != dt2.Rows[idx][col].ToString())
                            {
                                n++;
                                if (_alDummyColumn != null && _alDummyColumn.Contains(dt.Columns[col].ColumnName))
                                    n--;
                            }
                        }
                        // n = 0 means every change was in dummy columns, so the row is dropped.
                        if (n == 0)
                        {
                            dt.Rows.RemoveAt(idx);
                            dt2.Rows.RemoveAt(idx);
                        }
                    }
                }
            }

            // dt is still null here only when gubun is neither "U" nor "M". Then the bound table's
            // changes are accepted and the grid is refreshed with a Reset event.
            if (dt == null)
            {
                if (_dt != null)
                {
                    _dt.AcceptChanges();
                    OnDataRefresh(new ListChangedEventArgs(ListChangedType.Reset, DataIndex(0)));
                }
                return null;
            }
            else
                return dt;
        }

        public System.Data.DataTable GetChanges()
        {
            if (_dt == null) return null;
            return _dt.GetChanges();
        }


        /// <summary>
        /// 데이타 베이스 화면상 변경건만 추출(DataTable)
        /// </summary>
        private System.Data.DataTable GetChanges(System.Data.DataTable table, IList<string> dummyColumns)
        {
            // Changes the passed table in place. A modified row is accepted, which drops it from
            // the result, when no non-dummy column differs from its original and at least one
            // column is in dummyColumns.
            if (table == null) return null;

            System.Data.DataRow[] newRows = table.Select(string.Empty, string.Empty, System.Data.DataViewRowState.ModifiedCurrent);
            System.Data.DataRow[] oldRows = table.Select(string.Empty, string.Empty, System.Data.DataViewRowState.ModifiedOriginal);

            // With no modified rows there is nothing to accept, so the plain changes are returned.
            if (newRows == null || newRows.Length == 0) return table.GetChanges();

            bool flag = true;

            for (int i = 0; i < newRows.Length; i++)
            {
                // Example: with A a dummy column and B unchanged, flag ends false and the row is
                // accepted. If B differs, flag becomes true at B and the row is kept.
                foreach (System.Data.DataColumn column in table.Columns)
                {
                    if (dummyColumns != null && dummyColumns.Contains(column.ColumnName))
                    {
                        flag = false;
                    }
                    else if (!object.Equals(newRows[i][column], newRows[i][column, System.Data.DataRowVersion.Original]))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    newRows[i].AcceptChanges();
                }
                // Reset before the next row.
                flag = true;
            }
            return table.GetChanges();
        }



        /// <summary>
        /// 데이타 베이스의 어디가 Row를 어떤 행이 바꾸었는지 필터 느낌으로 RowFilter를 건다.
        /// </summary>
        public bool IsChangedCell(int row, string colName)
        {
            if (_dv == null) return false;

            System.Data.DataTable dt = _dt.Copy();
            dt.RejectChanges();
            string compareValue = this[row, colName].ToString();
            System.Data.DataView dw = dt.DefaultView;
            if (_dv.RowFilter != "") dw.RowFilter = _dv.RowFilter;
            if (_dv.Sort != "") dw.Sort = _dv.Sort;
            // The original value comes from the DataRow behind the grid row. A row without an
            // Original version, such as an added one, gives null and always counts as changed.
            System.Data.DataRow dr = _dv[DataIndex(row)].Row;
            string oldValue = dr.HasVersion(System.Data.DataRowVersion.Original) ? dr[colName, System.Data.DataRowVersion.Original].ToString() : null;
            // Both sides are strings. Example: original 10 and cell 10 both give "10", so the cell
            // is unchanged.
            if (oldValue != compareValue)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 뷰에 바인딩된 DataTable의 Original을 Committed 시킨다.
        /// </summary>
        public void AcceptChanges()
        {
            // Unlike RejectChanges, no refresh event follows.
            if (_dt != null) _dt.AcceptChanges();
        }
        /// <summary>
        /// 뷰에 바인딩된 DataTable을 마지막으로 Commit된 상태로 롤백 시킨다.
        /// </summary>
        public void RejectChanges()
        {
            if (_dt != null)
            {
                _dt.RejectChanges();
                // The Reset event makes the grid redraw from the rolled-back data.
                OnDataRefresh(new ListChangedEventArgs(ListChangedType.Reset, DataIndex(0)));
            }
        }
        /// <summary>
        /// 바인딩된 상태의 기본 데이터테이블은 Added, Modified 된것들 중 전산 공통컬럼에 정해진 값으로 변경시킨다.
        /// </summary>
        /// <param name="dt">전달되는 DataTable</param>
        /// <param name="sabun">사번</param>
        /// <param name="date">날짜</param>
        public void SetUpdateDate(DataTable dt, string sabun, string date)
        {
            // Only Added and Modified rows are stamped, and audit columns missing from the table
            // are skipped. Example: a Modified row gets ID_UPDATE = sabun and DTS_UPDATE = date,
            // and its insert columns are left alone.
            if (dt == null || dt.Rows.Count <= 0) return;

            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    // Stamping keeps the row state: Added stays Added and Modified stays Modified.
                    row.BeginEdit();
                    if (dt.Columns["ID_INSERT"] != null) row["ID_INSERT"] = sabun;
                    if (dt.Columns["DTS_INSERT"] != null) row["DTS_INSERT"] = date;
                    row.EndEdit();
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    row.BeginEdit();
                    if (dt.Columns["ID_UPDATE"] != null) row["ID_UPDATE"] = sabun;
                    if (dt.Columns["DTS_UPDATE"] != null) row["DTS_UPDATE"] = date;
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// 바인딩된 상태의 기본 데이터테이블이 Added상태인것에는 Added, Modified상태인것은 Modified로 나누어 값을 변경해 준다. 
        /// </summary>
        /// <param name="dt">전달되는 DataTable</param>
        /// <param name="rowState">변경할 행 상태</param>
        /// <param name="colName">컬럼명</param>
        /// <param name="value">값</param>
        public void SetUpdateColumn(DataTable dt, System.Data.DataRowState rowState, string colName, string value)
        {
            // Sets colName on every row whose state equals rowState. Only Added and Modified are
            // handled; any other state changes nothing. colName must exist, since the DataRow
            // indexer throws for an unknown column.
            if (dt == null || dt.Rows.Count <= 0) return;

            DataRow row;

            if (rowState == System.Data.DataRowState.Added)
            {
                foreach (var item in dt.Rows)
                {
                    row = (DataRow)item;
                    if (row.RowState == System.Data.DataRowState.Added)
                    {
                        row[colName] = value;
                    }
                }
            }
            else if (rowState == System.Data.DataRowState.Modified)
            {
                foreach (var item in dt.Rows)
                {
                    row = (DataRow)item;
                    if (row.RowState == System.Data.DataRowState.Modified)
                    {
                        row[colName] = value;
                    }
                }
            }
        }

        /// <summary>
        /// 현재 행에 연결된 실제 DataTable의 DataRow를 반환시킴
        /// </summary>
        /// <param name="row">행</param>
        /// <returns>DataRow</returns>
        public DataRow GetDataRow(int row)
        {
            // Throws instead of returning null when no DataView is bound.
            if (_dv == null)
            {
                throw new Exception("DataView 가 Null 입니다.");
            }
            else
            {
                return _dv[DataIndex(row)].Row;
            }
        }

        public bool IsChangedRow(int row)
        {
            // Any state other than Unchanged counts, so added and deleted rows are reported as
            // changed too.
            if (_dv[Rows[row].DataIndex].Row.RowState != System.Data.DataRowState.Unchanged) return true;
            return false;
        }
        /// <summary>
        /// 해당 행의 Detached, Added 된 로우 여부
        /// </summary>
        /// <param name="Row">확인하고자 하는 로우</param>
        /// <param name="ContainDetached">Detached 포함여부</param>
        /// <returns></returns>
        public bool IsAddedRow(int row, bool ContainDetached)
        {
            if (Rows[row].IsNode) return false; // Ex. 메뉴 레벨그리드의 경우 상위레벨의 행일때
            System.Data.DataRowState state;
            // ContainDetached decides whether detached rows also count as added.
            if (ContainDetached == true)
            {
                state = RowState(row);
                if (state == System.Data.DataRowState.Detached || state == System.Data.DataRowState.Added) return true;
                return false;
            }
            else
            {
                if (RowState(row) == System.Data.DataRowState.Added) return true;
                return false;
            }
        }

        public bool IsModifiedRow(int row)
        {
            if (this.RowState(row) == DataRowState.Modified) return true;
            return false;
        }

        public bool IsDeletedRow(int row)
        {
            if (this.RowState(row) == DataRowState.Deleted) return true;
            return false;
        }

        /// <summary>
        /// Sets RowFilter to an equality test of the first column against a fixed literal, quoted
        /// for string columns and numeric otherwise. The filter is reassigned only when it differs,
        /// which avoids refiltering again.
        /// </summary>
        public void EmptyRowFilter()
        {
            if (_dv == null) return;

            System.Data.DataColumn col = _dt.Columns[0];
            if (col.DataType == typeof(System.String))
            {
                if (DataView.RowFilter != col.ColumnName + "= '!@#$*&^%'")
                {
                    DataView.RowFilter = col.ColumnName + "= '!@#$*&^%'";
                }
            }
            else
            {
                if (DataView.RowFilter != col.ColumnName + "= -091919191919")
                {
                    DataView.RowFilter = col.ColumnName + "= -091919191919";
                }
            }
        }

        /// <summary>
        /// 저장을 위한 DataSet. Attach된 DataTable의 변경사항을 보고 Added, Modified, Deleted순으로 정리함.
        /// 현재 데이타베이스에서 Deleted는 DataSet에 해당 데이터베이스를 별도로 읽는 것을 고려해야 한다.
        /// </summary>
        /// <returns>변경사항별 정리된 DataSet</returns>
        public DataSet GetDataSetForSave()
        {
            // INSERT and UPDATE tables are added only when such rows exist. DELETE is always
            // added, even when empty.
            var ds = new System.Data.DataSet();
            var dt = _dt.GetChanges(DataRowState.Added);

            if (dt != null)
            {
                dt.TableName = "INSERT";
                ds.Tables.Add(dt);
            }

            dt = _dt.GetChanges(DataRowState.Modified);

            if (dt != null)
            {
                dt.TableName = "UPDATE";
                ds.Tables.Add(dt);
            }

            // Deleted rows can't be read through their current version. A copy viewed with
            // RowStateFilter Deleted exposes their original values, which are copied into new rows
            // of the clone.
            dt = _dt.Copy();
            var dt2 = _dt.Clone();
            dt2.TableName = "DELETE";
            var dv = dt.DefaultView;
            dv.RowStateFilter = DataViewRowState.Deleted;

            for (int i = 0; i < dv.Count; i++)
            {
                DataRow rowAdd = dt2.NewRow();
                for (int j = 0; j < dt2.Columns.Count; j++)
                {
                    rowAdd[j] = dv[i][j];
                }
                // The copies are new rows, so in DELETE they carry the Added state.
                dt2.Rows.Add(rowAdd);
            }
            ds.Tables.Add(dt2);
            return ds;
        }


        /// <summary>
        /// Flips a column's sort direction; string columns ignore case. Any state other than
        /// exactly ascending starts a new ascending sort.
        /// </summary>
        private void MySort(int col)
        {
            if (Cols[col].DataType == typeof(String))
            {
                if (Cols[col].Sort == (C1.Win.C1FlexGrid.SortFlags.Ascending | C1.Win.C1FlexGrid.SortFlags.IgnoreCase))
                    Sort(C1.Win.C1FlexGrid.SortFlags.Descending | C1.Win.C1FlexGrid.SortFlags.IgnoreCase, col);
                else
                    Sort(C1.Win.C1FlexGrid.SortFlags.Ascending | C1.Win.C1FlexGrid.SortFlags.IgnoreCase, col);
            }
            else
            {			//DataType == Decimal
                if (Cols[col].Sort == C1.Win.C1FlexGrid.SortFlags.Ascending)
                    Sort(C1.Win.C1FlexGrid.SortFlags.Descending, col);
                else
                    Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, col);
            }

        }


        /// <summary>
        /// gubun 1 compares decimals and gubun 2 compares strings. Any other gubun returns false,
        /// and an unknown operator throws.
        /// </summary>
        private bool MyCompare(int gubun, object srcValue, object tarValue, string compareOperator)
        {
            if (gubun == 1)
            {
                // Unboxing needs a boxed decimal, which the decimal CheckRow_Compare overload
                // supplies.
                decimal srcVal = (decimal)srcValue;
                decimal tarVal = (decimal)tarValue;

                switch (compareOperator)
                {
                    case ">":
                        if (srcVal > tarVal)
                            return true;
                        break;
                    case ">=":
                        if (srcVal >= tarVal)
                            return true;
                        break;
                    case "<":
                        if (srcVal < tarVal)
                            return true;
                        break;
                    case "<=":
                        if (srcVal <= tarVal)
                            return true;
                        break;
                    case "==":
                        if (srcVal == tarVal)
                            return true;
                        break;
                    case "!=":
                        if (srcVal != tarVal)
                            return true;
                        break;
                    default:
                        throw new Exception("Invalid Operator");

                }
            }
            else if (gubun == 2)
            {
                string srcVal = (string)srcValue;
                string tarVal = (string)tarValue;

                switch (compareOperator)
                {
                    case ">":
                        // Ordering uses culture-sensitive CompareTo, while == and != use ordinal
                        // Equals.
                        if (srcVal.CompareTo(tarVal) > 0)
                            return true;
                        break;
                    case ">=":
                        if (srcVal.CompareTo(tarVal) >= 0)
                            return true;
                        break;
                    case "<":
                        if (srcVal.CompareTo(tarVal) < 0)
                            return true;
                        break;
                    case "<=":
                        if (srcVal.CompareTo(tarVal) <= 0)
                            return true;
                        break;
                    case "==":
                        if (srcVal.Equals(tarVal))
                            return true;
                        break;
                    case "!=":
                        if (!srcVal.Equals(tarVal))
                            return true;
                        break;
                    default:
                        throw new Exception("Invalid Operator");

                }
            }
            return false;
        }

        /// <summary>
        /// Numbers column 0. Passing -1 renumbers every data row; any other row gets one more than
        /// the row above it.
        /// </summary>
        public void ResetNumbering(int row)
        {
            if (row == -1)
            {
                // Clearing starts at the first row whose column 0 holds 1, searching from the
                // first data row.
                int row_StartNumber = this.FindRow(1, Rows.Fixed, 0, false); // 노드열인 있을까봐 StartPosition은 그리드 헤더 바로밑에 Row로 한다.
                if (row_StartNumber != -1) this.Clear(ClearFlags.Content, row_StartNumber, 0, Rows.Count - 1, 0);
                // Nothing is left to number when only fixed rows remain.
                if (Rows.Count == Rows.Fixed) return;
                // If no row holds 1, clearing starts at the first data row instead.
                if (row_StartNumber == -1) Clear(ClearFlags.Content, Rows.Fixed, 0, Rows.Count - 1, 0);

                int number = 1;
                // Node rows are skipped and left blank, and numbering continues across them.
                // Example: data, node, data gives 1, blank, 2.
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                    if (!Rows[i].IsNode)
                        base[i, 0] = number++;
            }
            else
            {
                if (Rows[row].IsNode) return;
                int number = 0;
                try
                {
                    // Example: a previous row holding 4 gives 5. Null, or a value that isn't a
                    // boxed int, leaves 0 and gives 1.
                    if (this[row - 1, 0] != null)
                        number = (int)this[row - 1, 0];
                }
                catch { } // 합계 등 숫자가 아닐때 에러방지
                if (number == 0)
                    this[row, 0] = 1;
                else
                    this[row, 0] = number + 1;
            }
        }

        /// <summary>
        /// Moves the selection from (row, col) to the next visible editable cell. Right wraps to
        /// the next row; Left wraps to the previous row's last column; RightLeft tries rightward,
        /// then leftward on the same row, and never wraps.
        /// </summary>
        private void CellMove(CellMoveEnum dir, int row, int col)
        {
            bool flag = false;



            bool CheckExcelMode = false;
            // On an added or detached row of a bound grid with _NewRowEditable set, any column not
            // named in _alEditExceptCol qualifies, whatever its AllowEditing says.
            if (_dv != null && _NewRowEditable)
            {
                if (this.IsAddedRow(row, true)) CheckExcelMode = true;
            }

            int i;
            switch (dir)
            {
                case CellMoveEnum.MoveRight:
                    i = col;
                    while (i < base.Cols.Count) // Editable Column 찾기.
                    {
                        // Hidden and zero-width columns are passed over. Outside new-row mode, a
                        // shown column qualifies when _gridAllowEditing is false; otherwise its
                        // AllowEditing must be true.
                        if (!base.Cols[i].Visible) { i++; continue; }
                        if (base.Cols[i].Width == 0) { i++; continue; }

                        if (CheckExcelMode)
                        {
                            if (!_alEditExceptCol.Contains(base.Cols[i].Name))
                            {
                                flag = true;
                                break;
                            }
                        }
                        else if (!_gridAllowEditing || (null != base.Cols[i] && base.Cols[i].AllowEditing))
                        {
                            flag = true;
                            break;
                        }
                        i++;
                    }

                    if (flag)
                    {
                        this.Select(row, i);
                    }
                    else
                    {
                        // On the last row the selection stays where it was.
                        if (row < this.Rows.Count - 1)
                        {
                            // Scrolls back to the first scrollable column before wrapping.
                            base.LeftCol = base.Cols.Fixed;
                            bool _flag = false;
                            // The next row is tried only if some visible column qualifies at all,
                            // judged by this row's mode. The recursive call searches that row from
                            // Cols.Fixed and may wrap again.
                            for (int j = base.Cols.Fixed; j < base.Cols.Count; j++)
                            {
                                if (!base.Cols[j].Visible) continue;

                                if (CheckExcelMode)
                                {
                                    if (!_alEditExceptCol.Contains(base.Cols[j].Name))
                                    {
                                        _flag = true;
                                        break;
                                    }
                                }
                                else if (!_gridAllowEditing || (null != base.Cols[j] && base.Cols[j].AllowEditing))
                                {
                                    _flag = true;
                                    break;
                                }
                            }
                            if (_flag) this.CellMove(CellMoveEnum.MoveRight, row + 1, base.Cols.Fixed);
                        }
                    }
                    break;
                case CellMoveEnum.MoveLeft:
                    i = col;
                    // There is no new-row exception here: only visibility, width, AllowEditing and
                    // _gridAllowEditing decide.
                    while (i >= base.Cols.Fixed)
                    {
                        if (!base.Cols[i].Visible) { i--; continue; }
                        if (base.Cols[i].Width == 0) { i--; continue; }

                        if (!_gridAllowEditing || (null != base.Cols[i] && base.Cols[i].AllowEditing))
                        {
                            flag = true;
                            break;
                        }

                        i--;
                    }

                    if (flag)
                    {
                        this.Select(row, i);
                    }
                    else
                    {
                        // Wrapping stops at the first data row.
                        if (row > this.Rows.Fixed)
                            this.CellMove(CellMoveEnum.MoveLeft, row - 1, base.Cols.Count - 1);
                    }
                    break;
                case CellMoveEnum.MoveRightLeft:
                    i = col;

                    // Unlike MoveRight, zero-width columns are not skipped in either direction.
                    while (i < base.Cols.Count)  // Editable Column 찾기.
                    {
                        if (!base.Cols[i].Visible) { i++; continue; }
                        if (CheckExcelMode)
                        {
                            if (!_alEditExceptCol.Contains(base.Cols[i].Name))
                            {
                                flag = true;
                                break;
                            }
                        }
                        else if (!_gridAllowEditing || (null != base.Cols[i] && base.Cols[i].AllowEditing))
                        {
                            flag = true;
                            break;
                        }
                        i++;
                    }

                    if (flag)
                    {
                        this.Select(row, i);
                    }
                    else
                    {
                        i = col;
                        while (i >= base.Cols.Fixed)
                        {
                            if (!base.Cols[i].Visible) { i--; continue; }
                            if (CheckExcelMode)
                            {
                                if (!_alEditExceptCol.Contains(base.Cols[i].Name))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (!_gridAllowEditing || (null != base.Cols[i] && base.Cols[i].AllowEditing))
                            {
                                flag = true;
                                break;
                            }
                            i--;
                        }
                        if (flag)
                        {
                            this.Select(row, i);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the checked and unchecked value tables from column formats, reusing them after
        /// the first call. It must run before IsCheckBoxColumn, which reads _htColChecked.
        /// </summary>
        private void CheckCheckBoxColumn()
        {
            if (_htColChecked == null)
            {
                _htColChecked = new Hashtable();
                _htColUnChecked = new Hashtable();
            }
            else
            {
                _htColChecked.Clear();
                _htColUnChecked.Clear();
            }
            string fm = "";
            foreach (C1.Win.C1FlexGrid.Column col in this.Cols)
            {
                fm = col.Format.ToUpper();
                if (fm != null && fm != "")
                {
                    // The format is matched case-insensitively, but the stored values keep the
                    // format's own casing. Example: "y;n" matches and stores "y" as checked and
                    // "n" as unchecked.
                    if (fm == "Y;N" || fm == "YES;NO" || fm == "0;1" || fm == "1;0" || fm == "T;F")
                    {
                        col.ImageAndText = false;
                        _htColChecked.Add(col.Name, col.Format.Split(';')[0]);
                        _htColUnChecked.Add(col.Name, col.Format.Split(';')[1]);
                    }
                }
            }

        }

        private bool IsCheckBoxColumn(string columnName)
        {
            if (_htColChecked.ContainsKey(columnName)) return true;

            return false;
        }


        /// <summary>
        /// Sets check states from the stored checked value. pRow -1 updates every data row; any
        /// other value updates just that row. The match is case-sensitive, and null counts as "".
        /// Example: format "Y;N" with cell "y" gives Unchecked.
        /// </summary>
        private void DisplayCheckBoxColumn(int pRow)
        {
            string val = null;
            if (_htColChecked != null && _htColChecked.Count > 0)
            {
                if (pRow == -1)
                {
                    foreach (C1.Win.C1FlexGrid.Column col in this.Cols)
                    {
                        if (_htColChecked.ContainsKey(col.Name))
                        {
                            for (int _row = this.Rows.Fixed; _row < this.Rows.Count; _row++)
                            {
                                val = this.GetData(_row, col.Name) == null ? "" : this.GetData(_row, col.Name).ToString();
                                if (val == _htColChecked[col.Name].ToString())
                                    SetCellCheck(_row, col.Index, CheckEnum.Checked);
                                else
                                    SetCellCheck(_row, col.Index, CheckEnum.Unchecked);
                            }
                        }
                    }
                }
                else
                {
                    foreach (C1.Win.C1FlexGrid.Column col in this.Cols)
                    {
                        if (_htColChecked.ContainsKey(col.Name))
                        {
                            val = this.GetData(pRow, col.Name) == null ? "" : this.GetData(pRow, col.Name).ToString();
                            if (val == _htColChecked[col.Name].ToString())
                                SetCellCheck(pRow, col.Index, CheckEnum.Checked);
                            else
                                SetCellCheck(pRow, col.Index, CheckEnum.Unchecked);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates SumStyle on first use. Colors and alignment are set only at creation, and only
        /// when GridStyle isn't None, so later GridStyle changes don't recolor the style.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle GetSumStyle()
        {
            C1.Win.C1FlexGrid.CellStyle sum = this.Styles["SumStyle"];

            if (sum == null)
            {
                sum = this.Styles.Add("SumStyle");
                if (!GridStyle.Equals(GridStyleEnum.None))
                {
                    sum.BackColor = GridColor.SumBackColor;
                    sum.ForeColor = GridColor.SumForeColor;
                    sum.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightBottom;
                }
            }

            return sum;
        }

        #endregion
    }
}
