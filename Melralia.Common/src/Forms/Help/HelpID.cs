/*
 * Gives a number to each help window, grouped by module prefix into separate numeric ranges: MA
 * from 1, FI from 101, HR from 201, and so on up to CA from 7000. It also declares IHelpUser, the
 * contract a help window offers to its caller. Every HelpID member has an explicit value, so
 * moving lines around keeps the values the same. A member added without a value takes the previous
 * value plus one and can land in a neighbouring range. Many entries come as a _SUB and _SUB1 pair,
 * but the two are not always on consecutive numbers.
 */
namespace Melralia.Common.Forms.Help
{
    /// 
    /// 도움창 리스트
    /// 
    public enum HelpID
    {
        /// <summary>
        /// P_USER is the only negative member and lies outside every module range. Enum.GetValues
        /// sorts members by unsigned value, so -1 (0xFFFFFFFF) is listed last, after P_CA_DIV_SUB1.
        /// </summary>
        P_USER = -1,
        /// <summary>
        /// Zero is default(HelpID), so an unassigned field or a newly created HelpID array holds
        /// NONE.
        /// </summary>
        NONE =0,
        ////////////////////
        //// LOCAL HELP ////
        ////////////////////
        // 영업 관할 web localhelp 사용
        P_MA_BANK_SUB = 1,
        /// <summary>
        /// The MA block uses 1 through 68 with no gaps. Most entries pair an odd _SUB with the next
        /// even _SUB1, for example BANK at 1 and 2, which leaves 69 to 100 unused.
        /// </summary>
        P_MA_BANK_SUB1 = 2,
        P_MA_BIZAREA_SUB = 3,
        P_MA_BIZAREA_SUB1 = 4,
        P_MA_CC_SUB = 5,
        P_MA_CC_SUB1 = 6,
        P_MA_CCGRP_SUB = 7,
        P_MA_CCGRP_SUB1 = 8,
        P_MA_CODE_SUB = 9,
        P_MA_CODE_SUB1 = 10,
        P_MA_DEPT_SUB = 11,
        P_MA_DEPT_SUB1 = 12,
        P_MA_EMENU_SUB = 13,
        P_MA_EMENU_SUB1 = 14,
        P_MA_EMP_SUB = 15,
        P_MA_EMP_SUB1 = 16,
        P_MA_GROUP_SUB = 17,
        P_MA_GROUP_SUB1 = 18,
        P_MA_ITEM_SUB = 19,
        P_MA_ITEM_SUB1 = 20,
        P_MA_ITEMGP_SUB = 21,
        P_MA_ITEMGP_SUB1 = 22,
        P_MA_PARTNER_SUB = 23,
        P_MA_PARTNER_SUB1 = 24,
        P_MA_PC_SUB = 25,
        P_MA_PC_SUB1 = 26,
        P_MA_PITEM_SUB = 27,
        P_MA_PITEM_SUB1 = 28,
        P_MA_PLANT_SUB = 29,
        P_MA_PLANT_SUB1 = 30,
        P_MA_PURGRP_SUB = 31,
        P_MA_PURGRP_SUB1 = 32,
        P_MA_PURORG_SUB = 33,
        P_MA_PURORG_SUB1 = 34,
        P_MA_SALEGRP_SUB = 35,
        P_MA_SALEGRP_SUB1 = 36,
        P_MA_SALEORG_SUB = 37,
        P_MA_SALEORG_SUB1 = 38,
        P_MA_SL_SUB = 39,
        P_MA_SL_SUB1 = 40,
        P_MA_WC_SUB = 41,
        P_MA_WC_SUB1 = 42,
        P_MA_WH_SUB = 43,
        P_MA_WH_SUB1 = 44,
        P_MA_USER_SUB = 45,
        P_MA_USER_SUB1 = 46,

        /// <summary>
        /// The entries at 47 and 48 have no _SUB1 partner. Pairing resumes with N_BASEMENU at 49
        /// and 50, so from here on _SUB again falls on odd numbers.
        /// </summary>
        P_MA_HELP_LIST_SUB = 47,
        P_MA_AISPOSTH_SUB = 48,
        P_MA_N_BASEMENU_SUB = 49,

        P_MA_N_BASEMENU_SUB1 = 50, 
        P_MA_ACCT_LINK_SUB = 51,   
        P_MA_ACCT_LINK_SUB1 = 52,
        P_MA_PARTGRP_SUB = 53,
        P_MA_PARTGRP_SUB1 = 54,
        P_MA_TABLE_SUB = 55,
        P_MA_TABLE_SUB1 = 56,

        P_MA_COMPANY_SUB = 57,
        P_MA_COMPANY_SUB1 = 58,
        P_MA_CPITEM_SUB = 59,
        P_MA_CPITEM_SUB1 = 60,
        P_MA_CODEF_SUB = 61,
        P_MA_CODEF_SUB1 = 62,
        P_MA_N_COMMENU_SUB = 63,
        P_MA_N_COMMENU_SUB1 = 64,
        P_MA_PJTGRP_SUB = 65,
        P_MA_PJTGRP_SUB1 = 66,
        P_MA_LOCATION_SUB = 67,
        P_MA_LOCATION_SUB1 = 68,
        //계정과목 (FI_ACCTCODE)
        P_FI_ACCTCODE_SUB = 101,
        /// <summary>
        /// The FI block runs from 101 to 162 with no gaps, but its pairs are irregular. Many
        /// entries have no _SUB1, and some _SUB1 members sit far from their _SUB: BGCODE is at 106
        /// and 129, and BILLDEBT is at 108 and 160. A _SUB1 cannot be derived as _SUB plus one.
        /// </summary>
        P_FI_ACCTCODE_SUB1 = 102,
        P_FI_ACCTCODE_BUNIT_SUB = 103,
        P_FI_ACCTCODE_BAN_SUB = 104,
        //주요설비 (FI_ASSET)
        P_FI_ASSET_SUB = 105,
        //부서예산관리 (FI_BGCODE)
        P_FI_BGCODE_SUB = 106,
        P_FI_BGCODE_DEPT_SUB = 107,
        //받을어음 (FI_BILLDEBT)
        P_FI_BILLDEBT_SUB = 108,
        //지급어음 (FI_BILLREC)
        P_FI_BILLREC_SUB = 109,
        //신용카드정의 (FI_CARD)
        P_FI_CARD_SUB = 110,
        P_FI_CARD_SUB1 = 111,
        //자금계획관리 (FI_CFLOW)
        P_FI_CFLOW_SUB = 112,
        //적금신규등록 (FI_DEPOSIT)
        P_FI_DEPOSIT_SUB = 113,
        P_FI_DEPOSIT_SUB1 = 114,
        //심사처리 (FI_DPWORK)
        P_FI_DPWORK_SUB = 115,
        //전자어음(신규등록) (FI_EPMOTE)
        P_FI_EPNOTE_SUB = 116,
        //평가기준 (FI_FUND)
        P_FI_FUND_SUB = 117,
        //대출금 (FI_LOAN)
        P_FI_LOAN_SUB = 118,
        //관리항목 등록 (FI_MNG)
        P_FI_MNG_SUB = 119,
        P_FI_MNG_SUB_ATYPE = 120,
        //관리항목상세 등록 (FI_MNGD)
        P_FI_MNGD_SUB = 121,
        P_FI_MNGD_SUB1 = 122,
        //회사계좌등록 (FI_PARTNO)
        P_FI_PARTNO_SUB = 123,
        //기타어음(신규등록) (FI_STOTE)
        P_FI_STNOTE_SUB = 124,
        //주식 (FI_STOCK)
        P_FI_STOCK_SUB = 125,
        //토지등록 (FI_TPASSET)
        P_FI_TPASSET_SUB = 126,
        P_FI_TPASSET_SUB1 = 127,

        P_FI_TAXACCTCODE_SUB = 128,
        P_FI_BGCODE_SUB1 = 129,
        P_FI_BGACCT_SUB = 130,
        P_FI_BGACCT_SUB1 = 131,
        P_FI_BIZPLAN_SUB = 132,         //사업계획 
        P_FI_BIZPLAN_SUB1 = 133,
        P_FI_MNGLOCA_SUB = 134,         // 관리처등록S
        P_FI_MNGLOCA_SUB1 = 135,        // 관리처등록S


        // 신규 SA_ACCTCODE -> GW::P_FI_ACCTCODE_SUB 를 SA_ACCTCODE -> GW::P_FI_ACCTCODE_NB_SUB 로 변경

        P_FI_ACCTCODE_NB_SUB = 136,
        P_FI_BGACCT_NB_SUB = 137,
        P_FI_BGACCT_NB2_SUB = 138,

        P_FI_BIZPLAN2_SUB = 139,        // 사업계획(S03)
        P_FI_CLOSERPT_SUB = 140,        // 분기결산서
        P_FI_BANK_SENDACCT_SUB = 141,   // 은행집금계좌
        P_FI_BANK_SENDACCT_SUB1 = 142,  // 은행집금계좌
        P_FI_ACGRP_SUB = 143,           // 계정그룹
        P_FI_ACGRP_SUB1 = 144,          // 계정그룹
        P_FI_DW_COMPANY_SUB = 145,      // 회사관리
        P_FI_LGBGT_SUB = 146,           // 총예산
        P_FI_LGBGT_SUB1 = 147,          // 총예산
        P_FI_LOANS_SUB = 148,           // 대부금/가지급금
        P_FI_ALLOCAUNIT_SUB = 149,      // 할부단가
        P_FI_ALLOCAUNIT_SUB1 = 150,     // 할부단가
        P_FI_BANK_FUND_SUB = 151,       // 차입금 - ; 계정과목 - FI_BANK ; NOTES로  // 도움창 번호 D-20110707-127843
        P_FI_BANK_FUND_SUB1 = 152,      // 차입금 - ; 계정과목 - FI_BANK ; NOTES로F // 도움창 번호 D-20110707-127843
        P_FI_BIZPLAN2_SUB1 = 153,       // 예산사업코드 관리

        // (FI480)
        P_FI_BIZCODEJO2_SUB_BGACCT = 154,
        P_FI_BIZCODEJO2_SUB1_BGACCT = 155,
        P_FI_BIZCODEJO2_SUB_BIZPLAN = 156,
        P_FI_BIZCODEJO2_SUB1_BIZPLAN = 157,

        //부서예산관리 (FI_BGCODE)
        P_FI_BGCODE_DEPT_SUB1 = 158,

        /// <summary>
        /// BAN_SUB1 at 159 pairs with BAN_SUB at 104.
        /// </summary>
        P_FI_ACCTCODE_BAN_SUB1 = 159,
        P_FI_BILLDEBT_SUB1  = 160,
        P_FI_BILLREC_SUB1 = 161,

        /// <summary>
        /// 162 is the highest FI value. An FI member added below it without an explicit value would
        /// get 163.
        /// </summary>
        P_FI_LEAD_SUB = 162, //선도적용 계정과목

        //////////////////
        //// HR HELP ////
        //////////////////
        P_HR_EMP_SUB = 201,
        /// <summary>
        /// The HR block leaves 203 to 206, 212, 213, 217 and 237 unused. Only the _SUB1 form of UST
        /// is declared, at 238.
        /// </summary>
        P_HR_EMP_SUB1 = 202,

        // 인사 / 급여 도움창 Response.Redirect 제거
        P_HR_FAMILY_SUB = 207,
        P_HR_HUEDUCODE_SUB = 208,
        P_HR_HUMBASIC_SUB = 209,
        P_HR_PCODE_SUB = 210,
        P_HR_RCODE_SUB = 211,
        P_HR_TBINTH_SUB = 214,
        P_HR_TBRESTH_SUB = 215,
        P_HR_WCODE_SUB = 216,
        P_HR_WTBIZ_SUB = 218,
        P_HR_WTETC_SUB = 219,
        P_HR_WTMCODE_SUB = 220,
        P_HR_PCALCCODE_SUB = 221,
        P_HR_HUEDUCODE_SUB1 = 222,
        P_HR_HUANCODE_SUB = 223,
        P_HR_HUANCODE_SUB1 = 224,
        P_HR_HUDCODE_SUB = 225,
        P_HR_HUDCODE_SUB1 = 226,
        P_HR_HUPCODE_SUB = 227,
        P_HR_HUPCODE_SUB1 = 228,
        P_HR_HUEDUCODE2_SUB = 229,
        P_HR_HUEDUCODE2_SUB1 = 230,
        P_HR_PSACLASS_SUB = 231,
        P_HR_ICHART_SUB = 232,
        P_HR_ICHSRT_SUB = 233,
        P_HR_PCODE_SUB1 = 234,
        P_HR_HUMQ_SUB = 235,
        P_HR_HUMVC_KIPI_SUB = 236,
        /// <summary>
        /// 237 is skipped just before this member, so a plain P_HR_UST_SUB name does not exist in
        /// this enum.
        /// </summary>
        P_HR_UST_SUB1 = 238,    //P_HR_UST_SUB & P_HR_UST_SUB1은 공용으로 사용하고 있음
        P_HR_HUVALU_SUB = 239,
        P_HR_PLENDCODE_SUB = 240,
        P_HR_WTETC_SUB1 = 241,
        P_HR_WBTP_DSEC_SUB = 242,
        P_HR_WBTP_DSEC_SUB1 = 243,
        P_HR_HUDSE_SUB = 244,
        P_HR_HUDSE_SUB1 = 245,
        P_HR_PLENDCODE_SUB1 = 246,
        P_HR_WCODE_SUB1 = 247,
        P_HR_HLTAXCODE_SUB = 248,
        P_HR_HLTAXCODE_SUB1 = 249,
        /// <summary>
        /// 250 ends the HR block, well below the PR range that starts at 301.
        /// </summary>
        P_HR_WTBIZ_SUB1=250,
        // 인사 / 급여 도움창 Response.Redirect 제거

        //////////////////
        //// PR HELP   ////
        //////////////////
        P_PR_CFG_PLANT_SUB = 301,
        P_PR_EXCODE_SUB = 302,
        P_PR_ROUT_SUB = 303,
        P_PR_RSRC_SUB = 304,
        P_PR_WCOP_SUB = 305,
        P_PR_WO_REG_SUB = 306,
        P_PR_MPS_SUB = 307,
        P_PR_PACK_SUB = 308,
        P_PR_MOTHER_ITEM_SUB = 309,
        /// <summary>
        /// The PR block is contiguous from 301 to 313. Both WCOP and TPWO keep their _SUB1 right
        /// after their earlier entries, at 311 and 313.
        /// </summary>
        P_PR_MRP_SUB = 310, //P_PR_MPS_SUB와 동일하여 구분
        P_PR_WCOP_SUB1 = 311,
        P_PR_TPWO_SUB = 312,
        P_PR_TPWO_SUB1 = 313,

        //////////////////
        //// PE HELP   ////
        //////////////////
        P_PE_JIG_SUB = 351,
        /// <summary>
        /// PE uses 351 and 352, and QU has a single entry at 371. That leaves 372 to 400 free
        /// before PU.
        /// </summary>
        P_PE_EQUIP_SUB = 352,

        //////////////////
        //// QU HELP   ////
        //////////////////
        P_QU_PARTNER_SUB = 371,

        //////////////////
        //// PU HELP   ////
        //////////////////
        P_PU_EJTP_SUB = 401,
        /// <summary>
        /// In PU the pairs interleave: EJTP is at 401 and 404, and TPPO is at 402 and 405.
        /// </summary>
        P_PU_TPPO_SUB = 402,
        P_PU_PRNO_SUB = 403,
        P_PU_EJTP_SUB1 = 404,
        P_PU_TPPO_SUB1 = 405,               
       

        //////////////////
        //// SA HELP   ////
        //////////////////
        P_SA_PJT_SUB = 501,
        /// <summary>
        /// SA runs from 501 to 507. PROJECT (502/503) and TPSO (505/506) are adjacent pairs.
        /// </summary>
        P_SA_PROJECT_SUB = 502,
        P_SA_PROJECT_SUB1 = 503,
        P_SA_TPPTR_SUB = 504,
        P_SA_TPSO_SUB = 505,
        P_SA_TPSO_SUB1 = 506,
        P_SA_GRPCREDIT_SUB = 507,

        //////////////////
        //// CO HELP   ////
        //////////////////
        P_CO_COOP_SUB = 601,
        /// <summary>
        /// CO uses 601 to 603 and SU uses 651 and 652, each block with no gaps.
        /// </summary>
        P_CO_COPATH_SUB = 602,
        P_CO_CHASU_SUB =  603,

        //////////////////
        //// SU HELP   ////
        //////////////////
        P_SU_POH_SUB = 651,
        P_SU_TP_SUB = 652,

        //////////////////
        //// EC HELP   ////
        //////////////////
        P_EC_SPITEM_SUB = 3701,//도움창에 SPITEM으로 되어있으나 ec_spitem_q로 수정          적용모듈 : EC
        /// <summary>
        /// EC (3701, 3702) and the block that follows (3801 to 3803) are declared before WC, whose
        /// values start at 700. Declaration order therefore does not follow numeric order.
        /// </summary>
        P_EC_SPITEM_SUB1 = 3702,

		//////////////////
        //// 추가 HELP   ////
        //////////////////
        P_FI_SBUSINESS_SUB = 3801,  // Dwt_Sbusiness가 없는데 추가
        /// <summary>
        /// These three members continue from 3801 and have no _SUB1 partners.
        /// </summary>
        P_MA_HBIZAREA_SUB = 3802,
        P_HR_DEPENDENT_SUB = 3803,

        //////////////////
        //// WC HELP   //// // 영령범위 700 ~ 799
        //////////////////
        P_WC_S_CONST_SUB = 700,
        /// <summary>
        /// WC starts at 700 itself rather than 701, unlike most blocks, and runs without gaps to
        /// 723. The next free value is 724, inside the 700 to 799 range its header names.
        /// </summary>
        P_WC_S_CNST_SP_SUB = 701,
        P_WC_S_SIZE_UNIT_SUB = 702,
        P_WC_S_ST_CNST_H_SUB = 703,
        P_WC_S_CNST_PD_SUB = 704,
        P_WC_S_CNST_DVD_TYPE_H_SUB = 705,
        P_WC_S_PART_CNST_SUB = 706,
        P_WC_S_SITEAUTH_SUB = 707,
        P_WC_C_COOPER_MAIN_SUB = 708,
        P_WC_S_OCCU_SUB = 709,
        P_WC_G_LABOR_WP_SUB = 710,
        P_WC_T_TRAINEE_ACCT_SUB = 711,
        P_WC_G_LABOR_MASTER_SUB = 712,
        P_WC_S_EQUIP_SUB = 713,
        P_WC_S_SITE_STAFF_SUB = 714,
        P_WC_S_BUILT_SQ_H_SUB = 715,
        P_WC_S_TRADE_PATTERN_H_SUB = 716,
        P_WC_S_DEPT_SUB = 717,
        P_WC_S_EMP_SUB = 718,
        P_WC_O_CORD_H_SUB = 719,
        P_WC_G_EQUIP_COOPER_SUB = 720,
        P_WC_B_COLLBUDGET_SUB = 721,
        P_WC_F_PENDING_PARTNER_SUB = 722,
		/// <summary>
		/// The _SUB1 partner of P_WC_S_CONST_SUB (700) sits at the end of the block.
		/// </summary>
		P_WC_S_CONST_SUB1 = 723,

        //////////////////
        //// WH HELP   //// // 영령범위 800 ~ 899
        //////////////////
        P_WH_S_HOUS_SUB = 800,
        /// <summary>
        /// WH covers 800 to 810 without gaps. HOUS_SUB1 at 810 pairs with HOUS_SUB at 800.
        /// </summary>
        P_WH_P_PYONG_INFO_SUB = 801,
        P_WH_P_PROM_INFO_SUB = 802,
        P_WH_P_DONG_INFO_SUB = 803,
        P_WH_C_CUSTOMER_SUB = 804,
        P_WH_S_SERVICE_ITEM_SUB = 805,
        P_WH_B_SUBSCRIPT_RANK_SUB = 806,
        P_WH_B_SUBSPT_NO_SUB = 807,
        P_WH_A_ACCOUNT_SUB = 808,
        P_WH_S_ACCEPT_SUB = 809,
		P_WH_S_HOUS_SUB1 = 810,

        //////////////////
        //// WM HELP   //// // 영령범위 900 ~ 999
        //////////////////
        P_WM_C_COOPER_MAIN_SUB = 901,
        /// <summary>
        /// WM starts at 901, leaving 900 unused. Its pairs are adjacent: COOPER_MAIN at 901/902,
        /// SITE at 904/905 and MATERIAL at 906/907.
        /// </summary>
        P_WM_C_COOPER_MAIN_SUB1 = 902,
        P_WM_C_COOPER_EXECUTE_SUB = 903,
        P_WM_E_SITE_SUB = 904,
        P_WM_E_SITE_SUB1 = 905,
        P_WM_S_MATERIAL_SUB = 906,
        P_WM_S_MATERIAL_SUB1 = 907,

        //////////////////
        //// WS HELP   //// // 영령범위 1000 ~ 1099
        //////////////////
        P_WS_S_ORDER_SUB = 1001,
        /// <summary>
        /// WS uses 1001 to 1006. Its _SUB1 entries at 1005 and 1006 come after all of the block's
        /// _SUB entries.
        /// </summary>
        P_WS_B_B_OPEN_AUTH_H_SUB = 1002,
        P_WS_S_ALLIED_CMPY_SUB = 1003,
        P_WS_C_CONTR_SUB = 1004,     //계약관리번호 D-20110907-132977 도움창 오류 문의(처리완료)
        P_WS_C_CMPY_SUB1 = 1005, // //W_계약서 작성-[1001]에서 사용, P_WS_S_ALLIED_CMPY_SUB와 화면은 다르지만 동일 DataSet을 참조하므로 구분 -> P_WS_S_ALLIED_CMPY_SUB 사용하도록 IMC 도움창 파일 수정
        P_WS_C_CONTR_SUB1 = 1006, // //W_계약서 작성-[1001]에서 사용, P_WS_C_CONTR_SUB와 화면은 다르지만 동일 DataSet을 참조하므로 구분 -> P_WS_C_CONTR_SUB 사용하도록 IMC 도움창 파일 수정

        //////////////////
        //// CG HELP   //// // 영령범위 1100 ~ 1199
        //////////////////
        P_CG_F_RSLT_TYPE_SUB = 1100,
        /// <summary>
        /// CG starts at 1100 and runs to 1169, leaving 1167 unused.
        /// </summary>
        P_CG_F_RSLT_ITEM_SUB = 1101,
        P_CG_Z_DONG_SUB = 1102,
        P_CG_Z_BLD_SUB = 1103,
        P_CG_S_CNTR_SUB = 1104,
        P_CG_B_USE_SUB = 1105,
        P_CG_M_ITEM_SUB = 1106,
        P_CG_Z_SUSE_SUB = 1107,
        P_CG_DEPT_SUB = 1108,
        P_CG_EMP_SUB = 1109,
        P_CG_S_APP_SUB = 1110,
        P_CG_S_SECT_SUB = 1111,
        P_CG_S_MOSECT_SUB = 1112,
        P_CG_S_DMDCUST_SUB = 1113,
        P_CG_BIZAREA_SUB = 1114,
        P_CG_S_MACHSALE_SUB = 1115,
        P_CG_S_CUSTLRG_SUB = 1116,
        P_CG_Z_BANK_SUB = 1117,
        P_CG_F_COM_SUB = 1118,
        P_CG_F_PIPE_LOAD_SUB = 1119,
        P_CG_C_GM_SUB = 1120,
        P_CG_B_SALECD_SUB = 1121,
        P_CG_B_CHGUNIT_SUB = 1122,
        P_CG_C_UNIFY_SUB = 1123,
        P_CG_C_CHARG_SUB = 1124,
        P_CG_M_INH_SUB = 1125,
        P_CG_D_DESIGN_SUB = 1126,
        P_CG_B_JRIN_SUB = 1127,
        //u_model_Q - Search_Inline_2014 도행창 번호는 있지만 q파일이 존재하지 않음.
        //CG_f_pipe_q - Search_Inline_2014
        P_CG_M_OUTH_SUB = 1128,
        P_CG_C_CIVILCD_SUB = 1129,
        P_CG_D_DIGREW_SUB = 1130,
        P_CG_D_CONST_SUB = 1131,
        P_CG_CODEDTL_SUB = 1132,
        P_CG_B_ATREQ_SUB = 1133,
        P_CG_U_CREATECOM_SUB = 1134,
        P_CG_U_MODEL_SUB = 1135,
        P_CG_U_VCCREATE_SUB = 1136,
        P_CG_U_ASCOMPANY_SUB = 1137,
        P_CG_B_ATACC_SUB = 1138,
        P_CG_U_GMRANK_SUB = 1139,
        P_CG_B_ATCARD_SUB = 1140,
        P_CG_F_INSP_SUB = 1141,
        P_CG_F_FCEQ_MSTR_SUB = 1142,        
        P_CG_U_CD_MAKER_SUB = 1143,
        /// <summary>
        /// Several CG entries have more than one numbered variant. F_INSP has _SUB1 and _SUB2, and
        /// C_GM has _SUB1 to _SUB4 at 1153 to 1156, so a variant's number cannot be inferred from
        /// its base.
        /// </summary>
        P_CG_F_INSP_SUB1 = 1144,
        P_CG_F_FCLT_TYPE_SUB = 1145,
        P_CG_F_INSP_SUB2 = 1146,
        P_CG_F_FCEQ_MSTR_SUB1 = 1147,
        P_CG_F_FRAG_SUB = 1148,
        P_CG_F_SAFE_WORK_SUB = 1149,
        P_CG_F_INSP_ITEM_SUB = 1150,
        P_CG_F_RSLT_TYPE_SUB1 = 1151,
        P_CG_U_USER_SUB = 1152,
        P_CG_C_GM_SUB1 = 1153,
        P_CG_C_GM_SUB2 = 1154,
        P_CG_C_GM_SUB3 = 1155,
        P_CG_C_GM_SUB4 = 1156,
        P_CG_F_ORG_SUB = 1157,
        P_CG_F_FCEQ_MSTR_SUB2 = 1158,
        P_CG_F_PIPE_SUB = 1159,
        P_CG_F_COM_SUB1 = 1160,
        P_CG_CODEDTL_SUB2 = 1161,
        P_CG_F_FCEQ_MSTR_SUB3 = 1162,
        P_CG_C_SUPP_ACC_SUB = 1163,
        P_CG_S_CUSTLRG_SUB1 = 1164,
        P_CG_S_CUSTLRG_SUB2 = 1165,
        P_CG_FI_MNGD_SUB = 1166,
        //u_firecd -> 코드(CG_CODEDTL), 할증코드(fi_mngd)는 재사용함. 관리대장(CG_CODEDTL), 분류코드(CG_CODEDTL), 상세분류코드(CG_CODEDTL), 전환코드(CG_CODEDTL)*보험조건(u_firecd_mngd)
        //u_firecd -> 1.담보코드(Search_Inline_2014), 2.설계사관리(CG_EMP), 3.담당자관리(Host.aspx), 4.담당부서(CG_DEPT)
        P_CG_BM_ITEMD_SUB = 1168,
        /// <summary>
        /// BM_ITEMD at 1168/1169 comes after 1166, skipping 1167.
        /// </summary>
        P_CG_BM_ITEMD_SUB1 = 1169,


        //////////////////
        //// CA HELP   //// 7000 ~
        //////////////////
        P_CA_MNG_SUB = 7000,
        /// <summary>
        /// The CA block runs contiguously from 7000 to 7018. It then takes only odd values from
        /// 7019 to 7027, is contiguous again from 7029 to 7033, and jumps to 7044 to 7051. The
        /// values 7020, 7022, 7024, 7026, 7028 and 7034 to 7043 are unused.
        /// </summary>
        P_CA_MNG_SUB1 = 7001,       // 관리항목
        P_CA_MNG_D_SUB = 7002,
        P_CA_MNG_D_SUB1 = 7003,     // 관리항목상세
        P_CA_ACTYPE_SUB = 7004,
        P_CA_ACTYPE_SUB1 = 7005,
        P_CA_ACCTCOMP_SUB = 7006,
        P_CA_ACCTCOMP_SUB1 = 7007,
        P_CA_ACCTCODE_SUB = 7008,
        P_CA_ACCTCODE_SUB1 = 7009,
        P_CA_PC_SUB = 7010,         // 적요코드
        P_CA_PC_SUB1 = 7011,        // 적요코드
        P_CA_FILE_SUB = 7012,       // 거래처코드
        P_CA_FILE_SUB1 = 7013,      // 거래처코드
        P_CA_NOTES_FILE_SUB = 7014, // 지급어음
        P_CA_NOTES_FILE_SUB1 = 7015,// 지급어음
        P_CA_INTR_TP_SUB = 7016,    // 금리구분    - Inline, 폼2, 9007
        P_CA_INTR_TP_SUB1 = 7017,   // 금리구분    - Q, 폼2, 9007
        P_CA_CODE_MASTER_SUB1 = 7018,

        P_CA_FWC_COMP_UNION_SUB = 7019,//Inline 3 - 7019 - 9065 - ff_scompunion - 계정별 1,2,3차 소관사

        P_CA_FWC_BIZ_NO_SUB = 7021,//Inline 3 - 7021 - 9065 - ff_bizdailygroup - 품의시일일보그룹번호

        P_CA_FWC_CURRENCY_SUB = 7023,//Inline 3 - 7023 - 9065 - ff_currency - 통화코드

        P_CA_FWC_COMP_PROD_SUB = 7025,//Inline 3 - 7025 - 9065 - ff_scompcode - 소관사

        P_CA_FWC_INCREMENT_SUB = 7027,//Inline 3 - 7027 - 9065 - cm_code_mapping - 증감

        P_CA_FWC_PARTNER_SUB = 7029,//Inline 3 - 7029 - 9065 - cm_code_mapping - 사업구분 - replace Q

        P_CA_PC_GROUP_SUB = 7030,//Inline 3 - 7030 - 9061 - ca_pcgm - 적요코드(대분류)
        P_CA_PC_GROUP_SUB1 = 7031,//Q - 9061 - ca_pcgm - 적요코드(대분류)

        P_CA_EXCHANGE_SUB = 7032,//Inline 3 - 7032 - 9006 - CA_Exchange_H - 환종코드
        P_CA_EXCHANGE_SUB1 = 7033,//Q - 9006 - CA_Exchange_H - 환종코드

        /// <summary>
        /// The jump from 7033 to 7044 leaves ten values free inside the CA range.
        /// </summary>
        P_CA_COMPANY_SUB = 7044, //회사
        P_CA_COMPANY_SUB1 = 7045, //회사

        P_CA_TRANS_FILE_SUB = 7046, //Inline 3 - 7046 - 상대계정
        P_CA_TRANS_FILE_SUB1 = 7047,// Q - 상대계정

        P_CA_ACGRP_SUB = 7048, //Inline 3 - 7048 - 계정그룹->ca_091.p_HelpAcgrp.aspx        
        P_CA_ACGRP_SUB1 = 7049, // - Q - 계정그룹->ca_091.p_HelpAcgrp.aspx
        P_CA_DIV_SUB = 7050, // 계정그룹->ca_091.p_HelpAcgrp.aspx        
        /// <summary>
        /// 7051 is the largest value in the enum.
        /// </summary>
        P_CA_DIV_SUB1 = 7051, // - 계정그룹->ca_091.p_HelpAcgrp.aspx
    }

    /// 
    /// 도움창 인터페이스
    /// 
    public interface IHelpUser
    {
        /// <summary>
        /// Read-only to the caller.
        /// </summary>
        bool FailSlowMode
        {
            get;
        }
        /// <summary>
        /// Both overloads have the same signatures as Form.ShowDialog, so a class that derives from
        /// Form meets them through inheritance without declaring them again.
        /// </summary>
        System.Windows.Forms.DialogResult ShowDialog();
        System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner);
        /// <summary>
        /// Read-only array of DataRow. It can hold more than one row, and it is read through the
        /// interface rather than returned by ShowDialog.
        /// </summary>
        System.Data.DataRow[] ReturnValue
        {
            get;
        }
        
        /// <summary>
        /// Unlike FailSlowMode and ReturnValue, CodeValue and CodeName can be set, so a caller can
        /// assign them before calling ShowDialog and read them afterwards.
        /// </summary>
        string CodeValue
        {
            get;
            set;
        }
        string CodeName
        {
            get;
            set;
        }
    }
}
