/*
 * Gives the grid its data side. Columns are defined in order with SetCol between BeginSetting and
 * EndSetting; then Binding attaches a DataTable or DataView and hides any column that was not
 * defined. Binding and RowFilter clear _isBindingEnd while they run, so OnDataRefresh holds back
 * the sum row, and then AddFinished redraws the check boxes and the sum. GetTableFromGrid copies
 * the grid's contents into a new table for the export managers. Check_Verify and CheckView_Compare
 * scan the added or modified rows. The helper objects are made once per grid, and the data-control
 * handler is created on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Selneza.FlexGrid.Automation;
using Selneza.FlexGrid.Checker;
using Selneza.FlexGrid.DataController;
using Selneza.FlexGrid.Engine;
using Selneza.FlexGrid.Note.Base;
using Selneza.FlexGrid.Options;

namespace Selneza.FlexGrid
{
    public partial class FlexGrid
    {
        #region 멤버 변수
        /// <summary>
        /// _dv is the bound view and _dt its table; both are null when nothing is bound.
        /// </summary>
        private DataView _dv;
        private DataTable _dt;
        private List<string> _alDummyColumn = new List<string>();
        private bool _NewRowEditable = false;
        private List<string> _alEditExceptCol = new List<string>();
        private bool _gridAllowEditing = true;
        private Hashtable _htColChecked, _htColUnChecked;
        internal bool _isUnbinding = false;
        internal int _memoDeleteRow = -1;

        /// <summary>숨기기/보이기 창에서 따로 다룰 컬럼</summary>
        public List<string> visibleFormCols = new List<string>();
        public VisibleEnum visibleFormEnum = VisibleEnum.DoNotCheck;

        private GridStyleEnum _gridStyle = GridStyleEnum.Green;
        private SumPositionEnum _sumPosition = SumPositionEnum.None;
        /// <summary>
        /// False while Binding or RowFilter run; OnDataRefresh recomputes the sum row only when
        /// this is true.
        /// </summary>
        private bool _isBindingEnd = true;
        /// <summary>
        /// Names passed to SetCol since the last BeginSetting; Binding hides grid columns outside
        /// this list unless the list is empty.
        /// </summary>
        private readonly List<string> _setCols = new List<string>();
        private readonly DataBindingControllerBase _controller;
        private readonly ConfigChecker _configChecker = new ConfigChecker();
        private readonly DataChecker _dataChecker = new DataChecker();
        private readonly XLParameterCollection _exportXLParameters = new XLParameterCollection();
        private readonly FilterProcessHandler _filterProcess = new FilterProcessHandler();
        private readonly NoteProcessHandler _noteProcess = new NoteProcessHandler();
        private readonly CellNoteInfo _cellNoteInfo = new CellNoteInfo();
        private readonly CheckPenInfo _checkPenInfo = new CheckPenInfo();
        private readonly CheckPenHandler _checkPenHandler = new CheckPenHandler();
        private DataControlHandler _dataControlProcess;
        #endregion

        #region 생성자
        public FlexGrid()
        {
            // The controller is created before the events are wired, because the SetupEditor
            // handler calls it.
            _controller = DataBindingControllerFactory.CreateInstance(this);
            DrawMode = DrawModeEnum.OwnerDraw;
            base.SetupEditor += delegate(object sender, RowColEventArgs e) { _controller.OnSetupEditor(e); };
            base.AfterRowColChange += OnBaseAfterRowColChange;
            base.OwnerDrawCell += delegate(object sender, OwnerDrawCellEventArgs e) { _checkPenHandler.OnOwnerDrawCell(this, e); };
            this.MouseUp += OnMouseUpMenu;
        }

        public FlexGrid(IContainer container)
            : this()
        {
            // Joins the designer container after the default constructor has finished.
            container.Add(this);
        }
        #endregion

        #region 이벤트
        /// <summary>행이 바뀐 뒤 (같은 행 안의 컬럼 이동은 제외)</summary>
        public event RangeEventHandler AfterRowChange;

        /// <summary>편집기 설정 (DataBindingController 가 MaxLength 등을 정한 뒤 발생)</summary>
        public new event RowColEventHandler SetupEditor;

        public event CellContentEventHandler CellContent;

        public event CodeSearchEventHandler CodeSearch;

        private void OnBaseAfterRowColChange(object sender, RangeEventArgs e)
        {
            // Only the top row of the old and new ranges is compared, so moving between columns of
            // one row does not raise AfterRowChange.
            if (e.OldRange.r1 != e.NewRange.r1 && AfterRowChange != null)
                AfterRowChange(this, e);
        }

        internal void CallOnSetupEditor(RowColEventArgs e)
        {
            if (SetupEditor != null) SetupEditor(this, e);
        }

        public void OnCellContent(CellContentEventArgs e)
        {
            if (CellContent != null) CellContent(this, e);
        }

        public void RaiseCodeSearch(object sender, CodeSearchEventArgs e)
        {
            // Passes the caller's sender on, not this grid.
            if (CodeSearch != null) CodeSearch(sender, e);
        }
        #endregion

        #region 초기화 (BeginSetting ~ SetCol ~ EndSetting)
        /// <summary>
        /// 컬럼 정의 시작: 고정 행/열 수와 그리드 편집 가능 여부 (CellMove 가 편집 열만 찾는지;
        /// 칸의 편집은 SetCol 의 열 설정이 정한다)
        /// </summary>
        public void BeginSetting(int fixedRows, int fixedCols, bool allowEditing)
        {
            // Redraw stays off until EndSetting turns it back on. DataSource is cleared before the
            // counts are reset, so no bound rows are left.
            Redraw = false;
            DataSource = null;
            Rows.Count = fixedRows;
            Rows.Fixed = fixedRows;
            Cols.Count = fixedCols;
            Cols.Fixed = fixedCols;
            _gridAllowEditing = allowEditing;
            _setCols.Clear();
        }

        public void SetCol(string colName, string caption, int width)
        {
            SetCol(colName, caption, width, false);
        }

        public void SetCol(string colName, string caption, int width, bool allowEditing)
        {
            SetCol(colName, caption, width, allowEditing, typeof(string));
        }

        public void SetCol(string colName, string caption, int width, bool allowEditing, Type dataType)
        {
            // Each call adds one column at the end, so the column order follows the call order.
            Cols.Count++;
            Column col = Cols[Cols.Count - 1];
            _setCols.Add(colName);
            col.Name = colName;
            col.Caption = caption;
            col.Width = width;
            // A width of 0 or less gives a hidden column.
            col.Visible = width > 0;
            col.AllowEditing = allowEditing;
            col.DataType = dataType;
            // Columns of type decimal, int, long, double, short or float are right-aligned.
            if (IsNumericColumn(col)) col.TextAlign = TextAlignEnum.RightCenter;
        }

        /// <summary>
        /// 체크박스 컬럼 (Y_N: 체크 "Y", 해제 "N")
        /// </summary>
        public void SetCol(string colName, string caption, int width, bool allowEditing, CheckTypeEnum checkType)
        {
            SetCol(colName, caption, width, allowEditing, typeof(string));
            // A string column formatted "Y;N"; Y_N is the only CheckTypeEnum value.
            Cols[colName].Format = "Y;N";
        }

        public void SetCol(string colName, string caption, int width, bool allowEditing, Type dataType, Melralia.Common.Forms.FormatTpType formatType)
        {
            SetCol(colName, caption, width, allowEditing, dataType);
            // Any other format kind leaves the column's Format as SetCol left it, and that is what
            // gets recorded below.
            switch (formatType)
            {
                case Melralia.Common.Forms.FormatTpType.MONEY: Cols[colName].Format = "#,##0"; break;
                case Melralia.Common.Forms.FormatTpType.YEAR_MONTH: Cols[colName].Format = "####/##"; break;
                case Melralia.Common.Forms.FormatTpType.YEAR_MONTH_DAY:
                case Melralia.Common.Forms.FormatTpType.DATE: Cols[colName].Format = "####/##/##"; break;
            }
            // Records the format kind and the string for each column; GetColumnFormatTpType reads
            // the kind back.
            _dataChecker.AddFormatDic(colName, formatType, Cols[colName].Format);
        }

        /// <summary>
        /// 컬럼 정의 끝: 색상, 정렬 방식, 합계 행 (Top 이면 고정 행 하나를 더해 합계를 보인다)
        /// </summary>
        public void EndSetting(GridStyleEnum gridStyle, AllowSortingEnum allowSorting, SumPositionEnum sumPosition)
        {
            _gridStyle = gridStyle;
            _sumPosition = sumPosition;
            // RowSort is stored as None; the other choices are used as given.
            AllowSorting = allowSorting == AllowSortingEnum.RowSort ? AllowSortingEnum.None : allowSorting;
            if (sumPosition == SumPositionEnum.Top)
            {
                // Turns the new row into one more fixed row for the sums; for example 1 fixed row
                // becomes 2, and SetSumRow writes into row 1. Any data rows are dropped here.
                Rows.Count = Rows.Fixed + 1;
                Rows.Fixed = Rows.Fixed + 1;
            }
            if (gridStyle != GridStyleEnum.None)
                Styles.Alternate.BackColor = gridStyle == GridStyleEnum.Green ? Color.FromArgb(240, 248, 240)
                    : gridStyle == GridStyleEnum.Blue ? Color.FromArgb(238, 243, 250) : Color.FromArgb(242, 242, 246);
            CheckCheckBoxColumn();
            Redraw = true;
        }

        /// <summary>
        /// 행 추가가 끝났을 때: 순번과 체크박스, 합계를 다시 그린다.
        /// </summary>
        public void AddFinished()
        {
            DisplayCheckBoxColumn(-1);
            SetSumRow();
        }

        public GridStyleEnum GridStyle { get { return _gridStyle; } }

        public SumPositionEnum SumPosition { get { return _sumPosition; } }

        public bool HasMyMenu { get; set; }

        public bool EnabledHeaderCheck { get; set; }

        public bool UseXlFormPrint { get; set; }

        public bool UseDebugView { get; set; }

        public bool AllowCache { get; set; }
        #endregion

        #region 데이터
        /// <summary>
        /// DataTable 이나 DataView 를 바인딩한다 (SetCol 로 정의한 컬럼에 이름으로 붙고, 정의하지 않은 컬럼은 숨긴다).
        /// </summary>
        public object Binding
        {
            set
            {
                // try/finally restores _isBindingEnd even when binding throws, so later refreshes
                // still update the sum; AddFinished runs only after a binding that succeeds.
                _isBindingEnd = false;
                try
                {
                    // A DataTable is bound through its DefaultView; any other value, null
                    // included, unbinds and clears _dt.
                    _dv = value as DataView ?? (value is DataTable ? ((DataTable)value).DefaultView : null);
                    _dt = _dv == null ? null : _dv.Table;
                    DataSource = _dv;
                    // Skipped when SetCol was never called, so in that case every bound column
                    // stays visible.
                    for (int c = Cols.Fixed; c < Cols.Count && _setCols.Count > 0; c++)
                        if (!_setCols.Contains(Cols[c].Name)) Cols[c].Visible = false;
                    // Whether check pens are available depends on whether the table has the
                    // configured check-pen column.
                    if (_dt != null) SetCheckPenColumn();
                    // Notes load only when they are enabled and a main frame exists, using that
                    // frame's login company code.
                    if (_dt != null && _cellNoteInfo.EnabledCellNote && Melralia.Common.Forms.Global.MainFrame != null)
                        _noteProcess.LoadNote(_cellNoteInfo.CategoryID, Melralia.Common.Forms.Global.MainFrame.LoginInfo.CompanyCode);
                }
                finally
                {
                    _isBindingEnd = true;
                }
                AddFinished();
            }
        }

        public bool IsBindingEnd { get { return _isBindingEnd; } }

        public DataTable DataTable { get { return _dt; } }

        public DataView DataView { get { return _dv; } }

        public string RowFilter
        {
            get { return _dv == null ? string.Empty : _dv.RowFilter; }
            set
            {
                // With no bound view, setting the filter does nothing and AddFinished does not
                // run.
                if (_dv == null) return;
                _isBindingEnd = false;
                try { _dv.RowFilter = value; }
                finally { _isBindingEnd = true; }
                AddFinished();
            }
        }

        /// <summary>
        /// 필터 창이 건 필터인지 (필터 창은 이 때만 다시 열 수 있다)
        /// </summary>
        public bool IsDataFilterByFlex { get; set; }

        /// <summary>
        /// True when the bound table has any added, modified or deleted rows that have not been
        /// accepted.
        /// </summary>
        public bool IsDataChanged { get { return _dt != null && _dt.GetChanges() != null; } }

        public bool HasNormalRow { get { return Rows.Count > Rows.Fixed; } }

        public int DataIndex(int row)
        {
            return Rows[row].DataIndex;
        }

        public DataRowState RowState(int row)
        {
            // Fixed rows, rows out of range and rows whose data index falls outside the view
            // report Detached instead of throwing.
            if (_dv == null || row < Rows.Fixed || row >= Rows.Count || DataIndex(row) < 0 || DataIndex(row) >= _dv.Count)
                return DataRowState.Detached;
            return _dv[DataIndex(row)].Row.RowState;
        }

        /// <summary>
        /// 편집 중인 편집기의 글자
        /// </summary>
        public string EditData { get { return Editor == null ? string.Empty : Editor.Text; } }

        /// <summary>
        /// 현재 행의 컬럼 값
        /// </summary>
        public object this[string colName]
        {
            get { return this[Row, colName]; }
            set { this[Row, colName] = value; }
        }

        public CellRange GetCellRange(int row, string colName)
        {
            return GetCellRange(row, Cols[colName].Index);
        }

        public void Select(int row, string colName)
        {
            Select(row, Cols[colName].Index);
        }

        public static decimal CDecimal(object value)
        {
            return Utils.DataConvertor.CDecimal(value);
        }

        internal bool IsNumericColumn(Column col)
        {
            Type t = col.DataType;
            return t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(double) || t == typeof(short) || t == typeof(float);
        }

        /// <summary>
        /// 코드 컬럼에 이름을 보여 준다 (dt 의 keyCol 값 → valueCol 값).
        /// </summary>
        public void SetDataMap(string colName, DataTable dt, string keyCol, string valueCol)
        {
            Cols[colName].DataMap = new DataTableDictionary(dt.DefaultView, keyCol, valueCol);
        }

        /// <summary>
        /// 보이는 데이터 행과 보이는 컬럼을 화면에 보이는 글자로
        /// </summary>
        public DataTable GetTableFromGridDisplay()
        {
            return GetTableFromGrid(true);
        }

        /// <summary>
        /// 모든 데이터 행과 컬럼을 값 그대로
        /// </summary>
        public DataTable GetTableFromGrid()
        {
            return GetTableFromGrid(false);
        }

        private DataTable GetTableFromGrid(bool display)
        {
            DataTable dt = new DataTable(Name);
            List<int> cols = new List<int>();
            for (int c = Cols.Fixed; c < Cols.Count; c++)
            {
                // Skips unnamed columns, names already added, and hidden columns in display mode.
                if (Cols[c].Name.Length == 0 || dt.Columns.Contains(Cols[c].Name) || (display && !Cols[c].Visible)) continue;
                // Display mode makes every column text; real mode keeps the grid column's data
                // type, or uses text when it has none.
                DataColumn dc = dt.Columns.Add(Cols[c].Name, display || Cols[c].DataType == null ? typeof(string) : Cols[c].DataType);
                dc.Caption = Cols[c].Caption;
                cols.Add(c);
            }
            for (int r = Rows.Fixed; r < Rows.Count; r++)
            {
                if (display && !Rows[r].Visible) continue;
                DataRow dr = dt.NewRow();
                for (int i = 0; i < cols.Count; i++)
                    dr[i] = display ? (object)GetDataDisplay(r, cols[i]) : (this[r, cols[i]] ?? DBNull.Value);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 합계 행 (SumPosition 이 Top 일 때 마지막 고정 행): 숫자 컬럼의 합
        /// </summary>
        private void SetSumRow()
        {
            // Runs only in Top mode with at least two fixed rows; the sum goes into the last fixed
            // row.
            if (_sumPosition != SumPositionEnum.Top || Rows.Fixed < 2) return;
            int sumRow = Rows.Fixed - 1;
            Rows[sumRow].Style.BackColor = GetSumStyle().BackColor;
            for (int c = Cols.Fixed; c < Cols.Count; c++)
            {
                if (!IsNumericColumn(Cols[c])) continue;
                decimal sum = 0;
                for (int r = Rows.Fixed; r < Rows.Count; r++)
                    if (Rows[r].Visible) sum += CDecimal(this[r, c]);
                this[sumRow, c] = sum;
            }
        }

        protected override void OnDataRefresh(ListChangedEventArgs e)
        {
            base.OnDataRefresh(e);
            // Skipped while Binding or RowFilter run and for Reset changes; any other list change,
            // such as an edited value, recomputes the sum.
            if (_isBindingEnd && e.ListChangedType != ListChangedType.Reset) SetSumRow();
        }
        #endregion

        #region 검사
        /// <summary>필수 입력 컬럼 (Check_Verify)</summary>
        public string[] VerifyNotNull { get; set; }

        /// <summary>값이 겹치면 안 되는 컬럼들 (Check_Verify)</summary>
        public string[] VerifyPrimaryKey { get; set; }

        internal ConfigChecker ConfigChecker { get { return _configChecker; } }

        public DataChecker DataChecker { get { return _dataChecker; } }

        /// <summary>
        /// 추가/수정된 행 검사: 1 정상, -1 필수 값 없음, -2 키 중복 (row 와 colNames[0] 에 위치)
        /// </summary>
        public int Check_Verify(out int row, out string[] colNames)
        {
            string colName;
            // colNames keeps this empty three-slot array when every check passes.
            colNames = new string[3];
            // The not-null check comes first, so a row that both lacks a value and repeats a key
            // reports -1.
            if (VerifyNotNull != null && VerifyNotNull.Length > 0 && CheckView_HasNull(VerifyNotNull, out row, out colName, "OR"))
            {
                colNames = new string[] { colName };
                return -1;
            }
            if (VerifyPrimaryKey != null && VerifyPrimaryKey.Length > 0 && CheckView_HasDup(VerifyPrimaryKey, out row))
            {
                colNames = VerifyPrimaryKey;
                return -2;
            }
            // row is -1 on success.
            row = -1;
            return 1;
        }

        /// <summary>
        /// 두 조건 (컬럼들 값 compareOperator 비교값) 을 OrAnd 로 묶어, 맞는 첫 행과 컬럼을 찾는다.
        /// </summary>
        public bool CheckView_Compare(string[] arrColName1, string compareValue1, string compareOperator1, string[] arrColName2, string compareValue2, string compareOperator2, out int row, out string colName, string OrAnd)
        {
            for (int r = Rows.Fixed; r < Rows.Count; r++)
            {
                // With a bound view only added and modified rows are checked; when the grid is
                // unbound, every row is.
                if (_dv != null && RowState(r) != DataRowState.Added && RowState(r) != DataRowState.Modified) continue;
                string col1 = FindCompare(r, arrColName1, compareValue1, compareOperator1);
                // With no second columns col2 is null, so OR depends only on the first condition
                // and AND never matches.
                string col2 = arrColName2 == null || arrColName2.Length == 0 ? null : FindCompare(r, arrColName2, compareValue2, compareOperator2);
                // Any text other than "OR", in any case, is treated as AND.
                if (OrAnd.ToUpper() == "OR" ? col1 != null || col2 != null : col1 != null && col2 != null)
                {
                    row = r;
                    // When both conditions match, the first condition's column is reported.
                    colName = col1 ?? col2;
                    return true;
                }
            }
            row = -1;
            colName = "";
            return false;
        }

        private string FindCompare(int row, string[] colNames, string compareValue, string compareOperator)
        {
            foreach (string col in colNames)
                if (MyCompare(1, CDecimal(this[row, col]), CDecimal(compareValue), compareOperator)) return col;
            return null;
        }

        /// <summary>
        /// 컬럼의 날짜/금액 형식 (SetCol 이나 DataChecker.AddFormatDic 으로 정한 것)
        /// </summary>
        public bool GetColumnFormatTpType(string colName, ref Melralia.Common.Forms.FormatTpType formatTpType)
        {
            // When false, formatTpType keeps the value the caller passed in.
            if (!_dataChecker.FormatDic.ContainsKey(colName)) return false;
            formatTpType = _dataChecker.FormatDic[colName].FormatTp;
            return true;
        }
        #endregion

        #region 부가 기능 정보
        public XLParameterCollection ExportXLParameters { get { return _exportXLParameters; } }

        /// <summary>정렬 목록 창의 마지막 선택 (true: 오름차순)</summary>
        public bool SortListStyle { get; private set; }

        public List<string> ListSortingColumn { get; private set; }

        internal bool IsOpenFrmFilter { get; set; }

        internal FilterProcessHandler FilterProcess { get { return _filterProcess; } }

        internal NoteProcessHandler NoteProcess { get { return _noteProcess; } }

        public CellNoteInfo CellNoteInfo { get { return _cellNoteInfo; } }

        public CheckPenInfo CheckPenInfo { get { return _checkPenInfo; } }

        internal DataControlHandler DataControlProcess
        {
            // Creates the handler on first access and reuses it after that.
            get { return _dataControlProcess ?? (_dataControlProcess = new DataControlHandler()); }
        }

        private void SetCheckPenColumn()
        {
            _checkPenInfo.ExistedCheckPenColumn = _dt.Columns.Contains(_checkPenInfo.DBColumnNameForCheckPen);
        }

        /// <summary>
        /// 리소스 클래스의 static 그림 속성을 이름으로 읽는다 (없으면 null).
        /// </summary>
        public Bitmap GetBitmapImage(Type resourceType, string propertyName)
        {
            // Only public static properties are found; a property whose value is not a Bitmap also
            // gives null through the as cast.
            PropertyInfo pi = resourceType.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Static);
            return pi == null ? null : pi.GetValue(null, null) as Bitmap;
        }
        #endregion
    }
}
