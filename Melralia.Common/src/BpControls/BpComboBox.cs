/*
 * Wraps a drop-down combo and a search button into one lookup control. The chosen codes live in a
 * DataTable bound as the combo's DataSource. Clicking the button runs ShowHelpForm, which hands
 * the current rows to the inherited help dialog through _HelpParam and raises QueryBefore. On OK
 * it lets HelpDataControler rewrite the combo from _HelpReturn and then raises QueryAfter. Rows
 * can also be seeded from the logged-in user's own unit in SetDefaultInformation, or pushed in by
 * AddItem and AddItem2, which create the table on first use. Changing HelpID, directly or through
 * ChangeType, drops _HelpParam and the list, while three of the four QueryWhereIn properties turn
 * the list into quoted or pipe-delimited strings and, when no table is bound, fall back to codes
 * granted through GrantChecker.
 */
namespace Melralia.Common.BpControls
{
	#region - namespace - using - 
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using Melralia.BravoVex.Erpu.Resource;
    using System.Text.RegularExpressions;
    using Melralia.Common.Forms.Help;
    using Melralia.Common.Forms.Help.Grant;
    using Melralia.Common.Forms;
    #endregion

    /// <summary>
    /// - Class : 도움창 컨테이너
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return")]
    public class BpComboBox : BpControlBase
    {
        #region - Members Variable(멤버 변수 선언) -

        /// <summary>
        /// Inner list control. Code throughout this class casts its DataSource straight to
        /// DataTable, so Count, Rows, Clear and the query properties expect either a DataTable or
        /// null there.
        /// </summary>
        private Melralia.Common.Controls.DropDownComboBox _ComboBox = null;
        /// <summary>
        /// Search button drawn to the right of the list; its Click opens the help dialog through
        /// OnButton_Click.
        /// </summary>
        private Melralia.Common.BpControls.Component.BpRollOverButton _Button = null;

        #endregion

        #region - Delegate, Event - 이벤트 핸들러 선언부

        /// <summary>
        /// 도움창 조회 후 들어 오는 이벤트, XxxxQueryBefore와 XxxxQueryAfter 는 쌍으로 존재하여야 한다.
        /// </summary>
        public event BpQueryHandler QueryAfter;
        /// <summary>
        /// 도움창 조회 전 들어 오는 이벤트, XxxxQueryBefore와 XxxxQueryAfter 는 쌍으로 존재하여야 한다.
        /// </summary>
        public event BpQueryHandler QueryBefore;

        /// <summary>
        /// 텍스트의 변경이 완료 되었을 때 수행되는 이벤트
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        /// <summary>
        /// 텍스트의 변경 이벤트가 끝나는 시점
        /// </summary>
        public event System.EventHandler SelectionChangeCommitted;
        #endregion

        #region - Constructors and Destructor(생성자 및 파괴자) -

        /// <summary>
        /// BpCombobox - 생성자
        /// </summary>
    	public BpComboBox() : base()
        {
            // The children are built first because CreateHandle and OnCreateControl assign _Button
            // images without a null check.
            InitializeComponent();

            // 항목이 2개 이상이면 다중 도움창임을 설정
            _MultiHelp = true;
        }
        #endregion

        #region - Initialize Component - 컨트롤 구성 선언

        /// <summary>
        /// Places the 221-pixel combo at x=0 and the 20-pixel button at x=222, a 242-pixel layout
        /// that OnLayout later recomputes from the real width. The combo's SelectedIndexChanged and
        /// SelectionChangeCommitted go to handlers that re-raise them from this control. TabStop is
        /// off on the button, so tabbing lands on the combo only.
        /// </summary>
        private void InitializeComponent()
        {
            #region [1] 컨트롤 구성 시작

            // _ComboBox
            this._ComboBox = new Melralia.Common.Controls.DropDownComboBox();
            this._ComboBox.Location = new System.Drawing.Point(0, 0);
            this._ComboBox.Size = new System.Drawing.Size(221, 20);
            this._ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBox_SelectedIndexChanged);
            this._ComboBox.SelectionChangeCommitted += new System.EventHandler(this.OnComboBox_SelectionChangeCommitted);
            this.Controls.Add(_ComboBox);

            // _Button
            this._Button = new Melralia.Common.BpControls.Component.BpRollOverButton();
            this._Button.CacheImages = true;
            this._Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this._Button.DisabledImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_D;
            this._Button.Location = new System.Drawing.Point(222, 0);
            this._Button.Margin = new System.Windows.Forms.Padding(0);
            this._Button.MouseOverImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_O;
            this._Button.Name = "_Button";
            this._Button.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_N;
            this._Button.PushedImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_C;
            this._Button.Size = new System.Drawing.Size(20, 20);
            this._Button.TabStop = false;
            this._Button.Click += new System.EventHandler(this.OnButton_Click);
            this.Controls.Add(_Button);
            #endregion
        }

        #endregion

        #region - Destruct own resources - 파괴자

        /// <summary>
        /// The children are disposed only on an explicit Dispose (disposing true). On the finalizer
        /// path only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._ComboBox != null) this._ComboBox.Dispose();
                if (this._Button != null) this._Button.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region - Method Overrides - 메서드 수정 및 작성

        /// <summary>
        /// Focus that lands on the container is passed straight to the inner combo, so typing goes
        /// into the list. base.OnGotFocus is not called, so subscribers to this control's GotFocus
        /// event are not notified from here.
        /// </summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            _ComboBox.Focus();
        }

        /// <summary>
        /// Keeps the button flush right and lets the combo fill the rest. The combo gets width - 21
        /// and the button starts at width minus its own 20 pixels, leaving a one-pixel gap. For a
        /// 242-pixel control this gives a 221-pixel combo and the button at x=222, matching
        /// InitializeComponent.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            int width = this.Width;
            int height = this.Height;

            if (this._ComboBox != null)
            {
                this._ComboBox.Location = new System.Drawing.Point(0, 0);
                this._ComboBox.Width = width - 21;
            }

            if (this._Button != null)
                this._Button.Location = new System.Drawing.Point(width - this._Button.Width, 0);

            base.OnLayout(e);
        }

        /// <summary>
        /// 핸들이 생성될 때 이벤트
        /// </summary>
        protected override void CreateHandle()
        {
            // Once the base has created the window handle, the four search-button images are
            // assigned again. OnCreateControl repeats the same assignment, so the button ends with
            // these resources whichever of the two runs last.
            base.CreateHandle();

            _Button.DisabledImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_D;
            _Button.MouseOverImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_O;
            _Button.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_N;
            _Button.PushedImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_C;
        }

        /// <summary>
        /// 값의 존재여부를 파악할 수 있도록 한다.
        /// </summary>
        /// <returns></returns>
        public override bool IsEmpty()
        {
            // Emptiness is judged by selection alone. A list that holds rows with nothing selected
            // (SelectedIndex -1) also counts as empty.
            if (_ComboBox.SelectedIndex == -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 권한 체크
        /// </summary>
        protected override void GrantCheck()
        {
            // Runs only once _HelpParam exists. When CheckBpControl reports no grant,
            // SetDefaultValue is raised, and the control is disabled if AccessGrant is true or
            // enabled otherwise. Enabled here is this class's own property, so the combo and the
            // button follow the same state.
            if (_HelpParam != null)
            {
                bool nGrant = CheckBpControl();
                if (!nGrant)
                {
                    SetDefaultValue = true;
                    Enabled = AccessGrant ? false : true;
                }
            }
        }

        /// <summary>
        /// 고유한 기본값 설정
        /// </summary>
        protected override void SetDefaultInformation()
        {
            // Seeds the list with the logged-in user's own unit for the current _HelpID; for
            // example, employee lookups get the user's employee number and name. Most cases go
            // through AddItem, which builds a two-column table from
            // HelpDataControler.GetComboField. Department and business-area lookups instead bind a
            // three-column table that also carries CD_COMPANY. Nothing happens until _HelpParam
            // exists, and IDs without a case add nothing.
            if (_HelpParam != null)
            {
                DataTable dt = null;
                DataRow row = null;

                switch (_HelpID)
                {
                    case HelpID.P_MA_EMP_SUB :
                    case HelpID.P_MA_EMP_SUB1 :
					case HelpID.P_HR_EMP_SUB :
					case HelpID.P_HR_EMP_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.EmployeeNo, Global.MainFrame.LoginInfo.EmployeeName);
                        break;
                    case HelpID.P_MA_GROUP_SUB :
                    case HelpID.P_MA_GROUP_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.GroupID, Global.MainFrame.LoginInfo.GroupName);
                        break;
					case HelpID.P_MA_DEPT_SUB:
					case HelpID.P_MA_DEPT_SUB1:
                        // Hand-built department table. Its primary key on CD_DEPT is set right
                        // after binding, before any later AddItem call, because
                        // DataRowCollection.Contains needs a primary key and throws without one.
                        dt = new DataTable();
                        dt.Columns.Add("CD_COMPANY");
                        dt.Columns.Add("CD_DEPT");
						dt.Columns.Add("NM_DEPT");
						row = dt.NewRow();
                        row["CD_COMPANY"] = Global.MainFrame.LoginInfo.CompanyCode;
                        row["CD_DEPT"] = Global.MainFrame.LoginInfo.DeptCode;
						row["NM_DEPT"] = Global.MainFrame.LoginInfo.DeptName;
						dt.Rows.Add(row);

                        _ComboBox.DataSource = dt;
						dt.PrimaryKey = new DataColumn[] { dt.Columns["CD_DEPT"] };
						_ComboBox.DisplayMember = "NM_DEPT";
                        _ComboBox.ValueMember = "CD_DEPT";
                        break;
					// The BGCODE department lookups get no default entry.
					case HelpID.P_FI_BGCODE_DEPT_SUB:
					case HelpID.P_FI_BGCODE_DEPT_SUB1:

						break;
                    case HelpID.P_MA_CC_SUB :
                    case HelpID.P_MA_CC_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.CostCenterCode, Global.MainFrame.LoginInfo.CostCenterName);
                        break;
                    case HelpID.P_MA_PLANT_SUB :
                    case HelpID.P_MA_PLANT_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.CdPlant, Global.MainFrame.LoginInfo.NmPlant);
                        break;

                    case HelpID.P_MA_BIZAREA_SUB :
                    case HelpID.P_MA_BIZAREA_SUB1 :
                        // Same three-column shape as the department case, keyed on CD_BIZAREA, so
                        // later duplicate checks compare business-area codes.
                        dt = new DataTable();
                        dt.Columns.Add("CD_COMPANY");
                        dt.Columns.Add("CD_BIZAREA");
                        dt.Columns.Add("NM_BIZAREA");
                        row = dt.NewRow();
                        row["CD_COMPANY"] = Global.MainFrame.LoginInfo.CompanyCode;
                        row["CD_BIZAREA"] = Global.MainFrame.LoginInfo.BizAreaCode;
                        row["NM_BIZAREA"] = Global.MainFrame.LoginInfo.BizAreaName;
                        dt.Rows.Add(row);

                        _ComboBox.DataSource = dt;
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["CD_BIZAREA"] };
                        _ComboBox.DisplayMember = "NM_BIZAREA";
                        _ComboBox.ValueMember = "CD_BIZAREA";
                        break;

                    case HelpID.P_MA_PC_SUB :
                    case HelpID.P_MA_PC_SUB1 :
                        // For these two IDs an empty CdPc is skipped, so no blank row appears. The
                        // CA variants below add the pair unconditionally, even when CdPc is empty.
                        if (!string.IsNullOrEmpty(Global.MainFrame.LoginInfo.CdPc))
                            AddItem(Global.MainFrame.LoginInfo.CdPc, Global.MainFrame.LoginInfo.NmPc);
                        break;
					case HelpID.P_CA_PC_SUB :
					case HelpID.P_CA_PC_SUB1 :
					case HelpID.P_CA_PC_GROUP_SUB :
					case HelpID.P_CA_PC_GROUP_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.CdPc, Global.MainFrame.LoginInfo.NmPc);
                        break;
                    case HelpID.P_MA_COMPANY_SUB :
                    case HelpID.P_MA_COMPANY_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.CompanyCode, Global.MainFrame.LoginInfo.CompanyName);
                        break;

                    case HelpID.P_MA_SALEGRP_SUB :
                    case HelpID.P_MA_SALEGRP_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.SalesGroupCode, Global.MainFrame.LoginInfo.SalesGroupName);
                        break;

                    case HelpID.P_MA_PURGRP_SUB :
                    case HelpID.P_MA_PURGRP_SUB1 :
                        AddItem(Global.MainFrame.LoginInfo.PurchaseGroupCode, Global.MainFrame.LoginInfo.PurchaseGroupName);
                        break;

                    // These lookup types fall through with no default row, the same as any ID that
                    // is not listed.
                    case HelpID.P_MA_ITEM_SUB :
                    case HelpID.P_MA_ITEM_SUB1:
                    case HelpID.P_MA_ITEMGP_SUB :
                    case HelpID.P_MA_ITEMGP_SUB1 :
                    case HelpID.P_MA_PARTNER_SUB :
                    case HelpID.P_MA_PARTNER_SUB1 :
                    case HelpID.P_MA_CODE_SUB :
                    case HelpID.P_MA_CODE_SUB1 :
                    case HelpID.P_MA_EMENU_SUB :
                    case HelpID.P_MA_EMENU_SUB1 :
                    case HelpID.P_MA_PITEM_SUB :
                    case HelpID.P_MA_PITEM_SUB1 :
                    case HelpID.P_MA_PURORG_SUB :
                    case HelpID.P_MA_PURORG_SUB1 :
                        break;
                }
            }
        }

        /// <summary>
        /// 도움창 폼 생성시 발생하는 이벤트
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            _Button.DisabledImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_D;
            _Button.MouseOverImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_O;
            _Button.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_N;
            _Button.PushedImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_C;
        }

        #endregion

        #region - Method - 전형적 기능 메서드 선언부

        private void ReSetMode(HelpID helpid)
        {
        }

        /// <summary>
        /// 도움창을 실제 render시키는 함수
        /// </summary>
        private void ShowHelpForm()
        {
            try
            {
                // _HelpParam is prepared first because every later step reads it: MultiRow, the
                // QueryBefore arguments and ReSetSearchData.
                InitializeHelpParam();

                // Rows already in the list are handed over as MultiRow. DataTable.Select() with no
                // filter returns all of them, so the dialog receives the current selection.
                if (_ComboBox.DataSource != null)
                    _HelpParam.MultiRow = ((DataTable)_ComboBox.DataSource).Select();

                // QueryBefore fires before the dialog opens, with a null result table and the
                // current _HelpParam.
                if (QueryBefore != null)
                    QueryBefore(this, new BpQueryArgs(null, _HelpParam, this));

                // Only an OK result changes anything: HelpDataControler rebuilds the combo from
                // the returned rows, and QueryAfter then receives both the result and the
                // parameters. Any other result leaves the list as it was and raises no QueryAfter.
                if (ShowHelp() == DialogResult.OK)
                {
                    HelpDataControler.ReSetSearchData(_HelpParam, _HelpReturn.Rows, _ComboBox);
                    if (QueryAfter != null)
                        QueryAfter(this, new BpQueryArgs(_HelpReturn, this._HelpParam, this));
                }
                // Processes pending window messages before control returns to OnButton_Click.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Errors anywhere in the sequence are shown in a detail message instead of being
                // thrown to the button handler, so its TAB step still runs afterwards.
                Melralia.Common.Forms.Global.MainFrame.ShowDetailMessage(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// 해당 컨트롤에 포커스를 이동시키고자 할 때 사용한다. 일단은 무조건 컨트롤에 포커스가 이동하는 것으로 한다.
        /// </summary>
        public void Focus()
        {
            // Hides Control.Focus, which returns bool. Only calls made through a BpComboBox
            // reference reach this version; calls through a Control reference focus the container,
            // and OnGotFocus then forwards to the combo.
            _ComboBox.Focus();
        }

        /// <summary>
        /// 사용자가 도움창의 콤보박스에 직접 입력하는 경우가 있기 때문에, 만약 그 값이 존재하지 않는경우에는 콤보박스에 새로 추가해주는 함수
        /// </summary>
        public void AddItem(string code, string name)
        {
            try
            {
                string[] value = null;
                // Column names come from UserCodeValue and UserCodeName for P_USER lookups and
                // from HelpDataControler.GetComboField otherwise. Index 0 is the code column and
                // index 1 the name column.
                if (_HelpID == HelpID.P_USER)
                    value = new string[] { UserCodeValue, UserCodeName };
                else
                    value = HelpDataControler.GetComboField(this._HelpID);

                DataTable dt = (DataTable)_ComboBox.DataSource;
                // On first use a table is created with the code column as primary key and bound,
                // with ValueMember on the code and DisplayMember on the name. An already bound
                // table is reused as it is and must have columns under both names; otherwise the
                // row write below throws and ends in the error message.
                if (dt == null)
                {
                    dt = new DataTable();
                    dt.Columns.Add(value[0]);
                    dt.Columns.Add(value[1]);
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                    _ComboBox.DataSource = dt;
                    _ComboBox.ValueMember = value[0];
                    _ComboBox.DisplayMember = value[1];
                }

                // Rows.Contains looks the code up through the primary key, so duplicates are
                // dropped silently. Calling AddItem("D01", "Sales") twice leaves one row. A bound
                // table without a primary key makes Contains throw, which is reported through
                // ShowDetailMessage.
                if (!(bool)dt.Rows.Contains(code))
                {
                    DataRow dRow = dt.NewRow();
                    dRow[value[0]] = code;
                    dRow[value[1]] = name;
                    dt.Rows.Add(dRow);
                }
            }
            catch (Exception ex)
            {
                 Melralia.Common.Forms.Global.MainFrame.ShowDetailMessage(ex.Message, ex.ToString());
            }
        }

        public void AddItem2(string codepipe, string namepipe)
        {
            try
            {
                //pipe에 대한 문자열 처리
                codepipe = codepipe.TrimStart(new char[] { '|' });
                codepipe = codepipe.TrimEnd(new char[] { '|' });

                namepipe = namepipe.TrimStart(new char[] { '|' });
                namepipe = namepipe.TrimEnd(new char[] { '|' });

                // After leading and trailing pipes are stripped, "|A|B|" splits into A and B. An
                // inner empty field such as "A||B" still yields an empty code in the middle. A
                // null argument throws at the trimming step and is reported by the catch below.
                string[] code = codepipe.Split(new char[] { '|' });
                string[] name = namepipe.Split(new char[] { '|' });

                //받아온 code집합과 name집합이 일치하지 않는 경우 예외처리
                if (!(code.Length == name.Length))
                {
                    // Codes and names are paired by position, so unequal counts stop the whole
                    // call before any row is added.
                    MessageBox.Show("추가하신 코드와 명칭의 수가 일치하지 않습니다.");
                    return;
                }

                #region BpComboBox의 컬럼과 HelpID에 의한 Field설정
                // Column names and first-use table creation follow the same rules as AddItem.
                string[] value = null;
                if (_HelpID == HelpID.P_USER)
                    value = new string[] { UserCodeValue, UserCodeName };
                else
                    value = HelpDataControler.GetComboField(_HelpID);

                DataTable dt = (DataTable)_ComboBox.DataSource;
                if (dt == null)
                {
                    dt = new DataTable();
                    dt.Columns.Add(value[0]);
                    dt.Columns.Add(value[1]);
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                    _ComboBox.DataSource = dt;
                    _ComboBox.ValueMember = value[0];
                    _ComboBox.DisplayMember = value[1];
                }
                #endregion
                // 추가하려는 값이 해당 콤보박스에 존재하는지 여부 확인
                string mess = null;
                // Each new code is added as a row. Each code already present is appended to the
                // report text instead, so a mixed batch still adds its new codes and lists only
                // the duplicates.
                for (int i = 0; i < code.Length; ++i)
                {
                    if (!(bool)dt.Rows.Contains(code[i]))
                    {
                        DataRow dRow = dt.NewRow();
                        dRow[value[0]] = code[i];
                        dRow[value[1]] = name[i];
                        dt.Rows.Add(dRow);
                    }
                    else
                    {
                        mess = mess + "Code : " + code[i] + " Name : " + name[i];
                    }
                }
                // mess stays null when no duplicate was met, so the notice appears only if at
                // least one code was skipped.
                if (mess != null)
                    Global.MainFrame.ShowMessage("아래의 중복된 데이터는 추가되지 않았습니다.\n" + mess);
            }
            catch (Exception ex)
            {
                Melralia.Common.Forms.Global.MainFrame.ShowDetailMessage(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// 콤보박스 내의 리스트를 모두 삭제한다.
        /// </summary>
        public void Clear()
        {
            // Acts only when a table is bound: the rows are removed, the combo is unbound, its
            // text is emptied and the last dialog result in _HelpReturn is dropped. With nothing
            // bound, _HelpReturn is left as it is.
            if (_ComboBox.DataSource != null)
            {
                ((DataTable)_ComboBox.DataSource).Rows.Clear();
                _ComboBox.DataSource = null;
                _ComboBox.Text = string.Empty;
                _HelpReturn = null;
            }
        }

        /// <summary>
        /// Helpform 가변화 사용시 cdmng에 맞게 변경해주는 Method
        /// </summary>
        public void ChangeType(string cdmng)
        {
            // The ID before the switch is kept so the code can tell whether the mapping changed
            // it. Each cdmng code sets HelpID through the property setter, which runs its
            // validation and clearing. A code not in the list, such as A11, leaves HelpID
            // untouched, and A21 to A25 all map to one lookup type.
            HelpID helpid = this.HelpID;
            switch (cdmng)
            {
                case "":
                    HelpID = HelpID.NONE;
                    break;
                case "A01":
                    HelpID = HelpID.P_MA_BIZAREA_SUB1;
                    break;
                case "A02":
                    HelpID = HelpID.P_MA_CC_SUB1;
                    break;
                case "A03":
                    HelpID = HelpID.P_MA_DEPT_SUB1;
                    break;
                case "A04":
                    HelpID = HelpID.P_MA_EMP_SUB1;
                    break;
                case "A05":
                    HelpID = HelpID.P_SA_PROJECT_SUB1;
                    break;
                case "A06":
                    HelpID = HelpID.P_MA_PARTNER_SUB1;
                    break;
                case "A07":
                    HelpID = HelpID.P_FI_DEPOSIT_SUB1;
                    break;
                case "A08":
                    HelpID = HelpID.P_FI_CARD_SUB1;
                    break;
                case "A09":
                    HelpID = HelpID.P_MA_BANK_SUB1;
                    break;
                case "A10":
                    HelpID = HelpID.P_MA_ITEM_SUB1;
                    break;
                case "A21":
                case "A22":
                case "A23":
                case "A24":
                case "A25":
                    HelpID = HelpID.P_FI_MNGD_SUB1;
                    break;
            }

            // When the ID changed, a list that is still bound is cleared here and the method ends.
            // The setter already empties the list for IDs accepted by its regex branch, so this
            // mainly matters for the empty code. The setter stores NONE without clearing, and the
            // leftover rows are removed here.
            if (helpid != this.HelpID)
            {
                if (_ComboBox.DataSource != null)
                {
                    ((DataTable)_ComboBox.DataSource).Rows.Clear();
                    _ComboBox.DataSource = null;
                    _ComboBox.Text = string.Empty;
                    return;
                }
            }

            // With the ID unchanged, the list is still cleared if the stored management code
            // differs from cdmng. Switching from A21 to A22 keeps P_FI_MNGD_SUB1 but empties the
            // list, because _HelpParam.P34_CD_MNG no longer matches. The inner check requires an
            // unchanged ID, so this block does nothing after an ID change.
            if (this._HelpParam != null)
            {
                if (helpid == this.HelpID && _HelpParam.P34_CD_MNG != cdmng)
                {
                    if (_ComboBox.DataSource != null)
                    {
                        ((DataTable)_ComboBox.DataSource).Rows.Clear();
                        _ComboBox.DataSource = null;
                        _ComboBox.Text = string.Empty;
                    }
                }
            }
        }

        #endregion

        #region - Control Event - 컨트롤 이벤트 핸들러

        // BpControlMode.Normal인 경우 도움창을 수정중이거나 도움창이
        // Render된 이후의 상태여야 한다.
        private void OnButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // In Normal mode, the shared HelpGenerator flag makes the click do nothing while a
                // help dialog is already active. The finally block also runs on that early return
                // and, in Normal mode, resets the flag to false.
                if (this._BpControlMode == BpControlMode.Normal)
                {
                    if (HelpGenerator.IsActivatedHelp)
                        return;
                }

                // 도움창 render
                ShowHelpForm();

                // Unless the dialog reports a cancelled query, a TAB keystroke is sent to move
                // focus on. This is skipped when the parent's runtime type is named exactly
                // DxLayoutControl, because the check compares type names rather than using an
                // is-test.
                if (!_HelpParam.IsQueryCancel)
                	if(Parent != null && Parent.GetType().Name != "DxLayoutControl")
{					    
                	System.Windows.Forms.SendKeys.Send("{TAB}");
                }
            }
            catch (Exception ex)
            {
                Melralia.Common.Forms.Global.MainFrame.ShowDetailMessage(ex.Message, ex.ToString());
            }
            finally
            {
                if (this._BpControlMode == BpControlMode.Normal)
                    HelpGenerator.IsActivatedHelp = false;
            }
        }

        // [SelectedIndexChanged] 텍스트의 변경이 완료 되었을 때 수행되는 이벤트
        private void OnComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Re-raised with this control as sender, so subscribers see the BpComboBox rather than
            // the inner combo.
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        // [SelectionChangeCommitted] 텍스트의 변경 이벤트가 끝나는 시점
        private void OnComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Same forwarding for SelectionChangeCommitted, which WinForms raises only for
            // selection changes made by the user.
            if (SelectionChangeCommitted != null)
                SelectionChangeCommitted(this, e);
        }

        #endregion

        #region - Properties - 컨트롤 속성 선언

        #region - Property (속성)

        /// <summary>
        /// 도움창 타입을 지정한다. 해당 BpControl에 Set 되어야 한다.
        /// Value인 HelpID를 설정하면 HelpParam의 값도 해당 HelpID로 설정된다.(HelpParam이 생성 되어 있다면)
        /// 또한, 해당 정보를 찾을 수 없거나 한 줄 조회일 경우에 한해서 Default 값을 설정한다.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("도움창 타입을 설정합니다.")]
		public override HelpID HelpID
		{
            get 
            {
                return base.HelpID;
            }
            set
            {
                // The regex accepts a name with P_, two word characters, an underscore and then a
                // digit somewhere later; the match is not anchored. P_MA_EMP_SUB1 passes on its
                // trailing 1. P_MA_EMP_SUB has no digit, so it falls to the switch, hits default
                // and is rejected with a message.
                Regex reg = new Regex(@"P_(?<MODULE>\w{2})_\w*\d", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                Match m = reg.Match(value.ToString());
                if (m.Success)
                {
                    // Only a real change resets state: the new ID is stored, _HelpParam is dropped
                    // so it is rebuilt for the new type, and the list is cleared. Setting the same
                    // ID again keeps the current rows.
                    if (base.HelpID != value)
                    {
                        base.HelpID = value;

                        _HelpParam = null;
                        Clear();
                    }

                    this.ReSetMode(value);
                }
                else
                {
                    // Names the regex rejects are accepted only when listed here. NONE is stored
                    // without clearing the list or _HelpParam, while the other listed IDs get the
                    // same reset as the regex branch.
                    switch (value)
                    {
                        case HelpID.NONE:
                            base.HelpID = value;
                            break;
                        case HelpID.P_USER:
                        case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT:
                        case HelpID.P_FI_BIZCODEJO2_SUB1_BIZPLAN:
                        case HelpID.P_WC_S_CONST_SUB:
                        case HelpID.P_WC_S_CNST_SP_SUB:
                        case HelpID.P_WC_S_DEPT_SUB:
                        case HelpID.P_WC_S_EMP_SUB:
                        case HelpID.P_WH_S_HOUS_SUB:
                        case HelpID.P_WH_P_PYONG_INFO_SUB:
                        case HelpID.P_WH_P_PROM_INFO_SUB:
                        case HelpID.P_WH_P_DONG_INFO_SUB:
                        case HelpID.P_WH_C_CUSTOMER_SUB:
                        case HelpID.P_WH_S_SERVICE_ITEM_SUB:
                        case HelpID.P_WH_B_SUBSCRIPT_RANK_SUB:
                        case HelpID.P_WH_B_SUBSPT_NO_SUB:
                        case HelpID.P_WH_A_ACCOUNT_SUB:
                        case HelpID.P_WH_S_ACCEPT_SUB:
                        case HelpID.P_WM_C_COOPER_MAIN_SUB:
                        case HelpID.P_WM_C_COOPER_EXECUTE_SUB:
                        case HelpID.P_WM_E_SITE_SUB:
                        case HelpID.P_WM_S_MATERIAL_SUB:
                        case HelpID.P_WS_S_ORDER_SUB:
                        case HelpID.P_WS_C_CONTR_SUB:
                            if (base.HelpID != value)
                            {
                                base.HelpID = value;

                                _HelpParam = null;
                                Clear();
                            }

                            this.ReSetMode(value);
                            break;
                        // These two IDs, and any unlisted one, only show a message, and HelpID
                        // keeps its previous value.
                        case HelpID.P_HR_TBINTH_SUB:
                        case HelpID.P_HR_TBRESTH_SUB:
                            Global.MainFrame.ShowMessage("MaskEditBox 타입을 선택하셔야 합니다.");
                            break;
                        default:
                            Global.MainFrame.ShowMessage("다중 선택 도움창만 선택하실 수 있습니다.");
                            break;
                    }
                }
            }
		}


        #endregion

        #region - MS Property 숨김 속성

        /// <summary>
        /// 해당 비즈 컨트롤의 선택된 값을 가져온다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public object SelectedValue
        {
            // Pass-through to the inner combo. Once AddItem has bound ValueMember to the code
            // column, this reads or selects rows by code.
            get { return _ComboBox.SelectedValue; }
            set { _ComboBox.SelectedValue = value; }
        }

        /// <summary>
        /// 해당 비즈 컨트롤의 선택된 인덱스를 가져온다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int SelectedIndex
        {
            // -1 means no selection, the same state that IsEmpty reports as empty.
            get { return _ComboBox.SelectedIndex; }
            set { _ComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// 해당 비즈 컨트롤의 선택된 아이템을 가져오거나 설정한다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public object SelectedItem
        {
            get { return _ComboBox.SelectedItem; }
            set { _ComboBox.SelectedItem = value; }
        }

        /// <summary>
        /// 해당 비즈 컨트롤에 표시되는 Text를 받아오거나 설정한다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SelectedText
        {
            // Maps to the combo's whole Text, not to ComboBox.SelectedText, which in WinForms is
            // only the highlighted part of the edit text.
            get { return _ComboBox.Text; }
            set { _ComboBox.Text = value; }
        }

        #endregion

        #region - Property (Using DataSource) 데이터 소스를 이용하여 속성을 결정하는 속성

        /// <summary>
        /// 해당 비즈컨트롤의 DataSource를 가져온다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public object DataSource
        {
            get
            {
                // Read-only here. The table gets bound by AddItem, AddItem2 or
                // SetDefaultInformation, or through the combo handed to HelpDataControler after a
                // dialog.
                return _ComboBox.DataSource;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤의  항목수
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                // Returns zero both when no table is bound and when the bound table has no rows.
                if (_ComboBox.DataSource != null)
                    return ((DataTable)(_ComboBox.DataSource)).Rows.Count;
                else
                    return 0;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤의  DataRow 컬렉션
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DataRowCollection Rows
        {
            get
            {
                // Returns null rather than an empty collection when nothing is bound, so callers
                // must check before iterating.
                if (_ComboBox.DataSource != null)
                    return ((DataTable)(_ComboBox.DataSource)).Rows;
                else return null;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤의  indexer
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>DataRow</returns>
        [System.ComponentModel.Browsable(false)]
        public DataRow this[int index]
        {
            get
            {
                // Returns null when nothing is bound or the table is empty. Otherwise an
                // out-of-range index reaches DataRowCollection, which throws
                // IndexOutOfRangeException.
                if (_ComboBox.DataSource != null)
                {
                    if (((DataTable)(_ComboBox.DataSource)).Rows.Count > 0)
                        return ((DataTable)(_ComboBox.DataSource)).Rows[index];
                }
                return null;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤 DataSource를 DataTable로 가져온다
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DataTable DataTable
        {
            get
            {
                // The same object as DataSource, typed as DataTable; null when nothing is bound.
                if (_ComboBox.DataSource != null)
                    return (DataTable)_ComboBox.DataSource;
                return null;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤의 Value Member의 값을 string배열로 변환해서 가져온다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string[] CodeValues
        {
            get
            {
                String[] value = null;
                // Returns null when nothing is bound and an empty array when the bound table has
                // no rows. Values are read through the current ValueMember column name.
                if (_ComboBox.DataSource != null)
                {
                    DataTable dt = (DataTable)_ComboBox.DataSource;
                    value = new String[dt.Rows.Count];
					for (int i = 0; i < dt.Rows.Count; ++i)
                        value[i] = dt.Rows[i][_ComboBox.ValueMember].ToString();

				}
                return value;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤의 Display Member의 값을 string배열로 변환해서 가져온다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string[] CodeNames
        {
            get
            {
                String[] value = null;
                // Same rules as CodeValues, but read through the DisplayMember column.
                if (_ComboBox.DataSource != null)
                {
                    DataTable dt = (DataTable)_ComboBox.DataSource;
                    value = new String[dt.Rows.Count];
					for (int i = 0; i < dt.Rows.Count; ++i)
                        value[i] = dt.Rows[i][_ComboBox.DisplayMember].ToString();
				}
                return value;
            }
        }

        /// <summary>
        /// 해당 비즈컨트롤 텍스트 변경여부
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Modified
        {
            get { return _ComboBox.Modified; }
        }
        #endregion

        #region - Property (Visual Property) 시각적인 속성

        /// <summary>
        /// 도움창 메뉴 타입이 드랍다운일 때 Text의 백그라운드 컬러 설정
        /// </summary>        
        [System.ComponentModel.Browsable(true)]
        public Color ItemBackColor
        {
            // Colours only the inner combo; the container's own BackColor is separate.
            get { return _ComboBox.BackColor; }
            set { _ComboBox.BackColor = value; }
        }

        /// <summary>
        /// 도움창 Popup 버튼의 이미지
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Image ButtonImage
        {
            // Reads the button's normal-state image.
            get { return _Button.NormalImage; }
            set { _Button.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_N; }
        }

        /// <summary>
        /// 해당 비즈컨트롤의 Enabled 설정/해제 시킨다.
        /// </summary>
        public new bool Enabled
        {
            get 
            {
                return base.Enabled;
            }
            set
            {
                // Hides Control.Enabled so both children are switched before the container. Code
                // that sets Enabled through a Control reference sets only the base value.
                // GrantCheck goes through this property.
                _Button.Enabled = value;
                _ComboBox.Enabled = value;
                base.Enabled = value;
            }
        }

		#endregion

		/// <summary>
        /// 도움창의 ValueMember List 값을 " 'VALUE' 'VALUE'..." 형식으로 만들어준다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string QueryWhereIn_WithValueMember
        {
            get
            {
                // With a bound table, values are joined as quoted SQL literals, with inner quotes
                // doubled. Codes D01 and O'K give 'D01', 'O''K', and a bound but empty table
                // yields an empty string.
                string mess = string.Empty;
                if (_ComboBox.DataSource != null)
                {
                    DataTable dt = (DataTable)_ComboBox.DataSource;
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            mess += ("'" + dt.Rows[i][_ComboBox.ValueMember].ToString().Replace("'", "''") + "'");

                            if (i + 1 != dt.Rows.Count)
                                mess += ", ";
                        }
                    }
                }
                else
                {		
                    //권한체크
                    InitializeHelpParam();
                    // Without a bound table, the result comes from the user's grants. grant is the
                    // current menu's grant code, and grantcheck, from
                    // GrantChecker.CheckDetailGrant, decides whether the granted list applies. Any
                    // grant code or HelpID not handled below leaves the empty string.
                    string grant = Global.MainFrame.CurrentGrantMenu;
                    string module = _HelpParam.P24_MODULE_PARENT;
                    bool grantcheck = Melralia.Common.Forms.Help.Grant.GrantChecker.CheckDetailGrant(_HelpParam);

                    switch (_HelpID)
                    {
                        case HelpID.P_MA_BIZAREA_SUB1:

                            #region - 사업장
                            // Business areas: grant A gives an empty string, while T and P give
                            // GrantChecker.AuthBizareaCode only when grantcheck is true.
                            switch (grant)
                            {
                                case "A":
                                    mess = string.Empty;
                                    break;
                                case "T" :
                                case "P" :
                                    if (grantcheck)
                                        mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBizareaCode;
                                    else
                                        mess = string.Empty;
                                    break;
                            }
                            #endregion

                            break;

                        case HelpID.P_MA_DEPT_SUB1:

                            #region - 부서

                            // Departments handle A, T, P and B. B without grantcheck lists every
                            // code from HelpQuery.GetDepartmentCode. T and B with grantcheck apply
                            // the HR rule for the user's own department.
                            switch (grant)
                            {
                                case "A":
                                    mess = string.Empty;
                                    break;
                                case "T":
                                    if (!grantcheck)
                                        mess = string.Empty;
                                    else
                                    {
                                        //인사 시스템에서는 자신의 부서조회를 허용할 지 안할 지 알아야 한다.
                                        bool keepAll = true;

                                        // In the HR module the user's own department is dropped
                                        // when LoginInfo.YnSelfDeptAuth is true. Outside HR,
                                        // keepAll stays true and the full granted list is
                                        // returned.
                                        if (Global.MainFrame.CurrentModule == "HR")
                                            keepAll = !Global.MainFrame.LoginInfo.YnSelfDeptAuth;

                                        if (!keepAll)
                                        {
                                            //권한이 체크된 부서에서 자신의 부서를 제외시킴
                                            string[] DEPT = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptCode.Replace("'", "").Replace(" ", "").Split(',');
                                            if (DEPT != null && DEPT.Length > 0)
                                            {
                                                foreach (string dept in DEPT)
                                                {
                                                    string deptCode = dept;

                                                    if (deptCode == Global.MainFrame.LoginInfo.DeptCode)
                                                        continue;
                                                    else if (mess == string.Empty)
                                                        mess = string.Format("'{0}'", deptCode);
                                                    else
                                                        mess += string.Format(", '{0}'", deptCode);
                                                }
                                            }
                                        }
                                        else
                                            mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptCode;
                                    }
                                    break;
                                case "P":
                                    if (!grantcheck)
                                        mess = string.Empty;
                                    else
                                        mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptCode;
                                    break;
                                case "B":
                                    if (!grantcheck)
                                    {
                                        // Without a detailed grant under B, every department
                                        // returned by GetDepartmentCode is listed. These entries
                                        // are joined with a bare comma, unlike the ", " used
                                        // elsewhere in this property.
                                        HelpQuery hquery = new HelpQuery();
                                        DataTable dtDept = hquery.GetDepartmentCode();
                                        mess = string.Empty;
                                        if (dtDept != null)
                                        {
                                            foreach (DataRow dr in dtDept.Rows)
                                            {
                                                if (mess == string.Empty)
                                                    mess = string.Format("'{0}'", dr["CD_DEPT"].ToString());
                                                else
                                                    mess += string.Format(",'{0}'", dr["CD_DEPT"].ToString());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //인사 시스템에서는 자신의 부서조회를 허용할 지 안할 지 알아야 한다.
                                        bool keepAll = true;

                                        // Same own-department rule as under grant T.
                                        if (Global.MainFrame.CurrentModule == "HR")
                                            keepAll = !Global.MainFrame.LoginInfo.YnSelfDeptAuth;

                                        if (!keepAll)
                                        {
                                            //권한이 체크된 부서에서 자신의 부서를 제외시킴
                                            string[] DEPT = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptCode.Replace("'", "").Replace(" ", "").Split(',');
                                            if (DEPT != null && DEPT.Length > 0)
                                            {
                                                foreach (string dept in DEPT)
                                                {
                                                    string deptCode = dept;

                                                    if (deptCode == Global.MainFrame.LoginInfo.DeptCode)
                                                        continue;
                                                    else if (mess == string.Empty)
                                                        mess = string.Format("'{0}'", deptCode);
                                                    else
                                                        mess += string.Format(", '{0}'", deptCode);
                                                }
                                            }
                                        }
                                        else
                                            mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptCode;
                                    }
                                    break;
                            }
                            #endregion

                            break;

                        // PC lookups handle only A and T, so grant P leaves the empty string.
                        case HelpID.P_MA_PC_SUB1:
                        case HelpID.P_CA_PC_SUB1:
                        case HelpID.P_CA_PC_GROUP_SUB1:

                            #region - 생산 조직
                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthPcCode;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;

                        // CC lookups: A gives an empty string. Every other grant, even one not
                        // named elsewhere, uses AuthCCCode when grantcheck is true.
                        case HelpID.P_MA_CC_SUB1:

                            #region - 코스트센타

                            if (grant == "A")
                                mess = string.Empty;
                            else
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthCCCode;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;
                    }
                }
                return mess;
            }
        }

        /// <summary>
        /// 도움창의 DisplayMember List 값을 " 'DISPLAY' 'DISPLAY'..." 형식으로 만들어준다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string QueryWhereIn_WithDisplayMember
        {
            get
            {
                // Unlike the other query properties, this one has no grant fallback. It returns an
                // empty string whenever no table is bound or the table is empty. Display texts are
                // quoted with inner quotes doubled, as in 'Sales', 'R''D'.
                string mess = "";
                if (_ComboBox.DataSource != null)
                {
                    DataTable dt = (DataTable)_ComboBox.DataSource;
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            mess += ("'" + dt.Rows[i][_ComboBox.DisplayMember].ToString().Replace("'", "''") + "'");

                            if (i + 1 != dt.Rows.Count)
                                mess += ", ";
                        }
                    }
                }
				return mess;
            }
        }

        /// <summary>
        /// Pipe-terminated variant of QueryWhereIn_WithValueMember. Bound codes become D01|D02|
        /// with no quoting. The grant fallback returns GrantChecker's In-code lists as they are.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string QueryWhereIn_Pipe
        {
            get
            {
                string mess = string.Empty;

                //권한체크
                string grant = Global.MainFrame.CurrentGrantMenu;

                // _HelpParam is created before P24_MODULE_PARENT is read from it; a null parameter
                // object would make that read throw.
                if (_HelpParam == null)
                    this.InitializeHelpParam();

                string module = _HelpParam.P24_MODULE_PARENT;
                if (_ComboBox.DataSource != null)
                {
                    DataTable dt = (DataTable)_ComboBox.DataSource;
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Every code gets a trailing pipe, so two rows D01 and D02 give
                            // D01|D02|.
                            mess += string.Format("{0}|", dt.Rows[i][_ComboBox.ValueMember].ToString());
                        }

                        // Under grant A, a single row with an empty code produces just "|", and
                        // that is reduced to an empty string. Other grants keep it.
                        if (grant == "A")
                            if (mess == "|")
                                mess = string.Empty;
                    }
                }
                else
                {				
                    InitializeHelpParam();
                    bool grantcheck = Melralia.Common.Forms.Help.Grant.GrantChecker.CheckDetailGrant(_HelpParam);

                    // The fallback per HelpID follows QueryWhereIn_WithValueMember but uses the
                    // pipe-format In lists, and it adds two BGCODE cases.
                    switch (_HelpID)
                    {
                        case HelpID.P_MA_BIZAREA_SUB1:
                            #region - 사업장

                            switch (grant)
                            {
                                case "A" :
                                    mess = string.Empty;
                                    break;
                                case "T":
                                    if (grantcheck)
                                    {
                                        mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBizareaInCode;
                                    }
                                    else
                                        mess = string.Empty;
                                    break;
                                case "P":
                                    if (grantcheck)
                                    {
                                        mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBizareaInCode;
                                    }
                                    else
                                        mess = string.Empty;
                                    break;
                            }

                            #endregion

                            break;

                        case HelpID.P_MA_DEPT_SUB1:

                            #region - 부서

                            switch (grant)
                            {
                                case "A" :
                                    mess = string.Empty;
                                    break;
                                case "T":
                                    if (!grantcheck)
                                        mess = string.Empty;
                                    else
                                    {
                                        //인사 시스템에서는 자신의 부서조회를 허용할 지 안할 지 알아야 한다.
                                        bool keepAll = true;

                                        if (Global.MainFrame.CurrentModule == "HR")
                                            keepAll = !Global.MainFrame.LoginInfo.YnSelfDeptAuth;

                                        if (!keepAll)
                                        {
                                            // Own-department removal on the pipe list: with
                                            // AuthDeptInCode D01|D02 and own department D01, the
                                            // result is D02|.
                                            string[] DEPT = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInCode.Split('|');
                                            if (DEPT != null && DEPT.Length > 0)
                                            {
                                                foreach (string dept in DEPT)
                                                {
                                                    string deptCode = dept;

                                                    if (deptCode == Global.MainFrame.LoginInfo.DeptCode)
                                                        continue;
                                                    else
                                                        mess = mess + deptCode + "|";
                                                }
                                            }
                                        }
                                        else
                                            mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInCode;
                                    }
                                    break;
                                case "P":
                                    if (!grantcheck)
                                        mess = string.Empty;
                                    else
                                        mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInCode;
                                    break;
                                case "B":
                                    if (!grantcheck)
                                    {
                                        // Without a detailed grant under B, all department codes
                                        // from GetDepartmentCode are listed, each followed by a
                                        // pipe.
                                        HelpQuery hquery = new HelpQuery();
                                        DataTable dtDept = hquery.GetDepartmentCode();
                                        mess = string.Empty;
                                        if (dtDept != null)
                                        {
                                            foreach (DataRow dr in dtDept.Rows)
                                                mess = mess + dr["CD_DEPT"].ToString() + "|";
                                        }
                                    }
                                    else
                                    {
                                        //인사 시스템에서는 자신의 부서조회를 허용할 지 안할 지 알아야 한다.
                                        bool keepAll = true;

                                        if (Global.MainFrame.CurrentModule == "HR")
                                            keepAll = !Global.MainFrame.LoginInfo.YnSelfDeptAuth;

                                        if (!keepAll)
                                        {
                                            string[] DEPT = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInCode.Split('|');
                                            if (DEPT != null && DEPT.Length > 0)
                                            {
                                                foreach (string dept in DEPT)
                                                {
                                                    string deptCode = dept;

                                                    if (deptCode == Global.MainFrame.LoginInfo.DeptCode)
                                                        continue;
                                                    else
                                                        mess = mess + deptCode + "|";
                                                }
                                            }
                                        }
                                        else
                                            mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInCode;
                                    }
                                    break;
                            }

                            #endregion

                            break;

                        // PC lookups handle only A and T, as in the quoted variant.
                        case HelpID.P_MA_PC_SUB1:
                        case HelpID.P_CA_PC_SUB1:
                        case HelpID.P_CA_PC_GROUP_SUB1:
                            #region - 생산 조직
                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthPcInCode;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;

                        // CC lookups use AuthCCInCode for every grant other than A when grantcheck
                        // is true.
                        case HelpID.P_MA_CC_SUB1:

                            #region - 코스트센타

                            if (grant == "A")
                                mess = string.Empty;
                            else
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthCCInCode;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;
                        // BGCODE lookups handle only grants A and T. An AuthBgInCode of * is
                        // turned into an empty string.
                        case HelpID.P_FI_BGCODE_SUB1:
                            #region - 예산코드

                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                {
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBgInCode;

                                    if (mess == "*")
                                        mess = string.Empty;
                                }
                                else
                                    mess = string.Empty;
                            }

                            #endregion
                            break;

						// Same as the BGCODE case for A and T. Grant B also returns AuthBgInCode
						// when grantcheck is true, but without the * check.
						case HelpID.P_FI_BGCODE_DEPT_SUB1:
							#region 예산코드부서

							if (grant == "A")
								mess = string.Empty;

							else if (grant == "T")
							{
								if (grantcheck)
								{
									mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBgInCode;

									if (mess == "*")
										mess = string.Empty;
								}
								else
									mess = string.Empty;
							}
							else if (grant == "B")
							{
								if (grantcheck)
									mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBgInCode;
								else
									mess = string.Empty;
							}
							#endregion
							break;
                    }
                }
                return mess;
            }
        }

        /// <summary>
        /// Pipe-terminated display texts of the bound rows, for example Sales|Plant|. Without a
        /// table it falls back to GrantChecker's In-name lists.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string QueryWhereIn_PipeDisplayMember
        {
            get
            {
                //권한체크
                string grant = Global.MainFrame.CurrentGrantMenu;
                // Created if missing before P24_MODULE_PARENT is read, as in QueryWhereIn_Pipe.
                if (_HelpParam == null)
                    this.InitializeHelpParam();
                string module = _HelpParam.P24_MODULE_PARENT;
                string mess = string.Empty;
                if (_ComboBox.DataSource != null)
                {
                    DataTable dt = (DataTable)_ComboBox.DataSource;
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            mess += string.Format("{0}|", dt.Rows[i][_ComboBox.DisplayMember].ToString());
                        }
                    }
                }
                else
                {
                    InitializeHelpParam();
                    bool grantcheck = Melralia.Common.Forms.Help.Grant.GrantChecker.CheckDetailGrant(_HelpParam);
                    // The fallback cases mirror QueryWhereIn_Pipe but return name lists.
                    // Departments take AuthDeptInName for T, P and B alike, with no own-department
                    // exclusion and no full-list query when grantcheck is false.
                    switch (_HelpID)
                    {
                        case HelpID.P_MA_BIZAREA_SUB1:
                            #region - 사업장
                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBizareaInName;
                                else
                                    mess = string.Empty;
                            }
                            else if (grant == "P")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBizareaInName;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;

                        case HelpID.P_MA_DEPT_SUB1:

                            #region - 부서

                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInName;
                                else
                                    mess = string.Empty;
                            }
                            else if (grant == "P")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInName;
                                else
                                    mess = string.Empty;
                            }
                            else if (grant == "B")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthDeptInName;
                                else
                                    mess = string.Empty;
                            }

                            #endregion

                            break;

                        // PC name lists exist only for grants A and T.
                        case HelpID.P_MA_PC_SUB1:
                        case HelpID.P_CA_PC_SUB1:
                        case HelpID.P_CA_PC_GROUP_SUB1:
                            #region - 생산 조직
                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthPcInName;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;

                        case HelpID.P_MA_CC_SUB1:

                            #region - 코스트센타

                            if (grant == "A")
                                mess = string.Empty;
                            else
                            {
                                if (grantcheck)
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthCCInName;
                                else
                                    mess = string.Empty;
                            }
                            #endregion

                            break;
                        // Only grant T yields a BGCODE name list, and a * result becomes empty.
                        // P_FI_BGCODE_DEPT_SUB1 has no case here, so that ID returns an empty
                        // string.
                        case HelpID.P_FI_BGCODE_SUB1:
                            #region - 예산코드

                            if (grant == "A")
                                mess = string.Empty;
                            else if (grant == "T")
                            {
                                if (grantcheck)
                                {
                                    mess = Melralia.Common.Forms.Help.Grant.GrantChecker.AuthBgInName;

                                    if (mess == "*")
                                        mess = string.Empty;
                                }
                                else
                                    mess = string.Empty;
                            }

                            #endregion
                            break;
                    }
                }
                return mess;
            }
        }


        #endregion
    }
}
