/*
 * Binds the single row of a DataTable to the editable controls inside a container, matching each
 * control to one or more columns through the text of its Tag. SetBinding collects the tagged
 * controls into a dictionary keyed by Tag and subscribes to their edit events. SetDataTable or
 * ClearAndNewRow then copy row 0 into those controls. User edits flow back through
 * Control_Validated, Control_QueryAfter and Control_CodeChanged, which write the row and raise
 * ControlValueChanged. The job mode field records whether the row came from a loaded table or a
 * fresh one, and JobModeChanged is raised each time one of the public members sets it while a row
 * exists.
 */
namespace RaltaVex
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Melralia.Common.BpControls;
    using Melralia.Common.Controls;
    using Melralia.Common.Forms;

    // ☆ ES_DataTableBinding 처럼 DataTable 에 매핑되는 화면을 쉽게 구현할 수 있도록 지원하는 컴포넌트.
    //    ✔ 이전 버전의 ES_DataTableBinding 처럼 DataTable Row 를 쉽게 조율할 수 있도록 개선
    //       - SetDataTable() / ClearAndNewRow() : DataRow를 컨트롤에 설정한다.
    //       - SetControlEnabled()    : 매핑된 컨트롤을 모두 Enabled = true or Disabled = false 시킨다.

    //     ✔ Tag 속성을 기준으로 컨트롤과 DataRowColumn을 매핑한다.
    //        - 따라서, 이 컴포넌트로 바인딩을 할 컨트롤은 전부 Tag 에 값을 넣어줘야 한다.

     
    //       ◎ DataTable에 1개의 행만 들어있을 때( 싱글 행 )에만 적용.
    //       ◎ 텍스트박스 종류는 DataRow Column에 매핑할 DataRow Column 이름만 지정.
    //       ◎ 텍스트버튼 은 단일 컬럼에 바인딩.
    //       ◎ BpCodeTextBox, BpCodeNTextBox 종류는 <CodeValue컬럼명;CodeName컬럼명> 형태로 지정.
    //       ◎ 체크박스(CheckBoxExt) 는 <YN;Y,N> 형태로 지정.
    //                즉, 위 라인의 예는 DataTable 에 바인딩하려는 컬럼이 YN이라는 이름을 가진다는 의미이고,
    //                         Y는 체크되었을때 YN 컬럼에 들어가는 값
    //                         N은 체크해제되었을때 YN 컬럼에 들어가는 값을 의미한다.
    //       ◎ 라디오버튼(RadioButtonExt) 은 <YN;Y> 형태로 지정.
    public class FreeBinding
    {
        /// <summary>
        /// 멤버 변수
        /// </summary>
        private DataTable _dt = null ;
        /// <summary>
        /// Bound controls keyed by their Tag text, so every Tag must be unique. Radio buttons that
        /// share a column therefore carry distinct tags such as YN;Y and YN;N. Only SetBinding
        /// builds this map, so every member that walks it needs SetBinding to have run first.
        /// </summary>
        private System.Collections.Generic.Dictionary<string,Control> _controls = null ;
        /// <summary>
        /// Starts as 추가후수정. SetDataTable and AcceptChanges switch it to 조회후수정, and ClearAndNewRow
        /// switches it back to 추가후수정; each of them assigns the field directly and raises
        /// JobModeChanged once itself.
        /// </summary>
        private JobModeEnum _jobMode = JobModeEnum.추가후수정 ;
        /// <summary>
        /// 조회후수정 : 최초셋팅시, 추가후수정 : 클리어행시
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public JobModeEnum JobMode
        {
            get { return _jobMode; }
            // The new mode is stored even when no table or row is bound, but JobModeChanged is
            // raised only when row 0 exists to be passed in the arguments.
            set { _jobMode = value; if (_dt == null || _dt.Rows.Count == 0) return; this.OnJobModeChanged(new FreeBindingArgs(_dt.Rows[0], _jobMode)); }
        }
        /// <summary>
        /// 최초셋팅시  : (JobMode) 조회후수정
        /// 클리어행시  : (JobMode) 추가후수정
        /// </summary>
        public event FreeBindingEventHandler JobModeChanged;

        /// <summary>
        /// 바인딩된 컨트롤에 변경이 있을 때 호출되는 이벤트
        /// 해당 이벤트를 받아 비지니스 로직을 처리해 줘야 함
        /// </summary>
        public event FreeBindingEventHandler ControlValueChanged;

        /// <summary>
        /// JobModeChanged 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"></param>
        private void OnJobModeChanged(FreeBindingArgs e)
        {
            if (_dt == null) return ;
            // Nothing is raised before a table is bound, so handlers can rely on a row being
            // present in the arguments.
            if (this.JobModeChanged != null) { this.JobModeChanged(this, e); }
        }
        private void OnControlValueChanged(object sender, FreeBindingArgs e)
        {
            if (_dt == null) return;
            // The edited control, not this binding, is passed on as sender, so handlers can tell
            // which field changed.
            if (this.ControlValueChanged != null) { this.ControlValueChanged(sender, e); }
        }

        /// <summary>
        /// container 안의 컨트롤들과 행 안의 컬럼들을 매핑시킨다.
        /// - 컨트롤은 타입 목록에 있는 것만 맵핑된다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="container"></param>
        public void SetBinding(DataTable dt, Control container)
        {
            string message = string.Empty ;
            // Only a missing table is rejected here. The row count is checked later by
            // SetDataTable, so binding to a table with no rows is allowed.
            if (dt == null)
            {
                // The text is assembled from two looked-up message strings and thrown as a plain
                // Exception.
                message  = Global.MainFrame.GetMessageDictionaryItem("FreeBinding 생성자 : DataTable이 null 이면 안됩니다.") ;
                message += "\n" ;
                message += Global.MainFrame.GetMessageDictionaryItem("화면을 닫고 문제를 해결하세요.") ;
                throw new Exception(message) ;
            }
            if (dt.Columns == null)
            {
                message  = Global.MainFrame.GetMessageDictionaryItem("FreeBinding 생성자 : DataTable의 컬럼정보를 가져오지 못했습니다.");
                message += "\n" ;
                message += Global.MainFrame.GetMessageDictionaryItem("화면을 닫고 문제를 해결하세요.");
                throw new Exception(message) ;
            }

            // Each call starts a fresh control map, so controls found by an earlier call are no
            // longer in it.
            _dt       = dt ;
            _controls = new System.Collections.Generic.Dictionary<string, Control>() ;

            // container 가 TableLayoutPanel 인 경우 색출하여 컨트롤 바인딩
            if (container is TableLayoutPanel)
            {
                this.InitControls(container) ;
            }
            else this.InitControls(container) ;
            
            // 테이터 변경 시 데이터 Row에 Control 값을 넣는 이벤트 처리
            this.InitControlEvent();
        }

        /// <summary>
        /// 인자로 부여받은 container 안의 컨트롤을 등록한다.
        /// </summary>
        private void InitControls(Control container)
        {
            string message = string.Empty ;
            // Only direct children are scanned. The listed container types are entered
            // recursively; any other control is registered only if it has a nonempty Tag, so
            // children of an unlisted container are never reached.
            foreach (Control ctrl in container.Controls)
            {
                // A listed container's own Tag is ignored; only its children are considered.
                if (ctrl is PanelExt || ctrl is TabControlExt || ctrl is TabPage || ctrl is TableLayoutPanel)
                {
                    this.InitControls(ctrl) ;
                }
                else if (ctrl.Tag != null && ctrl.Tag.ToString() != "")
                {
                    // Labels and buttons are skipped even when tagged, so their Tag text never
                    // takes part in the duplicate check.
                    if (ctrl is LabelExt || ctrl is ButtonExt || ctrl is RoundedButton || ctrl is TableLayoutPanel)
                    {// 라벨, 버튼(filefind) 스킵!
                        continue ;
                    }
                    
                    // A duplicate Tag stops binding with an exception that names the second
                    // control, because its key would clash in the dictionary.
                    if (_controls.ContainsKey(ctrl.Tag.ToString()))
                    {
                        message  = Global.MainFrame.GetMessageDictionaryItem("컨트롤에 설정된 Tag 는 이미 다른 컨트롤에 설정된 값입니다.") ;
                        message += "\n" ;
                        message += Global.MainFrame.GetMessageDictionaryItem("바인딩할 컨트롤들의 Tag는 중복될 수 없습니다.") ;
                        throw new Exception(ctrl.Name + " " + message) ;
                    }

                    _controls.Add(ctrl.Tag.ToString(), ctrl) ;
                }
            }
        }

        /// <summary>
        /// 바인딩 대상 컨트롤들을 돌아가면서 상황별 이벤트 추가 해준다.
        /// </summary>
        private void InitControlEvent()
        {
            // The event chosen decides when the row is written. Text-like controls write on
            // Validated, which follows focus leaving. DatePicker also writes when its calendar
            // closes, DropDownComboBox on a committed selection, and check and radio buttons on
            // Click. The Bp code boxes use QueryAfter and CodeChanged. Tagged controls of any
            // other type stay in the map but get no handler, so edits to them never reach the row.
            foreach (Control ctrl in _controls.Values)
            {
                if (ctrl is TextBoxExt)
                    ((TextBoxExt)ctrl).Validated += new EventHandler(this.Control_Validated);

                else if (ctrl is DatePicker)
                {
                    ((DatePicker)ctrl).Validated += new EventHandler(this.Control_Validated);
                    ((DatePicker)ctrl).CalendarClosed += new EventHandler(this.Control_Validated);
                }

                else if (ctrl is BpCodeTextBox)
                {
                    ((BpCodeTextBox)ctrl).QueryAfter += new BpQueryHandler(this.Control_QueryAfter);
                    ((BpCodeTextBox)ctrl).CodeChanged += new EventHandler(this.Control_CodeChanged);
                }

                else if (ctrl is BpCodeNTextBox)
                {
                    ((BpCodeNTextBox)ctrl).QueryAfter += new BpQueryHandler(this.Control_QueryAfter);
                    ((BpCodeNTextBox)ctrl).CodeChanged += new EventHandler(this.Control_CodeChanged);
                }

                else if (ctrl is TextButton)
                    ((TextButton)ctrl).Validated += new EventHandler(this.Control_Validated);

                else if (ctrl is DropDownComboBox)
                    ((DropDownComboBox)ctrl).SelectionChangeCommitted += new EventHandler(this.Control_Validated);

                else if (ctrl is CurrencyTextBox)
                    ((CurrencyTextBox)ctrl).Validated += new EventHandler(this.Control_Validated);

                else if (ctrl is CheckBoxExt)
                    ((CheckBoxExt)ctrl).Click += new EventHandler(this.Control_Validated);

                else if (ctrl is RadioButtonExt)
                    ((RadioButtonExt)ctrl).Click += new EventHandler(this.Control_Validated);

                else if (ctrl is MaskedEditBox)
                    ((MaskedEditBox)ctrl).Validated += new EventHandler(this.Control_Validated);

                else if (ctrl is NumericUpDownExt)
                    ((NumericUpDownExt)ctrl).Validated += new EventHandler(this.Control_Validated);
            }
        }

        /// <summary>
        /// Bp 컨트롤에 Code 값이 초기화되면 매핑된 컬럼들도 초기화 처리 해준다.
        /// </summary>
        private void Control_CodeChanged(object sender, EventArgs e)
        {
            try
            {
                string message = string.Empty ;

                // Only a cleared code is handled here. A newly chosen code reaches the row through
                // Control_QueryAfter instead.
                if (sender is BpCodeTextBox)
                {
                    if (((BpCodeTextBox)sender).CodeValue == string.Empty)
                    {
                        // A Tag such as CD;NM splits into the code value column CD and the code
                        // name column NM.
                        string[] columns = ((BpCodeTextBox)sender).Tag.ToString().Split(';') ;
                        if (columns == null || columns.Length != 2)
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("BpControl의 Tag 속성은 <CodeValue데이터컬럼명;CodeName데이터컬럼명> 형태로 지정되어야 합니다.");
                            throw new Exception(message) ;
                        }

                        // Both columns are blanked together, so the row never keeps a name for a
                        // code that is gone.
                        _dt.Rows[0][columns[0].ToString()] = string.Empty ;
                        _dt.Rows[0][columns[1].ToString()] = string.Empty ;

                        this.OnControlValueChanged(sender, new FreeBindingArgs(_dt.Rows[0], _jobMode)) ;
                    }
                }
                else if (sender is BpCodeNTextBox)
                {
                    // Same handling for BpCodeNTextBox, whose Tag uses the same two-column form.
                    if (((BpCodeNTextBox)sender).CodeValue == string.Empty)
                    {
                        string[] columns = ((BpCodeNTextBox)sender).Tag.ToString().Split(';') ;
                        if (columns == null || columns.Length != 2)
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("BpControl의 Tag 속성은 <CodeValue데이터컬럼명;CodeName데이터컬럼명> 형태로 지정되어야 합니다.");
                            throw new Exception(message) ;
                        }

                        _dt.Rows[0][columns[0].ToString()] = string.Empty ;
                        _dt.Rows[0][columns[1].ToString()] = string.Empty ;

                        this.OnControlValueChanged(sender, new FreeBindingArgs(_dt.Rows[0], _jobMode)) ;
                    }
                }
            }
            catch (Exception ex) { Global.MainFrame.MsgEnd(ex) ; }
        }

        /// <summary>
        /// QueryAfter 이벤트 발생 시 바인딩 DataRow를 변경시킨다.
        /// </summary>
        private void Control_QueryAfter(object sender, BpQueryArgs e)
        {
            try
            {
                // A lookup that does not end with OK leaves the row untouched and raises no event.
                if (e.DialogResult != DialogResult.OK) return ;

                // Both Bp control types share this handler, so the sender is read only as a
                // Control for its Tag.
                string[] columns = ((Control)sender).Tag.ToString().Split(';') ;
                if (columns == null || columns.Length != 2)
                {
                    string message = Global.MainFrame.GetMessageDictionaryItem("BpControl의 Tag 속성은 <CodeValue데이터컬럼명;CodeName데이터컬럼명> 형태로 지정되어야 합니다.");
                    throw new Exception(message);
                }

                // With Tag CD;NM, a lookup that returns code A01 and name X writes A01 to column
                // CD and X to column NM.
                _dt.Rows[0][columns[0].ToString()] = e.CodeValue ;
                _dt.Rows[0][columns[1].ToString()] = e.CodeName ;

                this.OnControlValueChanged(sender, new FreeBindingArgs(_dt.Rows[0], _jobMode)) ;
            }
            catch (Exception ex) { Global.MainFrame.MsgEnd(ex) ; }
        }

        /// <summary>
        /// 컨트롤이 Content 변경시 바인딩 DataRow를 변경시켜주는 이벤트 처리
        /// </summary>
        private void Control_Validated(object sender, EventArgs e)
        {
            try
            {
                // 유효성 확인
                if (sender is TextButton)
                {
                    // Controls that expose Modified return early when nothing was edited, so
                    // leaving a field without typing neither dirties the row nor raises
                    // ControlValueChanged. CheckBoxExt and RadioButtonExt have no such check and
                    // are written on every click.
                    if (((TextButton)sender).Modified == false) return ;
                }
                if (sender is TextBoxExt)
                {
                    if (((TextBoxExt)sender).Modified == false) return ;
                }
                else if (sender is MaskedEditBox)
                {
                    if (((MaskedEditBox)sender).Modified == false) return ;
                }
                else if (sender is DatePicker)
                {
                    if (((DatePicker)sender).Modified == false) return ;
                }
                else if (sender is DropDownComboBox)
                {
                    if (((DropDownComboBox)sender).Modified == false) return ;
                }
                else if (sender is CurrencyTextBox)
                {
                    if (((CurrencyTextBox)sender).Modified == false) return ;
                }
                else if (sender is NumericUpDownExt)
                {
                    if (((NumericUpDownExt)sender).Modified == false) return ;
                }

                // 유효성 검증 후 DataRow 에 Control 값 매핑
                this.SetValueToDataRow(sender) ;

                // Raised even when SetValueToDataRow wrote nothing, as for a radio button that
                // ended up unchecked.
                this.OnControlValueChanged(sender, new FreeBindingArgs(_dt.Rows[0], _jobMode)) ;
            }
            catch (Exception ex) { Global.MainFrame.MsgEnd(ex) ; }
        }

        /// <summary>
        /// Control에 해당하는 DataRow에 값을 셋팅
        /// </summary>
        private void SetValueToDataRow(object sender)
        {
            // Always works on row 0, relying on SetDataTable or ClearAndNewRow having left exactly
            // one row.
            System.Data.DataRow dr = _dt.Rows[0] ;
            string message = string.Empty ;

            if (dr == null) return ;

            if (((Control)sender).Tag == null)
            {
                message = Global.MainFrame.GetMessageDictionaryItem("컨트롤 Tag 속성에 매핑할 DataTable 컬럼명을 지정해야 합니다..") ;
                throw new Exception(((Control)sender).Name + " " + message) ;
            }

            // 바인딩은 Tag 속성을 통해서 지원
            if (sender is TextButton)
                dr[((Control)sender).Tag.ToString()] = ((TextButton)sender).Text ;
            else if (sender is TextBoxExt) 
                dr[((Control)sender).Tag.ToString()] = ((TextBoxExt)sender).Text ;
            else if (sender is MaskedEditBox)
                dr[((Control)sender).Tag.ToString()] = ((MaskedEditBox)sender).ClipText ;
            else if (sender is DatePicker)
                dr[((Control)sender).Tag.ToString()] = ((DatePicker)sender).Text ;
            else if (sender is DropDownComboBox)
                dr[((Control)sender).Tag.ToString()] = ((DropDownComboBox)sender).SelectedValue ;
            else if (sender is CurrencyTextBox)
                dr[((Control)sender).Tag.ToString()] = ((CurrencyTextBox)sender).DecimalValue ;
            else if (sender is NumericUpDownExt)
                dr[((Control)sender).Tag.ToString()] = ((NumericUpDownExt)sender).Value ;
            else if (sender is CheckBoxExt)
            {
                bool isChecked = ((CheckBoxExt)sender).Checked;
                // Splitting on both separators turns YN;Y,N into YN, Y and N, so exactly three
                // parts are required: the column, the checked value and the unchecked value.
                string[] columns = ((Control)sender).Tag.ToString().Split(';', ',');
                if (columns == null || columns.Length != 3)
                {
                    message = Global.MainFrame.GetMessageDictionaryItem("CheckBoxExt의 Tag 속성은 <데이터컬럼명;체크됐을때값,체크해제되었을때의값> 형태로 지정되어야 합니다.");
                    throw new Exception(message);
                }

                // With that Tag, a checked box stores Y and a cleared one stores N.
                if (isChecked) _dt.Rows[0][columns[0]] = columns[1];
                else _dt.Rows[0][columns[0]] = columns[2];
            }
            else if (sender is RadioButtonExt)
            {
                bool isChecked = ((RadioButtonExt)sender).Checked;
                // Only a button that is now checked writes the row. A button that was cleared
                // returns here, so the column ends up holding the chosen button's value.
                if (isChecked == false) return;

                // A Tag such as YN;Y names the column and the value this button stands for.
                string[] columns = ((Control)sender).Tag.ToString().Split(';');
                if (columns == null || columns.Length != 2)
                {
                    message = Global.MainFrame.GetMessageDictionaryItem("RadioButtonExt의 Tag 속성은 <데이터컬럼명;체크됐을때값> 형태로 지정되어야 합니다.");
                    throw new Exception(message);
                }

                _dt.Rows[0][columns[0]] = columns[1];
            }
        }


        /// <summary>
        /// :::Public 멤버:::
        /// FreeBinding 클래스에서 바인딩의 원활한 구현을 위해 지원해주는 기능.
        /// ★ 추가 -> 수정 -> 저장 -> 추가 -> 수정 : 패턴을 하려고 하려면 DataTable의 AcceptChanges() 해줘야 하는데
        ///   그런데 이경우 추가해서 수정한 내용도 modified 된 것이 전혀 없는 것으로 처리되므로 다시 돌아가서 행 초기화를 하려고 할 때 문제가 될 수 있다.
        ///   이럴 경우에는 DataTable의 GetChanges() 메소드를 이용하여 행의 원본을 유지하자.(재조회 하지말고, 웹서비스 재요청하지 말고)
        /// </summary>
        /// <returns></returns>
        public DataTable GetChanges()
        {
            // Returns null before any table is bound. Otherwise it returns the table's own
            // GetChanges result, which is null when nothing has changed since the last
            // AcceptChanges.
            if (_dt == null) return null;
            else return _dt.GetChanges();
        }

        /// <summary>
        /// Loads a one-row table into the bound controls and marks the binding 조회후수정. SetBinding
        /// must have run first, because the controls come from the map it built. The table may
        /// differ from the one given to SetBinding, but it must have a column for every name in the
        /// Tags.
        /// </summary>
        public void SetDataTable(DataTable dt)
        {
            string message = string.Empty ;

            if (dt == null) 
            {
                message = Global.MainFrame.GetMessageDictionaryItem("FreeBinding.DataTable 속성 : DataTable 은 null 일 수 없습니다.");
                throw new Exception(message) ;
            }
            if (dt.Columns == null)
            {
                message = Global.MainFrame.GetMessageDictionaryItem("FreeBinding.DataTable 속성 : DataTable 에 컬럼정보가 없습니다.");
                throw new Exception(message) ;
            }
            // Exactly one row is required, because every read and write uses row 0.
            if (dt.Rows.Count == 0) 
            {
                message = Global.MainFrame.GetMessageDictionaryItem("FreeBinding.DataTable 속성 : DataTable 행수가 0 입니다. 행수는 항상 1 이어야 합니다.");
                throw new Exception(message) ;
            }
            if (dt.Rows.Count > 1)
            {
                message = Global.MainFrame.GetMessageDictionaryItem("FreeBinding.DataTable 속성 : DataTable 행수가 1 보다 큽니다. 행수는 항상 1 이어야 합니다.");
                throw new Exception(message) ;
            }

            // Controls are filled before the mode changes, so JobModeChanged handlers see the
            // loaded values.
            _dt = dt ;
            this.SetValueToControl() ;
            _jobMode = JobModeEnum.조회후수정 ;
            this.OnJobModeChanged(new FreeBindingArgs(_dt.Rows[0],_jobMode));
        }

        /// <summary>
        /// 등록된 컨트롤에서 Tag 속성과 매칭되는 DataTable 컬럼을 찾아 바인딩 할 수 있다.
        /// </summary>
        private void SetValueToControl()
        {
            System.Data.DataRow dr = _dt.Rows[0];
            Control ctrl = null ;
            string message = string.Empty ;

            // Each registered control is filled from the column or columns its Tag names; key is
            // the Tag text itself.
            foreach (string key in _controls.Keys)
            {
                ctrl = _controls[key];

                // Text-like controls show the ToString() text of the column whose name equals the
                // Tag.
                if (ctrl is TextButton)
                    ctrl.Text = (dr == null) ? string.Empty : dr[key].ToString() ;

                else if (ctrl is TextBoxExt)
                    ctrl.Text = (dr == null) ? string.Empty : dr[key].ToString() ;

                else if (ctrl is MaskedEditBox)
                    ctrl.Text = (dr == null) ? string.Empty : dr[key].ToString() ;

                else if (ctrl is DatePicker)
                    ctrl.Text = (dr == null) ? string.Empty : dr[key].ToString() ;

                else if (ctrl is DropDownComboBox)
                    ((DropDownComboBox)ctrl).SelectedValue = (dr == null) ? string.Empty : dr[key].ToString() ;

                else if (ctrl is BpCodeTextBox)
                {
                    if (dr == null) 
                    {
                        ((BpCodeTextBox)ctrl).SetCodeValue(string.Empty) ;
                        ((BpCodeTextBox)ctrl).SetCodeName(string.Empty) ;
                    }
                    else
                    {
                        // A Tag such as CD;NM fills the code from column CD and the name from
                        // column NM.
                        string[] columns = key.ToString().Split(';') ;
                        if (columns == null || columns.Length != 2)
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("BpControl의 Tag 속성은 <CodeValue데이터컬럼명;CodeName데이터컬럼명> 형태로 지정되어야 합니다.");
                            throw new Exception(message) ;
                        }
                        ((BpCodeTextBox)ctrl).SetCodeValue(dr[columns[0]].ToString()) ;
                        ((BpCodeTextBox)ctrl).SetCodeName(dr[columns[1]].ToString()) ;
                    }
                }
                else if (ctrl is BpCodeNTextBox)
                {
                    if (dr == null) 
                    {
                        ((BpCodeNTextBox)ctrl).SetCodeValue(string.Empty) ;
                        ((BpCodeNTextBox)ctrl).SetCodeName(string.Empty) ;
                    }
                    else
                    {
                        string[] columns = key.ToString().Split(';') ;
                        if (columns == null || columns.Length != 2)
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("BpControl의 Tag 속성은 <CodeValue데이터컬럼명;CodeName데이터컬럼명> 형태로 지정되어야 합니다.");
                            throw new Exception(message) ;
                        }
                        ((BpCodeNTextBox)ctrl).SetCodeValue(dr[columns[0]].ToString()) ;
                        ((BpCodeNTextBox)ctrl).SetCodeName(dr[columns[1]].ToString()) ;
                    }
                }
                else if (ctrl is CurrencyTextBox)
                {
                    // DBNull is shown as zero. Any other value goes through Convert.ToDecimal, so
                    // text that is not a number throws.
                    if (dr == null) ((CurrencyTextBox)ctrl).DecimalValue = 0M ;
                    else            ((CurrencyTextBox)ctrl).DecimalValue = (dr[key] == null || dr[key] == DBNull.Value)? 0M : Convert.ToDecimal(dr[key]);
                }
                else if (ctrl is NumericUpDownExt)
                {
                    if (dr == null) ((NumericUpDownExt)ctrl).Value = 0M ;
                    else            ((NumericUpDownExt)ctrl).Value = (dr[key] == null || dr[key] == DBNull.Value)? 0M : Convert.ToDecimal(dr[key]);
                }
                else if (ctrl is CheckBoxExt)
                {
                    if (dr == null)
                    {
                        ((CheckBoxExt)ctrl).Checked = false ;
                    }
                    else
                    {
                        string[] columns = key.ToString().Split(';', ',');
                        if (columns == null || columns.Length != 3)
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("CheckBoxExt의 Tag 속성은 <데이터컬럼명;체크됐을때값,체크해제되었을때의값> 형태로 지정되어야 합니다.");
                            throw new Exception(message);
                        }

                        // Empty checked or unchecked values are rejected, as in YN;,N.
                        if (string.IsNullOrEmpty(columns[1]) || string.IsNullOrEmpty(columns[2]))
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("CheckBoxExt의 Tag 속성은 <데이터컬럼명;체크됐을때값,체크해제되었을때의값> 형태로 지정되어야 합니다.");
                            throw new Exception(message);
                        }

                        // The comparison ignores case. With Tag YN;Y,N, a stored y or Y checks the
                        // box, while N, any other text or DBNull clears it.
                        if (dr[columns[0]].ToString().ToUpper() == columns[1].ToUpper())
                            ((CheckBoxExt)ctrl).Checked = true;
                        else
                            ((CheckBoxExt)ctrl).Checked = false;
                    }
                }
                else if (ctrl is RadioButtonExt)
                {
                    if (dr == null) { } // 초기화할 필요없음.
                    else
                    {
                        // Every radio button in a group runs this block, and each one looks up the
                        // same sibling: the one whose key is the column name followed by the
                        // stored value.
                        string[] columns = key.ToString().Split(';');
                        if (columns == null || columns.Length != 2)
                        {
                            message = Global.MainFrame.GetMessageDictionaryItem("RadioButtonExt의 Tag 속성은 <데이터컬럼명;체크됐을때값> 형태로 지정되어야 합니다.");
                            throw new Exception(message);
                        }

                        string columnName = columns[0];
                        string value = dr[columns[0]].ToString();
                        if (value != DBNull.Value.ToString() && value != "")
                        {
                            // With column YN holding N, the key YN;N finds and checks that radio
                            // button. A value with no matching radio button checks nothing here.
                            string searchRadioKey = columnName + ";" + value;
                            if (_controls.ContainsKey(searchRadioKey))
                            {
                                ((RadioButtonExt)_controls[searchRadioKey]).Checked = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 행을 초기화 하고, DataRow에 DefaultValue를 넣고, 매핑된 컨트롤을 비우기한다.
        /// </summary>
        public void ClearAndNewRow()
        {
            // Fails when no table has been supplied by SetBinding or SetDataTable.
            if (_dt == null) 
            {
                string message = Global.MainFrame.GetMessageDictionaryItem("FreeBinding.ClearAndNewRow() 실행 중 에러 : DataTable 이 null 입니다.");
                message += "\n";
                message += "문제를 해결하세요.";
                throw new Exception(message) ;
            }

            // The old row is removed and a new one is added, so the table again has exactly one
            // row. NewRow fills each column with its DefaultValue, and the added row counts as a
            // change for GetChanges.
            _dt.Rows.Clear();
            _dt.Rows.Add(_dt.NewRow()) ;

            // Controls are refreshed from the new row before 추가후수정 is announced.
            this.SetValueToControl();
            _jobMode = JobModeEnum.추가후수정 ;
            OnJobModeChanged(new FreeBindingArgs(_dt.Rows[0],_jobMode));
        }

        /// <summary>
        /// DataTable과 매핑된 컨트롤들을 모두 Enabled == true, Disabled == false
        /// </summary>
        public void SetControlEnabled(bool enable)
        {
            // Covers only registered controls, so containers and skipped labels and buttons keep
            // their state. SetBinding must have run first.
            foreach (Control ctrl in _controls.Values)
                ctrl.Enabled = enable;
        }

        /// <summary>
        /// Commits all row edits, so GetChanges no longer reports the row, and marks the binding
        /// 조회후수정 as after a load. Does nothing before a table is bound.
        /// </summary>
        public void AcceptChanges()
        {
            if (_dt == null) return ;
            _dt.AcceptChanges();
            _jobMode = JobModeEnum.조회후수정 ;
            OnJobModeChanged(new FreeBindingArgs(_dt.Rows[0],_jobMode));
        }

        /// <summary>
        /// Row 0 of the bound table, or null when no table is bound or the table has no rows. It is
        /// the same row that the control handlers write to.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow CurrentRow
        {
            get
            {
                if (_dt          == null) return null ;
                if (_dt   .Rows  == null) return null ;
                if (_dt   .Rows.Count == 0) return null ;

                return _dt.Rows[0];
            }
        }
    }
}
