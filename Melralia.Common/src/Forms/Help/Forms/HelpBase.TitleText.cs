/*
 * Chooses the caption a lookup dialog shows, based on the kind of lookup it was opened for.
 * HelpBase is a CommonDialog subclass declared partial. Its private SetTitleText reads the HelpID
 * held in the _HelpParam object and finds the matching case in one switch. It then writes the
 * result of Global.MainFrame.DD for that case's key into TitleText. Only two pieces of state are
 * involved: _HelpParam, which is read, and TitleText, which is written. The method must therefore
 * run after _HelpParam has been assigned, or it leaves the title as it was.
 */
using System.Windows.Forms;

using System.Drawing.Design;

using Selneza.FlexGrid;
using Selneza.FlexGrid.ThemeVS2008;
using Melralia.Common.BpControls;
using Melralia.BravoVex.Windows;

namespace Melralia.Common.Forms.Help.Forms
{
    public partial class HelpBase : CommonDialog
    {
        /// <summary>
        /// Maps the current HelpID to a title key and sets TitleText once. Beyond that assignment,
        /// its only effect is whatever DD itself does. Being private, it is reachable only from
        /// inside HelpBase, including the class's other partial declarations. Calling it again
        /// after _HelpParam changes simply overwrites the title with the new mapping.
        /// </summary>
        private void SetTitleText()
        {
            // Without a parameter object there is no HelpID to switch on, so TitleText keeps its
            // previous value. The guard must also stay ahead of the switch, because the table case
            // below dereferences _HelpParam.P00_CHILD_MODE.
            if (_HelpParam == null) return;

            // C# rejects duplicate case labels at compile time, so each HelpID can appear at most
            // once in this switch. Adding an ID that already has a case elsewhere in this long
            // list will not build until the two cases are merged. A non-empty section cannot fall
            // through, so stacking labels directly above one body is the only way two IDs share a
            // title.
            switch (_HelpParam.HelpID)
            {
                // Every P_MA_ case passes a literal key. Most come as a _SUB/_SUB1 pair on stacked
                // labels, while IDs such as P_MA_HBIZAREA_SUB and P_MA_HELP_LIST_SUB stand alone.
                // For example, a dialog opened with P_MA_DEPT_SUB1 lands on the same body as
                // P_MA_DEPT_SUB and gets DD("부서").
                case HelpID.P_MA_BANK_SUB:
                case HelpID.P_MA_BANK_SUB1: TitleText = Global.MainFrame.DD("은행"); break;
                case HelpID.P_MA_BIZAREA_SUB:
                case HelpID.P_MA_BIZAREA_SUB1: TitleText = Global.MainFrame.DD("사업장"); break;
                case HelpID.P_MA_HBIZAREA_SUB: TitleText = Global.MainFrame.DD("주사업장"); break;
                case HelpID.P_MA_CC_SUB:
                case HelpID.P_MA_CC_SUB1: TitleText = Global.MainFrame.DD("코스트센터"); break;
                case HelpID.P_MA_CCGRP_SUB:
                case HelpID.P_MA_CCGRP_SUB1: TitleText = Global.MainFrame.DD("코스트센터그룹"); break;
                // The P_MA_CODE and P_MA_CODEF pairs are separate sections that pass the identical
                // key, so changing the title for one pair leaves the other untouched.
                case HelpID.P_MA_CODE_SUB:
                case HelpID.P_MA_CODE_SUB1: TitleText = Global.MainFrame.DD("코드"); break;
                case HelpID.P_MA_CODEF_SUB:
                case HelpID.P_MA_CODEF_SUB1: TitleText = Global.MainFrame.DD("코드"); break;
                case HelpID.P_MA_DEPT_SUB:
                case HelpID.P_MA_DEPT_SUB1: TitleText = Global.MainFrame.DD("부서"); break;
                case HelpID.P_MA_EMENU_SUB:
                case HelpID.P_MA_EMENU_SUB1: TitleText = Global.MainFrame.DD("메뉴"); break;
                case HelpID.P_MA_EMP_SUB:
                case HelpID.P_MA_EMP_SUB1: TitleText = Global.MainFrame.DD("사원"); break;
                case HelpID.P_MA_GROUP_SUB:
                case HelpID.P_MA_GROUP_SUB1: TitleText = Global.MainFrame.DD("그룹"); break;
                case HelpID.P_MA_ITEM_SUB:
                case HelpID.P_MA_ITEM_SUB1: TitleText = Global.MainFrame.DD("품목"); break;
                case HelpID.P_MA_ITEMGP_SUB:
                case HelpID.P_MA_ITEMGP_SUB1: TitleText = Global.MainFrame.DD("품목그룹"); break;
                case HelpID.P_MA_PARTNER_SUB:
                case HelpID.P_MA_PARTNER_SUB1: TitleText = Global.MainFrame.DD("거래처"); break;
                case HelpID.P_MA_PC_SUB:
                case HelpID.P_MA_PC_SUB1: TitleText = Global.MainFrame.DD("회계단위"); break;
                case HelpID.P_MA_PITEM_SUB:
                case HelpID.P_MA_PITEM_SUB1: TitleText = Global.MainFrame.DD("공장품목"); break;
                case HelpID.P_MA_PLANT_SUB:
                case HelpID.P_MA_PLANT_SUB1: TitleText = Global.MainFrame.DD("공장"); break;
                case HelpID.P_MA_PURGRP_SUB:
                case HelpID.P_MA_PURGRP_SUB1: TitleText = Global.MainFrame.DD("구매그룹"); break;
                case HelpID.P_MA_PURORG_SUB:
                case HelpID.P_MA_PURORG_SUB1: TitleText = Global.MainFrame.DD("구매조직"); break;
                case HelpID.P_MA_SALEGRP_SUB:
                case HelpID.P_MA_SALEGRP_SUB1: TitleText = Global.MainFrame.DD("영업그룹"); break;
                case HelpID.P_MA_SALEORG_SUB:
                case HelpID.P_MA_SALEORG_SUB1: TitleText = Global.MainFrame.DD("영업조직"); break;
                case HelpID.P_MA_SL_SUB:
                case HelpID.P_MA_SL_SUB1: TitleText = Global.MainFrame.DD("창고"); break;
                case HelpID.P_MA_WC_SUB:
                case HelpID.P_MA_WC_SUB1: TitleText = Global.MainFrame.DD("W/C"); break;
                case HelpID.P_MA_WH_SUB:
                case HelpID.P_MA_WH_SUB1: TitleText = Global.MainFrame.DD("W/H"); break;
                case HelpID.P_MA_USER_SUB:
                case HelpID.P_MA_USER_SUB1: TitleText = Global.MainFrame.DD("사용자"); break;
                // P_MA_HELP_LIST_SUB and P_MA_AISPOSTH_SUB are single labels with no _SUB1 partner
                // anywhere in this switch, so a _SUB1 variant of either would fall to the default.
                case HelpID.P_MA_HELP_LIST_SUB: TitleText = Global.MainFrame.DD("도움창리스트"); break;
                case HelpID.P_MA_AISPOSTH_SUB: TitleText = Global.MainFrame.DD("매입유형"); break;
                // P_MA_ACCT_LINK_SUB1 is not stacked with P_MA_ACCT_LINK_SUB, which sits further
                // down with a different, longer key. The two members of this pair therefore show
                // different titles and must be edited separately.
                case HelpID.P_MA_ACCT_LINK_SUB1: TitleText = Global.MainFrame.DD("은행연동"); break;
                case HelpID.P_MA_PARTGRP_SUB:
                case HelpID.P_MA_PARTGRP_SUB1: TitleText = Global.MainFrame.DD("거래처그룹"); break;
                case HelpID.P_MA_TABLE_SUB:
                // This is the only case whose key is not a literal. The title is whatever DD
                // returns for the caller-supplied P00_CHILD_MODE string, so the same two IDs can
                // show different captions depending on how _HelpParam was filled. What appears
                // when that string is null or has no entry depends entirely on DD.
                case HelpID.P_MA_TABLE_SUB1: TitleText = Global.MainFrame.DD(_HelpParam.P00_CHILD_MODE); break;
                case HelpID.P_MA_COMPANY_SUB:
                case HelpID.P_MA_COMPANY_SUB1: TitleText = Global.MainFrame.DD("회사"); break;
                case HelpID.P_MA_CPITEM_SUB:
                case HelpID.P_MA_CPITEM_SUB1: TitleText = Global.MainFrame.DD("거래처품목"); break;
                case HelpID.P_MA_ACCT_LINK_SUB: TitleText = Global.MainFrame.DD("은행연동계좌"); break;
                case HelpID.P_MA_N_BASEMENU_SUB:
                case HelpID.P_MA_N_BASEMENU_SUB1: TitleText = Global.MainFrame.DD("기초 메뉴"); break;
                case HelpID.P_MA_N_COMMENU_SUB:
                case HelpID.P_MA_N_COMMENU_SUB1: TitleText = Global.MainFrame.DD("업체 사용 메뉴"); break;
                case HelpID.P_MA_PJTGRP_SUB:
                case HelpID.P_MA_PJTGRP_SUB1: TitleText = Global.MainFrame.DD("프로젝트 그룹"); break;
                case HelpID.P_MA_LOCATION_SUB:
                case HelpID.P_MA_LOCATION_SUB1: TitleText = Global.MainFrame.DD("Location"); break;

                // In the P_FI_ group, several IDs reach the key "예산계정" through separate sections
                // rather than stacked labels. These are P_FI_ACCTCODE_BUNIT_SUB, the BIZCODEJO2
                // _BGACCT pair, the P_FI_BGACCT pair, P_FI_BGACCT_NB_SUB and P_FI_BGACCT_NB2_SUB.
                // Any change to that title has to be repeated in each of those sections.
                case HelpID.P_FI_ACCTCODE_SUB:
                case HelpID.P_FI_ACCTCODE_SUB1: TitleText = Global.MainFrame.DD("계정"); break;
                case HelpID.P_FI_BANK_FUND_SUB:
                case HelpID.P_FI_BANK_FUND_SUB1: TitleText = Global.MainFrame.DD("은행연동 회계계정"); break;
                case HelpID.P_FI_ACCTCODE_BUNIT_SUB: TitleText = Global.MainFrame.DD("예산계정"); break;
                case HelpID.P_FI_ACCTCODE_BAN_SUB:
                case HelpID.P_FI_ACCTCODE_BAN_SUB1: TitleText = Global.MainFrame.DD("반제계정"); break;
                case HelpID.P_FI_ASSET_SUB: TitleText = Global.MainFrame.DD("자산"); break;
                case HelpID.P_FI_BGCODE_SUB:
                case HelpID.P_FI_BGCODE_SUB1: TitleText = Global.MainFrame.DD("예산단위"); break;
                case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:
                case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT: TitleText = Global.MainFrame.DD("예산계정"); break;
                // The BIZCODEJO2 _BIZPLAN pair passes the same key as the P_FI_BIZPLAN pair
                // further down, again through two independent sections.
                case HelpID.P_FI_BIZCODEJO2_SUB_BIZPLAN:
                case HelpID.P_FI_BIZCODEJO2_SUB1_BIZPLAN: TitleText = Global.MainFrame.DD("사업계획"); break;
                case HelpID.P_FI_BGCODE_DEPT_SUB:
                case HelpID.P_FI_BGCODE_DEPT_SUB1: TitleText = Global.MainFrame.DD("예산단위(결의부서)"); break;
                case HelpID.P_FI_BILLDEBT_SUB:
                case HelpID.P_FI_BILLDEBT_SUB1: TitleText = Global.MainFrame.DD("지급어음"); break;
                case HelpID.P_FI_BILLREC_SUB:
                case HelpID.P_FI_BILLREC_SUB1: TitleText = Global.MainFrame.DD("받을어음"); break;
                case HelpID.P_FI_CARD_SUB:
                case HelpID.P_FI_CARD_SUB1: TitleText = Global.MainFrame.DD("신용카드"); break;
                // From here most P_FI_ IDs are single labels, so only the _SUB form of, for
                // example, P_FI_CFLOW_SUB or P_FI_FUND_SUB gets a title; any other form reaches
                // the default.
                case HelpID.P_FI_CFLOW_SUB: TitleText = Global.MainFrame.DD("현금흐름항목"); break;
                case HelpID.P_FI_DEPOSIT_SUB:
                case HelpID.P_FI_DEPOSIT_SUB1: TitleText = Global.MainFrame.DD("예적금계좌"); break;
                case HelpID.P_FI_DPWORK_SUB: TitleText = Global.MainFrame.DD("업종"); break;
                case HelpID.P_FI_SBUSINESS_SUB: TitleText = Global.MainFrame.DD("업종코드"); break;
                case HelpID.P_FI_EPNOTE_SUB: TitleText = Global.MainFrame.DD("지출코드"); break;
                case HelpID.P_FI_FUND_SUB: TitleText = Global.MainFrame.DD("자금과목"); break;
                // P_FI_LOAN_SUB and P_FI_LOANS_SUB, further down, pass the same key in separate
                // sections.
                case HelpID.P_FI_LOAN_SUB: TitleText = Global.MainFrame.DD("차입금"); break;
                case HelpID.P_FI_MNG_SUB: TitleText = Global.MainFrame.DD("관리항목"); break;
                // P_FI_MNG_SUB_ATYPE has its own section with a longer key than P_FI_MNG_SUB, so
                // the two show different captions.
                case HelpID.P_FI_MNG_SUB_ATYPE: TitleText = Global.MainFrame.DD("관리항목(ATYPE)"); break;
                case HelpID.P_FI_MNGD_SUB:
                case HelpID.P_FI_MNGD_SUB1: TitleText = Global.MainFrame.DD("관리내역"); break;
                case HelpID.P_FI_PARTNO_SUB: TitleText = Global.MainFrame.DD("사업자등록번호"); break;
                case HelpID.P_FI_STNOTE_SUB: TitleText = Global.MainFrame.DD("적요"); break;
                case HelpID.P_FI_STOCK_SUB: TitleText = Global.MainFrame.DD("유가증권"); break;
                case HelpID.P_FI_TPASSET_SUB:
                case HelpID.P_FI_TPASSET_SUB1: TitleText = Global.MainFrame.DD("자산유형"); break;
                case HelpID.P_FI_TAXACCTCODE_SUB: TitleText = Global.MainFrame.DD("PLUS연동계정"); break;
                case HelpID.P_FI_BGACCT_SUB:
                case HelpID.P_FI_BGACCT_SUB1: TitleText = Global.MainFrame.DD("예산계정"); break;
                case HelpID.P_FI_BIZPLAN_SUB:
                case HelpID.P_FI_BIZPLAN_SUB1: TitleText = Global.MainFrame.DD("사업계획"); break;
                case HelpID.P_FI_MNGLOCA_SUB:
                case HelpID.P_FI_MNGLOCA_SUB1: TitleText = Global.MainFrame.DD("관리위치"); break;
                // P_FI_ACCTCODE_NB_SUB repeats the key of the P_FI_ACCTCODE pair instead of being
                // stacked with it.
                case HelpID.P_FI_ACCTCODE_NB_SUB: TitleText = Global.MainFrame.DD("계정"); break;
                case HelpID.P_FI_BGACCT_NB_SUB: TitleText = Global.MainFrame.DD("예산계정"); break;
                case HelpID.P_FI_BGACCT_NB2_SUB: TitleText = Global.MainFrame.DD("예산계정"); break;
                // P_FI_BIZPLAN2_SUB is not stacked with P_FI_BIZPLAN2_SUB1; the _SUB1 case comes
                // later in this group with the same key. Both lines must change together to keep
                // the pair showing one title.
                case HelpID.P_FI_BIZPLAN2_SUB: TitleText = Global.MainFrame.DD("사업계획(예산연결)"); break;
                case HelpID.P_FI_CLOSERPT_SUB: TitleText = Global.MainFrame.DD("결산부속명세서"); break;
                case HelpID.P_FI_BANK_SENDACCT_SUB:
                case HelpID.P_FI_BANK_SENDACCT_SUB1: TitleText = Global.MainFrame.DD("이체계정"); break;
                case HelpID.P_FI_ACGRP_SUB:
                case HelpID.P_FI_ACGRP_SUB1: TitleText = Global.MainFrame.DD("계정그룹"); break;
                case HelpID.P_FI_DW_COMPANY_SUB: TitleText = Global.MainFrame.DD("법인회사"); break;
                case HelpID.P_FI_LGBGT_SUB:
                case HelpID.P_FI_LGBGT_SUB1: TitleText = Global.MainFrame.DD("비목"); break;
                case HelpID.P_FI_LOANS_SUB: TitleText = Global.MainFrame.DD("차입금"); break;
                case HelpID.P_FI_ALLOCAUNIT_SUB:
                case HelpID.P_FI_ALLOCAUNIT_SUB1: TitleText = Global.MainFrame.DD("배부단위"); break;
                case HelpID.P_FI_BIZPLAN2_SUB1: TitleText = Global.MainFrame.DD("사업계획(예산연결)"); break;

                // P_FI_LEAD_SUB is the last P_FI_ case and has no _SUB1 partner.
                case HelpID.P_FI_LEAD_SUB: TitleText = Global.MainFrame.DD("대여금"); break;
                    
                // In the P_HR_ group, several pairs are split across the list instead of stacked.
                // The HUEDUCODE, WCODE, WTBIZ and WTETC IDs each have their _SUB1 case further
                // down, carrying the same key as the _SUB case.
                case HelpID.P_HR_EMP_SUB:
                case HelpID.P_HR_EMP_SUB1: TitleText = Global.MainFrame.DD("사원"); break;
                case HelpID.P_HR_FAMILY_SUB: TitleText = Global.MainFrame.DD("가족"); break;
                case HelpID.P_HR_DEPENDENT_SUB: TitleText = Global.MainFrame.DD("부양가족 도움창"); break;
                case HelpID.P_HR_HUEDUCODE_SUB: TitleText = Global.MainFrame.DD("교육관리"); break;
                case HelpID.P_HR_HUMBASIC_SUB: TitleText = Global.MainFrame.DD("고과제목"); break;
                // P_HR_PCODE_SUB is stacked with P_HR_RCODE_SUB rather than with its own _SUB1.
                // P_HR_PCODE_SUB1 has a separate later case with this same key, so three IDs share
                // one title across two sections.
                case HelpID.P_HR_PCODE_SUB:
                case HelpID.P_HR_RCODE_SUB: TitleText = Global.MainFrame.DD("급여기초관리"); break;
                case HelpID.P_HR_TBINTH_SUB: TitleText = Global.MainFrame.DD("원천징수이행상황신고서 전월문서"); break;
                case HelpID.P_HR_TBRESTH_SUB: TitleText = Global.MainFrame.DD("주민세특별징수계산서 전월문서"); break;
                case HelpID.P_HR_WCODE_SUB: TitleText = Global.MainFrame.DD("근태코드"); break;
                case HelpID.P_HR_WTBIZ_SUB: TitleText = Global.MainFrame.DD("사업자정보"); break;
                case HelpID.P_HR_WTETC_SUB: TitleText = Global.MainFrame.DD("기타소득자정보"); break;
                case HelpID.P_HR_WTMCODE_SUB: TitleText = Global.MainFrame.DD("근태시간"); break;
                case HelpID.P_HR_PCALCCODE_SUB: TitleText = Global.MainFrame.DD("조건"); break;
                // This is the later _SUB1 half of the HUEDUCODE pair started above. The HUEDUCODE2
                // pair below also passes this key, so three sections must agree.
                case HelpID.P_HR_HUEDUCODE_SUB1: TitleText = Global.MainFrame.DD("교육관리"); break;
                case HelpID.P_HR_HUANCODE_SUB:
                case HelpID.P_HR_HUANCODE_SUB1: TitleText = Global.MainFrame.DD("발령코드"); break;
                case HelpID.P_HR_HUDCODE_SUB:
                case HelpID.P_HR_HUDCODE_SUB1: TitleText = Global.MainFrame.DD("징계코드"); break;
                case HelpID.P_HR_HUPCODE_SUB:
                case HelpID.P_HR_HUPCODE_SUB1: TitleText = Global.MainFrame.DD("포상코드"); break;
                case HelpID.P_HR_HUEDUCODE2_SUB:
                case HelpID.P_HR_HUEDUCODE2_SUB1: TitleText = Global.MainFrame.DD("교육관리"); break;
                // P_HR_PSACLASS_SUB, P_HR_ICHART_SUB and P_HR_ICHSRT_SUB are single labels, each
                // with its own distinct key.
                case HelpID.P_HR_PSACLASS_SUB: TitleText = Global.MainFrame.DD("호봉"); break;
                case HelpID.P_HR_ICHART_SUB: TitleText = Global.MainFrame.DD("건강보험"); break;
                case HelpID.P_HR_ICHSRT_SUB: TitleText = Global.MainFrame.DD("국민연금"); break;
                case HelpID.P_HR_PCODE_SUB1: TitleText = Global.MainFrame.DD("급여기초관리"); break;
                case HelpID.P_HR_HUMQ_SUB: TitleText = Global.MainFrame.DD("고과설문"); break;
                case HelpID.P_HR_HUMVC_KIPI_SUB: TitleText = Global.MainFrame.DD("고과평가"); break;
                case HelpID.P_HR_UST_SUB1: TitleText = Global.MainFrame.DD("UST전용"); break;
                case HelpID.P_HR_HUVALU_SUB: TitleText = Global.MainFrame.DD("항목평가"); break;
                case HelpID.P_HR_PLENDCODE_SUB:
                case HelpID.P_HR_PLENDCODE_SUB1: TitleText = Global.MainFrame.DD("대출코드"); break;
                // Together with the WCODE and WTBIZ _SUB1 cases below, these complete pairs whose
                // _SUB halves appear earlier in the group.
                case HelpID.P_HR_WTETC_SUB1: TitleText = Global.MainFrame.DD("기타소득자정보"); break;
                case HelpID.P_HR_WBTP_DSEC_SUB:
                case HelpID.P_HR_WBTP_DSEC_SUB1: TitleText = Global.MainFrame.DD("당직시간코드등록"); break;
                case HelpID.P_HR_HUDSE_SUB:
                case HelpID.P_HR_HUDSE_SUB1: TitleText = Global.MainFrame.DD("채용코드도움창"); break;
                case HelpID.P_HR_WCODE_SUB1: TitleText = Global.MainFrame.DD("근태코드"); break;
                case HelpID.P_HR_HLTAXCODE_SUB:
                case HelpID.P_HR_HLTAXCODE_SUB1: TitleText = Global.MainFrame.DD("행정동코드도움창"); break;
                case HelpID.P_HR_WTBIZ_SUB1: TitleText = Global.MainFrame.DD("사업자정보"); break;

                // The P_PR_ group is mostly single IDs; only the WCOP and TPWO IDs come as stacked
                // pairs.
                case HelpID.P_PR_CFG_PLANT_SUB: TitleText = Global.MainFrame.DD("공장환경"); break;
                case HelpID.P_PR_EXCODE_SUB: TitleText = Global.MainFrame.DD("예외처리"); break;
                case HelpID.P_PR_ROUT_SUB: TitleText = Global.MainFrame.DD("OP"); break;
                case HelpID.P_PR_RSRC_SUB: TitleText = Global.MainFrame.DD("생산자원"); break;
                case HelpID.P_PR_WCOP_SUB:
                case HelpID.P_PR_WCOP_SUB1: TitleText = Global.MainFrame.DD("공정"); break;
                case HelpID.P_PR_WO_REG_SUB: TitleText = Global.MainFrame.DD("작업지시"); break;
                case HelpID.P_PR_MPS_SUB: TitleText = Global.MainFrame.DD("MPS"); break;
                case HelpID.P_PR_PACK_SUB: TitleText = Global.MainFrame.DD("포장코드"); break;
                case HelpID.P_PR_MOTHER_ITEM_SUB: TitleText = Global.MainFrame.DD("EDI코드구성품"); break;
                case HelpID.P_PR_MRP_SUB: TitleText = Global.MainFrame.DD("MRP"); break;
                case HelpID.P_PR_TPWO_SUB:
                case HelpID.P_PR_TPWO_SUB1: TitleText = Global.MainFrame.DD("오더형태"); break;

                // Both P_PE_ IDs pass the same key, but in separate sections rather than on
                // stacked labels.
                case HelpID.P_PE_JIG_SUB: TitleText = Global.MainFrame.DD("설비"); break;
                case HelpID.P_PE_EQUIP_SUB: TitleText = Global.MainFrame.DD("설비"); break;
                    
                // P_QU_PARTNER_SUB has its own key, distinct from the title of the P_MA_PARTNER
                // pair.
                case HelpID.P_QU_PARTNER_SUB: TitleText = Global.MainFrame.DD("품질관리 거래처"); break;

                // Of the P_PU_ IDs, the EJTP and TPPO forms are stacked pairs, while P_PU_PRNO_SUB
                // stands alone.
                case HelpID.P_PU_EJTP_SUB:
                case HelpID.P_PU_EJTP_SUB1: TitleText = Global.MainFrame.DD("수불유형"); break;
                case HelpID.P_PU_TPPO_SUB:
                case HelpID.P_PU_TPPO_SUB1: TitleText = Global.MainFrame.DD("발주유형"); break;
                case HelpID.P_PU_PRNO_SUB: TitleText = Global.MainFrame.DD("번호"); break;

                // P_SA_PJT_SUB gets the same key as the P_SA_PROJECT pair, but through its own
                // section.
                case HelpID.P_SA_PJT_SUB: TitleText = Global.MainFrame.DD("프로젝트"); break;
                case HelpID.P_SA_PROJECT_SUB:
                case HelpID.P_SA_PROJECT_SUB1: TitleText = Global.MainFrame.DD("프로젝트"); break;
                case HelpID.P_SA_TPPTR_SUB: TitleText = Global.MainFrame.DD("수주처"); break;
                case HelpID.P_SA_TPSO_SUB:
                case HelpID.P_SA_TPSO_SUB1: TitleText = Global.MainFrame.DD("오더유형"); break;
                case HelpID.P_SA_GRPCREDIT_SUB: TitleText = Global.MainFrame.DD("여신그룹"); break;

                // P_CO_COOP_SUB and P_CO_COPATH_SUB share one key without being stacked.
                // P_CO_CHASU_SUB has a key of its own.
                case HelpID.P_CO_COOP_SUB: TitleText = Global.MainFrame.DD("원가기준"); break;
                case HelpID.P_CO_COPATH_SUB: TitleText = Global.MainFrame.DD("원가기준"); break;
                case HelpID.P_CO_CHASU_SUB: TitleText = Global.MainFrame.DD("계산차수"); break;

                // Both P_SU_ IDs are single labels with distinct keys.
                case HelpID.P_SU_POH_SUB: TitleText = Global.MainFrame.DD("외주발주"); break;
                case HelpID.P_SU_TP_SUB: TitleText = Global.MainFrame.DD("외주발주형태"); break;

                // The P_EC_SPITEM pair is stacked like most others, so both forms show the same
                // title.
                case HelpID.P_EC_SPITEM_SUB:
                case HelpID.P_EC_SPITEM_SUB1: TitleText = Global.MainFrame.DD("상품코드"); break;
                    



                // The P_CA_ labels have a space before the colon, which C# ignores. The MNG and
                // MNG_D pairs pass one key between them, as do P_CA_FWC_CURRENCY_SUB and the
                // EXCHANGE pair.
                case HelpID.P_CA_MNG_SUB :
                case HelpID.P_CA_MNG_SUB1 : TitleText = Global.MainFrame.DD("연결관리내역코드"); break;
                case HelpID.P_CA_MNG_D_SUB :
                case HelpID.P_CA_MNG_D_SUB1 : TitleText = Global.MainFrame.DD("연결관리내역코드"); break;
                case HelpID.P_CA_ACTYPE_SUB :
                case HelpID.P_CA_ACTYPE_SUB1 : TitleText = Global.MainFrame.DD("연결계정코드"); break;
                case HelpID.P_CA_ACCTCOMP_SUB :
                case HelpID.P_CA_ACCTCOMP_SUB1 : TitleText = Global.MainFrame.DD("법인계정도움창"); break;
                case HelpID.P_CA_ACCTCODE_SUB :
                case HelpID.P_CA_ACCTCODE_SUB1 : TitleText = Global.MainFrame.DD("연결계정"); break;
                case HelpID.P_CA_PC_SUB :
                case HelpID.P_CA_PC_SUB1 : TitleText = Global.MainFrame.DD("법인코드"); break;
                case HelpID.P_CA_PC_GROUP_SUB :
                case HelpID.P_CA_PC_GROUP_SUB1 : TitleText = Global.MainFrame.DD("연결그룹"); break;
                case HelpID.P_CA_FILE_SUB :
                case HelpID.P_CA_FILE_SUB1 : TitleText = Global.MainFrame.DD("자료종류"); break;
                case HelpID.P_CA_TRANS_FILE_SUB :
                case HelpID.P_CA_TRANS_FILE_SUB1 : TitleText = Global.MainFrame.DD("이관종류"); break;
                case HelpID.P_CA_NOTES_FILE_SUB :
                case HelpID.P_CA_NOTES_FILE_SUB1 : TitleText = Global.MainFrame.DD("주석자료종류"); break;
                case HelpID.P_CA_INTR_TP_SUB :
                case HelpID.P_CA_INTR_TP_SUB1 : TitleText = Global.MainFrame.DD("법인계정조회"); break;
                // P_CA_CODE_MASTER_SUB1 and the FWC IDs below appear without a partner, so only
                // these exact forms get a title.
                case HelpID.P_CA_CODE_MASTER_SUB1 : TitleText = Global.MainFrame.DD("연결코드관리"); break;
                case HelpID.P_CA_FWC_COMP_UNION_SUB : TitleText = Global.MainFrame.DD("계정코드도움"); break;
                case HelpID.P_CA_FWC_BIZ_NO_SUB : TitleText = Global.MainFrame.DD("사업자번호코드도움"); break;
                case HelpID.P_CA_FWC_CURRENCY_SUB : TitleText = Global.MainFrame.DD("통화코드도움"); break;
                case HelpID.P_CA_FWC_COMP_PROD_SUB : TitleText = Global.MainFrame.DD("제품코드도움"); break;
                case HelpID.P_CA_FWC_INCREMENT_SUB : TitleText = Global.MainFrame.DD("증감코드도움"); break;
                case HelpID.P_CA_FWC_PARTNER_SUB : TitleText = Global.MainFrame.DD("거래선코드"); break;
                case HelpID.P_CA_EXCHANGE_SUB :
                case HelpID.P_CA_EXCHANGE_SUB1 : TitleText = Global.MainFrame.DD("통화코드도움"); break;
                case HelpID.P_CA_COMPANY_SUB :
                case HelpID.P_CA_COMPANY_SUB1 : TitleText = Global.MainFrame.DD("회사코드도움"); break;
                case HelpID.P_CA_ACGRP_SUB :
                case HelpID.P_CA_ACGRP_SUB1 : TitleText = Global.MainFrame.DD("연결그룹구분"); break;
                case HelpID.P_CA_DIV_SUB :
                case HelpID.P_CA_DIV_SUB1 : TitleText = Global.MainFrame.DD("사업부분 설정"); break;
                // Any HelpID with no case above reaches this empty default, so TitleText keeps its
                // previous value rather than being cleared or given a generic caption.
                default: break;
            }
        }
    }
}
