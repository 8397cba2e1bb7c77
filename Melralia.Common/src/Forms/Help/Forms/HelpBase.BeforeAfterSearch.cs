/*
 * Prepares and finishes each search of a lookup dialog whose results show in the `_flex` grid.
 * `SetBeforeSearch` runs first. It empties the grid, then uses `_HelpParam.HelpID` to pick which
 * filter controls, login details or settings to copy into fields of the shared `_HelpParam`
 * object. Last, it sets the detail search code from the search box and returns that text.
 * `SetAfterSearch` takes the resulting `DataTable`, reshapes the work-time columns for one lookup
 * type, accepts those edits, binds the table's default view to the grid and warns when no normal
 * row is shown. Nothing here resets `_HelpParam`, so any field a case does not write keeps its
 * value from an earlier search or from when the dialog was opened.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Selneza.FlexGridLight;
using Melralia.Common.BpControls;
using Melralia.Common.Forms.Help.Controls;
using Melralia.Windows.Print;
using Melralia.Common.Util;
using Melralia.BravoVex.Erpu.Security;
using HelpPatternSelector = Melralia.Common.Forms.Help.Controls.HelpPatternSelector;

namespace Melralia.Common.Forms.Help.Forms
{
    public partial class HelpBase : CommonDialog
    {
        #region ◊ SetBeforeSearch ◊
        /// <summary>
        /// Copies the dialog's filter values into `_HelpParam` for the current lookup type. Returns
        /// the search box text, or an empty string when the box yields null. The caller gets this
        /// text even when an F5 press has cleared the detail search code.
        /// </summary>
        private string SetBeforeSearch()
        {
            // With no table bound yet there are no old rows to clear, so the grid is left as it
            // is.
            if (_flex.DataTable != null)
            {
                _flex.DataTable.Rows.Clear();

                // `DoEvents` processes pending window messages, so the emptied grid can repaint
                // before this method returns and the search goes on.
                System.Windows.Forms.Application.DoEvents();
            }

            string strJobCode = string.Empty;			// 회계단위/사업장 전역변수 설정

            HelpQuery helpQuery;
            string strSearch;

            // Each case writes only the fields its lookup type filters on. A `HelpID` that matches
            // no case leaves every field as it was and goes straight to the search-text step
            // below.
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_MA_HELP_LIST_SUB:
                    _HelpParam.P21_FG_MODULE = GetSelectedValue("모듈구분").ToString();
                    // Appending an empty string stores an empty string instead of null when
                    // `CurLanguage` is null.
                    _HelpParam.P61_CODE1 = Global.CurLanguage + "";
                    break;
                // These lookup types add no filters of their own; only the search text set after
                // the switch applies to them.
                case HelpID.P_MA_GROUP_SUB: break;     // 유통시설그룹
                case HelpID.P_MA_COMPANY_SUB: break;   // 회사등록
                case HelpID.P_MA_CCGRP_SUB:
                case HelpID.P_MA_CCGRP_SUB1:
                    _HelpParam.P21_FG_MODULE = GetSelectedValue("C/C 그룹구분").ToString();      // C/C 그룹구분
                    break;
                case HelpID.P_MA_DEPT_SUB:
                case HelpID.P_MA_DEPT_SUB1:
                    // In the HR module, a user with the self-department flag is limited to their
                    // own department. This overrides any department code already held in
                    // `P05_CD_DEPT`.
                    if (Global.MainFrame.CurrentModule == "HR" && Global.MainFrame.LoginInfo.YnSelfDeptAuth)
                        _HelpParam.P05_CD_DEPT = Global.MainFrame.LoginInfo.DeptCode;
                    _HelpParam.P23_DATE_END = GetTextCode("부서종료일").ToString();
                    break;         // 부서검색
                case HelpID.P_MA_EMENU_SUB:
                case HelpID.P_MA_EMENU_SUB1:
                    _HelpParam.P21_FG_MODULE = GetSelectedValue("모듈구분").ToString();      // 모듈구분
                    _HelpParam.P61_CODE1 = GetSelectedValue("오브젝트관리").ToString();      // 오브젝트관리
                    break;

                // The procurement, account and item-type selections go into the generic
                // `P41`–`P43` field slots, and the item group code goes into `P61`.
                case HelpID.P_MA_ITEM_SUB:
                case HelpID.P_MA_ITEM_SUB1:
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("조달구분").ToString();
                    _HelpParam.P42_CD_FIELD2 = GetSelectedValue("계정구분").ToString();
                    _HelpParam.P43_CD_FIELD3 = GetSelectedValue("품목타입").ToString();
                    _HelpParam.P61_CODE1 = GetTextCode("품목군").ToString();
                    break;
                case HelpID.P_MA_PARTNER_SUB:
                case HelpID.P_MA_PARTNER_SUB1:
                    // The two partner-group filters are stored in `P11_ID_MENU` and `P12_CD_ITEM`.
                    // These field names do not describe what they carry here, so read them by the
                    // labels on the right.
                    _HelpParam.P11_ID_MENU = GetSelectedValue("거래처그룹").ToString();
                    _HelpParam.P12_CD_ITEM = GetSelectedValue("거래처그룹2").ToString();
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("거래처구분").ToString();
                    _HelpParam.P42_CD_FIELD2 = GetSelectedValue("거래처분류").ToString();
                    _HelpParam.P43_CD_FIELD3 = GetSelectedValue("사용여부").ToString();
                    _HelpParam.P61_CODE1 = GetSelectedValue("휴폐업구분").ToString();
                    break;
                case HelpID.P_MA_PITEM_SUB:
                case HelpID.P_MA_PITEM_SUB1:
                    _HelpParam.P09_CD_PLANT = GetTextCode("공장").ToString();      // 공장
                    _HelpParam.P14_CD_PARTNER = GetTextCode("주거래처").ToString();      // 주 거래처
                    // `P05_CD_DEPT` carries the product-group codes here, read through
                    // `GetTextCodes` rather than `GetTextCode`. `P32_TP_ACLEVEL` and `P34_CD_MNG`
                    // likewise carry the phantom type and the detail search condition.
                    _HelpParam.P05_CD_DEPT = GetTextCodes("제품군").ToString();       // 제품군
                    _HelpParam.P32_TP_ACLEVEL = GetSelectedValue("Phantom구분").ToString();    // Phantom구분
                    _HelpParam.P34_CD_MNG = GetSelectedValue("상세검색조건").ToString();    // 상세검색조건
                    // 기본설정 탭
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("조달구분").ToString();      // 조달구분
                    _HelpParam.P42_CD_FIELD2 = GetSelectedValue("계정구분").ToString();      // 계정구분
                    _HelpParam.P43_CD_FIELD3 = GetSelectedValue("품목타입").ToString();      // 품목타입
                    _HelpParam.P61_CODE1 = GetTextCode("품목군").ToString();          // 품목군
                    _HelpParam.P63_CODE3 = GetTextCode("대분류").ToString();          // 대분류	
                    _HelpParam.P64_CODE4 = GetTextCode("중분류").ToString();          // 중분류
                    _HelpParam.P65_CODE5 = GetTextCode("소분류").ToString();          // 소분류
                    break;
                case HelpID.P_MA_CPITEM_SUB:
                case HelpID.P_MA_CPITEM_SUB1:
                    _HelpParam.P09_CD_PLANT = GetTextCode("공장").ToString();      // 공장
                    _HelpParam.P14_CD_PARTNER = GetTextCode("거래처").ToString();      // 거래처
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("조달구분").ToString();      // 조달구분
                    _HelpParam.P42_CD_FIELD2 = GetSelectedValue("계정구분").ToString();      // 계정구분
                    _HelpParam.P43_CD_FIELD3 = GetSelectedValue("품목타입").ToString();      // 품목타입
                    _HelpParam.P61_CODE1 = GetTextCode("품목군").ToString();          // 품목군
                    break;
                case HelpID.P_MA_EMP_SUB:
                case HelpID.P_MA_EMP_SUB1:
                    _HelpParam.P61_CODE1 = GetSelectedValue("고용형태").ToString();      // 고용형태
                    break;
                case HelpID.P_MA_CC_SUB:
                case HelpID.P_MA_CC_SUB1:
                    _HelpParam.P61_CODE1 = GetTextCode("회계단위").ToString();      // 회계단위
                    _HelpParam.P62_CODE2 = GetTextCode("사업장").ToString();      // 사업장
                    break;
                // Purchase groups, sales groups and production order types share one rule. Radio
                // value "1" sends "Y", "2" sends "N", and anything else sends an empty string. For
                // example, "2" gives `P42_CD_FIELD2` = "N".
                case HelpID.P_MA_PURGRP_SUB:
                case HelpID.P_MA_PURGRP_SUB1:
                case HelpID.P_MA_SALEGRP_SUB:
                case HelpID.P_MA_SALEGRP_SUB1:
                case HelpID.P_PR_TPWO_SUB:
                case HelpID.P_PR_TPWO_SUB1:
                    // The logged-in employee number and user ID are passed with the filter, not
                    // read from any dialog control.
                    _HelpParam.P07_NO_EMP = Global.MainFrame.LoginInfo.EmployeeNo;               // 등록자 사번
                    _HelpParam.P08_ID_USER = Global.MainFrame.LoginInfo.UserID;
                    if (radioButton.CodeValue == "1") _HelpParam.P42_CD_FIELD2 = "Y";
                    else if (radioButton.CodeValue == "2") _HelpParam.P42_CD_FIELD2 = "N";
                    else _HelpParam.P42_CD_FIELD2 = string.Empty;
                    break;
                case HelpID.P_MA_SL_SUB:
                case HelpID.P_MA_SL_SUB1:
                    helpQuery = new HelpQuery();
                    // The W/H filter is read only when the environment setting, queried with the
                    // default argument "000", returns "100". Otherwise `P20_CD_WH` keeps its
                    // earlier value.
                    strSearch = helpQuery.GetControlEnvironment("W/H 정보사용", "000");       // W/H 정보사용 
                    if (strSearch == "100")
                        _HelpParam.P20_CD_WH = GetSelectedValue("W/H").ToString();
                    break;
                case HelpID.P_MA_N_COMMENU_SUB:
                case HelpID.P_MA_N_COMMENU_SUB1:
                    _HelpParam.P21_FG_MODULE = GetSelectedValue("모듈구분").ToString();      // 모듈구분
                    break;
                case HelpID.P_MA_BIZAREA_SUB:
                case HelpID.P_MA_BIZAREA_SUB1:
                    _HelpParam.P23_DATE_END = GetTextCode("사업장종료일").ToString();        // 사업장종료일
                    break;

                case HelpID.P_FI_CARD_SUB:
                case HelpID.P_FI_CARD_SUB1:
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("사용여부").ToString();      // 사용여부
                    _HelpParam.P42_CD_FIELD2 = GetSelectedValue("신용카드구분").ToString();    // 신용카드구분
                    break;

                // These lookups filter only on the usage selection, stored in `P41_CD_FIELD1`. The
                // deposit lookups further down store the same kind of selection in `P61_CODE1`
                // instead.
                case HelpID.P_FI_FUND_SUB:
                case HelpID.P_FI_MNGD_SUB:
                case HelpID.P_FI_MNGD_SUB1:
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("사용여부").ToString();      // 사용여부
                    break;

                case HelpID.P_MA_BANK_SUB:
                case HelpID.P_MA_BANK_SUB1:
                case HelpID.P_MA_PJTGRP_SUB:
                case HelpID.P_MA_PJTGRP_SUB1:
                case HelpID.P_MA_LOCATION_SUB:
                case HelpID.P_MA_LOCATION_SUB1:
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("사용여부").ToString();
                    break;
                // The partner status filter goes to `P61` and the closed-business filter to `P63`,
                // leaving `P62` untouched.
                case HelpID.P_FI_PARTNO_SUB:
                    _HelpParam.P61_CODE1 = GetSelectedValue("거래처상태구분").ToString();
                    _HelpParam.P63_CODE3 = GetSelectedValue("휴폐업구분").ToString();
                    break;

                // The budget codes by department and the plain budget codes both take the end
                // year-month from one control. The `SUB1` variants repeat this exact assignment in
                // their own case block further down.
                case HelpID.P_FI_BGCODE_SUB:
                case HelpID.P_FI_BGCODE_DEPT_SUB:
                    _HelpParam.P23_DATE_END = GetTextCode("종료년월").ToString();
                    break;      // 종료년월

                case HelpID.P_FI_DEPOSIT_SUB:
                case HelpID.P_FI_DEPOSIT_SUB1:
                    _HelpParam.P61_CODE1 = GetSelectedValue("사용여부").ToString();
                    break;

                case HelpID.P_FI_BGCODE_SUB1:
                case HelpID.P_FI_BGCODE_DEPT_SUB1:
                    _HelpParam.P23_DATE_END = GetTextCode("종료년월").ToString();
                    break;      // 종료년월

                case HelpID.P_FI_BGACCT_SUB:
                case HelpID.P_FI_BGACCT_SUB1:
                case HelpID.P_FI_BGACCT_NB_SUB:
                case HelpID.P_FI_BGACCT_NB2_SUB:
                    // `GetTextCode` returns a string (as the assignment at 304 shows), so it is
                    // stored directly without `ToString`.
                    _HelpParam.P41_CD_FIELD1 = GetTextCode("예산연도");
                    break;

                case HelpID.P_FI_ACCTCODE_SUB:
                case HelpID.P_FI_ACCTCODE_SUB1:
                    // The account From and To codes travel in the date-range fields `P22` and
                    // `P23`, not in date values.
                    _HelpParam.P22_DATE_START = GetTextCode("계정From").ToString();
                    _HelpParam.P23_DATE_END = GetTextCode("계정To").ToString();
                    break;

                case HelpID.P_FI_ACGRP_SUB:
                case HelpID.P_FI_ACGRP_SUB1:
                    _HelpParam.P61_CODE1 = GetSelectedValue("양식구분").ToString();
                    _HelpParam.P62_CODE2 = GetSelectedValue("양식명").ToString();
                    break;

                case HelpID.P_FI_BANK_FUND_SUB:
                case HelpID.P_FI_BANK_FUND_SUB1:
                    _HelpParam.P22_DATE_START = GetTextCode("계정From").ToString();
                    _HelpParam.P23_DATE_END = GetTextCode("계정To").ToString();
                    break;

                case HelpID.P_FI_BILLDEBT_SUB:
                case HelpID.P_FI_BILLDEBT_SUB1:
                    _HelpParam.P05_CD_DEPT = GetTextCode("부서").ToString();													// 부서
                    // Both ends of the range come from the single issue-date control:
                    // `GetDateStartStr` gives the From part and `GetDateEndStr` gives the To part.
                    _HelpParam.P22_DATE_START = GetDateStartStr("발행일자").ToString();								// 발행일자Fr
                    _HelpParam.P23_DATE_END = GetDateEndStr("발행일자").ToString();									// 발행일자To
                    _HelpParam.P61_CODE1 = GetTextCode("지급은행").ToString();									// 지급은행
                    _HelpParam.P62_CODE2 = GetSelectedValue("지급어음상태").ToString();								// 지급어음상태
                    // This is the only filter in the method tested for null before conversion. A
                    // null selection of the bill inquiry type becomes an empty string.
                    _HelpParam.P63_CODE3 = (GetSelectedValue("어음조회구분") == null ? string.Empty : GetSelectedValue("어음조회구분").ToString());					// 어음조회구분
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("어음종류").ToString();              // 어음종류
                    break;

                case HelpID.P_FI_BILLREC_SUB:
                case HelpID.P_FI_BILLREC_SUB1:
                    _HelpParam.P04_CD_PC = GetTextCode("회계단위").ToString();              // 회계단위
                    _HelpParam.P22_DATE_START = GetDateStartStr("만기일자").ToString();			// 만기일자 From 
                    _HelpParam.P23_DATE_END = GetDateEndStr("만기일자").ToString();				// 만기일자 To
                    _HelpParam.P61_CODE1 = GetSelectedValue("받을어음상태").ToString();          // 받을어음상태
                    _HelpParam.P63_CODE3 = GetSelectedValue("받을어음조회구분").ToString();        // 받을어음조회구분
                    break;

                case HelpID.P_HR_EMP_SUB:
                case HelpID.P_HR_EMP_SUB1:
                    // When the dialog was opened in one of the three listed child modes, the
                    // employment-status filter is not read. `P63_CODE3` then keeps whatever value
                    // it already held.
                    if(_HelpParam.P00_CHILD_MODE != "P_HR_RPAY" &&
                        _HelpParam.P00_CHILD_MODE != "P_HR_HUMSCORE" &&
                        _HelpParam.P00_CHILD_MODE != "P_HR_YTADJUST"
                      )
                        _HelpParam.P63_CODE3 = GetSelectedValue("재직구분").ToString();                  // 재직구분
                    break;

                case HelpID.P_PR_CFG_PLANT_SUB:
                    // For this lookup the plant comes from a selection list, not a code text box
                    // as in the item lookups.
                    _HelpParam.P09_CD_PLANT = GetSelectedValue("공장").ToString();                   // 공장
                    break;

                case HelpID.P_PR_EXCODE_SUB:
                    _HelpParam.P61_CODE1 = GetSelectedValue("예외코드구룹").ToString();              // 예외코드구룹
                    break;

                case HelpID.P_PR_WO_REG_SUB:
                    _HelpParam.P09_CD_PLANT = GetSelectedValue("공장").ToString();                   // 공장
                    _HelpParam.P22_DATE_START = GetDateStartStr("작업기간").ToString();              // 작업기간From
                    _HelpParam.P23_DATE_END = GetDateEndStr("작업기간").ToString();                  // 작업기간To
                    _HelpParam.P61_CODE1 = GetSelectedValue("작업상태").ToString();                  // 작업상태
                    _HelpParam.P64_CODE4 = GetTextCode("프로젝트");                 // 프로젝트구분
                    break;

                case HelpID.P_PR_MPS_SUB:
                    _HelpParam.P61_CODE1 = GetTextName("MPS번호").ToString();                        // MPS번호
                    // `P41_CD_FIELD1` is not written in this case, so its existing value decides
                    // the format. "M" reads the plan period as a month range; any other value
                    // reads it as a day range.
                    if (_HelpParam.P41_CD_FIELD1 == "M")
                    {
                        _HelpParam.P22_DATE_START = GetDateMonthStartStr("계획기간").ToString();             // 계획기간From
                        _HelpParam.P23_DATE_END = GetDateMonthEndStr("계획기간").ToString();                 // 계획기간To
                    }
                    else
                    {
                        _HelpParam.P22_DATE_START = GetDateStartStr("계획기간").ToString();             // 계획기간From
                        _HelpParam.P23_DATE_END = GetDateEndStr("계획기간").ToString();                 // 계획기간To
                    }
                    break;

                case HelpID.P_PR_MOTHER_ITEM_SUB:
                    // This case reads names (`GetTextName`) rather than codes, under the control
                    // keys `CD_PLANITEM`, `DC_ITEM` and `DC_UNIT` as given.
                    _HelpParam.P61_CODE1 =GetTextName("CD_PLANITEM").ToString();
                    _HelpParam.P62_CODE2 = GetTextName("품목명").ToString();
                    _HelpParam.P63_CODE3 = GetTextName("DC_ITEM").ToString();
                    _HelpParam.P64_CODE4 = GetTextName("DC_UNIT").ToString();
                    break;
                
                case HelpID.P_PR_MRP_SUB:
                    _HelpParam.P61_CODE1 = GetTextName("MRP번호").ToString();                        // MRP번호
                    // The same month-or-day rule as the MPS case, driven by the value
                    // `P41_CD_FIELD1` already holds.
                    if (_HelpParam.P41_CD_FIELD1 == "M")
                    {
                        _HelpParam.P22_DATE_START = GetDateMonthStartStr("계획기간").ToString();             // 계획기간From
                        _HelpParam.P23_DATE_END = GetDateMonthEndStr("계획기간").ToString();                 // 계획기간To
                    }
                    else
                    {
                        _HelpParam.P22_DATE_START = GetDateStartStr("계획기간").ToString();             // 계획기간From
                        _HelpParam.P23_DATE_END = GetDateEndStr("계획기간").ToString();                 // 계획기간To
                    }
                    break;

                case HelpID.P_PU_TPPO_SUB:
                case HelpID.P_PU_TPPO_SUB1:
                    _HelpParam.P07_NO_EMP = Global.MainFrame.LoginInfo.EmployeeNo;                      // 등록자 사번
                    _HelpParam.P08_ID_USER = Global.MainFrame.LoginInfo.UserID;
                    // Purchase order types pass the trade type in `P62`, while sales order types
                    // below pass it in `P63`.
                    _HelpParam.P62_CODE2 = GetSelectedValue("거래구분").ToString();
                    break;

                case HelpID.P_PU_EJTP_SUB:
                case HelpID.P_PU_EJTP_SUB1:
                    _HelpParam.P07_NO_EMP = Global.MainFrame.LoginInfo.EmployeeNo;			// 등록자 사번
                    _HelpParam.P08_ID_USER = Global.MainFrame.LoginInfo.UserID;
                    // The same radio mapping as the group lookups: "1" gives "Y", "2" gives "N",
                    // anything else gives an empty string.
                    if (radioButton.CodeValue == "1") _HelpParam.P42_CD_FIELD2 = "Y";
                    else if (radioButton.CodeValue == "2") _HelpParam.P42_CD_FIELD2 = "N";
                    else _HelpParam.P42_CD_FIELD2 = string.Empty;
                    break;

                case HelpID.P_SA_TPSO_SUB:	// 151633
                case HelpID.P_SA_TPSO_SUB1:	// 151633
                    _HelpParam.P07_NO_EMP = Global.MainFrame.LoginInfo.EmployeeNo;			// 등록자 사번
                    _HelpParam.P08_ID_USER = Global.MainFrame.LoginInfo.UserID;
                    _HelpParam.P63_CODE3 = GetSelectedValue("거래구분").ToString();

                    // The return filter maps "1" to an empty string, "2" to "N" and "3" to "Y".
                    // Any other text, including an empty one, leaves `P61_CODE1` unchanged from
                    // before.
                    string rtnText = GetTextCode("반품여부");
                    if (rtnText == "1") _HelpParam.P61_CODE1 = string.Empty;
                    else if (rtnText == "2") _HelpParam.P61_CODE1 = "N";
                    else if (rtnText == "3") _HelpParam.P61_CODE1 = "Y";
                    break;

                case HelpID.P_SA_TPPTR_SUB:	// 151891
                    // With the server key "HKCOS", no partner filters are set and `P14` and `P61`
                    // keep their earlier values. Every other server key reads the partner and the
                    // partner form.
                    switch ( Global.MainFrame.ServerKeyCommon )
                    {
                        case "HKCOS":
                            break;
                         default:
                            _HelpParam.P14_CD_PARTNER = GetTextCode("거래처");
                            string gubunCode = GetSelectedValue("거래처형태").ToString();
                            // A blank or whitespace-only partner form becomes "001". For example,
                            // a selection of "  " sends "001" in `P61_CODE1`.
                            if ( gubunCode.Trim() == string.Empty )
                                gubunCode = "001";
                            _HelpParam.P61_CODE1 = gubunCode;
                            break;
                    }
                    break;

                case HelpID.P_SA_PROJECT_SUB:	// 151633
                case HelpID.P_SA_PROJECT_SUB1:	// 151633
                    // Here `P07_NO_EMP` holds the person-in-charge code from the dialog, not the
                    // login employee number used by the order-type cases.
                    _HelpParam.P07_NO_EMP = GetTextCode("담당자");
                    _HelpParam.P17_CD_SALEGRP = GetTextCode("영업그룹");
                    _HelpParam.P22_DATE_START = GetDateStartStr("기준일");      // 기준일
                    _HelpParam.P23_DATE_END = GetDateEndStr("기준일");          // 기준일
                    _HelpParam.P14_CD_PARTNER = GetTextCode("거래처");
                    _HelpParam.P41_CD_FIELD1 = GetSelectedValue("진행상태").ToString();
                    _HelpParam.P42_CD_FIELD2 = GetSelectedValue("사용여부").ToString();
                    // The five category filters are read only when the project help setting equals
                    // "001". Otherwise `P61`–`P65` keep their previous values.
                    if (Global.SetProjectHelp == "001")
                    {
                        _HelpParam.P61_CODE1 = GetSelectedValue("구분1").ToString();
                        _HelpParam.P62_CODE2 = GetSelectedValue("구분2").ToString();
                        _HelpParam.P63_CODE3 = GetSelectedValue("구분3").ToString();
                        _HelpParam.P64_CODE4 = GetSelectedValue("구분4").ToString();
                        _HelpParam.P65_CODE5 = GetSelectedValue("구분5").ToString();
                    }
                    break;
                // A smaller project lookup with no person, status or category filters. The
                // reference date still gives both ends of the range.
                case HelpID.P_SA_PJT_SUB:
                    _HelpParam.P14_CD_PARTNER = GetTextCode("거래처");
                    _HelpParam.P17_CD_SALEGRP = GetTextCode("영업그룹");
                    _HelpParam.P22_DATE_START = GetDateStartStr("기준일");      // 기준일
                    _HelpParam.P23_DATE_END = GetDateEndStr("기준일");          // 기준일
                    break;
                case HelpID.P_SU_POH_SUB:
                    _HelpParam.P09_CD_PLANT = GetTextCode("공장");
                    _HelpParam.P14_CD_PARTNER = GetTextCode("거래처");
                    // The purchase order date control gives both the From and To ends.
                    _HelpParam.P22_DATE_START = GetDateStartStr("발주일자");       // 발주일자From
                    _HelpParam.P23_DATE_END = GetDateEndStr("발주일자");           // 발주일자To
                    break;

                case HelpID.P_SU_TP_SUB:
                    _HelpParam.P61_CODE1 = GetSelectedValue("거래구분").ToString();
                    break;

                case HelpID.P_CA_MNG_D_SUB:
                case HelpID.P_CA_MNG_D_SUB1:
                    // The same radio mapping: "1" → "Y", "2" → "N", and otherwise an empty string.
                    if (radioButton.CodeValue == "1") _HelpParam.P42_CD_FIELD2 = "Y";
                    else if (radioButton.CodeValue == "2") _HelpParam.P42_CD_FIELD2 = "N";
                    else _HelpParam.P42_CD_FIELD2 = string.Empty;
                    break;
                // Activity types and account-to-company lookups add no filters here.
                case HelpID.P_CA_ACTYPE_SUB:
                case HelpID.P_CA_ACTYPE_SUB1:
                    break;
                case HelpID.P_CA_ACCTCOMP_SUB:
                case HelpID.P_CA_ACCTCOMP_SUB1:
                    break;
                case HelpID.P_CA_EXCHANGE_SUB:
                case HelpID.P_CA_EXCHANGE_SUB1:
                    if (radioButton.CodeValue == "1") _HelpParam.P42_CD_FIELD2 = "Y";
                    else if (radioButton.CodeValue == "2") _HelpParam.P42_CD_FIELD2 = "N";
                    else _HelpParam.P42_CD_FIELD2 = "";
                    break;
                case HelpID.P_CA_ACGRP_SUB:
                case HelpID.P_CA_ACGRP_SUB1:
                    _HelpParam.P61_CODE1 = GetSelectedValue("양식구분").ToString();
                    _HelpParam.P62_CODE2 = GetSelectedValue("양식명").ToString();
                    break;

                case HelpID.P_WM_E_SITE_SUB:
                case HelpID.P_WM_E_SITE_SUB1:
                    // The site lookup filters by the logged-in user ID only.
                    _HelpParam.P08_ID_USER = Global.MainFrame.LoginInfo.UserID;
                    break;			// 본부사용사용자
            }

            // The search box may return null, which is turned into an empty string.
            object sender = GetTextName("검색");
            string serName = ((sender == null) ? string.Empty : sender.ToString());
            if (!string.IsNullOrEmpty(serName))
            {
                // An F5 press clears the detail search code even when text is present. For
                // example, text "A10" with F5 sends an empty code, yet the method still returns
                // "A10".
                if (_F5KeyPressed) _HelpParam.P92_DETAIL_SEARCH_CODE = string.Empty;		// 상세 검색
                else _HelpParam.P92_DETAIL_SEARCH_CODE = serName;
            }
            else _HelpParam.P92_DETAIL_SEARCH_CODE = string.Empty;

            return serName;
        }
        #endregion

        #region ◊ SetAfterSearch ◊
        /// <summary>
        /// Takes the query result, which must not be null because its `DefaultView` is read at
        /// once. Shows the result in the grid.
        /// </summary>
        private void SetAfterSearch(DataTable table)
        {
            DataView dataView = table.DefaultView;

            switch ( _HelpParam.HelpID )
            {
                // Only the work-time code lookup is reshaped; every other type binds the rows as
                // they came back.
                case HelpID.P_HR_WTMCODE_SUB:
                    foreach ( DataRowView drv in dataView )
                    {
                         // The colons are removed and the value trimmed before `ConvertHour`, so
                         // "09:00" is passed as "0900". The converted value is written back into
                         // the same column through the row view.
                         drv[ "TM_START" ] = ConvertHour( drv[ "TM_START" ].ToString( ).Replace( ":", "" ).Trim( ) );
                         drv[ "TM_CLOSE" ] = ConvertHour( drv[ "TM_CLOSE" ].ToString( ).Replace( ":", "" ).Trim( ) );
                    }
                    break;
            }

            // `AcceptChanges` marks the rewritten rows as unchanged, so the time conversion is not
            // recorded as pending edits in the bound table.
            dataView.Table.AcceptChanges( );

            DataView dt = null;										// 해당 데이터를 그리드에 전송

            if (dt != null) _flex.Binding = dt;
            else _flex.Binding = table.DefaultView;

            // Checked after binding, so it reflects what the grid now holds. An empty result
            // brings the dialog to the front and shows the no-data message.
            if (!_flex.HasNormalRow)
            {
                // Brings the dialog to the front before the message is shown, so the warning
                // appears over the dialog it refers to.
                this.BringToFront();
                Global.MainFrame.ShowMessage(공통메세지.데이터가없습니다);
            }
        }
        #endregion ◊ SetAfterSearch ◊

    }




}
