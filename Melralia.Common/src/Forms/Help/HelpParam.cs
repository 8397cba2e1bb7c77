/*
 * Holds the arguments for one lookup (help) window call, along with the state that surrounds the
 * call: the help ID, a long row of string search parameters, permission filters, and the rows the
 * user picked. The IMainFrame constructor reads the company, current page and grant menu from
 * Global.MainFrame and takes the parent module from the page ID. It then runs SetDetailInformation
 * to fill permission filters and SetMuttiHelpFormType to switch on multi-select for listed IDs.
 * Each numbered parameter setter appends its own name to a pipe-joined tag list, and Check
 * searches that list, latching a failure that the IsCheck getter later reports in a message box.
 * KeyHelp and KeyCode concatenate the parameters into keys, EqualForSearchBox compares only the
 * parameters that matter for a given help ID, and SetPrevData turns a delimited string into
 * MultiRow.
 */
using System;
using System.Data;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help.Grant;

namespace Melralia.Common.Forms.Help
{
	/// <summary>
	/// 도움창 및 도움창이 필요로 하는 도움창 인자 클래스.<br/>
	/// BpControlDD 에서 넘어가는 인자가 아닌 UI상에서 도움창을 호출하는 경우에는<br/>
	/// 반드시 이 클래쓰를 인스턴스화하여 쓰셔야 합니다.<br/>
	/// 	  추가로 도움창에서 리턴되는 행모드 설정도 가능합니다.<br/>
	/// <example>
	/// pjt_ComboBox.Param.SelectedIndex = -1;
	/// HelpParam param = new HelpParam(
	///     HelpID.P_MA_CPITEM_SUB, mainFrame);
	/// param.P14_CD_PARTNER= pjt_ComboBox.SelectedValue.ToString();
	/// param.P61_CODE1 = pjt_ComboBox.Param.CurrentRow.DataView[0]["CD_PARTNER"].ToString();
	/// param.P62_CODE2 = pjt_ComboBox.Param.CurrentRow.DataView[0]["NM_PARTNER"].ToString();
	/// param.ComboCheck = false;
	/// param.MultiHelp = true;
	/// param.P09_CD_PLANT = pjt_PLANTCodeHelp.Text;
	/// if (ec == StepEnum.EIS_UpdatePartnerCD)
	/// {
	///		lbl_MSG.Text = Global.MainFrame.GetMessage("MA_M0021", lbl_CSGCD.Text,"");
	/// }
	/// else
	/// {
	///     this.ShowHelp(new QueryAction(WhenQueryAction), param);
	///	}
	/// </example>
	/// </summary>
	public class HelpParam
	{
		/// <summary>
		/// 이미 선옥되어 있어야 할 컬럼명 저장용.
		/// 예)인자가 문자열 하나로만 이루어진 형식인 경우에는 반드시 이 속성에 체크를 해주셔야 합니다. 
		/// *공백형식(' ')은 WHERE에서 전부 조회되므로 전체 조회시 행모드 지정이 필요하실때만 사용하시기 바랍니다.* 
		/// *합성문을 이용한 전체 조회는 지양합니다.*
		/// </summary>
		private string _RequiredField;

		/// <summary>
		/// 도움창에서 선택되어 넘어온 데이타row<br />
		/// 멀티선택된 경우에는 .ToString()의 기본 처리를 *스타일로 처리되지만 이 배열을 사용하셔서 일일이 처리가 가능합니다.
		/// </summary>
		public DataRow[] MultiRow = null;

		/// <summary>
		/// 화면의 컨트롤명
		/// </summary>
		public object PARENT_CONTROL = null;

		/// <summary>
		/// 도움창 id 프로퍼티
		/// </summary>
		private HelpID _HelpID;
		/// <summary>
		/// Backing field for ModifyTime, which is plain get/set storage with no validation or side
		/// effects.
		/// </summary>
		private string _ModifyTime;

		/// <summary>
		/// 도움창에서 호출한 행모드 설정<br/>
		/// 특별히 설정해주지 않으면 호출 UI에 따라 설정됨.
		/// </summary>
		public CodeSearchMode CodeSearchMode = CodeSearchMode.NotExistOpenHelp;
		/// <summary>
		/// 특별히 입력 파라메터가 추가적으로 필요한 도움창(예:생산자원, 생산자원 그룹)을 제외하고는<br/>
		/// 입력 파라메터를 편하게 설정하기 위하여 만든 속성 
		/// </summary>
		public HelpParamMode HelpParamMode = HelpParamMode.BpControlShowHelp;

		/// <summary>
		/// 코드도움창 호출시 검색하면서 코드값이 들어왔는지 체크
		/// </summary>
		public bool IsRequireSearchKey = false;
		/// <summary>
		/// 도움창 호출 전 수행(BpCode 호출시)
		/// </summary>
		public QueryAction QueryAction = QueryAction.Default;
		/// <summary>
		/// 도움창 id가 없을시에 보여주는 메세지
		/// </summary>
		public string NoneMsg = "Please! Set Help Type!";

		/// <summary>
		/// Starts true and is latched to false by either Check overload when a required tag is
		/// missing. A later successful Check does not restore it; only the IsCheck setter does, and
		/// the IsCheck getter is what reports the failure to the user.
		/// </summary>
		private bool _isCheck = true;						//입력 인자 점검시 true;
		/// <summary>
		/// 도움창 호출 전 필수 입력 인자 점검 메소드.<br/>
		/// UI상에서 도움창 호출시 컴보 박스가 있는 경우(공백 포함) Validation을 체크하는 경우<br/>
		/// 만을 위한 속성
		/// </summary>
		public bool ComboCheck = true;

		/// <summary>
		/// Backing field for IsQueryCancel, set and read through that property only.
		/// </summary>
		private bool _isQueryCancel = false;		//QueryBefore에서 도움창 중지시키기
		/// <summary>
		/// 도움창 인자 점검 체크하는 인자
		/// </summary>
		private string _CheckField = string.Empty;
        /// <summary>
        /// 접근 권한 사용여부
        /// </summary>
        public bool UseAccessGrant = true;
        /// <summary>
        /// Starts true, so the IMainFrame constructor consults GrantChecker. SetDetailInformation
        /// can overwrite it with the checker's answer, so after construction it reads false
        /// whenever the checker refused detail grants, even though nobody assigned false.
        /// </summary>
        private bool _UseDetailGrant = true;
        /// <summary>
        /// 호출된 화면의 사용권한 세부 체크 사용여부
        /// </summary>
        public bool UseDetailGrant
        {
            get
            {
                return this._UseDetailGrant;
            }
            // Only a real change reruns SetDetailInformation, so assigning the current value again
            // triggers no grant lookup or environment query. Turning it back on calls
            // GrantChecker.CheckDetailGrant again, and a refusal there immediately sets the
            // backing field back to false inside that call.
            set
            {
                if (_UseDetailGrant != value)
                {
                    // The field is updated before SetDetailInformation runs because that method
                    // branches on it; swapping these two lines would recompute the filters with
                    // the old setting.
                    _UseDetailGrant = value;
                    // Recomputes the authority fields from scratch for the current HelpID. Values
                    // a caller assigned to P26, P27, P28, P61 or P63 beforehand can be overwritten
                    // here, so set UseDetailGrant before filling those parameters.
                    this.SetDetailInformation();
                }
            }
        }
		/// <summary>
		/// 다중선택 가능하게 변경
		/// </summary>
		public bool MultiHelp = false;
		/// <summary>
		/// 현재까지 선택된 도움창 데이터 수 체크
		/// </summary>
		public int SelectCount = 0;

		//도움창 조회에 들어갈 변수
		private string _PARENT_ID = string.Empty;

		private string _userHelpID = string.Empty;		//유저가 정의한 도움창 key
		private string _codeValue = string.Empty;		//유저가 정의한 코드값 key
		private string _codeName = string.Empty;		//유저가 정의한 코드명 key
		private string _userParam = string.Empty;		//유저가 입력한 인자

		/// <summary>
		/// This flag and the ID below are read and written only through the internal
		/// IsConversionHelpID and ConversionHelpID properties.
		/// </summary>
		private bool _isConversionHelpID = false;	//도움창 Mapping여부
		private string _conversionHelpID = string.Empty;		//Mapping할 도움창 id

		/// <summary>
		/// 도움창 ID
		/// </summary>
		private string _P00_HELP_ID = string.Empty;

		/// <summary>
		/// 도움창마다 다르게 처리되어야 하는 조건(예)-예산관리-예산관리(계정) 또는 예산관리(부서)
		/// </summary>
		private string _P00_CHILD_MODE = string.Empty;

		/// <summary>
		/// 회사 코드
		/// </summary>
		private string _P01_CD_COMPANY = string.Empty;

		/// <summary>
		/// 계열사 코드
		/// </summary>
		private string _P02_CD_GROUP = string.Empty;

		/// <summary>
		/// 사업장 코드
		/// </summary>
		private string _P03_CD_BIZAREA = string.Empty;

		/// <summary>
		/// 사원 PC
		/// </summary>
		private string _P04_CD_PC = string.Empty;

		/// <summary>
		/// 사원 부서
		/// </summary>
		private string _P05_CD_DEPT = string.Empty;

		/// <summary>
		/// 사원 코스트센터
		/// </summary>
		private string _P06_CD_CC = string.Empty;

		/// <summary>
		/// 로그인된 사원번호
		/// </summary>
		private string _P07_NO_EMP = string.Empty;

		/// <summary>
		/// 로그인된 사용자번호
		/// </summary>
		private string _P08_ID_USER = string.Empty;

		/// <summary>
		/// 공장 코드
		/// </summary>
		private string _P09_CD_PLANT = string.Empty;

		/// <summary>
		/// 코스트 센터 Group
		/// </summary>
		private string _P10_CD_CCGRP = string.Empty;

		/// <summary>
		/// 메뉴 ID
		/// </summary>
		private string _P11_ID_MENU = string.Empty;

		/// <summary>
		/// 품목 코드
		/// </summary>
		private string _P12_CD_ITEM = string.Empty;

		/// <summary>
		/// 품목 Group
		/// </summary>
		private string _P13_CD_ITEMGRP = string.Empty;

		/// <summary>
		/// 거래처 코드
		/// </summary>
		private string _P14_CD_PARTNER = string.Empty;

		/// <summary>
		/// 구매 GROUP
		/// </summary>
		private string _P15_CD_PURGRP = string.Empty;

		/// <summary>
		/// 구매조직
		/// </summary>
		private string _P16_CD_PURORG = string.Empty;

		/// <summary>
		/// 판매 GROUP
		/// </summary>
		private string _P17_CD_SALEGRP = string.Empty;

		/// <summary>
		/// 판매조직
		/// </summary>
		private string _P18_CD_SALEORG = string.Empty;

		/// <summary>
		/// SL
		/// </summary>
		private string _P19_CD_SL = string.Empty;

		/// <summary>
		/// Work Center
		/// </summary>
		private string _P20_CD_WC = string.Empty;

		/// <summary>
		/// 기타 모듈 일때
		/// </summary>
		private string _P20_CD_WH = string.Empty;

		/// <summary>
		/// 사용 모듈
		/// </summary>
		private string _P21_FG_MODULE = string.Empty;

		/// <summary>
		/// Start Date
		/// </summary>
		private string _P22_DATE_START = string.Empty;

		/// <summary>
		/// Due Date
		/// </summary>
		private string _P23_DATE_END = string.Empty;

		/// <summary>
		/// MAIN에서 선택한 모듈
		/// </summary>
		private string _P24_MODULE_PARENT = "MA";

		/// <summary>
		/// 메뉴 접근 권한
		/// </summary>
		private string _P25_USERGRANT = string.Empty;

		/// <summary>
		/// 사원의 사업장 권한
		/// </summary>
		private string _P26_AUTH_BIZAREA = string.Empty;

		/// <summary>
		/// 사원의 부서권한
		/// </summary>
		private string _P27_AUTH_DEPT = string.Empty;

		/// <summary>
		/// 사원의 PC 권한
		/// </summary>
		private string _P28_AUTH_PC = string.Empty;

		/// <summary>
		/// 계정코드
		/// </summary>
		private string _P31_CD_ACCT = string.Empty;

		/// <summary>
		/// 계정단계
		/// </summary>
		private string _P32_TP_ACLEVEL = string.Empty;

		/// <summary>
		/// 계정성격
		/// </summary>
		private string _P33_TP_ACSTATS = string.Empty;

		/// <summary>
		/// 관리항목 코드
		/// </summary>
		private string _P34_CD_MNG = string.Empty;

		/// <summary>
		/// 관리항목 내역 코드
		/// </summary>
		private string _P35_CD_MNGD = string.Empty;

		/// <summary>
		/// 도움창 Special Text Box 1
		/// </summary>
		private string _P41_CD_FIELD1 = string.Empty;

		/// <summary>
		/// 도움창 Special Text Box 2
		/// </summary>
		private string _P42_CD_FIELD2 = string.Empty;

		/// <summary>
		/// 도움창 Special Text Box 3
		/// </summary>
		private string _P43_CD_FIELD3 = string.Empty;

		/// <summary>
		/// 도움창 TEXT1
		/// </summary>
		private string _P61_CODE1 = string.Empty;

		/// <summary>
		/// 도움창 TEXT2
		/// </summary>
		private string _P62_CODE2 = string.Empty;

		/// <summary>
		/// 도움창 TEXT3
		/// </summary>
		private string _P63_CODE3 = string.Empty;

		/// <summary>
		/// 도움창 TEXT4
		/// </summary>
		private string _P64_CODE4 = string.Empty;

		/// <summary>
		/// 도움창 TEXT5
		/// </summary>
		private string _P65_CODE5 = string.Empty;
		/// <summary>
		/// 상세조회 코드
		/// </summary>
		private string _P92_DETAIL_SEARCH_CODE = string.Empty;

		/// <summary>
		/// HelpID 일 경우
		/// </summary>
		/// <param name="type">HelpID</param>
		public HelpParam(HelpID type)
		{
			// Unlike the IMainFrame overload, this one leaves company, parent page and grant menu
			// empty, keeps the parent module at its default "MA", and does not run
			// SetDetailInformation, so no permission filter is filled in.
			this._HelpID = type;
			// P00_HELP_ID is the enum member name as text, e.g. HelpID.P_MA_CC_SUB gives
			// "P_MA_CC_SUB". It starts both KeyHelp and KeyCode.
			this._P00_HELP_ID = type.ToString();
			// Runs last, so a caller who assigns MultiHelp after construction overrides the
			// default chosen here.
			this.SetMuttiHelpFormType();
		}
		
		/// <summary>
		/// 해당 모듈과 그에 해당하는 유니크 도움창 아이디<br/>
		/// 그리고 mainFrame 정보를 저장하는 생성자
		/// </summary>
		/// <param name="type">Help ID</param>
		/// <param name="mainFrame">메인프레임 정보</param>
		public HelpParam(HelpID type, IMainFrame mainFrame)
		{
			this._HelpID = type;

			//현재 페이지ID 구하기
			this._PARENT_ID = Global.MainFrame.CurrentPageID;
			// The help ID text is stored as the first key component before anything that depends
			// on the login is read.
			this._P00_HELP_ID = type.ToString();
			// The company code is written to the backing field directly, so it does not appear in
			// CheckField; Check("P01_CD_COMPANY") still fails until a caller assigns it through
			// the property.
			this._P01_CD_COMPANY = Global.MainFrame.LoginInfo.CompanyCode;
			// The parent module is the two characters after the first two of the page ID, e.g. an
			// ID beginning "P_FI" yields "FI". An empty or null ID keeps the default "MA". A
			// non-empty ID shorter than four characters makes Substring throw
			// ArgumentOutOfRangeException.
			if (!string.IsNullOrEmpty(this.PARENT_ID))
				this._P24_MODULE_PARENT = this.PARENT_ID.Substring(2, 2);
			// The grant menu code captured here is compared in SetDetailInformation against "A",
			// "T", "P", "B", "D" and "C", and it is folded into the keys for organisation helps.
			this._P25_USERGRANT = Global.MainFrame.CurrentGrantMenu;
			// Must follow the assignments above, because SetDetailInformation branches on HelpID,
			// the parent module and the grant menu, and fills the authority fields from them.
			this.SetDetailInformation();
			// Runs after the permission setup; the two calls write to disjoint fields, so their
			// relative order does not change the result.
			this.SetMuttiHelpFormType();
		}

        /// <summary>
        /// 세부권한 체크 정보 설정
        /// </summary>
        private void SetDetailInformation()
        {
            // Three switches run in turn over the same HelpID: a project-help block, an authority
            // block keyed on the grant menu, and a block of per-ID defaults. An ID listed in more
            // than one of them, such as P_MA_CC_SUB, gets every matching block, and later writes
            // win. Most values go straight into backing fields and add no tag to CheckField; only
            // the lines that assign through a property (P27_AUTH_DEPT, P23_DATE_END, P07_NO_EMP)
            // record a tag.
            HelpQuery query = null;
			string detailtrue = string.Empty;
            bool useDetailGrant = true;
            // With detail grants switched off, the checker is skipped entirely and every branch
            // below takes its no-detail path.
            if (!this._UseDetailGrant)
            {
                useDetailGrant = false;
            }
            else
            {
                // The checker's answer is written back, so UseDetailGrant reads false afterwards
                // when the checker refuses. Because this assigns the backing field rather than the
                // property, it does not recurse into this method.
                useDetailGrant = GrantChecker.CheckDetailGrant(this);
                this._UseDetailGrant = useDetailGrant;
            }
            // Read once and used by every switch below. In each branch that tests it, "A" clears
            // the filter that branch would otherwise fill, so an "A" menu is never narrowed by
            // these lists.
            string currentAccessMenu = Global.MainFrame.CurrentGrantMenu;

            //도움창 용도별 체크 권한
            switch (this.HelpID)
            {
                #region 프로젝트관리 모듈에 대한 처리
                // Project helps reuse P28 for the project list rather than for an accounting-unit
                // list.
                case Melralia.Common.Forms.Help.HelpID.P_SA_PJT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_SA_PROJECT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_SA_PROJECT_SUB1:
                #endregion
                    {
                        #region 프로젝트사용여부
                        //C.01	사용자별 세부권한 - 프로젝트 사용여부
                        query = new HelpQuery();
                        // The environment flag is read with default "N", and only an exact "Y"
                        // enables the project filter. Any other value leaves P28 as it was, which
                        // after construction is an empty string.
                        detailtrue = query.GetControlEnvironment("사용자별 세부권한 - 프로젝트 사용여부", "N");
                        if (detailtrue == "Y")
                        {
                            if (currentAccessMenu == "A")
                                this._P28_AUTH_PC = string.Empty;
                            else
                            {
                                // With detail grants, P28 carries GrantChecker's project code
                                // list; without them the filter is cleared so every project is
                                // offered.
                                if (useDetailGrant)
                                    this._P28_AUTH_PC = GrantChecker.AuthPJTInCode;
                                else
                                    this._P28_AUTH_PC = string.Empty;
                            }
                        }
                        #endregion

                        break;

                    }
            }
            // Authority block: for the organisation-type helps listed, the grant menu decides
            // which of the business area, department and accounting-unit filters come from
            // GrantChecker and which are pinned to the user's own login values.
            switch (this.HelpID)
            {
                case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_CA_PC_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_CA_PC_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_CA_PC_GROUP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_CA_PC_GROUP_SUB1:
                    // A grant menu other than the six handled here leaves every field as it was,
                    // which after construction means empty filters.
                    switch (currentAccessMenu)
                    {
                        case "A":
                            this._P26_AUTH_BIZAREA = string.Empty;
                            this._P27_AUTH_DEPT = string.Empty;
                            this._P28_AUTH_PC = string.Empty;
                            break;
                        // "T": the business area and department lists come from GrantChecker, and
                        // the accounting-unit list only when the parent module is FI or CA.
                        // Without detail grants, all three are cleared.
                        case "T":
                            if (useDetailGrant)
                            {
                                this._P26_AUTH_BIZAREA = GrantChecker.AuthBizareaInCode;
                                this._P27_AUTH_DEPT = GrantChecker.AuthDeptInCode;
                                // Only finance and cost modules narrow by accounting unit here;
                                // any other module gets an empty P28 even with detail grants.
                                if ((this._P24_MODULE_PARENT == "FI") ||
                                    (this._P24_MODULE_PARENT == "CA"))
                                    this._P28_AUTH_PC = GrantChecker.AuthPcInCode;
                                else
                                    this._P28_AUTH_PC = string.Empty;
                            }
                            else
                            {
                                this._P26_AUTH_BIZAREA = string.Empty;
                                this._P27_AUTH_DEPT = string.Empty;
                                this._P28_AUTH_PC = string.Empty;
                            }
                            break;

                        // "P": the login's own PC code is pinned in both branches, so the lookup
                        // is always limited to that unit. Detail grants add the business area and
                        // department lists on top.
                        case "P":
                            if (useDetailGrant)
                            {
                                this._P26_AUTH_BIZAREA = GrantChecker.AuthBizareaInCode;
                                this._P27_AUTH_DEPT = GrantChecker.AuthDeptInCode;
                                this._P28_AUTH_PC = string.Empty;
                                this._P04_CD_PC = Global.MainFrame.LoginInfo.CdPc;

                            }
                            else
                            {
                                this._P26_AUTH_BIZAREA = string.Empty;
                                this._P27_AUTH_DEPT = string.Empty;
                                this._P28_AUTH_PC = string.Empty;
                                this._P04_CD_PC = Global.MainFrame.LoginInfo.CdPc;
                            }
                            break;
                        // "B": the business area is pinned to the login's own in both branches.
                        // With detail grants, the department list is also applied, and under FI
                        // the PC is pinned too.
                        case "B":
                            if (useDetailGrant)
                            {
                                this._P26_AUTH_BIZAREA = string.Empty;
                                this._P27_AUTH_DEPT = GrantChecker.AuthDeptInCode;
                                this._P28_AUTH_PC = string.Empty;
                                this._P03_CD_BIZAREA = Global.MainFrame.LoginInfo.BizAreaCode;
                                if (this._P24_MODULE_PARENT == "FI")
                                    this._P04_CD_PC = Global.MainFrame.LoginInfo.CdPc;
                            }
                            else
                            {
                                this._P26_AUTH_BIZAREA = string.Empty;
                                this._P27_AUTH_DEPT = string.Empty;
                                this._P28_AUTH_PC = string.Empty;
                                this._P03_CD_BIZAREA = Global.MainFrame.LoginInfo.BizAreaCode;
                                if (this._P24_MODULE_PARENT == "FI")
                                {
                                    // Under FI without detail grants, the business area pin set
                                    // just above is removed again and the PC pin is used instead.
                                    this._P03_CD_BIZAREA = string.Empty;
                                    this._P04_CD_PC = Global.MainFrame.LoginInfo.CdPc;
                                }
                            }
                            break;
                        // "D" and "C" share handling. Under FI, PC is always pinned and the
                        // business area only with detail grants; under any other module, business
                        // area and department are both pinned to the login.
                        case "D":
                        case "C":
                            if (this._P24_MODULE_PARENT == "FI")
                            {
                                if (useDetailGrant)
                                    this._P03_CD_BIZAREA = Global.MainFrame.LoginInfo.BizAreaCode;
                                else
                                    this._P03_CD_BIZAREA = string.Empty;
                                this._P04_CD_PC = Global.MainFrame.LoginInfo.CdPc;
                            }
                            else
                            {
                                this._P03_CD_BIZAREA = Global.MainFrame.LoginInfo.BizAreaCode;
                                this._P05_CD_DEPT = Global.MainFrame.LoginInfo.DeptCode;
                            }
                            break;
                    }
                    break;
                // Budget helps: P61 holds the budget code list only under FI with detail grants. A
                // "*" list from GrantChecker means unrestricted and becomes an empty filter.
                case Melralia.Common.Forms.Help.HelpID.P_FI_BGCODE_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_FI_BGCODE_SUB1:
                    if (currentAccessMenu == "A")
                        this._P61_CODE1 = string.Empty;
                    else
                    {
                        if (useDetailGrant)
                        {
                            if (this._P24_MODULE_PARENT == "FI")
                                if (GrantChecker.AuthBgInCode == "*")
                                    this._P61_CODE1 = string.Empty;
                                else
                                    this._P61_CODE1 = GrantChecker.AuthBgInCode;
                            else
                                this._P61_CODE1 = string.Empty;
                        }
                        else
                            this._P61_CODE1 = string.Empty;
                    }
                    break;
                // Budget-by-department helps: same as the budget case above, plus a department
                // list under FI.
                case Melralia.Common.Forms.Help.HelpID.P_FI_BGCODE_DEPT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_FI_BGCODE_DEPT_SUB1:
                    if (currentAccessMenu == "A")
                        this._P61_CODE1 = string.Empty;
                    else
                    {
                        if (useDetailGrant)
                        {
                            if (this._P24_MODULE_PARENT == "FI")
                            {
                                if (GrantChecker.AuthBgInCode == "*")
                                    this._P61_CODE1 = string.Empty;
                                else
                                    this._P61_CODE1 = GrantChecker.AuthBgInCode;
                                // Assigned through the P27_AUTH_DEPT property, unlike its
                                // neighbours, so the value is normalised and tagged. For example,
                                // "'10','20'" is stored as "10|20|", and "P27_AUTH_DEPT|" is
                                // appended to CheckField.
                                this.P27_AUTH_DEPT = GrantChecker.AuthDeptInCode;
                            }
                            else
                            {
                                this._P61_CODE1 = string.Empty;
                                this._P27_AUTH_DEPT = string.Empty;
                            }

                        }
                        else
                        {
                            this._P61_CODE1 = string.Empty;
                            this._P27_AUTH_DEPT = string.Empty;
                        }
                    }
                    break;
                // Item helps reuse P28 for the product-group list, gated by a separate environment
                // flag that also defaults to "N".
                case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB1:
                    #region 물류품목그룹사용여부
                    //C.20	물류사용자별세부권한 - 제품군 사용여부
                    query = new HelpQuery();
                    detailtrue = query.GetControlEnvironment("물류사용자별세부권한 - 제품군 사용여부", "N");

                    if (detailtrue == "Y")
                    {
                        if (currentAccessMenu == "A")
                            this._P28_AUTH_PC = string.Empty;
                        else
                        {
                            // With detail grants, the manufacturing list from GrantChecker is
                            // used; without them P28 is cleared.
                            if (useDetailGrant)
                                this._P28_AUTH_PC = GrantChecker.AuthMFGInCode;
                            else
                                this._P28_AUTH_PC = string.Empty;
                        }
                    }
                    #endregion

                    break;

                default:
                    break;
            }

            //공통 코드도움창 처리
            switch (this.HelpID)
            {
                // Per-ID defaults, run after the authority block. The cost-center helps therefore
                // get P63 here in addition to the organisation filters set above.
                case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB1:
                    if (currentAccessMenu == "A")
                        this._P63_CODE3 = string.Empty;
                    else
                    {
                        if (useDetailGrant)
                        {
                            // Only FI with detail grants narrows P63. "*", an empty list and the
                            // literal "데이터없음|" all count as no cost-center restriction and leave
                            // P63 empty.
                            if (this._P24_MODULE_PARENT == "FI")
                                if ((GrantChecker.AuthCCInCode == "*") ||
                                    (GrantChecker.AuthCCInCode == string.Empty) ||
                                    (GrantChecker.AuthCCInCode == "데이터없음|"))
                                    this._P63_CODE3 = string.Empty;
                                else
                                    this._P63_CODE3 = GrantChecker.AuthCCInCode;
                            else
                                this._P63_CODE3 = string.Empty;
                        }
                        else
                            this._P63_CODE3 = string.Empty;
                    }
                    break;
                case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB1:
                    // Set through the property, so the end date becomes the main frame's today
                    // string and the tag P23_DATE_END is recorded, which satisfies a later Check
                    // on that name.
                    P23_DATE_END = Global.MainFrame.GetStringToday;
                    break;
                case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:
                    // For the server key "LDCRP", the employee helps drop every organisation pin
                    // and authority filter that the authority block set just before.
                    if (Global.MainFrame.ServerKeyCommon == "LDCRP")
                    {
                        this._P03_CD_BIZAREA = string.Empty;
                        this._P05_CD_DEPT = string.Empty;
                        this._P04_CD_PC = string.Empty;
                        this._P26_AUTH_BIZAREA = string.Empty;
                        this._P27_AUTH_DEPT = string.Empty;
                        this._P28_AUTH_PC = string.Empty;
                    }
                    break;
                case Melralia.Common.Forms.Help.HelpID.P_MA_SL_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_MA_SL_SUB1:
                    // Set through the property, so the login employee number is stored and
                    // P07_NO_EMP is tagged for Check.
                    this.P07_NO_EMP = Global.MainFrame.LoginInfo.EmployeeNo;
                    break;
            }
        }
		
		/// <summary>
		/// Only ever sets MultiHelp to true, and only for the listed IDs. Any other ID keeps the
		/// value MultiHelp already has, which is false unless a caller changed it.
		/// </summary>
		private void SetMuttiHelpFormType()
		{
			//여러건중 선택될 수 있는 유니크한 식별자
			switch (this._HelpID)
			{
				// Almost every entry is a SUB1 variant of a help; the matching SUB IDs are not
				// listed and stay single-select by default.
				case Melralia.Common.Forms.Help.HelpID.P_MA_BANK_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CCGRP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_EMENU_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_GROUP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_ITEM_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_ITEMGP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PARTNER_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PLANT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PURGRP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PURORG_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_SALEGRP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_SALEORG_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_SL_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_WC_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_WH_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_USER_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_N_BASEMENU_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_ACCT_LINK_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PARTGRP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_COMPANY_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CPITEM_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_N_COMMENU_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PJTGRP_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_MA_LOCATION_SUB1:

				case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_CARD_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BANK_SENDACCT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_DEPOSIT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_MNGD_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_TPASSET_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BGCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BGACCT_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_FI_ACGRP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_LGBGT_SUB1:
			    case Melralia.Common.Forms.Help.HelpID.P_FI_ALLOCAUNIT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BANK_FUND_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BGCODE_DEPT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BILLDEBT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BILLREC_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_BIZPLAN_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_FI_MNGLOCA_SUB1:

				case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_HUEDUCODE_SUB1:

				case Melralia.Common.Forms.Help.HelpID.P_HR_HUANCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_HUDCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_HUPCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_PCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_WTETC_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_PLENDCODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_HR_WTBIZ_SUB1:

				case Melralia.Common.Forms.Help.HelpID.P_PR_WCOP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_PU_EJTP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_PU_TPPO_SUB1:
                case Melralia.Common.Forms.Help.HelpID.P_SA_PROJECT_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_SA_TPSO_SUB1:

				case Melralia.Common.Forms.Help.HelpID.P_WC_S_CONST_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_WH_S_HOUS_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_WM_C_COOPER_MAIN_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_WM_E_SITE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_WM_S_MATERIAL_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_WS_C_CMPY_SUB1:

				case Melralia.Common.Forms.Help.HelpID.P_EC_SPITEM_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_MNG_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_MNG_D_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_ACTYPE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_ACCTCOMP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_FILE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_NOTES_FILE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_INTR_TP_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_CODE_MASTER_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_EXCHANGE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_CA_TRANS_FILE_SUB1:
					// Only this line changes state, and it runs once per constructor call.
					this.MultiHelp = true;
					break;
			}
		}
        /// <summary>
        /// 회계 단위 권한 설정
        /// </summary>
        /// <param name="cd_pc"></param>
        public void AddAuthCD_PC(params string[] cd_pc)
        {
            // Replaces any earlier list instead of appending to it, while the tag is appended on
            // every call. Each code is followed by "|", e.g. ("1000", "2000") gives "1000|2000|".
            // Calling with no arguments stores an empty list that is still tagged. P28's property
            // has no setter, so this method is the caller's only way to fill it.
            this._P28_AUTH_PC = "";
            this._CheckField += "P28_AUTH_PC|";
            for (int i = 0; i < cd_pc.Length; i++)
                this._P28_AUTH_PC += cd_pc[i] + "|";
        }

		/// <summary>
		/// 콤보도움창의 이전 선택 값이 있는 경우에 넘기는 인자
		/// </summary>
		/// <param name="data">도움창 넘김데이타(한개인 경우)</param>
		public void SetPrevData(string data)
		{
			// Null or empty input returns without touching MultiRow, so a previous selection
			// survives.
			if (data == null) return;
			if (data == "") return;

			// Only the first combo field name for this help ID is used; it becomes the single
			// column of a new table that exists only to hold these rows.
			string[] field = HelpDataControler.GetComboField(this.HelpID);
			System.Data.DataTable dataTable = new System.Data.DataTable();
			dataTable.Columns.Add(field[0]);
			// Each pipe-separated piece becomes one row, e.g. "A|B" gives rows "A" and "B". A
			// trailing pipe, as in "A|B|", adds a third row holding an empty string.
			string[] strings = data.Split(new Char[] { '|' });
			for (int i = 0; i < strings.Length; i++)
			{
				System.Data.DataRow row = dataTable.NewRow();
				row[field[0]] = strings[i];
				dataTable.Rows.Add(row);
			}
			// Select() with no filter returns every row in insertion order; the array replaces any
			// earlier MultiRow.
			this.MultiRow = dataTable.Select();
		}

		/// <summary>
		/// 콤보도움창의 이전 선택 값이 있는 경우에 넘기는 인자
		/// </summary>
		/// <param name="data">도움창 넘김데이타(세미콜론 구분자)</param>
		public void SetPrevData_Semi(string data)
		{
			// Same as SetPrevData, but the pieces are split on semicolons, e.g. "A;B" gives two
			// rows.
			if (data == null) return;
			if (data == "") return;

			string[] field = HelpDataControler.GetComboField(this.HelpID);
			System.Data.DataTable dataTable = new System.Data.DataTable();
			dataTable.Columns.Add(field[0]);
			// Pipes are kept as part of the values here; "A|B;C" gives the rows "A|B" and "C".
			string[] strings = data.Split(new Char[] { ';' });
			for (int i = 0; i < strings.Length; i++)
			{
				System.Data.DataRow row = dataTable.NewRow();
				row[field[0]] = strings[i];
				dataTable.Rows.Add(row);
			}
			// Replaces MultiRow entirely, as SetPrevData does.
			this.MultiRow = dataTable.Select();
		}


		/// <summary>
		/// 코드도움창을 위한 중복값 체크<br />
		/// ture일때 동일 인자
		/// </summary>
		/// <param name="newparam">비교 대상</param>
		/// <returns>동일여부</returns>
		public bool EqualForSearchBox(HelpParam newparam)
		{
			// A null argument counts as different rather than raising an error.
			if (newparam == null) return false;

			//Help id가 같은지 체크
			if (this.HelpID != newparam.HelpID) return false;

			//인자 비교
			bool Equal = true;
			// Only the parameters listed for each ID are compared. Any ID not listed, and any
			// other parameter, is ignored. For example, two P_MA_WC_SUB params with the same plant
			// but different partner codes compare equal.
			switch (newparam.HelpID)
			{
				case Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB1:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB:
				case Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB1:
					// The code helps are told apart only by the code group in P41.
					if (this.P41_CD_FIELD1 != newparam.P41_CD_FIELD1)	Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB:
				case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB1:
					// The plant-item helps compare both the plant code and P65 (read here through
					// its backing field, which holds the same value as the property).
					if (this.P09_CD_PLANT != newparam.P09_CD_PLANT || this._P65_CODE5 != newparam._P65_CODE5) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_MA_WC_SUB:
					if (this.P09_CD_PLANT != newparam.P09_CD_PLANT) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_SUB:
				case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_SUB1:
					// The account helps compare the level and the account nature; the same pair is
					// used by the NB, bank-fund and CA account cases below.
					if (this.P32_TP_ACLEVEL != newparam.P32_TP_ACLEVEL ||  this.P33_TP_ACSTATS != newparam.P33_TP_ACSTATS) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_FI_MNGD_SUB:
				case Melralia.Common.Forms.Help.HelpID.P_FI_MNGD_SUB1:
					if (this.P34_CD_MNG != newparam.P34_CD_MNG) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_FI_PARTNO_SUB:
					if (this.P14_CD_PARTNER != newparam.P14_CD_PARTNER) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_FI_STNOTE_SUB:
					if (this.P31_CD_ACCT != newparam.P31_CD_ACCT) Equal = false;
					break;
                case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_NB_SUB:
                    if (this.P32_TP_ACLEVEL != newparam.P32_TP_ACLEVEL || this.P33_TP_ACSTATS != newparam.P33_TP_ACSTATS) Equal = false;
                    break;
                case Melralia.Common.Forms.Help.HelpID.P_FI_BANK_FUND_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_FI_BANK_FUND_SUB1:
                    if (this.P32_TP_ACLEVEL != newparam.P32_TP_ACLEVEL || this.P33_TP_ACSTATS != newparam.P33_TP_ACSTATS) Equal = false;
                    break;
				case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:
					// The child mode must match first. Only when it is "P_HR_HUMSCORE" are the
					// three code fields compared as well; any other shared child mode is enough
					// for equality.
					if (this.P00_CHILD_MODE != newparam.P00_CHILD_MODE) Equal = false;
					else if (newparam.P00_CHILD_MODE == "P_HR_HUMSCORE")
					{
						if (this.P61_CODE1 != newparam.P61_CODE1 || this.P62_CODE2 != newparam.P62_CODE2 || this.P63_CODE3 != newparam.P63_CODE3) Equal = false;
					}
					break;
				case Melralia.Common.Forms.Help.HelpID.P_PR_ROUT_SUB:
					// Routing helps depend on plant, item and path, so all three must match.
					if (this.P09_CD_PLANT != newparam.P09_CD_PLANT || this.P12_CD_ITEM != newparam.P12_CD_ITEM || this.P61_CODE1 != newparam.P61_CODE1) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_PR_EXCODE_SUB:
					if (this.P09_CD_PLANT != newparam.P09_CD_PLANT || this.P61_CODE1 != newparam.P61_CODE1) Equal = false;
					break;
				case Melralia.Common.Forms.Help.HelpID.P_WC_S_ST_CNST_H_SUB:
					if (this.P61_CODE1 != newparam.P61_CODE1) Equal = false;
					break;
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
                    if (this.P61_CODE1 != newparam.P61_CODE1) Equal = false;
                    break;
				case Melralia.Common.Forms.Help.HelpID.P_CA_ACCTCODE_SUB:
				case Melralia.Common.Forms.Help.HelpID.P_CA_ACCTCODE_SUB1:
                    if (this.P32_TP_ACLEVEL != newparam.P32_TP_ACLEVEL || this.P33_TP_ACSTATS != newparam.P33_TP_ACSTATS) Equal = false;
					break;

				default:
					break;

			}
			// Stays true unless a compared field differed, including for IDs with no case at all.
			return Equal;
		}

		/// <summary>
		/// Used only for the NONE help ID, so that text goes through the main frame rather than a
		/// plain MessageBox.
		/// </summary>
		private void ShowMessage(string msg)
		{
			Global.MainFrame.ShowMessage(msg);
		}
		
		/// <summary>
		/// 도움창에 필요한 인자 체크
		/// </summary>
		/// <param name="field">도움창에 필요한 인자</param>
		/// <returns>bool 값</returns>
		public bool Check(string field)
		{
			// A plain substring search over the pipe-joined tags, so any tag containing the given
			// text matches. For example, Check("P09_CD_PLANT") passes once P09_CD_PLANT has been
			// assigned, even if it was assigned an empty string. A miss stores the name for the
			// IsCheck message and latches _isCheck to false; a hit never resets it.
			if (this._CheckField.LastIndexOf(field) < 0)
			{
				this._RequiredField = field;
				this._isCheck = false;
				return false;
			}
			return true;
		}
		/// <summary>
		/// 도움창에 필요한 인자 체크
		/// </summary>
		/// <param name="field1">도움창에 필요한 인자 필드 1</param>
		/// <param name="field2">도움창에 필요한 인자 필드 2</param>
		/// <returns>bool값</returns>
		public bool Check(string field1, string field2)
		{
			// Fails only when neither name is tagged. The stored requirement then reads "field1 OR
			// field2", and that text appears between the ♠ marks in the IsCheck message.
			if (this._CheckField.LastIndexOf(field1) < 0 && this._CheckField.LastIndexOf(field2) < 0)
			{
				this._RequiredField = field1 + " OR " + field2;
				this._isCheck = false;
				return false;
			}
			return true;
		}

		#region "public 프로퍼티"

		/// <summary>
		/// 데이터 디셔너리 여부에 따라 처리하는 속성.
		/// </summary>
		public DataDictionaryTypes DataDictionaryType
		{
			get
			{
				// Takes the third and fourth characters of the enum name, e.g. P_HR_EMP_SUB gives
				// "HR". "CO" and "SU" both map to SU. Every other pair, including "MA", "FI" and
				// the "NE" from NONE, falls through to ADMIN.
				string s = this._HelpID.ToString().Substring(2, 2);
				switch (s)
				{
					case "EI":
						return DataDictionaryTypes.EI;
					case "PR":
						return DataDictionaryTypes.PR;
					case "PU":
						return DataDictionaryTypes.PU;
					case "CO":
					case "SU":
						return DataDictionaryTypes.SU;
					case "SA":
						return DataDictionaryTypes.SA;
					case "HR":
						return DataDictionaryTypes.HR;
					case "WC":
						return DataDictionaryTypes.WC;
					case "WH":
						return DataDictionaryTypes.WH;
					case "WM":
						return DataDictionaryTypes.WM;
					case "CG":
						return DataDictionaryTypes.CG;
					case "CA":
						return DataDictionaryTypes.CA;
					case "WP":
						return DataDictionaryTypes.WP;
					case "WD":
						return DataDictionaryTypes.WD;
					case "GA":
						return DataDictionaryTypes.GA;
					case "EP":
						return DataDictionaryTypes.EP;
					case "SD":
						return DataDictionaryTypes.SD;
					case "SE":
						return DataDictionaryTypes.SE;
					case "CZ":
						return DataDictionaryTypes.CZ;
					default:
						return DataDictionaryTypes.ADMIN;
				}
			}
		}

		/// <summary>
		/// 도움창 인자 점검이 제대로 들어갔는지(아닐시 false)
		/// </summary>
		public bool IsCheck
		{
			get
			{
				// Reading IsCheck has a UI side effect. A NONE help ID shows NoneMsg through the
				// main frame and returns false, whatever _isCheck holds.
				if (this._HelpID == HelpID.NONE)
				{
					ShowMessage(NoneMsg);
					return false;
				}

				// Each read while the flag is false shows a new message box, so reading the
				// property twice shows the box twice.
				if (!this._isCheck)
				{
				    // The header quotes the missing requirement recorded by the last failing Check
				    // call.
				    string str = "★필수 입력 사항을 입력하지 않았습니다.★\n\nBpControl을 사용할 경우에는 QueryBefore 메소드에서 아래 인자를 대입해 주시거나,\nUI에서 ShowHelp 또는 CodeSearch 메소드를 바로 사용하실 경우에는 \nHelpParam 생성 후 아래 인자에 데이터를 대입해 주시기 바랍니다.\n\n♠" + _RequiredField + "♠\n\n";
                    str += "▲▲부가 설명▲▲\n";

                    // str2 names the help, msg lists what to set before opening it, and str3 what
                    // to set before a code check. Helps without a case, and cases that assign
                    // nothing, leave these sections empty.
                    string str2 = "";
					string msg = "";
                    string str3 = "";
                    switch (this._HelpID)
					{
						case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB1:
							// For the organisation helps, the guidance appears only when the
							// parent module is FI; under any other module, all three sections are
							// blank.
							if (_P24_MODULE_PARENT == "FI")
							{
								str2 = string.Concat("●P_MA_CC_SUB 또는 P_MA_CC_SUB1\n회계 모듈에서 호출시 적용됨.");
								msg = "[P28_AUTH_PC] <= 회계 단위 => 세팅 방법 : AddAuthCD_PC 메소드 이용할 것";
                                str3 = msg;
							}
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB1:
							if (_P24_MODULE_PARENT == "FI")
							{
								str2 = string.Concat("●P_MA_DEPT_SUB 또는 P_MA_DEPT_SUB1\n회계 모듈에서 호출시 적용됨.");
								msg = "[P28_AUTH_PC] <= 회계 단위 => 세팅 방법 : AddAuthCD_PC 메소드 이용할 것";
                                str3 = msg;
							}
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB1:
							if (_P24_MODULE_PARENT == "FI")
							{
								str2 = string.Concat("●P_MA_EMP_SUB 또는 P_MA_EMP_SUB1\n회계 모듈에서 호출시 적용됨.");
								msg = "[P28_AUTH_PC] <= 회계 단위 => 세팅 방법 : AddAuthCD_PC 메소드 이용할 것" +
									  "[@P05_CD_DEPT] <= 부서코드(필수 아님)";
                                str3 = msg;
							}
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB1:
						case Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB1:
							str2 = string.Concat("●P_MA_CODE_SUB(코드 도움창)");
							// The code helps need the code group in P41, the same field
							// EqualForSearchBox compares for them.
							msg = "[P41_CD_FIELD1] <= 검색 코드값(예)HR_G000008";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_PITEM_SUB1:
							str2 = string.Concat("●P_MA_PITEM_SUB(공장품목 도움창)");
							msg = "[P09_CD_PLANT] <= 공장 코드값\n" +
								  "[P65_CODE5] <= 공장 코드명";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_CPITEM_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_CPITEM_SUB1:
							str2 = string.Concat("●P_MA_CPITEM_SUB(거래처품목 도움창)");
							msg = "[P14_CD_PARTNER] <= 거래처코드\n" +
								  "[P09_CD_PLANT] <= 공장 코드값\n" +
								  "[P65_CODE5] <= 공장 코드명";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_SL_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_SL_SUB1:
							str2 = string.Concat("●P_MA_SL_SUB(보관장소 도움창)");
							msg = "[P09_CD_PLANT] <= 공장 코드값";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_WC_SUB:
							str2 = string.Concat("●P_MA_WC_SUB(W/C 도움창)");
							msg = "[P09_CD_PLANT] <= 공장 코드값";
                            str3 = msg;
							break;
                        case Melralia.Common.Forms.Help.HelpID.P_MA_AISPOSTH_SUB:
							str2 = "●P_MA_AISPOSTH_SUB(매입유형 도움창)";
							msg = "[P61_CODE1] <= CD_TP";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_MA_N_BASEMENU_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_MA_N_BASEMENU_SUB1:
							str2 = "●P_MA_N_BASEMENU_SUB(기초 메뉴 도움창)";
							msg = "[P61_CODE1] <= FG_MODULE";
                            str3 = msg;
							break;

                        case Melralia.Common.Forms.Help.HelpID.P_MA_ACCT_LINK_SUB:
                        case Melralia.Common.Forms.Help.HelpID.P_MA_ACCT_LINK_SUB1:
                            str2 = "●P_MA_ACCT_LINK_SUB(은행 연동 도움창)";
                            msg = "[P61_CODE1] <= 은행(1),카드(2) 구분";
                            str3 = msg;
                            break;

                        case Melralia.Common.Forms.Help.HelpID.P_MA_TABLE_SUB:
                        case Melralia.Common.Forms.Help.HelpID.P_MA_TABLE_SUB1:
                            str2 = "●P_MA_TABLE_SUB(TABLE 검색 도움창)";
                            // The table help takes a column list, a FROM clause, a WHERE clause
                            // and a trailing clause as separate text fields.
                            msg = "[P_P61_CODE1] <= 조회할 컬럼값(예)CODE, NAME" +
                                  Environment.NewLine +
                                  "[P_P62_CODE2] <= FROM 절(예)MA_CODEDTL" +
                                  Environment.NewLine +
                                  "[P_P63_CODE3] <= WHERE절(예)WHERE CD_COMPANY = '1000000' AND CD_PLANT = '1000000'" +
                                  Environment.NewLine +
                                  "[P_P64_CODE4] <= WHERE절 이후 (예)ORDER BY CODE";
                            str3 = msg;
                            break;

						// These account cases fill msg but not str3, so the code-check section
						// stays empty for them.
						case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_SUB1:
						case Melralia.Common.Forms.Help.HelpID.P_FI_ACCTCODE_NB_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_FI_BANK_FUND_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_FI_BANK_FUND_SUB1:
							str2 = "●P_FI_ACCTCODE_SUB(계정 도움창)";
							msg = "레벨별 조회일 경우\n[P32_TP_ACLEVEL] <= (그룹 : 0/과목 : 1/항목 : 2/세목 : 3)\n" +
								  "계정별조회일 경우 \n[P33_TP_ACSTATS] <= (그룹 : 1/계정 : 2/계산 : 3)";
							break;
						case Melralia.Common.Forms.Help.HelpID.P_FI_MNGD_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_FI_MNGD_SUB1:
							str2 = "●P_FI_MNGD_SUB(관리내역 도움창)";
							msg = "[P34_CD_MNG] <= 관리항목 코드값";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_FI_PARTNO_SUB:
							str2 = "●P_FI_PARTNO_SUB(사업자등록번호 도움창)";
							msg = "[P14_CD_PARTNER] <= 거래처 코드값";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_FI_STNOTE_SUB:
							str2 = "●P_FI_STNOTE_SUB(적요 도움창)";
							msg = "[P31_CD_ACCT] <= 계정 코드값";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_FAMILY_SUB:
							str2 = "●P_HR_FAMILY_SUB";
							msg = "[P07_NO_EMP] <= 사원번호";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB:
                        case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:
							// Only the "P_HR_HUMSCORE" child mode gets guidance, and here str3
							// differs from msg by naming the detail search code used for code
							// checks.
							if (P00_CHILD_MODE == "P_HR_HUMSCORE")
							{
                                str2 = "●P_HR_EMP_SUB(사원 도움창) : ChildMode : P_HR_HUMSCORE";
								msg = "[P61_CODE1] <= CD_MERIT, [P62_CODE2] <= CD_ANMERIT, [P63_CODE3] <= YM_MERIT";
                                str3 = "[P92_DETAIL_SEARCH_CODE] <= NO_EMP(사원 번호)";
							}
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_HUEDUCODE_SUB:
							str2 = "●P_HR_HUEDUCODE_SUB(고과제목 도움창)";
							msg = "[P61_CODE1] <= YM_MERIT";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_PCODE_SUB:
                        case Melralia.Common.Forms.Help.HelpID.P_HR_PCODE_SUB1:
							str2 = "●P_HR_PCODE_SUB(급여기초관리)";
							msg = "[P61_CODE1] <= TP_PAYDEDUCT, [P62_CODE2] <= YN_CHECK(Y/N)";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_RCODE_SUB:
							str2 = "●P_HR_RCODE_SUB";
							msg = "[P61_CODE1] <= TP_PAYDEDUCT, [P62_CODE2] <= YN_TAX(Y/N)";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_WTMCODE_SUB:
							str2 = "●P_HR_WTMCODE_SUB(근태 시간 도움창)";
							msg = "[P03_CD_BIZAREA] <= 사업장";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_TBINTH_SUB:
							str2 = "●P_HR_TBINTH_SUB(원천징수이행상황신고서 전월문서 도움창)";
							msg = "[P03_CD_BIZAREA] <= 사업장";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_TBRESTH_SUB:
							str2 = "●P_HR_TBRESTH_SUB(주민세특별징수계산서 전월문서 도움창)";
							msg = "[P03_CD_BIZAREA] <= 사업장";
                            str3 = msg;
							break;
						// Like the account cases, this one and the next fill msg only, leaving
						// str3 empty.
						case Melralia.Common.Forms.Help.HelpID.P_HR_PCALCCODE_SUB:
							str2 = "●P_HR_PCALCCODE_SUB";
							msg = "[P61_CODE1] <= TP_CALCCODE";
							break;
						case Melralia.Common.Forms.Help.HelpID.P_HR_HUMQ_SUB:
							str2 = "●P_HR_HUMQ_SUB";
							msg = "[P61_CODE1] <= YY";
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PR_CFG_PLANT_SUB:
							str2 = "●P_PR_CFG_PLANT_SUB(공장환경 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PR_EXCODE_SUB:
							str2 = "●P_PR_EXCODE_SUB(예외처리 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PR_ROUT_SUB:
							str2 = "●P_PR_POUT_SUB(Op 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드\n[P12_CD_ITEM] <= CD_ITEM\n[P61_CODE1] <= NO_OPPATH";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PR_RSRC_SUB:
							str2 = "●P_PR_RSRC_SUB(생산자원 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드, [P20_CD_WC] <= CD_WC";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PR_WCOP_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_PR_WCOP_SUB1:
							str2 = "●P_PR_RSRC_SUB(공정 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드, [P20_CD_WC] <= CD_WC";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PE_JIG_SUB:
							str2 = "●P_PE_JIG_SUB(치공구가 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PE_EQUIP_SUB:
							str2 = "●P_PE_EQUIP_SUB(설비 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PU_TPPO_SUB:
							str2 = "●P_PU_TPPO_SUB(발주유형 도움창)";
							msg = "[P61_CODE1] <= YN_SUBCON";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_PU_PRNO_SUB:
							str2 = "●P_PU_PRNO_SUB";
							msg = "[P51_CD_SYSDEF1] <= FG_PR_TP";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_SA_TPSO_SUB:
							str2 = "●P_SA_TPSO_SUB(오더유형관리 도움창)";
							msg = "[P61_CODE1] <= 반품여부(RET) [P62_CODE2] <= 사용여부(YN_USE)";
                            str3 = msg;
							break;
						// The SUB1 variant repeats the SUB text but leaves str3 empty, while
						// P_SA_TPSO_SUB sets both.
						case Melralia.Common.Forms.Help.HelpID.P_SA_TPSO_SUB1:
							str2 = "●P_SA_TPSO_SUB1(오더유형관리 도움창)";
							msg = "[P61_CODE1] <= 반품여부(RET) [P62_CODE2] <= 사용여부(YN_USE)";
							break;
						case Melralia.Common.Forms.Help.HelpID.P_SA_TPPTR_SUB:
							str2 = "●P_SA_TPPTR_SUB(매출 거래처)";
							msg = "[P14_CD_PARTNER] <= 거래처(CD_PARTNER)";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CO_CHASU_SUB:
							str2 = "●P_CO_CHASU_SUB(계산차수 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_SU_POH_SUB:
							str2 = "●P_SU_POH_SUB(외주발주 도움창)";
							msg = "[P09_CD_PLANT] <= 공장 코드, [P61_CODE1] <= 공장명";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_CONST_SUB:
							str2 = "●P_WC_S_CONST_SUB(공사코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_CONST_SUB1:
							str2 = "●P_WC_S_CONST_SUB1(공사코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_SP_SUB:
							str2 = "●P_WC_S_CNST_SP_SUB(전문공종코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_SIZE_UNIT_SUB:
							str2 = "●P_WC_S_SIZE_UNIT_SUB(규격단위코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_ST_CNST_H_SUB:
							str2 = "●P_WC_S_ST_CNST_H_SUB(표준공종코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_PD_SUB:
							str2 = "●P_WC_S_CNST_PD_SUB(표준품목코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
							str2 = "●P_WC_S_CNST_DVD_TYPE_H_SUB(안분코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_PART_CNST_SUB:
							str2 = "●P_WC_S_PART_CNST_SUB(공사부문코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_SITEAUTH_SUB:
							str2 = "●P_WC_S_SITEAUTH_SUB(현장코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_C_COOPER_MAIN_SUB:
							str2 = "●(협력업체 코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_OCCU_SUB:
							str2 = "●(노무직종코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_G_LABOR_WP_SUB:
							str2 = "●(근무조(작업반) 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_T_TRAINEE_ACCT_SUB:
							str2 = "●(연수생관리비계정 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_G_LABOR_MASTER_SUB:
							str2 = "●(노무자코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_EQUIP_SUB:
							str2 = "●(장비코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_SITE_STAFF_SUB:
							str2 = "●(현장인원 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_BUILT_SQ_H_SUB:
							str2 = "●(기성차수 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_TRADE_PATTERN_H_SUB:
							str2 = "●(자동분개유형 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_DEPT_SUB:
							str2 = "●(부서코드 도움창)";
							msg = "[P61_CODE1] <= 회사코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_S_EMP_SUB:
							str2 = "●(부서코드 도움창)";
							msg = "[P61_CODE1] <= 회사코드";
							msg += "\n[P62_CODE2] <= 현장코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_O_CORD_H_SUB:
							str2 = "●(발주(품의)번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_G_EQUIP_COOPER_SUB:
							str2 = "●(장비 협력업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						// A case with no assignments produces the same blank sections as the
						// default branch.
						case Melralia.Common.Forms.Help.HelpID.P_WC_B_COLLBUDGET_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WC_F_PENDING_PARTNER_SUB:
							str2 = "●(거래처 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_S_HOUS_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_WH_S_HOUS_SUB1:
							str2 = "●P_WH_S_HOUS_SUB(분양사업지코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_P_PYONG_INFO_SUB:
							str2 = "●P_WH_P_PYONG_INFO_SUB(평형코드 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_P_PROM_INFO_SUB:
							str2 = "●P_WH_P_PROM_INFO_SUB(약정코드 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
							msg += "\n[P41_CD_FIELD1] <= 평형코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_P_DONG_INFO_SUB:
							str2 = "●P_WH_P_DONG_INFO_SUB(동층호 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_C_CUSTOMER_SUB:
							str2 = "●P_WH_C_CUSTOMER_SUB(고객정보 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_S_SERVICE_ITEM_SUB:
							str2 = "●P_WH_S_SERVICE_ITEM_SUB(서비스품목 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_B_SUBSCRIPT_RANK_SUB:
							str2 = "●P_WH_B_SUBSCRIPT_RANK_SUB(청약순위 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_B_SUBSPT_NO_SUB:
							str2 = "●P_WH_B_SUBSPT_NO_SUB(청약번호 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
							msg += "\n[P62_CODE2] <= CD_HM00001";
							msg += "\n[P63_CODE3] <= CD_HM00025";
							msg += "\n[P64_CODE4] <= CD_HM00009";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_A_ACCOUNT_SUB:
							str2 = "●P_WH_A_ACCOUNT_SUB(분양계정과목 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WH_S_ACCEPT_SUB:
							str2 = "●P_WH_S_ACCEPT_SUB(접수처 도움창)";
							msg = "[P61_CODE1] <= 분양사업지";
							msg += "\n[P62_CODE2] <= CD_HM00020";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WM_C_COOPER_MAIN_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_WM_C_COOPER_MAIN_SUB1:
							str2 = "●P_WM_C_COOPER_MAIN_SUB(자재협력업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WM_C_COOPER_EXECUTE_SUB:
							str2 = "●P_WM_C_COOPER_EXECUTE_SUB(자재협력업체 도움창)";
							msg = "[P61_CODE1] <= 회사코드";
							msg += "\n[P62_CODE2] <= 현장코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WM_E_SITE_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_WM_E_SITE_SUB1:
							str2 = "●P_WM_E_SITE_SUB1(공사 현장 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WS_S_ORDER_SUB:
							str2 = "●P_WS_S_ORDER_S(발주처코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:
							str2 = "●P_WS_B_B_OPEN_AUTH_H_SUB(열람권한 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WS_S_ALLIED_CMPY_SUB:
							str2 = "●P_WS_S_ALLIED_CMPY_SUB(동종업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WS_C_CONTR_SUB:
							str2 = "●P_WS_C_CONTR_SUB(프로젝트코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WS_C_CMPY_SUB1:
							str2 = "●P_WS_C_CMPY_SUB1(영업회사코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_WS_C_CONTR_SUB1:
							str2 = "●P_WS_C_CONTR_SUB1(영업계약변경내역 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_EC_SPITEM_SUB:
						case Melralia.Common.Forms.Help.HelpID.P_EC_SPITEM_SUB1:
							str2 = "●P_EC_SPITEM_SUB(상품코드 도움창)";
							msg = "[P61_CODE1] = 상품 코드";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_RSLT_TYPE_SUB:
							str2 = "●P_CG_F_RSLT_TYPE_SUB(검사결과유형 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_RSLT_ITEM_SUB:
							str2 = "●P_CG_F_RSLT_ITEM_SUB(검사결과기본값 도움창)";
							msg = "[P61_CODE1] <= 결과유형";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_Z_DONG_SUB:
							str2 = "●P_CG_Z_DONB_SUB(법정동코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_Z_BLD_SUB:
							str2 = "●P_CG_Z_BLD_SUB(건물코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_CNTR_SUB:
							str2 = "●P_CG_S_CNTR(계약번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_USE_SUB:
							str2 = "●P_CG_B_USE_SUB(용도 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_M_ITEM_SUB:
							str2 = "●P_CG_M_ITEM_SUB(품목코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_Z_SUSE_SUB:
							str2 = "●P_CG_Z_SUSE_SUB(건물용도 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_DEPT_SUB:
							str2 = "●P_CG_MA_DEPT_SUB(부서코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_EMP_SUB:
							str2 = "●P_MA_EMP_SUB2(사원코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_APP_SUB:
							str2 = "●P_CG_S_APP_SUB(투자품의번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_SECT_SUB:
							str2 = "●P_CG_S_SECT_SUB(투자구간번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_MOSECT_SUB:
							str2 = "●P_CG_S_MOSECT_SUB(모구간번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_DMDCUST_SUB:
							str2 = "●P_CG_S_DMDCUST_SUB(수요처 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_BIZAREA_SUB:
							str2 = "●P_CG_BIZAREA_SUB(사업장 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_MACHSALE_SUB:
							str2 = "●P_CG_S_MACHSALE_SUB(기기계약번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_CUSTLRG_SUB:
							str2 = "●P_CG_S_CUSTLRG_SUB(고객번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_Z_BANK_SUB:
							str2 = "●P_CG_Z_BANK_SUB(은행코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_COM_SUB:
							str2 = "●P_CG_F_COM_SUB(내관업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_PIPE_LOAD_SUB:
							str2 = "●P_CG_F_PIPE_LOAD_SUB(관로ID 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_GM_SUB:
							str2 = "●P_CG_C_GM_SUB(G/M번호 도움창)";
							msg = "[P61_CODE1] <= 고객번호";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_SALECD_SUB:
							str2 = "●P_CG_B_SALECD_SUB(매출코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_CHGUNIT_SUB:
							str2 = "●P_CG_B_CHGUNIT_SUB(등급/형식 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_UNIFY_SUB:
							str2 = "●P_CG_C_UNIFY_SUB(대표고객 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_CHARG_SUB:
							str2 = "●P_CG_C_CHARG_SUB(채권구역 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_M_INH_SUB:
							str2 = "●P_CG_M_INH_SUB(자재입고전표번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_D_DESIGN_SUB:
							str2 = "●P_CG_D_DESIGN_SUB(설계ID 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_JRIN_SUB:
							str2 = "●P_CG_B_JRIN_SUB(지로수신번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_D_DIGREW_SUB:
							str2 = "●P_CG_D_DIGREW_SUB(도로굴착심의번호 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_D_CONST_SUB:
							str2 = "●P_CG_D_CONST_SUB(공사ID 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_CODEDTL_SUB:
							str2 = "●P_CG_CODEDTL_SUB(검침코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_ATREQ_SUB:
							str2 = "●P_CG_B_ATREQ_SUB(자동이체 수신번호)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_CD_MAKER_SUB:
							str2 = "●P_CG_U_CD_MAKER_SUB(연소기 제작사)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_INSP_SUB1:
							str2 = "●P_CG_F_INSP_SUB1(자율/정기검사 ID)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_FCLT_TYPE_SUB:
							str2 = "●P_CG_F_FCLT_TYPE_SUB(시설물 유형 도움창)";
							msg = "[P61_CODE1] <= 용도";
							msg += "\n[P62_CODE2] <= 시설구분";
							msg += "\n[P63_CODE3] <= 시설종류";
							msg += "\n[P63_CODE4] <= 용도";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_INSP_SUB2:
							str2 = "●P_CG_F_INSP_SUB2(점검/검사 ID)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_FCEQ_MSTR_SUB1:
							str2 = "●P_CG_F_FCEQ_MSTR_SUB1(시설물 도움창)";
							msg = "[P61_CODE1] <= 공사ID(필수)";
							msg += "\n[P62_CODE2] <= 사용여부(Y/N/공백) - 옵션";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_FRAG_SUB:
							str2 = "●P_CG_F_FRAG_SUB(취약시설물 ID)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_SAFE_WORK_SUB:
							str2 = "●P_CG_F_SAFE_WORK_SUB(안전작업관리ID 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_RSLT_TYPE_SUB1:
							str2 = "●P_CG_F_RSLT_TYPE_SUB1(결과 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_USER_SUB:
							str2 = "●P_CG_U_USER_SUB(사용자시설 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_GM_SUB1:
							str2 = "●P_CG_C_GM_SUB1(G/M 제작업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_GM_SUB2:
							str2 = "●P_CG_C_GM_SUB2(보정기 모델 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_GM_SUB3:
							str2 = "●P_CG_C_GM_SUB3(보정기 제작업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_GM_SUB4:
							str2 = "●P_CG_C_GM_SUB4(보정기 A/S 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_ORG_SUB:
							str2 = "●P_CG_F_ORG_SUB(비상조직 상위조직코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_FCEQ_MSTR_SUB2:
							str2 = "●P_CG_F_FCEQ_MSTR_SUB2(시설물 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_PIPE_SUB:
							str2 = "●P_CG_F_PIPE_SUB(배관 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_COM_SUB1:
							str2 = "●P_CG_F_COM_SUB1(내관업체 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_CODEDTL_SUB2:
							str2 = "●P_CG_CODEDTL_SUB2(행정동코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_FCEQ_MSTR_SUB3:
							str2 = "●P_F_FCEQ_MSTR_SUB3(정압기 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_SUPP_ACC_SUB:
							str2 = "●P_CG_C_SUPP_ACC_SUB(가상계좌 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_CUSTLRG_SUB1:
							str2 = "●P_CG_S_CUSTLRG_SUB1(법정동코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_S_CUSTLRG_SUB2:
							str2 = "●P_CG_S_CUSTLRG_SUB2(건물코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_FI_MNGD_SUB:
							str2 = "●P_CG_FI_MNGD_SUB(관리내역 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_BM_ITEMD_SUB:
							str2 = "●P_CG_BM_ITEMD_SUB(품목코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_BM_ITEMD_SUB1:
							str2 = "●P_CG_BM_ITEMD_SUB1(품목코드 도움창)";
							msg = "";
                            str3 = msg;
							break;
						// The CA account helps use the same level and nature guidance as the FI
						// account helps and also leave str3 empty.
						case Melralia.Common.Forms.Help.HelpID.P_CA_ACCTCODE_SUB:
                        case Melralia.Common.Forms.Help.HelpID.P_CA_ACCTCODE_SUB1:
							str2 = "●P_CA_ACCTCODE_SUB(계정 도움창)";
							msg = "레벨별 조회일 경우\n[P32_TP_ACLEVEL] <= (그룹 : 0/과목 : 1/항목 : 2/세목 : 3)\n" +
								  "계정별조회일 경우 \n[P33_TP_ACSTATS] <= (그룹 : 1/계정 : 2/계산 : 3)";
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_M_OUTH_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_C_CIVILCD_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_CREATECOM_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_MODEL_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_VCCREATE_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_ASCOMPANY_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_ATACC_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_U_GMRANK_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_B_ATCARD_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_INSP_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_FCEQ_MSTR_SUB:
							break;
						case Melralia.Common.Forms.Help.HelpID.P_CG_F_INSP_ITEM_SUB:
							break;

						default:
							break;
					}
					// Assembles three numbered sections after the fixed header and shows them in a
					// plain MessageBox, which blocks until it is dismissed. The getter still
					// returns false afterwards.
					str = str + "1. 도움창 ID " + str2 + "\n\n2. 도움창 호출시 필수 세팅해야 할 부분\n" + msg + "\n\n3. 코드 검사시 필수 세팅해야 할 부분\n" + str3;
					System.Windows.Forms.MessageBox.Show(str);
				}
				return this._isCheck;
			}
			set
			{
				// The only way to clear a latched failure, e.g. by setting it to true before a new
				// round of Check calls.
				this._isCheck = value;
			}
		}
        private ResultMode _ResultMode;

        /// <summary>
        /// 결과 반환 모드
        /// </summary>
        public ResultMode ResultMode
        {
            // Plain storage for the result mode.
            get { return _ResultMode; }
            set { _ResultMode = value; }
        }
		/// <summary>
		/// QueryBefore에서 도움창 호출을 중지시키는 여부
		/// </summary>
		public bool IsQueryCancel
		{
			get
			{
				// Plain storage for the cancel flag; the setter does not validate its value.
				return this._isQueryCancel;
			}
			set
			{
				this._isQueryCancel = value;
			}
		}
		/// <summary>
		/// 태그된 인자를 반환한다
		/// </summary>
		public string CheckField
		{
			// A read-only view of the tags, e.g. after setting P09 and then P14 it reads
			// "P09_CD_PLANT|P14_CD_PARTNER|". Repeated assignments leave duplicate entries.
			get { return this._CheckField; }
		}

		/// <summary>
		/// 행모드 생성을 위한 파렌트 메뉴
		/// </summary>
		public string PARENT_ID
		{
			// Set only by the IMainFrame constructor; after the single-argument constructor it is
			// empty.
			get { return this._PARENT_ID; }
		}

		/// <summary>
		/// 도움창의 고유 ID
		/// </summary>
		public HelpID HelpID
		{
			// Fixed at construction; every switch in this class keys on it.
			get { return this._HelpID; }
		}

		/// <summary>
		/// 유저가 정의한 도움창 ID
		/// </summary>
		public string UserHelpID
		{
			// This and the next three user-defined values are plain storage. They take no part in
			// KeyHelp, KeyCode, tagging or EqualForSearchBox.
			get
			{
				return this._userHelpID;
			}
			set
			{
				this._userHelpID = value;
			}
		}

		/// <summary>
		/// 유저가 정의한 코드값
		/// </summary>
		public string UserCodeValue
		{
			get
			{
				return this._codeValue;
			}
			set
			{
				this._codeValue = value;
			}
		}

		/// <summary>
		/// 유저가 정의한 코드명
		/// </summary>
		public string UserCodeName
		{
			get
			{
				return this._codeName;
			}
			set
			{
				this._codeName = value;
			}
		}

		/// <summary>
		/// 유저가 입력한 도움창의 입력 인자
		/// </summary>
		public string UserParams
		{
			get
			{
				return this._userParam;
			}
			set
			{
				this._userParam = value;
			}
		}

        /// <summary>
        /// 현재 화면의 MainFrame 반환 프로퍼티
        /// </summary>
        public IMainFrame MainFrame
        {
            // Always returns Global.MainFrame; the setter discards the value it is given.
            get { return Global.MainFrame; }
            set { }
        }

		public string ModifyTime
		{
		    get
		    {
		        // Returns whatever was last assigned; null until then.
		        return this._ModifyTime;
		    }
		    set
		    {
		        this._ModifyTime = value;
		    }
		}

		/// <summary>
		/// 도움창에 들어가는 키 save할 때 넘어가는 인자만.
		/// </summary>
		public string KeyHelp
		{
			get
			{
                // Concatenates the parameters with no separator, so the key depends only on the
                // joined text. P92_DETAIL_SEARCH_CODE, P20_CD_WH and the user-defined values are
                // left out.
                string str = this._P00_HELP_ID +
                             this._P00_CHILD_MODE +
                             this._P01_CD_COMPANY +
                             this._P02_CD_GROUP +
                             this._P03_CD_BIZAREA +
                             this._P04_CD_PC +
                             this._P05_CD_DEPT +
                             this._P06_CD_CC +
                             this._P07_NO_EMP +
                             this._P08_ID_USER +
                             this._P09_CD_PLANT +
                             this._P10_CD_CCGRP +
                             this._P11_ID_MENU +
                             this._P12_CD_ITEM +
                             this._P13_CD_ITEMGRP +
                             this._P14_CD_PARTNER +
                             this._P15_CD_PURGRP +
                             this._P16_CD_PURORG +
                             this._P17_CD_SALEGRP +
                             this._P18_CD_SALEORG +
                             this._P19_CD_SL +
                             this._P20_CD_WC +
                             this._P21_FG_MODULE +
                             this._P22_DATE_START +
                             this._P23_DATE_END +
                             this._P24_MODULE_PARENT +
                             this._P31_CD_ACCT + 
                             this._P32_TP_ACLEVEL +
                             this._P33_TP_ACSTATS +
                             this._P34_CD_MNG +
                             this._P35_CD_MNGD +
                             this._P41_CD_FIELD1 +
                             this._P42_CD_FIELD2 +
                             this._P43_CD_FIELD3 +
                             this._P61_CODE1 +
                             this._P62_CODE2 +
                             this._P63_CODE3 +
                             this._P64_CODE4 +
                             this._P65_CODE5;
				// Only the organisation helps that SetDetailInformation filters by grant fold the
				// grant menu and the three authority lists into the key. For these IDs, two calls
				// that differ only in authority lists get different keys; for other IDs they get
				// the same key.
				switch (this._HelpID)
				{
					case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB:
                    case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB1:
                    case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB1:
                    case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB:
                    case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB1:

					case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:

					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_GROUP_SUB:
                    case Melralia.Common.Forms.Help.HelpID.P_CA_PC_GROUP_SUB1:
						// The order is grant menu, business area, department, then PC, matching
						// the order in KeyCode.
						str += this._P25_USERGRANT +
							   this._P26_AUTH_BIZAREA +
							   this._P27_AUTH_DEPT +
							   this._P28_AUTH_PC;
						break;
				}
				return str;
			}

		}

		/// <summary>
		/// 코드 도움창으로 이용할 수 있는 키 save할 때 넘어가는 인자만.
		/// </summary>
		public string KeyCode
		{
			get
			{
                // Same components as KeyHelp, with the detail search code appended, so keys for
                // code checks also change with P92.
                string str = this._P00_HELP_ID +
                             this._P00_CHILD_MODE +
                             this._P01_CD_COMPANY +
                             this._P02_CD_GROUP +
                             this._P03_CD_BIZAREA +
                             this._P04_CD_PC +
                             this._P05_CD_DEPT +
                             this._P06_CD_CC +
                             this._P07_NO_EMP +
                             this._P08_ID_USER +
                             this._P09_CD_PLANT +
                             this._P10_CD_CCGRP +
                             this._P11_ID_MENU +
                             this._P12_CD_ITEM +
                             this._P13_CD_ITEMGRP +
                             this._P14_CD_PARTNER +
                             this._P15_CD_PURGRP +
                             this._P16_CD_PURORG +
                             this._P17_CD_SALEGRP +
                             this._P18_CD_SALEORG +
                             this._P19_CD_SL +
                             this._P20_CD_WC +
                             this._P21_FG_MODULE +
                             this._P22_DATE_START +
                             this._P23_DATE_END +
                             this._P24_MODULE_PARENT +
                             this._P31_CD_ACCT +
                             this._P32_TP_ACLEVEL +
                             this._P33_TP_ACSTATS +
                             this._P34_CD_MNG +
                             this._P35_CD_MNGD +
                             this._P41_CD_FIELD1 +
                             this._P42_CD_FIELD2 +
                             this._P43_CD_FIELD3 +
                             this._P61_CODE1 +
                             this._P62_CODE2 +
                             this._P63_CODE3 +
                             this._P64_CODE4 +
                             this._P65_CODE5 +
                             this._P92_DETAIL_SEARCH_CODE;
				// The same ID list as in KeyHelp; if an ID is added to one list, the other must
				// get it too, or the two keys will fold authority lists in differently.
				switch (this._HelpID)
				{
					case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_BIZAREA_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_CC_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_DEPT_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_EMP_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_MA_PC_SUB1:

					case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_HR_EMP_SUB1:

					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_SUB1:
					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_GROUP_SUB:
					case Melralia.Common.Forms.Help.HelpID.P_CA_PC_GROUP_SUB1:
						str += this._P25_USERGRANT +
							   this._P26_AUTH_BIZAREA +
							   this._P27_AUTH_DEPT +
							   this._P28_AUTH_PC;
						break;
				}
				return str;
			}
		}

		#endregion

		#region "Conversion Help ID"
		/// <summary>
		/// 내부적으로만 사용하는 프로퍼티(사용하지 말 것!) - 도움창 맵핑용 위해 사용함.
		/// </summary>
		internal bool IsConversionHelpID
		{
			get { return this._isConversionHelpID; }
			set { this._isConversionHelpID = value; }
		}

		/// <summary>
		/// 내부적으로만 사용하는 프로퍼티 - 맵핑 아이디
		/// </summary>
		internal string ConversionHelpID
		{
			// Plain storage alongside IsConversionHelpID.
			get { return this._conversionHelpID; }
			set { this._conversionHelpID = value; }
		}
		#endregion

		#region "도움창 검색에 쓰이는 프로퍼티"

		/// <summary>
		/// 도움창 ID
		/// </summary>
		public string P00_HELP_ID
		{
			get
			{
				// Get-only; fixed by the constructor from the enum name.
				return this._P00_HELP_ID;
			}
		}

		/// <summary>
		/// 도움창마다 다르게 처리되어야 하는 조건(예)-예산관리-예산관리(계정) 또는 예산관리(부서)
		/// </summary>
		public string P00_CHILD_MODE
		{
			get
			{
				return this._P00_CHILD_MODE;
			}
			// Unlike the numbered parameters, setting the child mode adds no tag to CheckField, so
			// Check cannot test for it.
			set
			{
				this._P00_CHILD_MODE = value;
			}
		}
		/// <summary>
		/// 회사 코드
		/// </summary>
		public string P01_CD_COMPANY
		{
			get
			{
				return this._P01_CD_COMPANY;
			}
			set
			{
				// Every numbered setter from here on follows this pattern: store the value, then
				// append "NAME|" to CheckField. This happens even for an empty value and again on
				// each repeat assignment, because Check only tests presence.
				this._P01_CD_COMPANY = value;
                this._CheckField += "P01_CD_COMPANY|";
			}
		}

		/// <summary>
		/// 계열사 코드
		/// </summary>
		public string P02_CD_GROUP
		{
			get
			{
				return this._P02_CD_GROUP;
			}
			set
			{
				this._P02_CD_GROUP = value;
                this._CheckField += "P02_CD_GROUP|";
			}
		}

		/// <summary>
		/// 사업장 코드
		/// </summary>
		public string P03_CD_BIZAREA
		{
			get
			{
				return this._P03_CD_BIZAREA;
			}
			set
			{
				this._P03_CD_BIZAREA = value;
                // Tagging happens even for an empty value, so assigning "" still satisfies
                // Check("P03_CD_BIZAREA").
                this._CheckField += "P03_CD_BIZAREA|";
			}
		}

		/// <summary>
		/// 사원 PC
		/// </summary>
		public string P04_CD_PC
		{
			get
			{
				return this._P04_CD_PC;
			}
			set
			{
				this._P04_CD_PC = value;
                this._CheckField += "P04_CD_PC|";
			}
		}

		/// <summary>
		/// 사원 부서
		/// </summary>
		public string P05_CD_DEPT
		{
			get
			{
				return this._P05_CD_DEPT;
			}
			set
			{
				this._P05_CD_DEPT = value;
                this._CheckField += "P05_CD_DEPT|";
			}
		}

		/// <summary>
		/// 사원 코스트센터
		/// </summary>
		public string P06_CD_CC
		{
			get
			{
				return this._P06_CD_CC;
			}
			set
			{
				this._P06_CD_CC = value;
                this._CheckField += "P06_CD_CC|";
			}
		}

		/// <summary>
		/// 로그인된 사원번호
		/// </summary>
		public string P07_NO_EMP
		{
			get
			{
				return this._P07_NO_EMP;
			}
			set
			{
				this._P07_NO_EMP = value;
                this._CheckField += "P07_NO_EMP|";
			}
		}

		/// <summary>
		/// 로그인된 사용자번호
		/// </summary>
		public string P08_ID_USER
		{
			get
			{
				return this._P08_ID_USER;
			}
			set
			{
				this._P08_ID_USER = value;
                this._CheckField += "P08_ID_USER|";
			}
		}

		/// <summary>
		/// 공장 코드
		/// </summary>
		public string P09_CD_PLANT
		{
			get
			{
				return this._P09_CD_PLANT;
			}
			set
			{
				this._P09_CD_PLANT = value;
                // EqualForSearchBox compares the plant for the plant-bound helps, so changing it
                // makes a stored param compare unequal.
                this._CheckField += "P09_CD_PLANT|";
			}
		}

		/// <summary>
		/// 코스트 센터 Group
		/// </summary>
		public string P10_CD_CCGRP
		{
			get
			{
				return this._P10_CD_CCGRP;
			}
			set
			{
				this._P10_CD_CCGRP = value;
                this._CheckField += "P10_CD_CCGRP|";
			}
		}

		/// <summary>
		/// 메뉴 ID
		/// </summary>
		public string P11_ID_MENU
		{
			get
			{
				return this._P11_ID_MENU;
			}
			set
			{
				this._P11_ID_MENU = value;
                this._CheckField += "P11_ID_MENU|";
			}
		}

		/// <summary>
		/// 품목 코드
		/// </summary>
		public string P12_CD_ITEM
		{
			get
			{
				return this._P12_CD_ITEM;
			}
			set
			{
				this._P12_CD_ITEM = value;
                this._CheckField += "P12_CD_ITEM|";
			}
		}

		/// <summary>
		/// 품목 Group
		/// </summary>
		public string P13_CD_ITEMGRP
		{
			get
			{
				return this._P13_CD_ITEMGRP;
			}
			set
			{
				this._P13_CD_ITEMGRP = value;
                this._CheckField += "P13_CD_ITEMGRP|";
			}
		}

		/// <summary>
		/// 거래처 코드
		/// </summary>
		public string P14_CD_PARTNER
		{
			get
			{
				return this._P14_CD_PARTNER;
			}
			set
			{
				this._P14_CD_PARTNER = value;
                this._CheckField += "P14_CD_PARTNER|";
			}
		}

		/// <summary>
		/// 구매 GROUP
		/// </summary>
		public string P15_CD_PURGRP
		{
			get
			{
				return this._P15_CD_PURGRP;
			}
			set
			{
				this._P15_CD_PURGRP = value;
                this._CheckField += "P15_CD_PURGRP|";
			}
		}

		/// <summary>
		/// 구매조직
		/// </summary>
		public string P16_CD_PURORG
		{
			get
			{
				return this._P16_CD_PURORG;
			}
			set
			{
				this._P16_CD_PURORG = value;
                this._CheckField += "P16_CD_PURORG|";
			}
		}

		/// <summary>
		/// 판매 GROUP
		/// </summary>
		public string P17_CD_SALEGRP
		{
			get
			{
				return this._P17_CD_SALEGRP;
			}
			set
			{
				this._P17_CD_SALEGRP = value;
                this._CheckField += "P17_CD_SALEGRP|";
			}
		}

		/// <summary>
		/// 판매조직
		/// </summary>
		public string P18_CD_SALEORG
		{
			get
			{
				return this._P18_CD_SALEORG;
			}
			set
			{
				this._P18_CD_SALEORG = value;
                this._CheckField += "P18_CD_SALEORG|";
			}
		}

		/// <summary>
		/// SL
		/// </summary>
		public string P19_CD_SL
		{
			get
			{
				return this._P19_CD_SL;
			}
			set
			{
				this._P19_CD_SL = value;
                this._CheckField += "P19_CD_SL|";
			}
		}

		/// <summary>
		/// Work Center
		/// </summary>
		public string P20_CD_WC
		{
			get
			{
				return this._P20_CD_WC;
			}
			set
			{
				this._P20_CD_WC = value;
                this._CheckField += "P20_CD_WC|";
			}
		}

        /// <summary>
        /// 기타 모듈 일때
        /// </summary>
        public string P20_CD_WH
        {
            get
            {
                return this._P20_CD_WH;
            }
            set
            {
                // Tagged like the others, but left out of both KeyHelp and KeyCode.
                this._P20_CD_WH = value;
                this._CheckField += "P20_CD_WH|";
            }
        }
		/// <summary>
		/// 사용 모듈
		/// </summary>
		public string P21_FG_MODULE
		{
			get
			{
				return this._P21_FG_MODULE;
			}
			set
			{
				this._P21_FG_MODULE = value;
                this._CheckField += "P21_FG_MODULE|";
			}
		}

		/// <summary>
		/// Start Date
		/// </summary>
		public string P22_DATE_START
		{
			get
			{
				return this._P22_DATE_START;
			}
			set
			{
				this._P22_DATE_START = value;
                this._CheckField += "P22_DATE_START|";
			}
		}

		/// <summary>
		/// Due Date
		/// </summary>
		public string P23_DATE_END
		{
			get
			{
				return this._P23_DATE_END;
			}
			set
			{
				this._P23_DATE_END = value;
                this._CheckField += "P23_DATE_END|";
			}
		}

		/// <summary>
		/// MAIN에서 선택한 모듈
		/// </summary>
		public string P24_MODULE_PARENT
		{
			get
			{
				return this._P24_MODULE_PARENT;
			}
			set
			{
				// Changes the branch taken by the P34_CD_MNG setter and by the IsCheck guidance,
				// but does not rerun SetDetailInformation; filters computed at construction keep
				// using the old module.
				this._P24_MODULE_PARENT = value;
                this._CheckField += "P24_MODULE_PARENT|";
			}
		}

		/// <summary>
		/// 메뉴 접근 권한
		/// </summary>
		public string P25_USERGRANT
		{
			get
			{
				return this._P25_USERGRANT;
			}
			set
			{
				// Overwrites the grant menu captured at construction. Only the keys of the
				// organisation helps read it back.
				this._P25_USERGRANT = value;
                this._CheckField += "P25_USERGRANT|";
			}
		}

		/// <summary>
		/// 사원의 사업장 권한
		/// </summary>
		public string P26_AUTH_BIZAREA
		{
			get
			{
				return this._P26_AUTH_BIZAREA;
			}
			set
			{
				// Null and empty both store an empty string and still tag the field.
				if (value == null || value == string.Empty)
				{
					this._P26_AUTH_BIZAREA = string.Empty;
					this._CheckField += "P26_AUTH_BIZAREA|";
					return;
				}
				// Turns a quoted, comma-separated list into a pipe-terminated one. For example,
				// "'10', '20'" becomes "'10'| '20'", then "10| 20", then "10|20", and finally
				// "10|20|". A single value "10" becomes "10|".
				this._P26_AUTH_BIZAREA = value.Replace(",", "|").Replace("'", "").Replace(" ", "") + "|";
				this._CheckField += "P26_AUTH_BIZAREA|";
			}
		}

		/// <summary>
		/// 사원의 부서권한
		/// </summary>
		public string P27_AUTH_DEPT
		{
			get
			{
				return this._P27_AUTH_DEPT;
			}
			set
			{
				if (value == null || value == string.Empty)
				{
					this._P27_AUTH_DEPT = string.Empty;
					this._CheckField += "P27_AUTH_DEPT|";
					return;
				}
				// Same normalisation as P26_AUTH_BIZAREA. SetDetailInformation reaches this setter
				// for the budget-by-department helps.
				this._P27_AUTH_DEPT = value.Replace(",", "|").Replace("'", "").Replace(" ", "") + "|";
				this._CheckField += "P27_AUTH_DEPT|";
			}
		}

		/// <summary>
		/// 사원의 PC 권한
		/// </summary>
		public string P28_AUTH_PC
		{
			get
			{
				// No setter; callers fill this value through AddAuthCD_PC.
				return this._P28_AUTH_PC;
			}
		}

		/// <summary>
		/// 계정코드
		/// </summary>
		public string P31_CD_ACCT
		{
			get
			{
				return this._P31_CD_ACCT;
			}
			set
			{
				this._P31_CD_ACCT = value;
                this._CheckField += "P31_CD_ACCT|";
			}
		}

		/// <summary>
		/// 계정단계
		/// </summary>
		public string P32_TP_ACLEVEL
		{
			get
			{
				return this._P32_TP_ACLEVEL;
			}
			set
			{
				this._P32_TP_ACLEVEL = value;
                this._CheckField += "P32_TP_ACLEVEL|";
			}
		}

		/// <summary>
		/// 계정성격
		/// </summary>
		public string P33_TP_ACSTATS
		{
			get
			{
				return this._P33_TP_ACSTATS;
			}
			set
			{
				this._P33_TP_ACSTATS = value;
                this._CheckField += "P33_TP_ACSTATS|";
			}
		}

		/// <summary>
		/// 관리항목 코드
		/// </summary>
		public string P34_CD_MNG
		{
			get
			{
				return this._P34_CD_MNG;
			}
			set
			{
				this._P34_CD_MNG = value;
                this._CheckField += "P34_CD_MNG|";
				// The parent module is read through its property. The mapping applies only to the
				// four code helps under FI.
				if (P24_MODULE_PARENT == "FI")
				{
					if (this.HelpID == Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB ||
						this.HelpID == Melralia.Common.Forms.Help.HelpID.P_MA_CODE_SUB1 ||
						this.HelpID == Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB ||
						this.HelpID == Melralia.Common.Forms.Help.HelpID.P_MA_CODEF_SUB1)
					{
						// Each of the five listed management codes picks a code group for P41
						// through its property, so P41 is tagged as well. Any other code leaves
						// P41 unchanged. Because this runs on every assignment, setting P34 after
						// P41 overwrites the caller's P41 for these codes.
						switch (this._P34_CD_MNG)
						{
							case "B11": this.P41_CD_FIELD1 = "FI_A000004"; break;
							case "B12": this.P41_CD_FIELD1 = "FI_F000006"; break;
							case "B13": this.P41_CD_FIELD1 = "FI_F000007"; break;
							case "B24": this.P41_CD_FIELD1 = "PU_C000004"; break;
							case "B27": this.P41_CD_FIELD1 = "FI_J000005"; break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 관리항목 내역 코드
		/// </summary>
		public string P35_CD_MNGD
		{
			get
			{
				return this._P35_CD_MNGD;
			}
			set
			{
				this._P35_CD_MNGD = value;
                this._CheckField += "P35_CD_MNGD|";
			}
		}

		/// <summary>
		/// 도움창 Special Text Box 1
		/// </summary>
		public string P41_CD_FIELD1
		{
			get
			{
				return this._P41_CD_FIELD1;
			}
			set
			{
				// EqualForSearchBox compares only this field for the code helps, and the P34
				// setter can write it.
				this._P41_CD_FIELD1 = value;
                this._CheckField += "P41_CD_FIELD1|";
			}
		}

		/// <summary>
		/// 도움창 Special Text Box 2
		/// </summary>
		public string P42_CD_FIELD2
		{
			get
			{
				return this._P42_CD_FIELD2;
			}
			set
			{
				this._P42_CD_FIELD2 = value;
				this._CheckField += "P42_CD_FIELD2|";
			}
		}

		/// <summary>
		/// 도움창 Special Text Box 3
		/// </summary>
		public string P43_CD_FIELD3
		{
			get
			{
				return this._P43_CD_FIELD3;
			}
			set
			{
				this._P43_CD_FIELD3 = value;
				this._CheckField += "P43_CD_FIELD3|";
			}
		}

		/// <summary>
		/// 도움창 TEXT1
		/// </summary>
		public string P61_CODE1
		{
			get
			{
				return this._P61_CODE1;
			}
			set
			{
				// SetDetailInformation writes the backing field directly for the budget helps,
				// without a tag. A later assignment here replaces that list and tags it.
				this._P61_CODE1 = value;
                this._CheckField += "P61_CODE1|";
			}
		}

		/// <summary>
		/// 도움창 TEXT2
		/// </summary>
		public string P62_CODE2
		{
			get
			{
				return this._P62_CODE2;
			}
			set
			{
				this._P62_CODE2 = value;
                this._CheckField += "P62_CODE2|";
			}
		}

		/// <summary>
		/// 도움창 TEXT3
		/// </summary>
		public string P63_CODE3
		{
			get
			{
				return this._P63_CODE3;
			}
			set
			{
				this._P63_CODE3 = value;
                this._CheckField += "P63_CODE3|";
			}
		}

		/// <summary>
		/// 도움창 TEXT4
		/// </summary>
		public string P64_CODE4
		{
			get
			{
				return this._P64_CODE4;
			}
			set
			{
				this._P64_CODE4 = value;
                this._CheckField += "P64_CODE4|";
			}
		}

		/// <summary>
		/// 도움창 TEXT5
		/// </summary>
		public string P65_CODE5
		{
			get
			{
				return this._P65_CODE5;
			}
			set
			{
				// EqualForSearchBox reads this backing field for the plant-item helps, so the
				// value counts toward equality.
				this._P65_CODE5 = value;
                this._CheckField += "P65_CODE5|";
			}
		}

        /// <summary>
        /// 상세조회 코드
        /// </summary>
        public string P92_DETAIL_SEARCH_CODE
        {
            get
            {
                return this._P92_DETAIL_SEARCH_CODE;
            }
            set
            {
                // Only KeyCode includes this value; KeyHelp leaves it out.
                this._P92_DETAIL_SEARCH_CODE = value;
                this._CheckField += "P92_DETAIL_SEARCH_CODE|";
            }
        }
		#endregion
	}
}
