/*
 * Builds a lookup window whose search fields, grid columns and starting values all depend on the
 * HelpID carried in the HelpParam given to the constructor. The constructor adds the search
 * controls, lays out the grid columns and sets the column formats, in that order. It then hooks a
 * one-time Paint handler. On the first paint the combo boxes are filled and the controls get their
 * starting values, then a search runs. Those values come from the HelpParam fields or from small
 * lookups through Global.MainFrame.FillDataTable. Controls are found later by their label text, so
 * the labels and control types used in InitializeBaseControl must match the names and casts used
 * in SetBaseControl and OnPaint. The selected rows are read back through ReturnValue.
 */
#region <<  using >>
using System;
using System.Collections;

using C1.Win.C1FlexGrid;

using Melralia.Common.BpControls;
using Melralia.Common.Forms.Help.Controls;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;

using Lib = Melralia.Common.Forms.Help.Lib;
#endregion

namespace Melralia.Common.Forms.Help.Forms
{
	/// <summary>
	/// 단위 Help를 위한 기초 Form<br></br>
	/// 단위 Help를 만드려면 이 Form을 상속받아서 제작해주시면 됩니다.
	/// </summary>
    internal class HelpMaster : HelpBase
	{
		#region properties
        /// <summary>
        /// 도움창에서 선택된 결과 행들.
        /// </summary>
        public System.Data.DataRow[] ReturnValue
        {
            // Returns the _Return array itself, not a copy, so a caller that changes an element
            // changes the array this form holds.
            get { return _Return; }
        }
		#endregion

		#region ▣ Variables
        /// <summary>
        /// 이벤트 핸들링에 필요한 컴포넌트변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion
		
		#region ◆ 생성자
        /// <summary>
        /// HelpMaster 생성자.
        /// </summary>
        /// <param name="param"></param>
        public HelpMaster(HelpParam param) : base(param)
		{
			// The order matters. InitializeBaseControl creates the labelled search controls that
			// SetBaseControl and OnPaint later look up by label. InitGrid's second switch indexes
			// grid columns that exist only after InitGrid(pArray) has run.
			try
			{
                InitializeComponent();
                InitializeBaseControl();
                InitGrid();
				// Setting values and searching is deferred to the first Paint, after the form and
				// its controls have been created and shown. OnPaint unhooks itself, so this work
				// runs once per form instance.
				this.Paint += new PaintEventHandler(this.OnPaint);
			}
			catch (Exception ex)
			{
				// Any failure in the steps above is rethrown as a new Exception with a user-facing
				// Korean message: creating the help window failed, try again or contact the
				// administrator. The original exception is kept as InnerException.
				StringBuilder msg = new StringBuilder();
				msg.AppendLine("도움창 생성중 오류가 발생했습니다.");
                msg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(msg.ToString(), ex);
			}
		}
		#endregion

		#region ◀ 윈폼 디자이너에서 생성한 코드 ▶
        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true) and only if it
            // was ever created. The base class is always given the call so it can release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ◆ Component Designer generated code
        /// <summary>
        /// 디자이너에서 이벤트를 연결하는 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpMaster));
            ((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
            this.SuspendLayout();
            // 
            // _flex
            // 
            this._flex.Rows.Count = 1;
            this._flex.Visible = true;
            // 
            // _ButtonBox
            // 
            this._ButtonBox.Visible = true;
            // 
            // HelpMaster
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this._ButtonBox});
            this.Name = "HelpMaster";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

		#region ◆ 이벤트

		private void HelpMaster_Load(object sender, EventArgs e)
		{
			try
			{
                // Hands this form to the main frame before showing it. Application.DoEvents then
                // processes pending window messages, which can include the first Paint that runs
                // OnPaint.
                Global.MainFrame.SetUserControl(this);
				this.Show();
                Application.DoEvents();
			}
			catch (Exception ex)
			{
				// Load failures are wrapped the same way as in the constructor, with the same
				// message and the cause kept as InnerException.
				StringBuilder msg = new StringBuilder();
				msg.AppendLine("도움창 생성중 오류가 발생했습니다.");
                msg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(msg.ToString(), ex);
			}
		}

        /// <summary>
        /// Runs the deferred setup: combo boxes first, then the starting values, then an optional
        /// search, and finally the button box is enabled. Exceptions are rethrown unchanged.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
		{
			try
			{
				// OnPaint는 단 한번만 원동하도록 Void를 연결하였다.
				this.Paint -= new PaintEventHandler(this.OnPaint);

                // Runs before SetBaseControl, whose SelectedValue assignments on LabelComboBox
                // controls ("사용여부", "W/H", "거래처구분", "고용형태", "모듈구분", "Phantom구분") come after this
                // setup.
                SetComboBox();  // Combo Box 초기화

				SetBaseControl();

                // No search runs only when IsRequireSearchKey is set and the "검색" text, after
                // trimming, is empty. For example, "  " with the flag set shows an empty grid; any
                // other combination searches straight away. Every HelpID handled in
                // InitializeBaseControl adds a "검색" control, which this lookup depends on.
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals(""))
				{
				}
				else
					Search();
                // The button box becomes enabled only after the setup and search above finish
                // without throwing. If they throw, the exception leaves this method before this
                // line.
                _ButtonBox.Enabled = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region ◆ Control 컨트롤 초기화 
		/// <summary>
		/// 단위 Help의 타입에 따라 조회조건 컨트롤을 추가한다.
		/// </summary>
		private void InitializeBaseControl()
		{
			// BaseControl 기본값을 잡아준다.
			switch (_HelpParam.HelpID)
			{
				// Each HelpID and its "1" twin get the same search controls. The AddControl
				// arguments are the control type, the label text (which GetControl and GetTextName
				// later look up), and a key string passed through as is. This group gets only the
				// free-text "검색" box.
				case HelpID.P_MA_CODE_SUB:
				case HelpID.P_MA_CODE_SUB1:
				case HelpID.P_MA_CODEF_SUB:
				case HelpID.P_MA_CODEF_SUB1:
				case HelpID.P_MA_GROUP_SUB:
				case HelpID.P_MA_GROUP_SUB1:
				case HelpID.P_MA_ITEMGP_SUB:
				case HelpID.P_MA_ITEMGP_SUB1:
				case HelpID.P_MA_PC_SUB:
				case HelpID.P_MA_PC_SUB1:
				case HelpID.P_MA_PLANT_SUB:
				case HelpID.P_MA_PLANT_SUB1:
				case HelpID.P_MA_PURORG_SUB:
				case HelpID.P_MA_PURORG_SUB1:
				case HelpID.P_MA_SALEORG_SUB:
				case HelpID.P_MA_SALEORG_SUB1:
				case HelpID.P_MA_WC_SUB:
				case HelpID.P_MA_WC_SUB1:
				case HelpID.P_MA_WH_SUB:
				case HelpID.P_MA_WH_SUB1:
				case HelpID.P_MA_USER_SUB:
				case HelpID.P_MA_USER_SUB1:
				case HelpID.P_MA_AISPOSTH_SUB:
				case HelpID.P_MA_N_BASEMENU_SUB:
				case HelpID.P_MA_N_BASEMENU_SUB1:
				case HelpID.P_MA_ACCT_LINK_SUB:
				case HelpID.P_MA_ACCT_LINK_SUB1:
				case HelpID.P_MA_PARTGRP_SUB:
				case HelpID.P_MA_PARTGRP_SUB1:
				case HelpID.P_MA_TABLE_SUB:
				case HelpID.P_MA_TABLE_SUB1:
				case HelpID.P_MA_COMPANY_SUB:
				case HelpID.P_MA_COMPANY_SUB1:
				case HelpID.P_MA_HBIZAREA_SUB:
					// "검색"이 있는 SubHelp창 들..
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_BIZAREA_SUB:
				case HelpID.P_MA_BIZAREA_SUB1:
					// The date box is added before "검색", so business-area lookups show the
					// end-date condition above the text search.
					this.AddControl(ControlBoxType.LabelSingleDateBox, "사업장종료일", "DT_TOPEN");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_SL_SUB:
				case HelpID.P_MA_SL_SUB1:
					// Whether the "W/H" combo exists depends on a runtime setting read through
					// HelpQuery.GetControlEnvironment. SetBaseControl therefore null-checks
					// GetControl("W/H") before using it.
					HelpQuery hq = new HelpQuery();
					string fg = hq.GetControlEnvironment("W/H 정보사용", "000");

					// The combo is added only when the setting returns exactly "100". Any other
					// value, including the second argument passed here, gives just the "검색" box.
					if (fg == "100")
					{
						this.AddControl(ControlBoxType.LabelComboBox, "W/H", "S;MA_WH");
						this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					}
					else this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");

					break;
				case HelpID.P_MA_PURGRP_SUB:
				case HelpID.P_MA_PURGRP_SUB1:
				case HelpID.P_MA_SALEGRP_SUB:
				case HelpID.P_MA_SALEGRP_SUB1:
					// For these ids "사용여부" is a LabelRadioButton. For BANK, PJTGRP, LOCATION and
					// PARTNER it is a LabelComboBox. Only the combo-box ids are cast and set in
					// SetBaseControl, so changing a type here means changing the matching cast
					// there.
					this.AddControl(ControlBoxType.LabelRadioButton, "사용여부", "YN_USE");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_CC_SUB:
				case HelpID.P_MA_CC_SUB1:
					// The array overload takes three parallel arrays, and index i in each
					// describes one control. Here index 0 is the "회계단위" code box keyed "CD_PC" and
					// index 1 is the "사업장" code box keyed "CD_BIZAREA". The arrays must have equal
					// lengths.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelBpCodeTextBox },
						new string[] { "회계단위", "사업장" },
						new string[] { "CD_PC", "CD_BIZAREA" });
					this.AddControl(ControlBoxType.LabelRadioButton, "사용여부", "YN_USE");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_EMP_SUB:
				case HelpID.P_MA_EMP_SUB1:
					// "재직구분" is a radio button and "고용형태" a combo box. SetBaseControl later sets
					// "고용형태" to "001" and leaves "재직구분" unchanged.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelRadioButton, ControlBoxType.LabelComboBox },
						new string[] { "재직구분", "고용형태" },
						new string[] { "CD_INCOM", "S;HR_ET00004" });
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_DEPT_SUB:
				case HelpID.P_MA_DEPT_SUB1:
					this.AddControl(ControlBoxType.LabelSingleDateBox, "부서종료일", "ED_DEPT");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_CCGRP_SUB:
				case HelpID.P_MA_CCGRP_SUB1:
					this.AddControl(ControlBoxType.LabelComboBox, "C/C 그룹구분", "S;MA_B000042");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_EMENU_SUB:
                case HelpID.P_MA_EMENU_SUB1:
                    this.AddControl(ControlBoxType.LabelComboBox, "오브젝트관리", "S;MA_B000037");
					this.AddControl(ControlBoxType.LabelComboBox, "모듈구분", "S;MA_B000039");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_BANK_SUB:
                case HelpID.P_MA_BANK_SUB1:
                case HelpID.P_MA_PJTGRP_SUB:
                case HelpID.P_MA_PJTGRP_SUB1:
                case HelpID.P_MA_LOCATION_SUB:
                case HelpID.P_MA_LOCATION_SUB1:
                    // This "사용여부" is a LabelComboBox. SetBaseControl casts it as one and
                    // preselects "Y" for all six of these ids.
                    this.AddControl(ControlBoxType.LabelComboBox, "사용여부", "S;MA_B000057");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_ITEM_SUB:
				case HelpID.P_MA_ITEM_SUB1:
					// The "품목군" code box is given its own lookup HelpID and FastMode in
					// SetBaseControl, not here.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox },
						new string[] { "조달구분", "계정구분" },
						new string[] { "S;MA_B000009", "S;MA_B000010" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelBpCodeTextBox },
						new string[] { "품목타입", "품목군" },
						new string[] { "S;MA_B000011", "ItemGroup" });
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_PARTNER_SUB:
				case HelpID.P_MA_PARTNER_SUB1:
					// Two rows of three combo boxes plus the search box. "사용여부" is preselected
					// with "Y", and "거래처구분" is preset and locked when P61_CODE1 is supplied (see
					// SetBaseControl).
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox },
						new string[] { "거래처구분", "거래처분류", "사용여부" },
						new string[] { "S;MA_B000001", "S;MA_B000003", "S;MA_B000057" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox },
						new string[] { "휴폐업구분", "거래처그룹", "거래처그룹2" },
						new string[] { "S;MA_B000073", "S;MA_B000065", "S;MA_B000067" });
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_PITEM_SUB:
				case HelpID.P_MA_PITEM_SUB1:
					// Item lookup with the most conditions. "공장" is a LabelCodeNameBox that
					// SetBaseControl fills and makes read-only. The three class boxes and "주거래처"
					// get lookup ids and starting codes there.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelCodeNameBox, ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox },
						new string[] { "공장", "조달구분", "Phantom구분" },
						new string[] { "PLANT", "S;MA_B000009", "S;MA_B000057" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox, ControlBoxType.LabelBpCodeTextBox },
						new string[] { "계정구분", "품목타입", "품목군" },
						new string[] { "S;MA_B000010", "S;MA_B000011", "Product" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelBpCodeTextBox },
						new string[] { "대분류", "중분류", "소분류" },
						new string[] { "LCLASS", "MCLASS", "SCLASS" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelBpComboBox, ControlBoxType.LabelBpCodeTextBox },
						new string[] { "제품군", "주거래처" },
						new string[] { "GRP_MFG", "CD_PARTNER" });
					// The "검색" slot is given default(ControlBoxType), the enum's zero value,
					// instead of the LabelTextBox used by the other ids. It is still found by the
					// "검색" label in OnPaint.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, default(ControlBoxType) },
						new string[] { "상세검색조건", "검색" },
						new string[] { "S;MA_B000112", "Search" });
					// Only this branch changes ButtonType. It is set before SetButtonDictionary
					// below runs.
					ButtonType = Help_ButtonType.ALL;
					break;
				case HelpID.P_MA_CPITEM_SUB:
				case HelpID.P_MA_CPITEM_SUB1:
					// "공장" and "거래처" are code-name boxes that SetBaseControl fills from HelpParam
					// and makes read-only.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelCodeNameBox, ControlBoxType.LabelCodeNameBox },
						new string[] { "공장", "거래처" },
						new string[] { "PLANT", "PARTNER" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox },
						new string[] { "조달구분", "계정구분" },
						new string[] { "S;MA_B000009", "S;MA_B000010" });
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelBpCodeTextBox },
						new string[] { "품목타입", "품목군" },
						new string[] { "S;MA_B000011", "Product" });
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_MA_HELP_LIST_SUB:
				case HelpID.P_MA_N_COMMENU_SUB:
                case HelpID.P_MA_N_COMMENU_SUB1:
					// One combo and the search box on a single row, again using
					// default(ControlBoxType) for the search slot. SetBaseControl locks "모듈구분" for
					// the two COMMENU ids when P21_FG_MODULE is given. P_MA_HELP_LIST_SUB keeps
					// the combo editable.
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, default(ControlBoxType) },
						new string[] { "모듈구분", "검색" },
						new string[] { "S;MA_B000039", "Search" });
					break;
			}

			// Called after the switch for every HelpID, including ids that match no case and get
			// no search controls.
			SetButtonDictionary();
		}

		/// <summary>
		/// 단위 Help를 그리드 초기화<br></br>
		/// 단위 Help의 타입에 따른 그리드를 초기화 한다.
		/// </summary>
		private void InitGrid()
		{
			try
			{
				// Each entry is { field name, caption, width } in display order. The order also
				// fixes the numeric column indices used by the formatting switch after
				// InitGrid(pArray).
				ArrayList pArray = new ArrayList();
				// When MultiHelp is set, the "S" entry comes before every other column and pushes
				// each later column one position to the right.
				if (_HelpParam.MultiHelp)
					pArray.Add(new object[] { "S", "S", 20 });
				switch (_HelpParam.HelpID)
				{
					case HelpID.P_MA_BANK_SUB:
					case HelpID.P_MA_BANK_SUB1:
						pArray.Add(new object[] { "CD_PARTNER", "거래처코드", 120 });
						pArray.Add(new object[] { "LN_PARTNER", "거래처명", 160 });
						pArray.Add(new object[] { "NO_COMPANY", "사업자등록번호", 160 });
						pArray.Add(new object[] { "SN_PARTNER", "거래처명(약칭)", 160 });
						pArray.Add(new object[] { "NM_CEO", "대표자명", 150 });
						break;
					case HelpID.P_MA_BIZAREA_SUB:
					case HelpID.P_MA_BIZAREA_SUB1:
						// The company-name column appears only when P01_CD_COMPANY is "". It
						// shifts NO_BIZAREA from the third to the fourth entry, and the formatting
						// switch below follows that shift.
						if (_HelpParam.P01_CD_COMPANY == "")
						{
							pArray.Add(new object[] { "NM_COMPANY", "회사명", 120 });
						}

						pArray.Add(new object[] { "CD_BIZAREA", "사업장코드", 120 });
						pArray.Add(new object[] { "NM_BIZAREA", "사업장명", 200 });
						pArray.Add(new object[] { "NO_BIZAREA", "사업장등록번호", 150 });

						break;
					case HelpID.P_MA_HBIZAREA_SUB:
						pArray.Add(new object[] { "CD_BIZAREA", "사업장", 120 });
						pArray.Add(new object[] { "NM_BIZAREA", "사업장명", 200 });
						pArray.Add(new object[] { "NO_BIZAREA", "사업장등록번호", 150 });
						break;
					case HelpID.P_MA_CC_SUB:
					case HelpID.P_MA_CC_SUB1:
						pArray.Add(new object[] { "NM_PC", "회계단위명", 150 });
						pArray.Add(new object[] { "NM_BIZAREA", "사업장명", 160 });
						pArray.Add(new object[] { "CD_CC", "C/C코드", 120 });
						pArray.Add(new object[] { "NM_CC", "C/C명", 160 });
						break;
					case HelpID.P_MA_CCGRP_SUB:
					case HelpID.P_MA_CCGRP_SUB1:
						pArray.Add(new object[] { "CD_CCGRP", "C/C그룹코드", 120 });
						pArray.Add(new object[] { "NM_CCGRP", "C/C그룹명", 200 });
						break;
					case HelpID.P_MA_CODE_SUB:
					case HelpID.P_MA_CODE_SUB1:
						pArray.Add(new object[] { "CD_SYSDEF", "구분코드", 120 });
						pArray.Add(new object[] { "NM_SYSDEF", "구분코드명", 200 });
						break;
					case HelpID.P_MA_CODEF_SUB:
					case HelpID.P_MA_CODEF_SUB1:
						pArray.Add(new object[] { "CD_SYSDEF", "구분코드", 60 });
						pArray.Add(new object[] { "NM_SYSDEF", "구분코드명", 160 });
						pArray.Add(new object[] { "CD_FLAG", "설명", 200 });
						break;
					case HelpID.P_MA_DEPT_SUB:
					case HelpID.P_MA_DEPT_SUB1:
						if (_HelpParam.P01_CD_COMPANY == "")
						{
							pArray.Add(new object[] { "NM_COMPANY", "회사명", 120 });
						}

						pArray.Add(new object[] { "CD_DEPT", "부서코드", 120 });
						pArray.Add(new object[] { "NM_DEPT", "부서명", 200 });
						break;
					case HelpID.P_MA_EMENU_SUB:
					case HelpID.P_MA_EMENU_SUB1:
						pArray.Add(new object[] { "FG_TYPE", "메뉴속성", 60 });
						pArray.Add(new object[] { "ID_MENU", "메뉴ID", 200 });
						pArray.Add(new object[] { "NM_MENU", "메뉴명", 300 });
						break;
					case HelpID.P_MA_EMP_SUB:
					case HelpID.P_MA_EMP_SUB1:
						// P00_CHILD_MODE "EMPSORT" puts employee number and name first. Any other
						// value leads with the department. The entries are the same in both
						// orders, only the sequence differs.
						if (_HelpParam.P00_CHILD_MODE == "EMPSORT")
						{
							pArray.Add(new object[] { "NO_EMP", "사원번호", 200 });
							pArray.Add(new object[] { "NM_KOR", "성명", 200 });
							// CD_DEPT is given width 0 in both orders, unlike every other employee
							// column.
							pArray.Add(new object[] { "CD_DEPT", "부서코드", 0 });
							pArray.Add(new object[] { "NM_DEPT", "부서명", 200 });
						}
						else
						{
							pArray.Add(new object[] { "CD_DEPT", "부서코드", 0 });
							pArray.Add(new object[] { "NM_DEPT", "부서명", 200 });
							pArray.Add(new object[] { "NO_EMP", "사원번호", 200 });
							pArray.Add(new object[] { "NM_KOR", "성명", 200 });
						}
						break;
					case HelpID.P_MA_GROUP_SUB:
					case HelpID.P_MA_GROUP_SUB1:
						pArray.Add(new object[] { "CD_GROUP", "그룹ID", 120 });
						pArray.Add(new object[] { "NM_GROUP", "그룹명", 200 });
						break;
					case HelpID.P_MA_ITEM_SUB:
					case HelpID.P_MA_ITEM_SUB1:
						pArray.Add(new object[] { "CD_ITEM", "품목번호", 120 });
						pArray.Add(new object[] { "NM_ITEM", "품목명", 200 });
						pArray.Add(new object[] { "UNIT_IM", "단위", 60 });
						pArray.Add(new object[] { "STND_ITEM", "규격", 60 });
						pArray.Add(new object[] { "NM_TP_PROC", "조달구분", 200 });
						break;
					case HelpID.P_MA_ITEMGP_SUB:
					case HelpID.P_MA_ITEMGP_SUB1:
						pArray.Add(new object[] { "CD_ITEMGRP", "품목군코드", 120 });
						pArray.Add(new object[] { "NM_ITEMGRP", "품목군명", 200 });
						break;
					case HelpID.P_MA_PARTNER_SUB:
					case HelpID.P_MA_PARTNER_SUB1:
						pArray.Add(new object[] { "CD_PARTNER", "거래처코드", 60 });
						pArray.Add(new object[] { "LN_PARTNER", "거래처명", 130 });
						pArray.Add(new object[] { "NO_COMPANY", "사업자등록번호", 100 });
						pArray.Add(new object[] { "NM_BANK", "은행명", 100 });
						pArray.Add(new object[] { "NO_DEPOSIT", "계좌번호", 100 });
						pArray.Add(new object[] { "NM_DEPOSIT", "예금주", 80 });
						pArray.Add(new object[] { "SN_PARTNER", "거래처명(약칭)", 120 });
						pArray.Add(new object[] { "NM_CEO", "대표자명", 60 });
						pArray.Add(new object[] { "NO_RES", "주민번호", 95 });
						pArray.Add(new object[] { "CLS_PARTNER", "거래처분류", 70 });
						pArray.Add(new object[] { "NM_PARTNER_GRP", "거래처그룹", 90 });
						pArray.Add(new object[] { "NM_PARTNER_GRP_2", "거래처그룹2", 90 });
						pArray.Add(new object[] { "NM_PTR", "거래담당자", 100 });
						pArray.Add(new object[] { "E_MAIL", "E_MAIL", 110 });
						pArray.Add(new object[] { "NO_HPEMP_PARTNER", "핸드폰 번호", 80 });
						pArray.Add(new object[] { "NM_EMP_SALE", "영업담당자", 60 });
						pArray.Add(new object[] { "NM_CON", "휴폐업구분", 60 });
						pArray.Add(new object[] { "DC_ADS1_H", "본사주소", 100 });
						pArray.Add(new object[] { "DC_ADS1_D", "본사주소(상세)", 100 });
						pArray.Add(new object[] { "NO_TEL1", "본사전화번호", 80 });
						pArray.Add(new object[] { "NO_FAX1", "본사FAX번호", 80 });
						pArray.Add(new object[] { "CD_EMP_PARTNER", "거래처 담당자", 100 });
						break;
					case HelpID.P_MA_PC_SUB:
					case HelpID.P_MA_PC_SUB1:
						pArray.Add(new object[] { "CD_PC", "회계단위코드", 120 });
						pArray.Add(new object[] { "NM_PC", "회계단위명", 200 });
						break;
					case HelpID.P_MA_PITEM_SUB:
					case HelpID.P_MA_PITEM_SUB1:
						pArray.Add(new object[] { "CLS_LN", "대분류명", 80 });
						pArray.Add(new object[] { "CLS_MN", "중분류명", 80 });
						pArray.Add(new object[] { "CLS_SN", "소분류명", 80 });
						pArray.Add(new object[] { "CD_ITEM", "품목번호", 120 });
						pArray.Add(new object[] { "NM_ITEM", "품목명", 150 });
						pArray.Add(new object[] { "EN_ITEM", "품목명(영)", 150 });
						pArray.Add(new object[] { "STND_ITEM", "규격", 150 });
						pArray.Add(new object[] { "STND_DETAIL_ITEM", "세부규격", 150 });
						pArray.Add(new object[] { "UNIT_IMNM", "재고단위", 100 });
						pArray.Add(new object[] { "NO_DESIGN", "도면번호", 100 });
						pArray.Add(new object[] { "CLS_ITEMNM", "품목분류", 100 });
						pArray.Add(new object[] { "NM_GRP_MFG", "제품군", 150 });
						pArray.Add(new object[] { "NM_MAKER", "MAKER", 100 });
						pArray.Add(new object[] { "NO_MODEL", "모델코드", 100 });
						pArray.Add(new object[] { "BARCODE", "BARCODE", 100 });
						break;
					case HelpID.P_MA_CPITEM_SUB:
					case HelpID.P_MA_CPITEM_SUB1:
						pArray.Add(new object[] { "CD_ITEM_PARTNER", "거래처품번", 120 });
						pArray.Add(new object[] { "NM_ITEM_PARTNER", "거래처품명", 150 });
						pArray.Add(new object[] { "CD_ITEM", "품목번호", 120 });
						pArray.Add(new object[] { "NM_ITEM", "품목명", 150 });
						pArray.Add(new object[] { "STND_ITEM", "규격", 150 });
						pArray.Add(new object[] { "UNIT_IMNM", "재고단위", 150 });
						pArray.Add(new object[] { "CLS_ITEMNM", "품목분류", 150 });
						break;
					case HelpID.P_MA_PLANT_SUB:
					case HelpID.P_MA_PLANT_SUB1:
						pArray.Add(new object[] { "CD_PLANT", "공장코드", 120 });
						pArray.Add(new object[] { "NM_PLANT", "공장명", 200 });
						break;
					case HelpID.P_MA_PURGRP_SUB:
					case HelpID.P_MA_PURGRP_SUB1:
						pArray.Add(new object[] { "NM_PURORG", "구매조직명", 200 });
						pArray.Add(new object[] { "CD_PURGRP", "구매그룹", 120 });
						pArray.Add(new object[] { "NM_PURGRP", "구매그룹명", 200 });
						break;
					case HelpID.P_MA_PURORG_SUB:
					case HelpID.P_MA_PURORG_SUB1:
						pArray.Add(new object[] { "CD_PURORG", "구매조직", 120 });
						pArray.Add(new object[] { "NM_PURORG", "구매조직명", 200 });
						break;
					case HelpID.P_MA_SALEGRP_SUB:
					case HelpID.P_MA_SALEGRP_SUB1:
						pArray.Add(new object[] { "NM_SALEORG", "영업조직명", 200 });
						pArray.Add(new object[] { "CD_SALEGRP", "영업그룹", 120 });
						pArray.Add(new object[] { "NM_SALEGRP", "영업그룹명", 200 });
						break;
					case HelpID.P_MA_SALEORG_SUB:
					case HelpID.P_MA_SALEORG_SUB1:
						pArray.Add(new object[] { "CD_SALEORG", "영업조직", 120 });
						pArray.Add(new object[] { "NM_SALEORG", "영업조직명", 200 });
						break;
					case HelpID.P_MA_SL_SUB:
					case HelpID.P_MA_SL_SUB1:
						pArray.Add(new object[] { "CD_SL", "S/L코드", 120 });
						pArray.Add(new object[] { "NM_SL", "S/L명", 200 });
						pArray.Add(new object[] { "NM_PLANT", "공장명", 200 });
						break;
					case HelpID.P_MA_USER_SUB:
					case HelpID.P_MA_USER_SUB1:
						pArray.Add(new object[] { "ID_USER", "사용자ID", 120 });
						pArray.Add(new object[] { "NM_USER", "사용자명", 200 });
						break;
					case HelpID.P_MA_WC_SUB:
					case HelpID.P_MA_WC_SUB1:
						pArray.Add(new object[] { "NM_PLANT", "공장명", 160 });
						pArray.Add(new object[] { "CD_WC", "W/C코드", 120 });
						pArray.Add(new object[] { "NM_WC", "W/C명", 160 });
						pArray.Add(new object[] { "NM_TPWC", "작업장구분", 120 });
						pArray.Add(new object[] { "NM_TP_RES", "주작업자원", 120 });
						break;
					case HelpID.P_MA_WH_SUB:
					case HelpID.P_MA_WH_SUB1:
						pArray.Add(new object[] { "CD_WH", "W/H코드", 120 });
						pArray.Add(new object[] { "NM_WH", "W/H명", 200 });
						break;
					case HelpID.P_MA_HELP_LIST_SUB:
						pArray.Add(new object[] { "HELP_ID", "도움창 코드", 170 });
						pArray.Add(new object[] { "HELP_NAME", "도움창 명칭", 250 });
						break;
					case HelpID.P_MA_AISPOSTH_SUB:
						pArray.Add(new object[] { "FG_TP", "매입코드", 170 });
						pArray.Add(new object[] { "NM_TP", "매입코드명", 250 });
						break;
					case HelpID.P_MA_N_BASEMENU_SUB:
                    case HelpID.P_MA_N_BASEMENU_SUB1:
						pArray.Add(new object[] { "ID_MENU", "메뉴ID", 150 });
						pArray.Add(new object[] { "NM_MENU", "메뉴명", 200 });
						break;
					case HelpID.P_MA_ACCT_LINK_SUB:
					case HelpID.P_MA_ACCT_LINK_SUB1:
						pArray.Add(new object[] { "BANK_NM", "은행명", 150 });
						pArray.Add(new object[] { "ACCT_NO", "계좌코드", 150 });
						pArray.Add(new object[] { "NM_DEPOSIT", "계좌명", 200 });
						break;
					case HelpID.P_MA_PARTGRP_SUB:
					case HelpID.P_MA_PARTGRP_SUB1:
						pArray.Add(new object[] { "CD_PARTGRP", "거래처그룹", 150 });
						pArray.Add(new object[] { "NM_PARTGRP", "거래처그룹명", 200 });
						break;
					case HelpID.P_MA_TABLE_SUB:
					case HelpID.P_MA_TABLE_SUB1:
						pArray.Add(new object[] { "CODE", "코드", 120 });
						pArray.Add(new object[] { "NAME", "명", 200 });
						break;
					case HelpID.P_MA_COMPANY_SUB:
					case HelpID.P_MA_COMPANY_SUB1:
						pArray.Add(new object[] { "CD_COMPANY", "회사코드", 120 });
						pArray.Add(new object[] { "NM_COMPANY", "회사명", 200 });
						break;
					case HelpID.P_MA_N_COMMENU_SUB:
					case HelpID.P_MA_N_COMMENU_SUB1:
						pArray.Add(new object[] { "NM_MODULE", "모듈명", 100 });
						pArray.Add(new object[] { "ID_MENU", "메뉴ID", 200 });
						pArray.Add(new object[] { "NM_MENU", "메뉴명", 300 });
						break;
                    case HelpID.P_MA_PJTGRP_SUB:
                    case HelpID.P_MA_PJTGRP_SUB1:
                        pArray.Add(new object[] { "CD_PJTGRP", "프로젝트 그룹", 100 });
                        pArray.Add(new object[] { "NM_PJTGRP", "프로젝트 그룹명", 120 });
                        pArray.Add(new object[] { "DC_RMK", "비고", 150 });
                        pArray.Add(new object[] { "YN_USE", "사용여부", 80 });
                        break;
                    case HelpID.P_MA_LOCATION_SUB:
                    case HelpID.P_MA_LOCATION_SUB1:
                        pArray.Add(new object[] { "CD_LOCATION", "Location 코드", 100 });
                        pArray.Add(new object[] { "NM_LOCATION", "Location 명", 120 });
                        pArray.Add(new object[] { "NO_SEQ", "순번", 60 });
                        pArray.Add(new object[] { "YN_USE", "사용여부", 80 });
                        pArray.Add(new object[] { "DC_RMK", "비고", 150 });
                        break;
				}

				// Builds the grid from the collected entries. The code below indexes _flex.Cols by
				// number, so it must run after this call.
				InitGrid(pArray);
				// These indices are tied to the entry order above. NO_COMPANY is the third entry
				// for BANK and PARTNER, so the _SUB ids format Cols[3]. The _SUB1 ids format
				// Cols[4], one position later, the same shift the "S" entry causes. Reordering or
				// inserting columns above means updating these numbers.
				switch (_HelpParam.HelpID)
				{
					// The column is made a centred string with a 3-2-5 digit mask.
					// SetStringFormatCol and SetNoMaskSaveCol are then applied by field name to
					// the same column.
					case HelpID.P_MA_BANK_SUB:		// 자금계좌
						_flex.Cols[3].DataType = typeof(string);
						_flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols[3].EditMask = "###-##-#####";
						_flex.Cols[3].Format = _flex.Cols[3].EditMask;
						_flex.SetStringFormatCol("NO_COMPANY");	// 사업자등록번호 텍스트
						_flex.SetNoMaskSaveCol("NO_COMPANY");	// 사업자등록번호 원본저장
						break;
					case HelpID.P_MA_BANK_SUB1:
						_flex.Cols[4].DataType = typeof(string);
						_flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols[4].EditMask = "###-##-#####";
						_flex.Cols[4].Format = _flex.Cols[4].EditMask;
						_flex.SetStringFormatCol("NO_COMPANY");	// 사업자등록번호 텍스트
						_flex.SetNoMaskSaveCol("NO_COMPANY");	// 사업자등록번호 원본저장
						break;
					case HelpID.P_MA_PARTNER_SUB:
						_flex.Cols[3].DataType = typeof(string);
						_flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols[3].EditMask = "###-##-#####";
						_flex.Cols[3].Format = _flex.Cols[3].EditMask;
						_flex.SetStringFormatCol("NO_COMPANY");	// 사업자등록번호 텍스트
						_flex.SetNoMaskSaveCol("NO_COMPANY");	// 사업자등록번호 원본저장
						break;
					case HelpID.P_MA_PARTNER_SUB1:
						_flex.Cols[4].DataType = typeof(string);
						_flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols[4].EditMask = "###-##-#####";
						_flex.Cols[4].Format = _flex.Cols[4].EditMask;
						_flex.SetStringFormatCol("NO_COMPANY");	// 사업자등록번호 텍스트
						_flex.SetNoMaskSaveCol("NO_COMPANY");	// 사업자등록번호 원본저장
						break;
					// Worked case: with P01_CD_COMPANY "" the entries are NM_COMPANY, CD_BIZAREA,
					// NM_BIZAREA, NO_BIZAREA, so NO_BIZAREA is formatted at Cols[4]. Otherwise
					// NM_COMPANY is absent and it is at Cols[3]. BIZAREA_SUB1 uses 5 and 4, one
					// higher again.
					case HelpID.P_MA_BIZAREA_SUB:
						if (_HelpParam.P01_CD_COMPANY == "")
						{
							_flex.Cols[4].DataType = typeof(string);
							_flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
							_flex.Cols[4].EditMask = "###-##-#####";
							_flex.Cols[4].Format = _flex.Cols[4].EditMask;
							_flex.SetStringFormatCol("NO_BIZAREA");	// 사업자등록번호 텍스트
							_flex.SetNoMaskSaveCol("NO_BIZAREA");	// 사업자등록번호 원본저장
						}
						else
						{
							_flex.Cols[3].DataType = typeof(string);
							_flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
							_flex.Cols[3].EditMask = "###-##-#####";
							_flex.Cols[3].Format = _flex.Cols[3].EditMask;
							_flex.SetStringFormatCol("NO_BIZAREA");	// 사업자등록번호 텍스트
							_flex.SetNoMaskSaveCol("NO_BIZAREA");	// 사업자등록번호 원본저장
						}
						break;
					// Same rule as above, with each index one higher for the _SUB1 id.
					case HelpID.P_MA_BIZAREA_SUB1:
						if (_HelpParam.P01_CD_COMPANY == "")
						{
							_flex.Cols[5].DataType = typeof(string);
							_flex.Cols[5].TextAlign = TextAlignEnum.CenterCenter;
							_flex.Cols[5].EditMask = "###-##-#####";
							_flex.Cols[5].Format = _flex.Cols[5].EditMask;
							_flex.SetStringFormatCol("NO_BIZAREA");	// 사업자등록번호 텍스트
							_flex.SetNoMaskSaveCol("NO_BIZAREA");	// 사업자등록번호 원본저장
						}
						else
						{
							_flex.Cols[4].DataType = typeof(string);
							_flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
							_flex.Cols[4].EditMask = "###-##-#####";
							_flex.Cols[4].Format = _flex.Cols[4].EditMask;
							_flex.SetStringFormatCol("NO_BIZAREA");	// 사업자등록번호 텍스트
							_flex.SetNoMaskSaveCol("NO_BIZAREA");	// 사업자등록번호 원본저장
						}
						break;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

        #region ◆ BpControl 이벤트
        /// <summary>
        /// 제품군(BpComboBox)의 이벤트 처리기를 실행합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BpComboBoxQueryBefore(object sender, BpQueryArgs e)
        {
            // Hooked to the "제품군" combo in SetBaseControl. Before that combo runs its
            // P_MA_CODE_SUB1 lookup, it writes this code group into the child query's HelpParam.
            e.HelpParam.P41_CD_FIELD1 = "MA_B000066";
        }
        /// <summary>
        /// 대분류(BpCodeTextBox의) 이벤트 처리기를 실행합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLCLASSQueryBefore(object sender, BpQueryArgs e)
        {
            // The three class boxes share HelpID P_MA_CODE_SUB. They differ only in the
            // P41_CD_FIELD1 value that each QueryBefore handler writes before the lookup runs:
            // this one for "대분류".
            e.HelpParam.P41_CD_FIELD1 = "MA_B000030";
        }
        /// <summary>
        /// 중분류(BpCodeTextBox의) 이벤트 처리기를 실행합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMCLASSQueryBefore(object sender, BpQueryArgs e)
        {
            // The "중분류" box's handler, writing its own code group before the shared lookup.
            e.HelpParam.P41_CD_FIELD1 = "MA_B000031";
        }
        /// <summary>
        /// 소분류(BpCodeTextBox의) 이벤트 처리기를 실행합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSCLASSQueryBefore(object sender, BpQueryArgs e)
        {
            // The "소분류" box's handler, writing its own code group before the shared lookup.
            e.HelpParam.P41_CD_FIELD1 = "MA_B000032";
        }
        #endregion

        #region ◆ Query
        /// <summary>
        /// SQL 문자열 리터럴에 넣을 값의 작은따옴표를 이스케이프한다.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value fits inside a '...' SQL literal. For example,
            // A'B becomes A''B. A null input returns null, and string.Format then inserts it as an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 단위help에서 Control을 초기화 한다.
        /// </summary>
        private void SetBaseControl()
        {
            // One sql variable is reused by every case that builds a lookup query. Each query is
            // complete before FillDataTable runs, so nothing carries over between lookups.
            string sql = string.Empty;
            switch (_HelpParam.HelpID)
            {
                #region ◆ 사용여부가 들어가 있는 기본 도움창
                // The casts rely on InitializeBaseControl having added "사용여부" as a LabelComboBox
                // for these six ids. "Y" is preselected before the first search.
                case HelpID.P_MA_BANK_SUB:
                case HelpID.P_MA_BANK_SUB1:
                case HelpID.P_MA_PJTGRP_SUB:
                case HelpID.P_MA_PJTGRP_SUB1:
                case HelpID.P_MA_LOCATION_SUB:
                case HelpID.P_MA_LOCATION_SUB1:
					((LabelComboBox)GetControl("사용여부")).SelectedValue = "Y";
                    break;
                #endregion
                #region ◆ 창고 ◆ SubHelp
                case HelpID.P_MA_SL_SUB:
                case HelpID.P_MA_SL_SUB1:
                    // Both checks are needed. P20_CD_WH must be non-empty, and the "W/H" combo
                    // exists only when the runtime setting read in InitializeBaseControl was
                    // "100". Without the null check the cast would run on a missing control.
                    if (!String.IsNullOrEmpty(_HelpParam.P20_CD_WH) && GetControl("W/H") != null)
                        ((LabelComboBox)GetControl("W/H")).SelectedValue = _HelpParam.P20_CD_WH;
                    break;
                #endregion
                #region ◆ 거래처 ◆ SubHelp
                // "사용여부" always starts at "Y". When P61_CODE1 is given, "거래처구분" is set to it and
                // disabled, so the user cannot change the partner type for this search.
                case HelpID.P_MA_PARTNER_SUB:
                case HelpID.P_MA_PARTNER_SUB1:
					((LabelComboBox)GetControl("사용여부")).SelectedValue = "Y";
					if (!String.IsNullOrEmpty(_HelpParam.P61_CODE1))
					{
						((LabelComboBox)GetControl("거래처구분")).SelectedValue = _HelpParam.P61_CODE1 ;
						((LabelComboBox)GetControl("거래처구분")).Enabled = false;
					}
                    break;
                #endregion
                #region ◆ 회계단위 ◆ SubHelp
                case HelpID.P_MA_CC_SUB:
                case HelpID.P_MA_CC_SUB1:
                    // The "회계단위" box opens the P_MA_PC_SUB lookup in FastMode and starts with
                    // P61_CODE1 as its code. The "사업장" box below works the same way with
                    // P_MA_BIZAREA_SUB and P62_CODE2.
                    LabelBpCodeTextBox oLabelBpCodeTextBox = (LabelBpCodeTextBox)GetControl("회계단위");
                    oLabelBpCodeTextBox.CodeTextBox.HelpID = HelpID.P_MA_PC_SUB;
                    oLabelBpCodeTextBox.CodeTextBox.ResultMode = ResultMode.FastMode;
					oLabelBpCodeTextBox.CodeValue = _HelpParam.P61_CODE1;
					// The name is looked up only for a non-empty code, using the company from
					// P01_CD_COMPANY. For example, P61_CODE1 "1000" runs the MA_PC query for CD_PC
					// '1000'.
					if (_HelpParam.P61_CODE1 != null && _HelpParam.P61_CODE1 != String.Empty)
					{
						sql = string.Format(@"SELECT CD_PC, NM_PC FROM MA_PC WHERE CD_COMPANY = '{0}' AND CD_PC = '{1}'", EscapeSql(_HelpParam.P01_CD_COMPANY), EscapeSql(_HelpParam.P61_CODE1));
						DataTable dt = Global.MainFrame.FillDataTable(sql);
						// When no row matches, CodeName is left unchanged and only the code shows.
						if (dt != null && dt.Rows.Count > 0)
							oLabelBpCodeTextBox.CodeName = dt.Rows[0]["NM_PC"].ToString();
					}

                    // Reuses the same variable for the second code box, which is set up like the
                    // first.
                    oLabelBpCodeTextBox = (LabelBpCodeTextBox)GetControl("사업장");
                    oLabelBpCodeTextBox.CodeTextBox.HelpID = HelpID.P_MA_BIZAREA_SUB;
                    oLabelBpCodeTextBox.CodeTextBox.ResultMode = ResultMode.FastMode;
					oLabelBpCodeTextBox.CodeValue = _HelpParam.P62_CODE2;
					if (_HelpParam.P62_CODE2 != null && _HelpParam.P62_CODE2 != String.Empty)
					{
						sql = string.Format(@"SELECT CD_BIZAREA, NM_BIZAREA, NO_BIZAREA FROM MA_BIZAREA WHERE CD_COMPANY = '{0}' AND CD_BIZAREA = '{1}'", EscapeSql(_HelpParam.P01_CD_COMPANY), EscapeSql(_HelpParam.P62_CODE2));
						DataTable dt = Global.MainFrame.FillDataTable(sql);
						if (dt != null && dt.Rows.Count > 0)
							oLabelBpCodeTextBox.CodeName = dt.Rows[0]["NM_BIZAREA"].ToString();
					}
                    break;
                #endregion
                #region ◆ 사원 ◆ SubHelp
                // "고용형태" is a LabelComboBox here, and "001" is preselected. "재직구분" is left as
                // AddControl created it.
                case HelpID.P_MA_EMP_SUB:
                case HelpID.P_MA_EMP_SUB1:
					((LabelComboBox)GetControl("고용형태")).SelectedValue = "001";
                    break;
                #endregion
                #region ◆ 회사코드 ◆ SubHelp
                // The cases from here to the next filled branch do nothing beyond what
                // InitializeBaseControl set up. They are listed so every handled HelpID has an
                // entry.
                case HelpID.P_MA_CODE_SUB:
                case HelpID.P_MA_CODE_SUB1:
                    break;
                #endregion
                #region ◆ 회사코드(코드관리 팝업 호출할때) ◆ SubHelp
                case HelpID.P_MA_CODEF_SUB:
                case HelpID.P_MA_CODEF_SUB1:
                    break;
                #endregion
                #region ◆ 품목군 ◆ SubHelp
                case HelpID.P_MA_ITEMGP_SUB:
                case HelpID.P_MA_ITEMGP_SUB1:
                    break;
                #endregion
                #region ◆ C/C ◆ SubHelp
                case HelpID.P_MA_CCGRP_SUB:
                case HelpID.P_MA_CCGRP_SUB1:
                    break;
                #endregion
                #region ◆ 그룹 ◆ SubHelp
                case HelpID.P_MA_GROUP_SUB:
                case HelpID.P_MA_GROUP_SUB1:
                    break;
                #endregion
                #region ◆ 사업장 ◆ SubHelp
                case HelpID.P_MA_BIZAREA_SUB:
                case HelpID.P_MA_BIZAREA_SUB1:
                    break;
                #endregion
                #region ◆ 부서 ◆ SubHelp
                case HelpID.P_MA_DEPT_SUB:
                case HelpID.P_MA_DEPT_SUB1:
                    break;
                #endregion
                #region ◆ 자금계좌 ◆ SubHelp
                case HelpID.P_MA_ACCT_LINK_SUB:
                case HelpID.P_MA_ACCT_LINK_SUB1:
                    break;
                #endregion
                #region ◆ 통합메뉴 ◆ SubHelp
                case HelpID.P_MA_N_COMMENU_SUB:
                case HelpID.P_MA_N_COMMENU_SUB1:
					// Only when P21_FG_MODULE is non-empty is "모듈구분" set and disabled. Otherwise
					// the combo stays editable and unset.
					if (!String.IsNullOrEmpty(_HelpParam.P21_FG_MODULE))
					{
						((LabelComboBox)GetControl("모듈구분")).SelectedValue = _HelpParam.P21_FG_MODULE;
						((LabelComboBox)GetControl("모듈구분")).Enabled = false;
					}
                    break;
                #endregion
                #region ◆ 통합메뉴 추가팝업 ◆ SubHelp
                case HelpID.P_MA_EMENU_SUB:
                case HelpID.P_MA_EMENU_SUB1:
                    break;
                #endregion
                #region ◆ 품목 ◆ SubHelp
                case HelpID.P_MA_ITEM_SUB:
                case HelpID.P_MA_ITEM_SUB1:
                    // The item-group box opens the P_MA_ITEMGP_SUB lookup in FastMode. It starts
                    // with no code.
                    LabelBpCodeTextBox oLabelBpCodeTextBox1 = (LabelBpCodeTextBox)GetControl("품목군");
                    oLabelBpCodeTextBox1.CodeTextBox.HelpID = HelpID.P_MA_ITEMGP_SUB;
                    oLabelBpCodeTextBox1.CodeTextBox.ResultMode = ResultMode.FastMode;
                    break;
                #endregion
                #region ◆ 품목(일별수급관리) ◆ SubHelp
                // "공장" takes P09_CD_PLANT as its code and is made read-only further down, so the
                // plant cannot be changed in this window.
                case HelpID.P_MA_PITEM_SUB:
                case HelpID.P_MA_PITEM_SUB1:
                    ((LabelCodeNameBox)GetControl("공장")).CodeValue = _HelpParam.P09_CD_PLANT;
                    // A non-empty P65_CODE5 is used directly as the plant name. Only when it is
                    // null or "" is the name read from MA_PLANT. If that query finds no row, the
                    // name stays unset.
                    if (_HelpParam.P65_CODE5 != null && _HelpParam.P65_CODE5 != "")
                        ((LabelCodeNameBox)GetControl("공장")).CodeName = _HelpParam.P65_CODE5;
                    else
                    {
                        string eSql = string.Format(@"SELECT CD_PLANT, NM_PLANT FROM MA_PLANT WHERE CD_COMPANY = '{0}' AND CD_PLANT = '{1}'", EscapeSql(_HelpParam.P01_CD_COMPANY), EscapeSql(_HelpParam.P09_CD_PLANT));
                        DataTable utdt = Global.MainFrame.FillDataTable(eSql);
                        if (utdt != null && utdt.Rows.Count > 0)
                            ((LabelCodeNameBox)GetControl("공장")).CodeName = utdt.Rows[0]["NM_PLANT"].ToString();
                    }

                    ((LabelCodeNameBox)GetControl("공장")).ReadOnly = true;

                    // The combo uses P_MA_CODE_SUB1, and BpComboBoxQueryBefore supplies its code
                    // group each time it queries.
                    LabelBpComboBox oLabelBpComboBox = (LabelBpComboBox)GetControl("제품군");
                    oLabelBpComboBox.BpComboBox.HelpID = HelpID.P_MA_CODE_SUB1;
                    oLabelBpComboBox.BpComboBox.ResultMode = ResultMode.FastMode;
                    oLabelBpComboBox.BpComboBox.QueryBefore += new BpQueryHandler(BpComboBoxQueryBefore);

                    LabelBpCodeTextBox oLabelBpCodeTextBox2 = (LabelBpCodeTextBox)GetControl("품목군");
                    oLabelBpCodeTextBox2.CodeTextBox.HelpID = HelpID.P_MA_ITEMGP_SUB;
                    oLabelBpCodeTextBox2.CodeTextBox.ResultMode = ResultMode.FastMode;

                    // Each class box uses P_MA_CODE_SUB and starts from a HelpParam code:
                    // P63_CODE3, P64_CODE4 and P65_CODE5 in turn. Its QueryBefore handler chooses
                    // which code group the shared lookup returns.
                    oLabelBpCodeTextBox2 = (LabelBpCodeTextBox)GetControl("대분류");
                    oLabelBpCodeTextBox2.CodeTextBox.HelpID = HelpID.P_MA_CODE_SUB;
                    oLabelBpCodeTextBox2.CodeTextBox.ResultMode = ResultMode.FastMode;
                    oLabelBpCodeTextBox2.CodeTextBox.CodeValue = _HelpParam.P63_CODE3;
                    oLabelBpCodeTextBox2.CodeTextBox.QueryBefore += new BpQueryHandler(OnLCLASSQueryBefore);

                    oLabelBpCodeTextBox2 = (LabelBpCodeTextBox)GetControl("중분류");
                    oLabelBpCodeTextBox2.CodeTextBox.HelpID = HelpID.P_MA_CODE_SUB;
                    oLabelBpCodeTextBox2.CodeTextBox.ResultMode = ResultMode.FastMode;
                    oLabelBpCodeTextBox2.CodeTextBox.CodeValue = _HelpParam.P64_CODE4;
                    oLabelBpCodeTextBox2.CodeTextBox.QueryBefore += new BpQueryHandler(OnMCLASSQueryBefore);

                    oLabelBpCodeTextBox2 = (LabelBpCodeTextBox)GetControl("소분류");
                    oLabelBpCodeTextBox2.CodeTextBox.HelpID = HelpID.P_MA_CODE_SUB;
                    oLabelBpCodeTextBox2.CodeTextBox.ResultMode = ResultMode.FastMode;
                    oLabelBpCodeTextBox2.CodeTextBox.CodeValue = _HelpParam.P65_CODE5;
                    oLabelBpCodeTextBox2.CodeTextBox.QueryBefore += new BpQueryHandler(OnSCLASSQueryBefore);

                    // "주거래처" opens the partner lookup and starts with P14_CD_PARTNER. Then
                    // "Phantom구분" is preselected with "N".
                    oLabelBpCodeTextBox2 = (LabelBpCodeTextBox)GetControl("주거래처");
                    oLabelBpCodeTextBox2.CodeTextBox.HelpID = HelpID.P_MA_PARTNER_SUB;
                    oLabelBpCodeTextBox2.CodeTextBox.ResultMode = ResultMode.FastMode;
                    oLabelBpCodeTextBox2.CodeTextBox.CodeValue = _HelpParam.P14_CD_PARTNER;

                    ((LabelComboBox)GetControl("Phantom구분")).SelectedValue = "N";
                    break;
                #endregion
                #region ◆ 영업조직 ◆ SubHelp
                case HelpID.P_MA_SALEORG_SUB:
                case HelpID.P_MA_SALEORG_SUB1:
                    break;
                #endregion
                #region ◆ 영업그룹 ◆ SubHelp
                case HelpID.P_MA_SALEGRP_SUB:
                case HelpID.P_MA_SALEGRP_SUB1:
                    break;
                #endregion
                #region ◆ 구매조직 ◆ SubHelp
                case HelpID.P_MA_PURORG_SUB:
                case HelpID.P_MA_PURORG_SUB1:
                    break;
                #endregion
                #region ◆ 구매그룹 ◆ SubHelp
                case HelpID.P_MA_PURGRP_SUB:
                case HelpID.P_MA_PURGRP_SUB1:
                    break;
                #endregion
                #region ◆ 공장 ◆ SubHelp
                case HelpID.P_MA_PLANT_SUB:
                case HelpID.P_MA_PLANT_SUB1:
                    break;
                #endregion
                #region ◆ W/C ◆ SubHelp
                case HelpID.P_MA_WC_SUB:
                case HelpID.P_MA_WC_SUB1:
                    break;
                #endregion
                #region ◆ SubHelp
                case HelpID.P_MA_USER_SUB:
                case HelpID.P_MA_USER_SUB1:
                    break;
                #endregion
                #region ◆ SubHelp
                case HelpID.P_MA_AISPOSTH_SUB:
                    break;
                #endregion
                #region ◆ 창고현황 ◆ SubHelp
                case HelpID.P_MA_WH_SUB:
                case HelpID.P_MA_WH_SUB1:
                    break;
                #endregion
                #region ◆ 도움창 현황 ◆ SubHelp
                case HelpID.P_MA_HELP_LIST_SUB:
                    break;
                #endregion
                #region ◆ 메뉴선택 ◆ SubHelp
                case HelpID.P_MA_N_BASEMENU_SUB:
                case HelpID.P_MA_N_BASEMENU_SUB1:
                    break;
                #endregion
                #region ◆ 거래처그룹 ◆ SubHelp
                case HelpID.P_MA_PARTGRP_SUB:
                case HelpID.P_MA_PARTGRP_SUB1:
                    break;
                #endregion
                #region ◆ 테이블 ◆ SubHelp
                case HelpID.P_MA_TABLE_SUB:
                case HelpID.P_MA_TABLE_SUB1:
                    break;

                #endregion
                #region ◆ 회사
                case HelpID.P_MA_COMPANY_SUB:
                case HelpID.P_MA_COMPANY_SUB1:
                    break;
                #endregion
                #region ◆ 사업장
                case HelpID.P_MA_HBIZAREA_SUB:
                    break;
                #endregion

                #region ◆ 거래처별품목팝업 ◆ SubHelp
                // Plant and partner codes come from P09_CD_PLANT and P14_CD_PARTNER. Both boxes
                // are read-only after their names are filled.
                case HelpID.P_MA_CPITEM_SUB:
                case HelpID.P_MA_CPITEM_SUB1:
                    ((LabelCodeNameBox)GetControl("공장")).CodeValue = _HelpParam.P09_CD_PLANT;
                    ((LabelCodeNameBox)GetControl("거래처")).CodeValue = _HelpParam.P14_CD_PARTNER;

                    // As in the PITEM case, a non-empty P65_CODE5 is taken as the plant name.
                    // Otherwise the name is queried from MA_PLANT and left unset when no row
                    // matches.
                    if (!String.IsNullOrEmpty(_HelpParam.P65_CODE5))
                        ((LabelCodeNameBox)GetControl("공장")).CodeName = _HelpParam.P65_CODE5;
                    else
                    {
                        sql = string.Format(@"SELECT CD_PLANT, NM_PLANT FROM MA_PLANT WHERE CD_COMPANY = '{0}' AND CD_PLANT = '{1}'", EscapeSql(_HelpParam.P01_CD_COMPANY), EscapeSql(_HelpParam.P09_CD_PLANT));
                        DataTable dt = Global.MainFrame.FillDataTable(sql);
                        if (dt != null && dt.Rows.Count > 0)
                            ((LabelCodeNameBox)GetControl("공장")).CodeName = dt.Rows[0]["NM_PLANT"].ToString();
                    }

                    // Unlike the plant name, the partner name is always queried. The column is
                    // aliased to NM_PARTNER, which is the name read from the result row.
                    sql = string.Format(@"SELECT LN_PARTNER NM_PARTNER FROM MA_PARTNER WHERE CD_COMPANY = '{0}' AND CD_PARTNER = '{1}'", EscapeSql(_HelpParam.P01_CD_COMPANY), EscapeSql(_HelpParam.P14_CD_PARTNER));
                    DataTable dt1 = Global.MainFrame.FillDataTable(sql);
                    if (dt1 != null && dt1.Rows.Count > 0)
                        ((LabelCodeNameBox)GetControl("거래처")).CodeName = dt1.Rows[0]["NM_PARTNER"].ToString();

                    ((LabelCodeNameBox)GetControl("공장")).ReadOnly = true;
                    ((LabelCodeNameBox)GetControl("거래처")).ReadOnly = true;

                    // The item-group box opens the P_MA_ITEMGP_SUB lookup in FastMode, the same
                    // setup used by the ITEM and PITEM cases.
                    LabelBpCodeTextBox oLabelBpCodeTextBox3 = (LabelBpCodeTextBox)GetControl("품목군");
                    oLabelBpCodeTextBox3.CodeTextBox.HelpID = HelpID.P_MA_ITEMGP_SUB;
                    oLabelBpCodeTextBox3.CodeTextBox.ResultMode = ResultMode.FastMode;
                    break;
                #endregion
			}
		}
		#endregion
	}
}
