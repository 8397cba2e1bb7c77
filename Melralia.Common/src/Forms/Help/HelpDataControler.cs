/*
 * Takes the rows picked in a help search and puts them into the control that opened the search. It
 * also answers per-HelpID questions about column names, required parameters and a length.
 * ReSetSearchData dispatches on the control type. A CodeTextBox gets a code and a name read from
 * the first row through GetCodeValue. A DropDownComboBox is rebound to that row's table, with its
 * value and display columns taken from GetComboField or, for P_USER, from column names stored in
 * the HelpParam. SetSearchCode stores the code that IsCheckHelpParam requires for a code search,
 * so it has to run first; every method is static and no state is kept between calls.
 */
#region

using System.Data;
using System.Windows.Forms;
using Melralia.Common.Controls;

#endregion

namespace Melralia.Common.Forms.Help
{
	/// <summary>
	/// Declares no fields. Each method works only on its arguments, plus Global.MainFrame for the
	/// server key and for messages.
	/// </summary>
	internal class HelpDataControler
	{
		/// <summary>
		/// Clears the selection shown by the control that opened the help. Only a CodeTextBox
		/// parent is handled. For any other PARENT_CONTROL, including a DropDownComboBox or null,
		/// the type test is false and nothing happens.
		/// </summary>
		public static void ReCovery(HelpParam param)
		{
			// The cast makes the call bind to the CodeTextBox overload below instead of this
			// HelpParam one.
			if (param.PARENT_CONTROL is CodeTextBox)
				HelpDataControler.ReCovery((CodeTextBox)param.PARENT_CONTROL);
		}
		/// <summary>
		/// Sets both properties to string.Empty, not null. This differs from GetCodeValue, which
		/// can return null in either slot for an unmatched HelpID.
		/// </summary>
		public static void ReCovery(CodeTextBox box)
		{
			box.CodeName = string.Empty;
			box.CodeValue = string.Empty;
		}

		/// <summary>
		/// Convenience entry that targets the control stored in param.PARENT_CONTROL. Use the
		/// three-argument overload to fill some other control with the same rows.
		/// </summary>
		public static void ReSetSearchData(HelpParam param, DataRow[] rows)
		{
			ReSetSearchData(param, rows, param.PARENT_CONTROL);
		}

		/// <summary>
		/// Dispatches on the runtime type of ctrl. Controls other than CodeTextBox and
		/// DropDownComboBox are ignored, and so is null. The casts route each call to the matching
		/// private overload. Without them the argument stays typed as object, the call binds back
		/// to this overload and recurses without end.
		/// </summary>
		public static void ReSetSearchData(HelpParam param, DataRow[] rows, object ctrl)
		{
			if (ctrl is CodeTextBox)
				ReSetSearchData(param, rows, (CodeTextBox)ctrl);
			else if (ctrl is DropDownComboBox)
				ReSetSearchData(param, rows, (DropDownComboBox)ctrl);
		}

		/// <summary>
		/// Returns {code, name} from the first selected row; any further rows are ignored. rows
		/// must be non-null and hold at least one element, because both branches read rows[0]. For
		/// P_USER the column names come from param.UserCodeValue and param.UserCodeName, so any
		/// table can be used. Every other id goes through the fixed column table in the HelpID
		/// overload.
		/// </summary>
		public static string[] GetCodeValue(HelpParam param, DataRow[] rows)
		{
			// The P_USER test must come first, because the HelpID overload has no P_USER case and
			// would return two nulls.
			if (param.HelpID == HelpID.P_USER)
			{
				// Indexing a DataRow by a column name it lacks throws ArgumentException. A DBNull
				// cell turns into an empty string through ToString.
				return new string[] { rows[0][param.UserCodeValue].ToString(), rows[0][param.UserCodeName].ToString() };
			}
			else
				return GetCodeValue(param.HelpID, rows[0]);
		}

		/// <summary>
		/// Maps a HelpID to the two columns holding the code and its display name, then reads them
		/// from row. The result is always a two-element array, with the code at index 0 and the
		/// name at index 1. A null row, or an id with no case, leaves both slots null rather than
		/// empty. Example: P_MA_DEPT_SUB on a row with CD_DEPT "D01" and NM_DEPT "Sales" returns
		/// {"D01", "Sales"}.
		/// </summary>
		public static string[] GetCodeValue(HelpID helpID, DataRow row)
		{
			// Allocated before the null check, so a null row still gets a non-null array back.
			string[] strArray = new string[2];
			// A null row is allowed here. The HelpParam overload reaches this method through
			// rows[0], though, and that throws on an empty array before this check is reached.
			if (row != null)
			{
				// Each column name read below must exist in the table the help search returned, or
				// the read throws. Stacked labels share one body, so adding an id to a group gives
				// it exactly that group's columns. GetComboField maps the same ids a second time,
				// separately, and the two tables do not always cover the same ids.
				switch (helpID)
				{
					// Reads the same partner columns as P_MA_PARTNER_SUB further down.
					// P_MA_BANK_SUB1 has no case here and returns two nulls, although
					// GetComboField maps it.
					case HelpID.P_MA_BANK_SUB: //은행
						strArray[0] = row["CD_PARTNER"].ToString(); // 거래처코드
						strArray[1] = row["LN_PARTNER"].ToString(); // 은행명
						break;
					// P_CG_BIZAREA_SUB shares this body, but GetComboField maps only the
					// P_MA_BIZAREA pair.
					case HelpID.P_MA_BIZAREA_SUB: //사업장
					case HelpID.P_CG_BIZAREA_SUB:
						strArray[0] = row["CD_BIZAREA"].ToString();
						strArray[1] = row["NM_BIZAREA"].ToString();
						break;
					// Same columns as the group above, but in its own case. P_MA_HBIZAREA_SUB has
					// no entry in GetComboField, so a DropDownComboBox bound with it is assigned
					// null ValueMember and DisplayMember.
					case HelpID.P_MA_HBIZAREA_SUB: //사업장
						strArray[0] = row["CD_BIZAREA"].ToString();
						strArray[1] = row["NM_BIZAREA"].ToString();
						break;
					case HelpID.P_MA_CC_SUB: //코스트센타
						strArray[0] = row["CD_CC"].ToString();
						strArray[1] = row["NM_CC"].ToString();
						break;
					case HelpID.P_MA_CCGRP_SUB: //코스트센타군
						strArray[0] = row["CD_CCGRP"].ToString();
						strArray[1] = row["NM_CCGRP"].ToString();
						break;
					// The CD_SYSDEF/NM_SYSDEF pair is read again further down by
					// P_WH_A_ACCOUNT_SUB, by the eight-id P_CG group and by P_CA_EXCHANGE_SUB,
					// each in its own case.
					case HelpID.P_MA_CODE_SUB: //공용코드도움창
					case HelpID.P_MA_CODEF_SUB:
						strArray[0] = row["CD_SYSDEF"].ToString();
						strArray[1] = row["NM_SYSDEF"].ToString();
						break;
					case HelpID.P_MA_DEPT_SUB: //부서
						strArray[0] = row["CD_DEPT"].ToString();
						strArray[1] = row["NM_DEPT"].ToString();
						break;
					// All three menu ids read ID_MENU as the code. GetComboField maps these three
					// and their SUB1 variants to the same pair.
					case HelpID.P_MA_EMENU_SUB: //메뉴도움창
					case HelpID.P_MA_N_BASEMENU_SUB:
					case HelpID.P_MA_N_COMMENU_SUB:
						strArray[0] = row["ID_MENU"].ToString();
						strArray[1] = row["NM_MENU"].ToString();
						break;
					// The employee number becomes the code and NM_KOR the name. The P_WC and P_CG
					// employee ids near the end of this switch read the same pair.
					case HelpID.P_MA_EMP_SUB: //사원
					case HelpID.P_HR_EMP_SUB:
						strArray[0] = row["NO_EMP"].ToString();
						strArray[1] = row["NM_KOR"].ToString();
						break;
					case HelpID.P_MA_GROUP_SUB: //그룹
						strArray[0] = row["CD_GROUP"].ToString();
						strArray[1] = row["NM_GROUP"].ToString();
						break;
					case HelpID.P_MA_ITEM_SUB: //품목
						strArray[0] = row["CD_ITEM"].ToString();
						strArray[1] = row["NM_ITEM"].ToString();
						break;
					case HelpID.P_MA_ITEMGP_SUB: //품목그룹
						strArray[0] = row["CD_ITEMGRP"].ToString();
						strArray[1] = row["NM_ITEMGRP"].ToString();
						break;
					case HelpID.P_MA_PARTNER_SUB: //거래처
						strArray[0] = row["CD_PARTNER"].ToString();
						strArray[1] = row["LN_PARTNER"].ToString();
						break;
					// This group mixes P_MA and P_CA ids. GetComboField maps all three and also
					// their SUB1 variants.
					case HelpID.P_MA_PC_SUB: //생산코드
					case HelpID.P_CA_PC_SUB:
					case HelpID.P_CA_PC_GROUP_SUB:
						strArray[0] = row["CD_PC"].ToString();
						strArray[1] = row["NM_PC"].ToString();
						break;
					case HelpID.P_MA_PITEM_SUB: //사업장별 품목
						strArray[0] = row["CD_ITEM"].ToString();
						strArray[1] = row["NM_ITEM"].ToString();
						break;
					// The code comes from CD_ITEM_PARTNER, not CD_ITEM, so on the same kind of row
					// this id returns different values from the item helps above.
					case HelpID.P_MA_CPITEM_SUB:
						strArray[0] = row["CD_ITEM_PARTNER"].ToString();
						strArray[1] = row["NM_ITEM_PARTNER"].ToString();
						break;
					case HelpID.P_MA_PLANT_SUB: //공장
						strArray[0] = row["CD_PLANT"].ToString();
						strArray[1] = row["NM_PLANT"].ToString();
						break;
					case HelpID.P_MA_PURGRP_SUB: //구매그룹
						strArray[0] = row["CD_PURGRP"].ToString();
						strArray[1] = row["NM_PURGRP"].ToString();
						break;
					case HelpID.P_MA_PURORG_SUB: //구매조직
						strArray[0] = row["CD_PURORG"].ToString();
						strArray[1] = row["NM_PURORG"].ToString();
						break;
					case HelpID.P_MA_SALEGRP_SUB: //영업그룹
						strArray[0] = row["CD_SALEGRP"].ToString();
						strArray[1] = row["NM_SALEGRP"].ToString();
						break;
					case HelpID.P_MA_SALEORG_SUB: //영업조직
						strArray[0] = row["CD_SALEORG"].ToString();
						strArray[1] = row["NM_SALEORG"].ToString();
						break;
					case HelpID.P_MA_SL_SUB: //창고위치
						strArray[0] = row["CD_SL"].ToString();
						strArray[1] = row["NM_SL"].ToString();
						break;
					case HelpID.P_MA_USER_SUB: //사용자
						strArray[0] = row["ID_USER"].ToString();
						strArray[1] = row["NM_USER"].ToString();
						break;
					case HelpID.P_MA_WC_SUB: // 작업장
						strArray[0] = row["CD_WC"].ToString();
						strArray[1] = row["NM_WC"].ToString();
						break;
					case HelpID.P_MA_WH_SUB: // 창고정의
						strArray[0] = row["CD_WH"].ToString();
						strArray[1] = row["NM_WH"].ToString();
						break;
					case HelpID.P_MA_HELP_LIST_SUB: // 도움창정보등록 HELP_ID
						strArray[0] = row["HELP_ID"].ToString();
						strArray[1] = row["HELP_NAME"].ToString();
						break;
					case HelpID.P_MA_AISPOSTH_SUB:
						strArray[0] = row["FG_TP"].ToString();
						strArray[1] = row["NM_TP"].ToString();
						break;
					// The code comes from ACCT_NO and the name from NM_DEPOSIT; GetComboField uses
					// the same pair.
					case HelpID.P_MA_ACCT_LINK_SUB:
					case HelpID.P_MA_ACCT_LINK_SUB1:
						strArray[0] = row["ACCT_NO"].ToString();
						strArray[1] = row["NM_DEPOSIT"].ToString();
						break;
					case HelpID.P_MA_PARTGRP_SUB:
					case HelpID.P_MA_PARTGRP_SUB1:
						strArray[0] = row["CD_PARTGRP"].ToString();
						strArray[1] = row["NM_PARTGRP"].ToString();
						break;
					// Four company ids share this body. GetComboField does not map
					// P_FI_DW_COMPANY_SUB, but it adds P_CA_COMPANY_SUB1. P_WS_C_CMPY_SUB1 reads
					// the same columns in its own case.
					case HelpID.P_MA_COMPANY_SUB:
					case HelpID.P_MA_COMPANY_SUB1:
					case HelpID.P_FI_DW_COMPANY_SUB:
					case HelpID.P_CA_COMPANY_SUB:
						strArray[0] = row["CD_COMPANY"].ToString();
						strArray[1] = row["NM_COMPANY"].ToString();
						break;
					case HelpID.P_MA_PJTGRP_SUB:
					case HelpID.P_MA_PJTGRP_SUB1:
						strArray[0] = row["CD_PJTGRP"].ToString();
						strArray[1] = row["NM_PJTGRP"].ToString();
						break;
					case HelpID.P_MA_LOCATION_SUB:
					case HelpID.P_MA_LOCATION_SUB1:
						strArray[0] = row["CD_LOCATION"].ToString();
						strArray[1] = row["NM_LOCATION"].ToString();
						break;
					// These ids read columns literally named CODE and NAME, so the search table
					// must expose columns with those exact names.
					case HelpID.P_MA_TABLE_SUB:
					case HelpID.P_MA_TABLE_SUB1:
					case HelpID.P_CG_FI_MNGD_SUB:
						strArray[0] = row["CODE"].ToString();			// 코드값
						strArray[1] = row["NAME"].ToString();			// 코드명
						break;
					// This group, the P_FI_ACCTCODE_BUNIT_SUB case, the BAN pair and the
					// P_FI_BANK_SENDACCT pair all read CD_ACCT/NM_ACCT in separate cases, so
					// changing one leaves the others as they are. GetComboField does not map
					// P_FI_ACCTCODE_BUNIT_SUB or P_CA_ACTYPE_SUB.
					case HelpID.P_FI_BANK_FUND_SUB:
					case HelpID.P_FI_ACCTCODE_SUB:
					case HelpID.P_FI_ACCTCODE_NB_SUB:
					case HelpID.P_CA_ACCTCODE_SUB:
					case HelpID.P_CA_ACTYPE_SUB:
						strArray[0] = row["CD_ACCT"].ToString();
						strArray[1] = row["NM_ACCT"].ToString();
						break;
					case HelpID.P_FI_ACCTCODE_BUNIT_SUB:
						strArray[0] = row["CD_ACCT"].ToString();
						strArray[1] = row["NM_ACCT"].ToString();
						break;
					case HelpID.P_FI_ACCTCODE_BAN_SUB:
					case HelpID.P_FI_ACCTCODE_BAN_SUB1:
						strArray[0] = row["CD_ACCT"].ToString();
						strArray[1] = row["NM_ACCT"].ToString();
						break;
					case HelpID.P_FI_ASSET_SUB:
						strArray[0] = row["CD_ASSET"].ToString();
						strArray[1] = row["NM_ASSET"].ToString();
						break;
					// GetComboField maps only P_FI_BGACCT_SUB and its SUB1. A combo bound with
					// either NB variant is assigned nulls.
					case HelpID.P_FI_BGACCT_SUB:
					case HelpID.P_FI_BGACCT_NB_SUB:
					case HelpID.P_FI_BGACCT_NB2_SUB:
					case HelpID.P_FI_BGACCT_SUB1:
						strArray[0] = row["CD_BGACCT"].ToString();
						strArray[1] = row["NM_BGACCT"].ToString();
						break;
					case HelpID.P_FI_BGCODE_SUB:
					case HelpID.P_FI_BGCODE_DEPT_SUB:
					case HelpID.P_FI_BGCODE_DEPT_SUB1:
						strArray[0] = row["CD_BUDGET"].ToString();
						strArray[1] = row["NM_BUDGET"].ToString();
						break;
						
					// One column fills both slots, so the name shown equals the code. The same
					// holds below for P_FI_BILLREC, P_HR_TBINTH_SUB, P_HR_TBRESTH_SUB,
					// P_PR_WO_REG_SUB, P_PR_MPS_SUB, P_PR_MRP_SUB, P_PU_PRNO_SUB, P_CO_CHASU_SUB,
					// P_SU_POH_SUB, P_WC_S_SIZE_UNIT_SUB, P_WC_S_BUILT_SQ_H_SUB and
					// P_WH_B_SUBSPT_NO_SUB.
					case HelpID.P_FI_BILLDEBT_SUB:
					case HelpID.P_FI_BILLDEBT_SUB1:
						strArray[0] = row["NO_BILLDEBT"].ToString();
						strArray[1] = row["NO_BILLDEBT"].ToString();
						break;
					case HelpID.P_FI_BILLREC_SUB:
					case HelpID.P_FI_BILLREC_SUB1:
						strArray[0] = row["NO_BILLREC"].ToString();
						strArray[1] = row["NO_BILLREC"].ToString();
						break;
					case HelpID.P_FI_CARD_SUB:
						strArray[0] = row["NO_CARD"].ToString();
						strArray[1] = row["NM_CARD"].ToString();
						break;
					case HelpID.P_FI_CFLOW_SUB:
						strArray[0] = row["CD_CFLOW"].ToString();
						strArray[1] = row["NM_CFLOW"].ToString();
						break;
					case HelpID.P_FI_DEPOSIT_SUB:
						strArray[0] = row["CD_DEPOSIT"].ToString();
						strArray[1] = row["NM_DEPOSIT"].ToString();
						break;
					case HelpID.P_FI_DPWORK_SUB:
						strArray[0] = row["CD_DPWORK"].ToString();
						strArray[1] = row["NM_DPWORK"].ToString();
						break;
					case HelpID.P_FI_EPNOTE_SUB:
						strArray[0] = row["CD_EPNOTE"].ToString();
						strArray[1] = row["NM_EPNOTE"].ToString();
						break;
					case HelpID.P_FI_FUND_SUB:
						strArray[0] = row["CD_FUND"].ToString();
						strArray[1] = row["NM_FUND"].ToString();
						break;
					case HelpID.P_FI_LOAN_SUB:
					case HelpID.P_FI_LOANS_SUB:
						strArray[0] = row["NO_LOAN"].ToString();
						strArray[1] = row["NM_LOAN"].ToString();
						break;
					case HelpID.P_FI_MNG_SUB:
					case HelpID.P_FI_MNG_SUB_ATYPE:
					case HelpID.P_CA_MNG_SUB:
						strArray[0] = row["CD_MNG"].ToString();
						strArray[1] = row["NM_MNG"].ToString();
						break;
					case HelpID.P_FI_MNGD_SUB:
					case HelpID.P_CA_MNG_D_SUB:
						strArray[0] = row["CD_MNGD"].ToString();
						strArray[1] = row["NM_MNGD"].ToString();
						break;
					case HelpID.P_FI_ALLOCAUNIT_SUB:
						strArray[0] = row["CD_ALLOCAUNIT"].ToString();
						strArray[1] = row["NM_ALLOCAUNIT"].ToString();
						break;
					// The code comes from NO_COMPANY and the name from NM_PARTNER.
					case HelpID.P_FI_PARTNO_SUB:
						strArray[0] = row["NO_COMPANY"].ToString();
						strArray[1] = row["NM_PARTNER"].ToString();
						break;
					case HelpID.P_FI_STNOTE_SUB:
						strArray[0] = row["CD_NOTE"].ToString();
						strArray[1] = row["NM_NOTE"].ToString();
						break;
					// The name comes from PLUS_ACCT_NAME, not an NM_ column.
					case HelpID.P_FI_TAXACCTCODE_SUB:
						strArray[0] = row["ACCT_CODE"].ToString();
						strArray[1] = row["PLUS_ACCT_NAME"].ToString();
						break;
					case HelpID.P_FI_STOCK_SUB:
						strArray[0] = row["NO_STOCK"].ToString();
						strArray[1] = row["NM_STOCK"].ToString();
						break;
					// The code is TP_ASSET and the name NM_UASSET, the same pair GetComboField
					// uses for this id.
					case HelpID.P_FI_TPASSET_SUB:
						strArray[0] = row["TP_ASSET"].ToString();
						strArray[1] = row["NM_UASSET"].ToString();
						break;
					case HelpID.P_FI_BIZPLAN_SUB:
					case HelpID.P_FI_BIZPLAN2_SUB:
					case HelpID.P_FI_BIZPLAN2_SUB1:
						strArray[0] = row["CD_BIZPLAN"].ToString();
						strArray[1] = row["NM_BIZPLAN"].ToString();
						break;
					case HelpID.P_FI_MNGLOCA_SUB:
						strArray[0] = row["CD_MNGLOCA"].ToString();
						strArray[1] = row["NM_MNGLOCA"].ToString();
						break;

					case HelpID.P_FI_CLOSERPT_SUB:
						strArray[0] = row["CD_CLOSERPT"].ToString();
						strArray[1] = row["NM_CLOSERPT"].ToString();
						break;
					case HelpID.P_FI_BANK_SENDACCT_SUB:
					case HelpID.P_FI_BANK_SENDACCT_SUB1:
						strArray[0] = row["CD_ACCT"].ToString();
						strArray[1] = row["NM_ACCT"].ToString();
						break;
					case HelpID.P_FI_ACGRP_SUB:
					case HelpID.P_FI_ACGRP_SUB1:
					case HelpID.P_CA_ACGRP_SUB:
					case HelpID.P_CA_ACGRP_SUB1:
						strArray[0] = row["CD_ACGRP"].ToString();
						strArray[1] = row["NM_ACGRP"].ToString();
						break;
					case HelpID.P_FI_LGBGT_SUB:
					case HelpID.P_FI_LGBGT_SUB1:
						strArray[0] = row["CD_BGT"].ToString();
						strArray[1] = row["NM_BGT"].ToString();
						break;
					case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:
					case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT:
						strArray[0] = row["CD_BGACCT"].ToString();
						strArray[1] = row["NM_BGACCT"].ToString();
						break;
					case HelpID.P_FI_BIZCODEJO2_SUB_BIZPLAN:
					case HelpID.P_FI_BIZCODEJO2_SUB1_BIZPLAN:
						strArray[0] = row["CD_BIZPLAN"].ToString();
						strArray[1] = row["NM_BIZPLAN"].ToString();
						break;
					case HelpID.P_FI_LEAD_SUB:
						strArray[0] = row["NO_LEAD"].ToString();
						strArray[1] = row["NM_LEAD"].ToString();
						break;
					case HelpID.P_FI_SBUSINESS_SUB:
						strArray[0] = row["BUSINESS_CD"].ToString();
						strArray[1] = row["BUSINESS_NM4"].ToString();
						break;
					case HelpID.P_HR_FAMILY_SUB:
						strArray[0] = row["NO_SEQ"].ToString();
						strArray[1] = row["CD_RELANM"].ToString();
						break;
					case HelpID.P_HR_HUANCODE_SUB:
						strArray[0] = row["CD_ANCODE"].ToString();
						strArray[1] = row["NM_ANCODE"].ToString();
						break;
					case HelpID.P_HR_HUDCODE_SUB:
						strArray[0] = row["CD_DISCIP"].ToString();
						strArray[1] = row["NM_DISCIP"].ToString();
						break;
					case HelpID.P_HR_HUEDUCODE_SUB:
					case HelpID.P_HR_HUEDUCODE2_SUB:
						strArray[0] = row["CD_EDU"].ToString();
						strArray[1] = row["NM_EDU"].ToString();
						break;
					case HelpID.P_HR_HUMBASIC_SUB:
						strArray[0] = row["CD_MERIT"].ToString();
						strArray[1] = row["NM_MERIT"].ToString();
						break;
					case HelpID.P_HR_HUPCODE_SUB:
						strArray[0] = row["CD_PRIZE"].ToString();
						strArray[1] = row["NM_PRIZE"].ToString();
						break;
					case HelpID.P_HR_PCODE_SUB:
					case HelpID.P_HR_RCODE_SUB:
						strArray[0] = row["CD_PAYDEDUCT"].ToString();
						strArray[1] = row["NM_PAYDEDUCT"].ToString();
						break;
					// This id reads the generic CODE and NAME columns. The HLTAXCODE pair below
					// uses CODE with WNAME instead.
					case HelpID.P_HR_UST_SUB1:
						strArray[0] = row["CODE"].ToString();
						strArray[1] = row["NAME"].ToString();
						break;
					case HelpID.P_HR_WCODE_SUB:
					case HelpID.P_HR_WCODE_SUB1:
						strArray[0] = row["CD_WCODE"].ToString();
						strArray[1] = row["NM_WCODE"].ToString();
						break;
					case HelpID.P_HR_WTMCODE_SUB:
						strArray[0] = row["CD_TMCODE"].ToString();
						strArray[1] = row["NM_TMCODE"].ToString();
						break;
					case HelpID.P_HR_WTETC_SUB:
					case HelpID.P_HR_WTETC_SUB1:
						strArray[0] = row["CD_ETC"].ToString();
						strArray[1] = row["NM_ETC"].ToString();
						break;
					case HelpID.P_HR_WTBIZ_SUB:
					case HelpID.P_HR_WTBIZ_SUB1:
						strArray[0] = row["CD_BIZ"].ToString();
						strArray[1] = row["NM_BIZ"].ToString();
						break;
					case HelpID.P_HR_TBINTH_SUB:
						strArray[0] = row["NO_SERIAL"].ToString();
						strArray[1] = row["NO_SERIAL"].ToString();
						break;
					case HelpID.P_HR_TBRESTH_SUB:
						strArray[0] = row["NO_SERIAL"].ToString();
						strArray[1] = row["NO_SERIAL"].ToString();
						break;
					case HelpID.P_HR_PCALCCODE_SUB:
						strArray[0] = row["CD_CALCCODE"].ToString();
						strArray[1] = row["NM_CALCCODE"].ToString();
						break;
					// Here, and in several cases below, the name slot holds a column not prefixed
					// NM_, such as CD_CLASS, AM_INS, AM_ANNU or DC_KPI. Its content is shown as
					// the name as it stands.
					case HelpID.P_HR_PSACLASS_SUB:
						strArray[0] = row["CD_DUTY_STEP"].ToString();
						strArray[1] = row["CD_CLASS"].ToString();
						break;
					case HelpID.P_HR_ICHART_SUB:
						strArray[0] = row["GRD_INS"].ToString();
						strArray[1] = row["AM_INS"].ToString();
						break;
					case HelpID.P_HR_ICHSRT_SUB:
						strArray[0] = row["GRD_ANNU"].ToString();
						strArray[1] = row["AM_ANNU"].ToString();
						break;
					case HelpID.P_HR_HUMQ_SUB:
						strArray[0] = row["CD_QUEST"].ToString();
						strArray[1] = row["NM_QUEST"].ToString();
						break;
					case HelpID.P_HR_HUMVC_KIPI_SUB:
						strArray[0] = row["CD_POOL"].ToString();
						strArray[1] = row["DC_KPI"].ToString();
						break;
					case HelpID.P_HR_HUVALU_SUB:
						strArray[0] = row["CD_VALU"].ToString();
						strArray[1] = row["NM_VALU"].ToString();
						break;
					case HelpID.P_HR_PLENDCODE_SUB:
					case HelpID.P_HR_PLENDCODE_SUB1:
						strArray[0] = row["CD_LEND"].ToString();
						strArray[1] = row["NM_LEND"].ToString();
						break;
					case HelpID.P_HR_WBTP_DSEC_SUB:
						strArray[0] = row["CD_TIME"].ToString();
						strArray[1] = row["NM_TIME"].ToString();
						break;
					case HelpID.P_HR_HUDSE_SUB:
					case HelpID.P_HR_HUDSE_SUB1:
						strArray[0] = row["NO_SEQ"].ToString();
						strArray[1] = row["NM_EMP"].ToString();
						break;
					// The code comes from CODE and the name from WNAME, matching GetComboField.
					case HelpID.P_HR_HLTAXCODE_SUB:
					case HelpID.P_HR_HLTAXCODE_SUB1:
						strArray[0] = row["CODE"].ToString();
						strArray[1] = row["WNAME"].ToString();
						break;
					// The code comes from SPFM_CD and the name from CTD_NM; GetComboField maps
					// this id to the same pair.
					case HelpID.P_HR_DEPENDENT_SUB:
						strArray[0] = row["SPFM_CD"].ToString();
						strArray[1] = row["CTD_NM"].ToString();
						break;
					case HelpID.P_PR_CFG_PLANT_SUB:
						strArray[0] = row["NO_SFT"].ToString();
						strArray[1] = row["NM_SFT"].ToString();
						break;
					case HelpID.P_PR_EXCODE_SUB:
						strArray[0] = row["CD_EX"].ToString();
						strArray[1] = row["NM_EX"].ToString();
						break;
					case HelpID.P_PR_ROUT_SUB:
						strArray[0] = row["CD_OP"].ToString();
						strArray[1] = row["NM_OP"].ToString();
						break;
					case HelpID.P_PR_WO_REG_SUB:
						strArray[0] = row["NO_WO"].ToString();
						strArray[1] = row["NO_WO"].ToString();
						break;
					case HelpID.P_PR_RSRC_SUB:
						strArray[0] = row["CD_RSRC"].ToString();
						strArray[1] = row["NM_RSRC"].ToString();
						break;
					case HelpID.P_PR_MPS_SUB:
						strArray[0] = row["NO_MPS"].ToString();
						strArray[1] = row["NO_MPS"].ToString();
						break;
					case HelpID.P_PR_PACK_SUB:
						strArray[0] = row["CD_PACK"].ToString();
						strArray[1] = row["NM_PACK"].ToString();
						break;
					// The code comes from CD_PLANITEM, while the name comes from NM_ITEM.
					case HelpID.P_PR_MOTHER_ITEM_SUB:
						strArray[0] = row["CD_PLANITEM"].ToString();
						strArray[1] = row["NM_ITEM"].ToString();
						break;
					case HelpID.P_PR_MRP_SUB:
						strArray[0] = row["NO_MRP"].ToString();
						strArray[1] = row["NO_MRP"].ToString();
						break;
					case HelpID.P_SA_GRPCREDIT_SUB:
						strArray[0] = row["GRP_CREDIT"].ToString();
						strArray[1] = row["NM_CREDIT"].ToString();
						break;
					case HelpID.P_PR_TPWO_SUB:
					case HelpID.P_PR_TPWO_SUB1:
						strArray[0] = row["TP_WO"].ToString();
						strArray[1] = row["NM_TP_WO"].ToString();
						break;
					// The code is CD_WCOP and the name NM_OP, the same name column P_PR_ROUT_SUB
					// uses with CD_OP as its code.
					case HelpID.P_PR_WCOP_SUB:
					case HelpID.P_PR_WCOP_SUB1:
						strArray[0] = row["CD_WCOP"].ToString();
						strArray[1] = row["NM_OP"].ToString();
						break;
					case HelpID.P_PE_JIG_SUB:
						strArray[0] = row["CD_JIG"].ToString();
						strArray[1] = row["NM_JIG"].ToString();
						break;
					case HelpID.P_PE_EQUIP_SUB:
					case HelpID.P_WC_S_EQUIP_SUB:
						strArray[0] = row["CD_EQUIP"].ToString();
						strArray[1] = row["NM_EQUIP"].ToString();
						break;
					case HelpID.P_QU_PARTNER_SUB:
						strArray[0] = row["CD_QC_PARTNER"].ToString();
						strArray[1] = row["NM_QC_PARTNER"].ToString();
						break;
					case HelpID.P_PU_EJTP_SUB:
					case HelpID.P_PU_EJTP_SUB1:
						strArray[0] = row["CD_QTIOTP"].ToString();
						strArray[1] = row["NM_QTIOTP"].ToString();
						break;
					case HelpID.P_PU_TPPO_SUB:
					case HelpID.P_PU_TPPO_SUB1:
						strArray[0] = row["CD_TPPO"].ToString();
						strArray[1] = row["NM_TPPO"].ToString();
						break;
					case HelpID.P_PU_PRNO_SUB:
						strArray[0] = row["NO_PR"].ToString();
						strArray[1] = row["NO_PR"].ToString();
						break;
					case HelpID.P_SA_TPSO_SUB:
						strArray[0] = row["TP_SO"].ToString();
						strArray[1] = row["NM_SO"].ToString();
						break;
					// The column pair depends on Global.MainFrame.ServerKeyCommon, which is read
					// on every call. Under "HKCOS" the row must carry WMS1 and WMS3; under any
					// other key it must carry CD_TPPTR and NM_TPPTR. GetComboField has no case for
					// this id.
					case HelpID.P_SA_TPPTR_SUB:
						switch (Global.MainFrame.ServerKeyCommon)
						{
							// A C# switch on a string compares exactly and is case-sensitive; a
							// null key falls to default.
							case "HKCOS":
								strArray[0] = row["WMS1"].ToString();
								strArray[1] = row["WMS3"].ToString();
								break;
							default:
								strArray[0] = row["CD_TPPTR"].ToString();
								strArray[1] = row["NM_TPPTR"].ToString();
								break;
						}
						// This break ends the outer case. The breaks inside only leave the inner
						// switch, and without this one the compiler rejects the fall-through.
						break;
					case HelpID.P_SA_PROJECT_SUB:
						strArray[0] = row["NO_PROJECT"].ToString();
						strArray[1] = row["NM_PROJECT"].ToString();
						break;
					// Reads the same columns as P_SA_PROJECT_SUB above. GetComboField maps only
					// P_SA_PROJECT_SUB and its SUB1.
					case HelpID.P_SA_PJT_SUB:
						strArray[0] = row["NO_PROJECT"].ToString();
						strArray[1] = row["NM_PROJECT"].ToString();
						break;
					case HelpID.P_CO_COOP_SUB:
					case HelpID.P_WC_C_COOPER_MAIN_SUB:
					case HelpID.P_WC_G_EQUIP_COOPER_SUB:
						strArray[0] = row["CD_COOP"].ToString();
						strArray[1] = row["NM_COOP"].ToString();
						break;
					case HelpID.P_CO_COPATH_SUB:
						strArray[0] = row["CD_COPATH"].ToString();
						strArray[1] = row["NM_COPATH"].ToString();
						break;
					case HelpID.P_CO_CHASU_SUB:
						strArray[0] = row["NO_CHASU"].ToString();
						strArray[1] = row["NO_CHASU"].ToString();
						break;
					case HelpID.P_SU_POH_SUB:
						strArray[0] = row["NO_PO"].ToString();
						strArray[1] = row["NO_PO"].ToString();
						break;
					case HelpID.P_SU_TP_SUB:
						strArray[0] = row["CD_TP"].ToString();
						strArray[1] = row["NM_TP"].ToString();
						break;
					case HelpID.P_EC_SPITEM_SUB:
					case HelpID.P_EC_SPITEM_SUB1:
						strArray[0] = row["CD_SPITEM"].ToString();
						strArray[1] = row["NM_SPITEM"].ToString();
						break;
					// Only P_WC_S_CONST_SUB is handled here, while GetComboField handles only
					// P_WC_S_CONST_SUB1. Each path returns nulls for the id the other one handles.
					case HelpID.P_WC_S_CONST_SUB:
						strArray[0] = row["CD_CNST"].ToString();
						strArray[1] = row["NM_CNST"].ToString();
						break;
					case HelpID.P_WC_S_CNST_SP_SUB:
						strArray[0] = row["CD_CNST_SP"].ToString();
						strArray[1] = row["NM_CNST_SP"].ToString();
						break;
					case HelpID.P_WC_S_SIZE_UNIT_SUB:
						strArray[0] = row["CD_SIZE"].ToString();
						strArray[1] = row["CD_SIZE"].ToString();
						break;
					case HelpID.P_WC_S_ST_CNST_H_SUB:
						strArray[0] = row["CD_ST_CNST"].ToString();
						strArray[1] = row["NM_ST_CNST"].ToString();
						break;
					case HelpID.P_WC_S_CNST_PD_SUB:
						strArray[0] = row["CD_CNST_PD"].ToString();
						strArray[1] = row["NM_CNST_PD"].ToString();
						break;
					case HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
						strArray[0] = row["CD_DVD_TYPE"].ToString();
						strArray[1] = row["NM_DVD_TYPE"].ToString();
						break;
					case HelpID.P_WC_S_PART_CNST_SUB:
						strArray[0] = row["CD_PART_CNST"].ToString();
						strArray[1] = row["NM_PART_CNST"].ToString();
						break;
					case HelpID.P_WC_S_OCCU_SUB:
						strArray[0] = row["CD_OCCU"].ToString();
						strArray[1] = row["NM_OCCU"].ToString();
						break;
					case HelpID.P_WC_G_LABOR_WP_SUB:
						strArray[0] = row["CD_WORK_PART"].ToString();
						strArray[1] = row["NM_WORK_PART"].ToString();
						break;
					case HelpID.P_WC_T_TRAINEE_ACCT_SUB:
						strArray[0] = row["CD_MNG"].ToString();
						strArray[1] = row["NM_MNG"].ToString();
						break;
					case HelpID.P_WC_G_LABOR_MASTER_SUB:
						strArray[0] = row["NO_LABOR"].ToString();
						strArray[1] = row["NM_LABOR"].ToString();
						break;
					// These three ids read the same NO_EMP/NM_KOR pair as the employee group
					// above. GetComboField maps none of them.
					case HelpID.P_WC_S_SITE_STAFF_SUB:
					case HelpID.P_WC_S_EMP_SUB:
					case HelpID.P_CG_EMP_SUB:
						strArray[0] = row["NO_EMP"].ToString();
						strArray[1] = row["NM_KOR"].ToString();
						break;
					case HelpID.P_WC_S_BUILT_SQ_H_SUB:
						strArray[0] = row["SQ_BUILT"].ToString();
						strArray[1] = row["SQ_BUILT"].ToString();
						break;
					case HelpID.P_WC_S_TRADE_PATTERN_H_SUB:
						strArray[0] = row["CD_CM02007"].ToString();
						strArray[1] = row["CD_COST_TRADE"].ToString();
						break;
					case HelpID.P_WC_S_DEPT_SUB:
					case HelpID.P_CG_DEPT_SUB:
						strArray[0] = row["CD_DEPT"].ToString();
						strArray[1] = row["NM_DEPT"].ToString();
						break;
					case HelpID.P_WC_O_CORD_H_SUB:
						strArray[0] = row["NO_CORD"].ToString();
						strArray[1] = row["NM_CORD"].ToString();
						break;
					case HelpID.P_WC_B_COLLBUDGET_SUB:
						strArray[0] = row["CD_CSTR"].ToString();
						strArray[1] = row["NM_CSTR"].ToString();
						break;
					case HelpID.P_WC_F_PENDING_PARTNER_SUB:
						strArray[0] = row["CD_PARTNER"].ToString();
						strArray[1] = row["NM_PARTNER"].ToString();
						break;
					case HelpID.P_WH_S_HOUS_SUB:
						strArray[0] = row["HOUS_CD"].ToString();
						strArray[1] = row["HOUS_NM"].ToString();
						break;
					case HelpID.P_WH_P_PYONG_INFO_SUB:
						strArray[0] = row["OBJ_CD"].ToString();
						strArray[1] = row["OBJ_NM"].ToString();
						break;
					case HelpID.P_WH_P_PROM_INFO_SUB:
						strArray[0] = row["PROM_CD"].ToString();
						strArray[1] = row["PROM_NM"].ToString();
						break;
					// Both slots take key columns, APT_KEY and APT_KEY2; no NM_ column is read.
					case HelpID.P_WH_P_DONG_INFO_SUB:
						strArray[0] = row["APT_KEY"].ToString();
						strArray[1] = row["APT_KEY2"].ToString();
						break;
					case HelpID.P_WH_C_CUSTOMER_SUB:
						strArray[0] = row["CONTR_ID"].ToString();
						strArray[1] = row["CONTR_NM"].ToString();
						break;
					case HelpID.P_WH_S_SERVICE_ITEM_SUB:
						strArray[0] = row["ITEM_CD"].ToString();
						strArray[1] = row["ITEM_NM"].ToString();
						break;
					case HelpID.P_WH_B_SUBSCRIPT_RANK_SUB:
						strArray[0] = row["RANK_CD"].ToString();
						strArray[1] = row["RANK_NM"].ToString();
						break;
					case HelpID.P_WH_B_SUBSPT_NO_SUB:
						strArray[0] = row["SUBSPT_NO"].ToString();
						strArray[1] = row["SUBSPT_NO"].ToString();
						break;
					case HelpID.P_WH_A_ACCOUNT_SUB:
						strArray[0] = row["CD_SYSDEF"].ToString();
						strArray[1] = row["NM_SYSDEF"].ToString();
						break;
					case HelpID.P_WH_S_ACCEPT_SUB:
						strArray[0] = row["ACCEPT_CD"].ToString();
						strArray[1] = row["ACCEPT_NM"].ToString();
						break;
					case HelpID.P_WM_C_COOPER_MAIN_SUB:
					case HelpID.P_WM_C_COOPER_EXECUTE_SUB:
						strArray[0] = row["CD_COOP"].ToString();
						strArray[1] = row["NM_COOP"].ToString();
						break;
					case HelpID.P_WM_E_SITE_SUB:
					case HelpID.P_WC_S_SITEAUTH_SUB:
						strArray[0] = row["CD_SITE"].ToString();
						strArray[1] = row["NM_SITE"].ToString();
						break;
					case HelpID.P_WS_S_ORDER_SUB:
						strArray[0] = row["ID_ORDER"].ToString();
						strArray[1] = row["NM_ORDER"].ToString();
						break;
					case HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:
						strArray[0] = row["CD_OPEN_AUTH"].ToString();
						strArray[1] = row["NM_OPEN_AUTH"].ToString();
						break;
					case HelpID.P_WS_S_ALLIED_CMPY_SUB:
						strArray[0] = row["CD_ALLIED_CMPY"].ToString();
						strArray[1] = row["NM_ALLIED_CMPY"].ToString();
						break;
					// The code CD_PRJT is paired with NM_CNST_ORG as the name.
					case HelpID.P_WS_C_CONTR_SUB:
						strArray[0] = row["CD_PRJT"].ToString();
						strArray[1] = row["NM_CNST_ORG"].ToString();
						break;
					case HelpID.P_WS_C_CMPY_SUB1:
						strArray[0] = row["CD_COMPANY"].ToString();
						strArray[1] = row["NM_COMPANY"].ToString();
						break;
					// The code is NO_CONTR and the name slot takes SQ_CONTR.
					case HelpID.P_WS_C_CONTR_SUB1:
						strArray[0] = row["NO_CONTR"].ToString();
						strArray[1] = row["SQ_CONTR"].ToString();
						break;
					case HelpID.P_CG_F_RSLT_TYPE_SUB:
						strArray[0] = row["ID_RSLT_TYPE"].ToString();
						strArray[1] = row["NM_RSLT_TYPE"].ToString();
						break;
					case HelpID.P_CG_F_RSLT_ITEM_SUB:
					case HelpID.P_CG_F_RSLT_TYPE_SUB1:
						strArray[0] = row["CD_RSLT_ITEM"].ToString();
						strArray[1] = row["NM_RSLT_ITEM"].ToString();
						break;
					// These ids pair CD_DONG with NM_SHORT. P_CG_S_CUSTLRG_SUB further down pairs
					// CD_DONG with CD_BLD instead.
					case HelpID.P_CG_Z_DONG_SUB:
					case HelpID.P_CG_S_CUSTLRG_SUB1:
						strArray[0] = row["CD_DONG"].ToString();
						strArray[1] = row["NM_SHORT"].ToString();
						break;
					case HelpID.P_CG_Z_BLD_SUB:
					case HelpID.P_CG_S_CUSTLRG_SUB2:
						strArray[0] = row["CD_BLD"].ToString();
						strArray[1] = row["NM_BLD"].ToString();
						break;
					case HelpID.P_CG_S_CNTR_SUB:
						strArray[0] = row["ID_CNTR"].ToString();
						strArray[1] = row["NM_CNTR"].ToString();
						break;
					case HelpID.P_CG_B_USE_SUB:
						strArray[0] = row["CD_USE"].ToString();
						strArray[1] = row["NM_USE"].ToString();
						break;
					case HelpID.P_CG_Z_SUSE_SUB:
						strArray[0] = row["CD_S_USE"].ToString();
						strArray[1] = row["NM_S_USE"].ToString();
						break;
					case HelpID.P_CG_S_APP_SUB:
						strArray[0] = row["ID_APP"].ToString();
						strArray[1] = row["APP_TITLE"].ToString();
						break;
					case HelpID.P_CG_S_SECT_SUB:
						strArray[0] = row["ID_SECT"].ToString();
						strArray[1] = row["NM_SECT"].ToString();
						break;
					case HelpID.P_CG_S_MOSECT_SUB:
						strArray[0] = row["ID_MOSECT"].ToString();
						strArray[1] = row["NM_MOSECT"].ToString();
						break;
					case HelpID.P_CG_S_DMDCUST_SUB:
						strArray[0] = row["SEQ_DMDCUST"].ToString();
						strArray[1] = row["NM_DMDCUST"].ToString();
						break;
					case HelpID.P_CG_S_MACHSALE_SUB:
						strArray[0] = row["ID_MACHSALE"].ToString();
						strArray[1] = row["CNTR_PLC"].ToString();
						break;
					case HelpID.P_CG_S_CUSTLRG_SUB:
						strArray[0] = row["CD_DONG"].ToString();
						strArray[1] = row["CD_BLD"].ToString();
						break;
					case HelpID.P_CG_Z_BANK_SUB:
						strArray[0] = row["CD_BANK"].ToString();
						strArray[1] = row["NM_BANK"].ToString();
						break;
					case HelpID.P_CG_F_COM_SUB:
					case HelpID.P_CG_F_COM_SUB1:
						strArray[0] = row["CD_COM"].ToString();
						strArray[1] = row["NM_COM"].ToString();
						break;
					case HelpID.P_CG_F_PIPE_LOAD_SUB:
						strArray[0] = row["ID_PIPE_LOAD"].ToString();
						strArray[1] = row["NM_PIPE_LOAD"].ToString();
						break;
					case HelpID.P_CG_C_GM_SUB:
						strArray[0] = row["NO_GM"].ToString();
						strArray[1] = row["NM_GM"].ToString();
						break;
					case HelpID.P_CG_B_SALECD_SUB:
						strArray[0] = row["CD_SALE"].ToString();
						strArray[1] = row["NM_SALE"].ToString();
						break;
					case HelpID.P_CG_B_CHGUNIT_SUB:
						strArray[0] = row["GB_GM"].ToString();
						strArray[1] = row["GB_GM_NM"].ToString();
						break;
					case HelpID.P_CG_C_UNIFY_SUB:
						strArray[0] = row["NO_CUST_RPR"].ToString();
						strArray[1] = row["NM_CUST"].ToString();
						break;
					case HelpID.P_CG_C_CHARG_SUB:
						strArray[0] = row["CD_AREA"].ToString();
						strArray[1] = row["NM_AREA"].ToString();
						break;
					case HelpID.P_CG_M_INH_SUB:
						strArray[0] = row["NO_IN"].ToString();
						strArray[1] = row["NM_NO_IN"].ToString();
						break;
					case HelpID.P_CG_D_DESIGN_SUB:
						strArray[0] = row["ID_DESIGN"].ToString();
						strArray[1] = row["NM_DESIGN"].ToString();
						break;
					case HelpID.P_CG_B_JRIN_SUB:
						strArray[0] = row["NO_JRIN"].ToString();
						strArray[1] = row["REMARK"].ToString();
						break;
					case HelpID.P_CG_M_OUTH_SUB:
						strArray[0] = row["NO_OUT"].ToString();
						strArray[1] = row["NM_GB_OUT"].ToString();
						break;
					case HelpID.P_CG_C_CIVILCD_SUB:
						strArray[0] = row["CD_CIVIL"].ToString();
						strArray[1] = row["NM_CIVIL"].ToString();
						break;
					case HelpID.P_CG_D_DIGREW_SUB:
						strArray[0] = row["NO_DIG_REW"].ToString();
						strArray[1] = row["NM_DIG_REW"].ToString();
						break;
					case HelpID.P_CG_D_CONST_SUB:
						strArray[0] = row["ID_CONST"].ToString();
						strArray[1] = row["NM_CONST"].ToString();
						break;
					// All eight ids read CD_SYSDEF/NM_SYSDEF; GetComboField maps none of them.
					case HelpID.P_CG_CODEDTL_SUB:
					case HelpID.P_CG_U_CREATECOM_SUB:
					case HelpID.P_CG_U_MODEL_SUB:
					case HelpID.P_CG_U_VCCREATE_SUB:
					case HelpID.P_CG_U_ASCOMPANY_SUB:
					case HelpID.P_CG_U_GMRANK_SUB:
					case HelpID.P_CG_U_CD_MAKER_SUB:
					case HelpID.P_CG_CODEDTL_SUB2:
						strArray[0] = row["CD_SYSDEF"].ToString();
						strArray[1] = row["NM_SYSDEF"].ToString();
						break;
					case HelpID.P_CG_B_ATREQ_SUB:
						strArray[0] = row["NO_ATIO"].ToString();
						strArray[1] = row["NM_IN_FILE"].ToString();
						break;
					case HelpID.P_CG_B_ATACC_SUB:
					case HelpID.P_CG_B_ATCARD_SUB:
						strArray[0] = row["NO_ATIO"].ToString();
						strArray[1] = row["NM_ATIO"].ToString();
						break;
					// The code ID_FCEQ_MSTR is paired with NM_FCLT_MSTR. P_CG_F_FCEQ_MSTR_SUB1
					// below pairs the same code with NM_FCEQ_MSTR, so the two need tables with
					// different name columns.
					case HelpID.P_CG_F_FCEQ_MSTR_SUB:
					case HelpID.P_CG_F_FCEQ_MSTR_SUB2:
					case HelpID.P_CG_F_FCEQ_MSTR_SUB3:
						strArray[0] = row["ID_FCEQ_MSTR"].ToString();
						strArray[1] = row["NM_FCLT_MSTR"].ToString();
						break;
					case HelpID.P_CG_F_INSP_SUB1:
						strArray[0] = row["ID_INSP"].ToString();
						strArray[1] = row["NM_INSP"].ToString();
						break;
					case HelpID.P_CG_F_FCLT_TYPE_SUB:
						strArray[0] = row["ID_FCLT_TYPE"].ToString();
						strArray[1] = row["NM_FCLT_TYPE"].ToString();
						break;
					// The code slot holds ID_INSP_TYPE and the name slot holds ID_INSP. In
					// P_CG_F_INSP_SUB1 above, ID_INSP is the code instead.
					case HelpID.P_CG_F_INSP_SUB2:
						strArray[0] = row["ID_INSP_TYPE"].ToString();
						strArray[1] = row["ID_INSP"].ToString();
						break;
					case HelpID.P_CG_F_FCEQ_MSTR_SUB1:
						strArray[0] = row["ID_FCEQ_MSTR"].ToString();
						strArray[1] = row["NM_FCEQ_MSTR"].ToString();
						break;
					case HelpID.P_CG_F_FRAG_SUB:
						strArray[0] = row["ID_FRAG"].ToString();
						strArray[1] = row["NM_FRAG"].ToString();
						break;
					case HelpID.P_CG_F_SAFE_WORK_SUB:
						strArray[0] = row["ID_SAFE_WORK"].ToString();
						strArray[1] = row["KD_WORK"].ToString();
						break;
					case HelpID.P_CG_F_INSP_ITEM_SUB:
						strArray[0] = row["ID_INSP_TYPE"].ToString();
						strArray[1] = row["CD_INSP_ITEM"].ToString();
						break;
					// Reads CD_FCLT_BLD and NM_FCLT_BLD, not the ID_USER/NM_USER pair of
					// P_MA_USER_SUB.
					case HelpID.P_CG_U_USER_SUB:
						strArray[0] = row["CD_FCLT_BLD"].ToString();
						strArray[1] = row["NM_FCLT_BLD"].ToString();
						break;
					case HelpID.P_CG_C_GM_SUB1:
						strArray[0] = row["CD_MAKER"].ToString();
						strArray[1] = row["NM_MAKER"].ToString();
						break;
					case HelpID.P_CG_C_GM_SUB2:
						strArray[0] = row["CD_VCMODEL"].ToString();
						strArray[1] = row["NM_VCMODEL"].ToString();
						break;
					case HelpID.P_CG_C_GM_SUB3:
						strArray[0] = row["CD_MAKER_VC"].ToString();
						strArray[1] = row["NM_MAKER_VC"].ToString();
						break;
					case HelpID.P_CG_C_GM_SUB4:
						strArray[0] = row["CD_AS_CO"].ToString();
						strArray[1] = row["NM_AS_CO"].ToString();
						break;
					case HelpID.P_CG_F_ORG_SUB:
						strArray[0] = row["CD_ORG"].ToString();
						strArray[1] = row["NM_ORG"].ToString();
						break;
					// The name comes from DSCR_LOCA.
					case HelpID.P_CG_F_PIPE_SUB:
						strArray[0] = row["ID_PIPE"].ToString();
						strArray[1] = row["DSCR_LOCA"].ToString();
						break;
					case HelpID.P_CG_C_SUPP_ACC_SUB:
						strArray[0] = row["NO_SUPP_ACC"].ToString();
						strArray[1] = row["NM_SUPP_ACC"].ToString();
						break;
					case HelpID.P_CG_BM_ITEMD_SUB:
					case HelpID.P_CG_BM_ITEMD_SUB1:
					case HelpID.P_CG_M_ITEM_SUB:
						strArray[0] = row["CD_ITEM"].ToString();
						strArray[1] = row["NM_ITEM"].ToString();
						break;
					// GetComboField also maps P_CA_FILE_SUB, P_CA_TRANS_FILE_SUB and
					// P_CA_NOTES_FILE_SUB1, none of which has a case here.
					case HelpID.P_CA_FILE_SUB1:
					case HelpID.P_CA_TRANS_FILE_SUB1:
					case HelpID.P_CA_NOTES_FILE_SUB:
						strArray[0] = row["FILE_ID"].ToString();
						strArray[1] = row["FILE_KR_NAME"].ToString();
						break;
					case HelpID.P_CA_INTR_TP_SUB:
						strArray[0] = row["COMP_ACCT"].ToString();
						strArray[1] = row["NM_ACCT"].ToString();
						break;
					case HelpID.P_CA_FWC_COMP_UNION_SUB:
						strArray[0] = row["COMP_ACCT_CODE"].ToString();
						strArray[1] = row["COMP_ACCT_NAME"].ToString();
						break;
					case HelpID.P_CA_FWC_BIZ_NO_SUB:
					case HelpID.P_CA_FWC_PARTNER_SUB:
						strArray[0] = row["BIZ_NUM"].ToString();
						strArray[1] = row["BIZ_NAME"].ToString();
						break;
					case HelpID.P_CA_FWC_CURRENCY_SUB:
						strArray[0] = row["CURRENCY_CODE"].ToString();
						strArray[1] = row["CURRENCY_KR_NAME"].ToString();
						break;
					case HelpID.P_CA_FWC_COMP_PROD_SUB:
						strArray[0] = row["COMP_PROD_CODE"].ToString();
						strArray[1] = row["COMP_PROD_NAME"].ToString();
						break;
					case HelpID.P_CA_FWC_INCREMENT_SUB:
						strArray[0] = row["INCREMENT_CODE"].ToString();
						strArray[1] = row["INCREMENT_NAME"].ToString();
						break;
					case HelpID.P_CA_EXCHANGE_SUB:
						strArray[0] = row["CD_SYSDEF"].ToString();
						strArray[1] = row["NM_SYSDEF"].ToString();
						break;
				}
			}
			// Slots the switch did not set stay null. The CodeTextBox overload of ReSetSearchData
			// writes them straight into the control.
			return strArray;
		}

		/// <summary>
		/// Fills a CodeTextBox from the first selected row. Unlike the DropDownComboBox overload,
		/// it does not test rows for null or empty, so at least one row is required. It calls the
		/// HelpID overload of GetCodeValue directly. The P_USER column names in param are therefore
		/// not consulted, and a P_USER id matches no case and sets both properties to null.
		/// </summary>
		private static void ReSetSearchData(HelpParam param, DataRow[] rows, CodeTextBox box)
		{
			string[] codeValue = GetCodeValue(param.HelpID, rows[0]);
			// Both properties come from the same array, so the value and the name always describe
			// the same row.
			box.CodeValue = codeValue[0];
			box.CodeName = codeValue[1];
		}

		/// <summary>
		/// Rebinds a DropDownComboBox to the table behind the selected rows. The old binding is
		/// torn down first. Then, if rows are present, the new table and its value and display
		/// columns are set.
		/// </summary>
		private static void ReSetSearchData(HelpParam param, DataRow[] rows, DropDownComboBox combo)
		{
			// When the combo is already bound, its table is emptied, the binding dropped and the
			// text cleared, so no earlier list survives a new search, even one that returns no
			// rows. The cast requires the existing DataSource to be a DataTable; any other source
			// type throws InvalidCastException.
			if (combo.DataSource != null)
			{
				((DataTable)combo.DataSource).Rows.Clear();
				combo.DataSource = null;
				combo.Text = "";
			}

			// Null or empty rows leave the combo unbound and blank after the teardown above, with
			// no exception.
			if (rows == null || rows.Length == 0)
				return;

			// Binds the whole table that owns rows[0], not just the rows array. If the search
			// table has 10 rows and 2 are passed, the list still shows all 10. Rows from other
			// tables are ignored.
			combo.DataSource = rows[0].Table;

			// For P_USER the column names come from param, matching the P_USER branch of the
			// HelpParam overload of GetCodeValue.
			if (param.HelpID == HelpID.P_USER)
			{
				combo.ValueMember = param.UserCodeValue;
				combo.DisplayMember = param.UserCodeName;
			}
			else
			{
				// For an id GetComboField does not cover, both members are assigned null. The
				// names it returns must be columns of the table bound just above.
				string[] comboField = GetComboField(param.HelpID);
				combo.ValueMember = comboField[0];
				combo.DisplayMember = comboField[1];
			}
		}

		/// <summary>
		/// Returns column names, not values: index 0 for ValueMember and index 1 for DisplayMember.
		/// Many groups pair an id with its SUB1 variant, which GetCodeValue often lacks. An unknown
		/// id returns two nulls. Example: P_MA_DEPT_SUB1 gives {"CD_DEPT", "NM_DEPT"}, while
		/// GetCodeValue for the same id gives {null, null}.
		/// </summary>
		public static string[] GetComboField(HelpID helpID)
		{
			string[] strArray = new string[2];
			switch (helpID)
			{
				// This pair uses the same partner columns as the P_MA_PARTNER pair below.
				case HelpID.P_MA_BANK_SUB:
				case HelpID.P_MA_BANK_SUB1:
					strArray[0] = "CD_PARTNER";
					strArray[1] = "LN_PARTNER";
					break;
				case HelpID.P_MA_BIZAREA_SUB:
				case HelpID.P_MA_BIZAREA_SUB1:
					strArray[0] = "CD_BIZAREA";
					strArray[1] = "NM_BIZAREA";
					break;
				case HelpID.P_MA_CC_SUB:
				case HelpID.P_MA_CC_SUB1:
					strArray[0] = "CD_CC";
					strArray[1] = "NM_CC";
					break;
				case HelpID.P_MA_CCGRP_SUB:
				case HelpID.P_MA_CCGRP_SUB1:
					strArray[0] = "CD_CCGRP";
					strArray[1] = "NM_CCGRP";
					break;
				case HelpID.P_MA_CODE_SUB:
				case HelpID.P_MA_CODE_SUB1:
				case HelpID.P_MA_CODEF_SUB:
				case HelpID.P_MA_CODEF_SUB1:
					strArray[0] = "CD_SYSDEF";
					strArray[1] = "NM_SYSDEF";
					break;
				case HelpID.P_MA_DEPT_SUB:
				case HelpID.P_MA_DEPT_SUB1:
					strArray[0] = "CD_DEPT";
					strArray[1] = "NM_DEPT";
					break;
				case HelpID.P_MA_EMP_SUB:
				case HelpID.P_MA_EMP_SUB1:
					strArray[0] = "NO_EMP";
					strArray[1] = "NM_KOR";
					break;
				case HelpID.P_MA_EMENU_SUB:
				case HelpID.P_MA_EMENU_SUB1:
				case HelpID.P_MA_N_BASEMENU_SUB:
				case HelpID.P_MA_N_BASEMENU_SUB1:
				case HelpID.P_MA_N_COMMENU_SUB:
				case HelpID.P_MA_N_COMMENU_SUB1:
					strArray[0] = "ID_MENU";
					strArray[1] = "NM_MENU";
					break;
				case HelpID.P_MA_GROUP_SUB:
				case HelpID.P_MA_GROUP_SUB1:
					strArray[0] = "CD_GROUP";
					strArray[1] = "NM_GROUP";
					break;
				case HelpID.P_MA_ITEM_SUB:
				case HelpID.P_MA_ITEM_SUB1:
					strArray[0] = "CD_ITEM";
					strArray[1] = "NM_ITEM";
					break;
				case HelpID.P_MA_ITEMGP_SUB:
				case HelpID.P_MA_ITEMGP_SUB1:
					strArray[0] = "CD_ITEMGRP";
					strArray[1] = "NM_ITEMGRP";
					break;
				case HelpID.P_MA_PARTNER_SUB:
				case HelpID.P_MA_PARTNER_SUB1:
					strArray[0] = "CD_PARTNER";
					strArray[1] = "LN_PARTNER";
					break;
				// All six ids share CD_PC/NM_PC: the three from GetCodeValue plus their SUB1
				// variants.
				case HelpID.P_MA_PC_SUB:
				case HelpID.P_MA_PC_SUB1:
				case HelpID.P_CA_PC_SUB:
				case HelpID.P_CA_PC_SUB1:
				case HelpID.P_CA_PC_GROUP_SUB:
				case HelpID.P_CA_PC_GROUP_SUB1:
					strArray[0] = "CD_PC";
					strArray[1] = "NM_PC";
					break;
				case HelpID.P_MA_PITEM_SUB:
				case HelpID.P_MA_PITEM_SUB1:
					strArray[0] = "CD_ITEM";
					strArray[1] = "NM_ITEM";
					break;
				case HelpID.P_MA_CPITEM_SUB:
				case HelpID.P_MA_CPITEM_SUB1:
					strArray[0] = "CD_ITEM_PARTNER";
					strArray[1] = "NM_ITEM_PARTNER";
					break;
				case HelpID.P_MA_PLANT_SUB:
				case HelpID.P_MA_PLANT_SUB1:
					strArray[0] = "CD_PLANT";
					strArray[1] = "NM_PLANT";
					break;
				case HelpID.P_MA_PURGRP_SUB:
				case HelpID.P_MA_PURGRP_SUB1:
					strArray[0] = "CD_PURGRP";
					strArray[1] = "NM_PURGRP";
					break;
				case HelpID.P_MA_PURORG_SUB:
				case HelpID.P_MA_PURORG_SUB1:
					strArray[0] = "CD_PURORG";
					strArray[1] = "NM_PURORG";
					break;
				case HelpID.P_MA_SALEGRP_SUB:
				case HelpID.P_MA_SALEGRP_SUB1:
					strArray[0] = "CD_SALEGRP";
					strArray[1] = "NM_SALEGRP";
					break;
				case HelpID.P_MA_SALEORG_SUB:
				case HelpID.P_MA_SALEORG_SUB1:
					strArray[0] = "CD_SALEORG";
					strArray[1] = "NM_SALEORG";
					break;
				case HelpID.P_MA_SL_SUB:
				case HelpID.P_MA_SL_SUB1:
					strArray[0] = "CD_SL";
					strArray[1] = "NM_SL";
					break;
				case HelpID.P_MA_USER_SUB:
				case HelpID.P_MA_USER_SUB1:
					strArray[0] = "ID_USER";
					strArray[1] = "NM_USER";
					break;
				case HelpID.P_MA_WC_SUB:
				case HelpID.P_MA_WC_SUB1:
					strArray[0] = "CD_WC";
					strArray[1] = "NM_WC";
					break;
				case HelpID.P_MA_WH_SUB:
				case HelpID.P_MA_WH_SUB1:
					strArray[0] = "CD_WH";
					strArray[1] = "NM_WH";
					break;
				case HelpID.P_MA_PARTGRP_SUB:
				case HelpID.P_MA_PARTGRP_SUB1:
					strArray[0] = "CD_PARTGRP";
					strArray[1] = "NM_PARTGRP";
					break;
				// These four ids and P_WS_C_CMPY_SUB1 further down bind CD_COMPANY/NM_COMPANY in
				// separate cases.
				case HelpID.P_MA_COMPANY_SUB:
				case HelpID.P_MA_COMPANY_SUB1:
				case HelpID.P_CA_COMPANY_SUB:
				case HelpID.P_CA_COMPANY_SUB1:
					strArray[0] = "CD_COMPANY";
					strArray[1] = "NM_COMPANY";
					break;
				case HelpID.P_MA_ACCT_LINK_SUB:
				case HelpID.P_MA_ACCT_LINK_SUB1:
					strArray[0] = "ACCT_NO";
					strArray[1] = "NM_DEPOSIT";
					break;
				case HelpID.P_MA_PJTGRP_SUB:
				case HelpID.P_MA_PJTGRP_SUB1:
					strArray[0] = "CD_PJTGRP";
					strArray[1] = "NM_PJTGRP";
					break;
				case HelpID.P_MA_LOCATION_SUB:
				case HelpID.P_MA_LOCATION_SUB1:
					strArray[0] = "CD_LOCATION";
					strArray[1] = "NM_LOCATION";
					break;
				// All nine account ids share CD_ACCT/NM_ACCT, and the P_FI_BANK_SENDACCT pair
				// below repeats the same names in its own case.
				case HelpID.P_FI_ACCTCODE_SUB:
				case HelpID.P_FI_ACCTCODE_SUB1:
				case HelpID.P_FI_BANK_FUND_SUB:
				case HelpID.P_FI_BANK_FUND_SUB1:
				case HelpID.P_FI_ACCTCODE_BAN_SUB:
				case HelpID.P_FI_ACCTCODE_NB_SUB:
				case HelpID.P_FI_ACCTCODE_BAN_SUB1:
				case HelpID.P_CA_ACCTCODE_SUB:
				case HelpID.P_CA_ACCTCODE_SUB1:
					strArray[0] = "CD_ACCT";
					strArray[1] = "NM_ACCT";
					break;
				case HelpID.P_FI_BGACCT_SUB:
				case HelpID.P_FI_BGACCT_SUB1:
					strArray[0] = "CD_BGACCT";
					strArray[1] = "NM_BGACCT";
					break;
				case HelpID.P_FI_CARD_SUB:
				case HelpID.P_FI_CARD_SUB1:
					strArray[0] = "NO_CARD";
					strArray[1] = "NM_CARD";
					break;
				case HelpID.P_FI_DEPOSIT_SUB:
				case HelpID.P_FI_DEPOSIT_SUB1:
					strArray[0] = "CD_DEPOSIT";
					strArray[1] = "NM_DEPOSIT";
					break;
				case HelpID.P_FI_MNGD_SUB:
				case HelpID.P_FI_MNGD_SUB1:
					strArray[0] = "CD_MNGD";
					strArray[1] = "NM_MNGD";
					break;
				case HelpID.P_FI_ALLOCAUNIT_SUB:
				case HelpID.P_FI_ALLOCAUNIT_SUB1:
					strArray[0] = "CD_ALLOCAUNIT";
					strArray[1] = "NM_ALLOCAUNIT";
					break;
				case HelpID.P_FI_TPASSET_SUB:
				case HelpID.P_FI_TPASSET_SUB1:
					strArray[0] = "TP_ASSET";
					strArray[1] = "NM_UASSET";
					break;
				case HelpID.P_FI_BGCODE_SUB:
				case HelpID.P_FI_BGCODE_DEPT_SUB:
				case HelpID.P_FI_BGCODE_SUB1:
				case HelpID.P_FI_BGCODE_DEPT_SUB1:
					strArray[0] = "CD_BUDGET";
					strArray[1] = "NM_BUDGET";
					break;
				case HelpID.P_FI_BIZPLAN_SUB:
				case HelpID.P_FI_BIZPLAN_SUB1:
				case HelpID.P_FI_BIZPLAN2_SUB:
				case HelpID.P_FI_BIZPLAN2_SUB1:
					strArray[0] = "CD_BIZPLAN";
					strArray[1] = "NM_BIZPLAN";
					break;
				case HelpID.P_FI_MNGLOCA_SUB:
				case HelpID.P_FI_MNGLOCA_SUB1:
					strArray[0] = "CD_MNGLOCA";
					strArray[1] = "NM_MNGLOCA";
					break;
				case HelpID.P_FI_BANK_SENDACCT_SUB:
				case HelpID.P_FI_BANK_SENDACCT_SUB1:
					strArray[0] = "CD_ACCT";
					strArray[1] = "NM_ACCT";
					break;
				case HelpID.P_FI_ACGRP_SUB:
				case HelpID.P_FI_ACGRP_SUB1:
				case HelpID.P_CA_ACGRP_SUB:
				case HelpID.P_CA_ACGRP_SUB1:
					strArray[0] = "CD_ACGRP";
					strArray[1] = "NM_ACGRP";
					break;
				case HelpID.P_FI_LGBGT_SUB:
				case HelpID.P_FI_LGBGT_SUB1:
					strArray[0] = "CD_BGT";
					strArray[1] = "NM_BGT";
					break;
				case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:
				case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT:
					strArray[0] = "CD_BGACCT";
					strArray[1] = "NM_BGACCT";
					break;
				case HelpID.P_FI_BIZCODEJO2_SUB_BIZPLAN:
				case HelpID.P_FI_BIZCODEJO2_SUB1_BIZPLAN:
					strArray[0] = "CD_BIZPLAN";
					strArray[1] = "NM_BIZPLAN";
					break;
				// Both members name NO_BILLREC, so the list shows the number as its text.
				// GetComboField has no case for the BILLDEBT ids, although GetCodeValue maps them.
				case HelpID.P_FI_BILLREC_SUB:
				case HelpID.P_FI_BILLREC_SUB1:
					strArray[0] = "NO_BILLREC";
					strArray[1] = "NO_BILLREC";
					break;
				// The HR employee pair binds the same columns as the P_MA_EMP pair above.
				case HelpID.P_HR_EMP_SUB:
				case HelpID.P_HR_EMP_SUB1:
					strArray[0] = "NO_EMP";
					strArray[1] = "NM_KOR";
					break;
				case HelpID.P_HR_HUANCODE_SUB:
				case HelpID.P_HR_HUANCODE_SUB1:
					strArray[0] = "CD_ANCODE";
					strArray[1] = "NM_ANCODE";
					break;
				case HelpID.P_HR_HUDCODE_SUB:
				case HelpID.P_HR_HUDCODE_SUB1:
					strArray[0] = "CD_DISCIP";
					strArray[1] = "NM_DISCIP";
					break;
				case HelpID.P_HR_HUEDUCODE_SUB:
				case HelpID.P_HR_HUEDUCODE_SUB1:
				case HelpID.P_HR_HUEDUCODE2_SUB:
				case HelpID.P_HR_HUEDUCODE2_SUB1:
					strArray[0] = "CD_EDU";
					strArray[1] = "NM_EDU";
					break;
				case HelpID.P_HR_HUPCODE_SUB:
				case HelpID.P_HR_HUPCODE_SUB1:
					strArray[0] = "CD_PRIZE";
					strArray[1] = "NM_PRIZE";
					break;
				case HelpID.P_HR_WTETC_SUB:
				case HelpID.P_HR_WTETC_SUB1:
					strArray[0] = "CD_ETC";
					strArray[1] = "NM_ETC";
					break;
				case HelpID.P_HR_WTBIZ_SUB:
				case HelpID.P_HR_WTBIZ_SUB1:
					strArray[0] = "CD_BIZ";
					strArray[1] = "NM_BIZ";
					break;
				// Only P_HR_PCODE_SUB1 is mapped here. GetCodeValue maps P_HR_PCODE_SUB and
				// P_HR_RCODE_SUB but not SUB1, and IsCheckHelpParam checks P62_CODE2 for all
				// three.
				case HelpID.P_HR_PCODE_SUB1:
					strArray[0] = "CD_PAYDEDUCT";
					strArray[1] = "NM_PAYDEDUCT";
					break;
				case HelpID.P_HR_UST_SUB1:
					strArray[0] = "CODE";
					strArray[1] = "NAME";
					break;
				case HelpID.P_HR_WBTP_DSEC_SUB:
				case HelpID.P_HR_WBTP_DSEC_SUB1:
					strArray[0] = "CD_TIME";
					strArray[1] = "NM_TIME";
					break;
				case HelpID.P_HR_HUDSE_SUB:
				case HelpID.P_HR_HUDSE_SUB1:
					strArray[0] = "NO_SEQ";
					strArray[1] = "NM_EMP";
					break;
				case HelpID.P_HR_PLENDCODE_SUB:
				case HelpID.P_HR_PLENDCODE_SUB1:
					strArray[0] = "CD_LEND";
					strArray[1] = "NM_LEND";
					break;
				case HelpID.P_HR_WCODE_SUB:
				case HelpID.P_HR_WCODE_SUB1:
					strArray[0] = "CD_WCODE";
					strArray[1] = "NM_WCODE";
					break;
				case HelpID.P_HR_HLTAXCODE_SUB:
				case HelpID.P_HR_HLTAXCODE_SUB1:
					strArray[0] = "CODE";
					strArray[1] = "WNAME";
					break;
				// The code comes from SPFM_CD and the name from CTD_NM, the same pair GetCodeValue
				// reads for this id.
				case HelpID.P_HR_DEPENDENT_SUB:
					strArray[0] = "SPFM_CD";
					strArray[1] = "CTD_NM";
					break;
				case HelpID.P_PU_EJTP_SUB:
				case HelpID.P_PU_EJTP_SUB1:
					strArray[0] = "CD_QTIOTP";
					strArray[1] = "NM_QTIOTP";
					break;
				// Only P_PU_TPPO_SUB1 is mapped, so P_PU_TPPO_SUB returns nulls here even though
				// GetCodeValue handles both.
				case HelpID.P_PU_TPPO_SUB1:
					strArray[0] = "CD_TPPO";
					strArray[1] = "NM_TPPO";
					break;
				case HelpID.P_SA_TPSO_SUB:
				case HelpID.P_SA_TPSO_SUB1:
					strArray[0] = "TP_SO";
					strArray[1] = "NM_SO";
					break;
				case HelpID.P_SA_PROJECT_SUB:
				case HelpID.P_SA_PROJECT_SUB1:
					strArray[0] = "NO_PROJECT";
					strArray[1] = "NM_PROJECT";
					break;
				case HelpID.P_EC_SPITEM_SUB:
				case HelpID.P_EC_SPITEM_SUB1:
					strArray[0] = "CD_SPITEM";
					strArray[1] = "NM_SPITEM";
					break;
				// Only SUB1 is mapped here, the reverse of GetCodeValue, which handles only
				// P_WC_S_CONST_SUB.
				case HelpID.P_WC_S_CONST_SUB1:
					strArray[0] = "CD_CNST";
					strArray[1] = "NM_CNST";
					break;
				case HelpID.P_WC_S_CNST_SP_SUB:
					strArray[0] = "CD_CNST_SP";
					strArray[1] = "NM_CNST_SP";
					break;
				case HelpID.P_WC_S_DEPT_SUB:
					strArray[0] = "CD_DEPT";
					strArray[1] = "NM_DEPT";
					break;
				case HelpID.P_WH_S_HOUS_SUB1:
					strArray[0] = "HOUS_CD";
					strArray[1] = "HOUS_NM";
					break;
				case HelpID.P_WM_C_COOPER_MAIN_SUB1:
					strArray[0] = "CD_COOP";
					strArray[1] = "NM_COOP";
					break;
				case HelpID.P_WM_E_SITE_SUB1:
					strArray[0] = "CD_SITE";
					strArray[1] = "NM_SITE";
					break;
				// The P_WM_S_MATERIAL ids appear only here, so a CodeTextBox filled through
				// GetCodeValue with them receives nulls.
				case HelpID.P_WM_S_MATERIAL_SUB:
				case HelpID.P_WM_S_MATERIAL_SUB1:
					strArray[0] = "CD_MAT";
					strArray[1] = "NM_MAT";
					break;
				case HelpID.P_WS_C_CMPY_SUB1:
					strArray[0] = "CD_COMPANY";
					strArray[1] = "NM_COMPANY";
					break;
				case HelpID.P_PR_WCOP_SUB:
				case HelpID.P_PR_WCOP_SUB1:
					strArray[0] = "CD_WCOP";
					strArray[1] = "NM_OP";
					break;
				case HelpID.P_PR_TPWO_SUB:
				case HelpID.P_PR_TPWO_SUB1:
					strArray[0] = "TP_WO";
					strArray[1] = "NM_TP_WO";
					break;
				// All six file ids bind FILE_ID and FILE_KR_NAME.
				case HelpID.P_CA_FILE_SUB:
				case HelpID.P_CA_FILE_SUB1:
				case HelpID.P_CA_NOTES_FILE_SUB:
				case HelpID.P_CA_NOTES_FILE_SUB1:
				case HelpID.P_CA_TRANS_FILE_SUB:
				case HelpID.P_CA_TRANS_FILE_SUB1:
					strArray[0] = "FILE_ID";
					strArray[1] = "FILE_KR_NAME";
					break;
				// P_CA_CODE_MASTER_SUB1 and the exchange pair bind the CD_SYSDEF/NM_SYSDEF
				// columns.
				case HelpID.P_CA_CODE_MASTER_SUB1:
				case HelpID.P_CA_EXCHANGE_SUB:
				case HelpID.P_CA_EXCHANGE_SUB1:
					strArray[0] = "CD_SYSDEF";
					strArray[1] = "NM_SYSDEF";
					break;
				// The P_CA_DIV ids are mapped only here.
				case HelpID.P_CA_DIV_SUB:
				case HelpID.P_CA_DIV_SUB1:
					strArray[0] = "CD_DIV";
					strArray[1] = "NM_DIV";
					break;
			}
			// A new two-element array is built on each call, so callers may keep or change it.
			return strArray;
		}

		/// <summary>
		/// Stores the code to look up in param. IsCheckHelpParam with isCodeSearch true checks this
		/// property, so call this first. A null or empty code is stored as given.
		/// </summary>
		public static void SetSearchCode(HelpParam param, string code)
		{
			param.P92_DETAIL_SEARCH_CODE = code;
		}
		
		/// <summary>
		/// Checks that param carries what a help search for its HelpID needs. With isCodeSearch
		/// set, P92_DETAIL_SEARCH_CODE is checked first. If that check fails, a message is shown
		/// and false is returned at once, without the per-id checks. Otherwise the per-id checks
		/// run and the result is read from param.IsCheck.
		/// </summary>
		public static bool IsCheckHelpParam(HelpParam param, bool isCodeSearch)
		{
			if (isCodeSearch)
			{
				// Here the bool returned by param.Check is used directly. In the switch below
				// those return values are discarded.
				if (!param.Check("P92_DETAIL_SEARCH_CODE"))
				{
					// The message asks the caller to put the search code into
					// P92_DETAIL_SEARCH_CODE, the property SetSearchCode writes.
					Global.MainFrame.ShowMessage("코드 검사시 [P92_DETAIL_SEARCH_CODE] 에 검색 코드값을 대입해 주세요.");
					return false;
				}
			}

			// Each group lists, as strings, the HelpParam properties its help depends on. The
			// strings match property names such as P92_DETAIL_SEARCH_CODE; being text, they are
			// not checked by the compiler. Ids with no case, and the empty cases
			// P_PR_MOTHER_ITEM_SUB and P_SU_TP_SUB, add no checks.
			switch (param.HelpID)
			{
				// These ids require P41_CD_FIELD1. P_MA_CODEF_SUB1 gets the same check in its own
				// case further down.
				case HelpID.P_MA_CODE_SUB:
				case HelpID.P_MA_CODE_SUB1:
				case HelpID.P_MA_CODEF_SUB:
					param.Check("P41_CD_FIELD1");
					break;
				case HelpID.P_MA_PITEM_SUB:
				case HelpID.P_MA_PITEM_SUB1:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_MA_CPITEM_SUB:
				case HelpID.P_MA_CPITEM_SUB1:
					param.Check("P09_CD_PLANT");
					param.Check("P14_CD_PARTNER");
					break;
				case HelpID.P_MA_SL_SUB:
				case HelpID.P_MA_SL_SUB1:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_MA_WC_SUB:
				case HelpID.P_MA_WC_SUB1:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_MA_AISPOSTH_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_MA_N_BASEMENU_SUB:
				case HelpID.P_MA_N_BASEMENU_SUB1:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_MA_ACCT_LINK_SUB:
				case HelpID.P_MA_ACCT_LINK_SUB1:
					param.Check("P61_CODE1");
					break;
				// These ids require three codes. The same trio appears for P_HR_HUMVC_KIPI_SUB
				// and, under a condition, for the HR employee ids.
				case HelpID.P_MA_TABLE_SUB:
				case HelpID.P_MA_TABLE_SUB1:
					param.Check("P61_CODE1");
					param.Check("P62_CODE2");
					param.Check("P63_CODE3");
					break;
				case HelpID.P_MA_CODEF_SUB1:
					param.Check("P41_CD_FIELD1");
					break;
				case HelpID.P_FI_MNGD_SUB:
				case HelpID.P_FI_MNGD_SUB1:
					param.Check("P34_CD_MNG");
					break;
				case HelpID.P_FI_ALLOCAUNIT_SUB:
				case HelpID.P_FI_ALLOCAUNIT_SUB1:
					param.Check("P41_CD_FIELD1");
					param.Check("P43_CD_FIELD3");
					break;
				case HelpID.P_FI_STNOTE_SUB:
					param.Check("P31_CD_ACCT");
					break;
				case HelpID.P_HR_FAMILY_SUB:
					param.Check("P07_NO_EMP");
					break;
				case HelpID.P_HR_EMP_SUB:
				case HelpID.P_HR_EMP_SUB1:
					// The three extra checks apply only when P00_CHILD_MODE equals "P_HR_HUMSCORE"
					// exactly. The == comparison is ordinal and case-sensitive, and a null mode
					// skips them.
					if (param.P00_CHILD_MODE == "P_HR_HUMSCORE")
					{
						param.Check("P61_CODE1");
						param.Check("P62_CODE2");
						param.Check("P63_CODE3");
					}
					break;
				case HelpID.P_HR_HUMBASIC_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_HR_PCODE_SUB:
				case HelpID.P_HR_RCODE_SUB:
					param.Check("P62_CODE2");
					break;
				case HelpID.P_HR_PCODE_SUB1:
					param.Check("P62_CODE2");
					break;
				case HelpID.P_HR_WTMCODE_SUB:
					param.Check("P03_CD_BIZAREA");
					break;
				case HelpID.P_HR_TBINTH_SUB:
				case HelpID.P_HR_TBRESTH_SUB:
					param.Check("P03_CD_BIZAREA");
					break;
				case HelpID.P_HR_PCALCCODE_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_HR_HUMQ_SUB:
				case HelpID.P_HR_UST_SUB1:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_HR_HUMVC_KIPI_SUB:
					param.Check("P61_CODE1");
					param.Check("P62_CODE2");
					param.Check("P63_CODE3");
					break;

				case HelpID.P_PR_MOTHER_ITEM_SUB:
					break;
				case HelpID.P_PR_CFG_PLANT_SUB:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_PR_EXCODE_SUB:
				case HelpID.P_PR_ROUT_SUB:
					param.Check("P09_CD_PLANT");
					break;
				// These ids check P20_CD_WC and then P09_CD_PLANT; the WCOP pair below does the
				// same.
				case HelpID.P_PR_RSRC_SUB:
					param.Check("P20_CD_WC");
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_PR_WO_REG_SUB:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_PR_WCOP_SUB:
				case HelpID.P_PR_WCOP_SUB1:
					param.Check("P20_CD_WC");
					param.Check("P09_CD_PLANT");
					break;

				case HelpID.P_PE_JIG_SUB:
				case HelpID.P_PE_EQUIP_SUB:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_PU_TPPO_SUB:
				case HelpID.P_PU_TPPO_SUB1:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_PU_PRNO_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_SA_TPSO_SUB:
				case HelpID.P_SA_TPSO_SUB1:
					param.Check("P61_CODE1");
					param.Check("P62_CODE2");
					break;
				case HelpID.P_SA_TPPTR_SUB:
					param.Check("P14_CD_PARTNER");
					break;
				case HelpID.P_CO_CHASU_SUB:
					param.Check("P09_CD_PLANT");
					break;
				case HelpID.P_WC_S_DEPT_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_SU_POH_SUB:
					param.Check("P09_CD_PLANT");
					param.Check("P61_CODE1");
					break;
				case HelpID.P_SU_TP_SUB:
					break;
				// These ids check the company and then two codes; the next case checks the same
				// three.
				case HelpID.P_WC_F_PENDING_PARTNER_SUB:
					param.Check("P01_CD_COMPANY");
					param.Check("P61_CODE1");
					param.Check("P62_CODE2");
					break;
				case HelpID.P_WC_O_CORD_H_SUB:
					param.Check("P01_CD_COMPANY");
					param.Check("P61_CODE1");
					param.Check("P62_CODE2");
					break;
				case HelpID.P_WH_P_PYONG_INFO_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_WH_P_PROM_INFO_SUB:
					param.Check("P41_CD_FIELD1");
					param.Check("P61_CODE1");
					break;
				case HelpID.P_WH_P_DONG_INFO_SUB:
				case HelpID.P_WH_S_ACCEPT_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:
				case HelpID.P_WS_C_CONTR_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_WS_C_CONTR_SUB1:
					param.Check("P01_CD_COMPANY");
					param.Check("P61_CODE1");
					break;
				case HelpID.P_EC_SPITEM_SUB:
				case HelpID.P_EC_SPITEM_SUB1:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_CG_F_RSLT_ITEM_SUB:
				case HelpID.P_CG_C_GM_SUB:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_CG_F_RSLT_TYPE_SUB1:
					param.Check("P61_CODE1");
					break;
				case HelpID.P_CG_F_COM_SUB1:
					param.Check("P61_CODE1");
					break;

			}
			// The answer is read from param.IsCheck. The bools returned by the Check calls in the
			// switch are never combined in this method.
			return param.IsCheck;
		}


		//2013.04.25 도움창 데이타 글자 갯수 조정
		public static int GetMaxLength(HelpID helpid)
		{
			// Starts at 20, which is returned for any id with no case. Example: P_MA_CC_SUB gives
			// 12, P_FI_TPASSET_SUB gives 4, and P_HR_EMP_SUB1, which has no case, gives 20. Values
			// in the table range from 3 to 50.
			int length = 20;

			switch (helpid)
			{
				// This group is 7. Several later groups also return 7 in separate cases:
				// P_FI_PARTNO_SUB, P_QU_PARTNER_SUB with P_PR_RSRC_SUB, the TPWO pair,
				// P_PU_TPPO_SUB with P_SA_TPPTR_SUB, and the CG item and CA PC ids.
				case HelpID.P_MA_BANK_SUB:                      //은행
				case HelpID.P_MA_BIZAREA_SUB:                   //사업장
				case HelpID.P_MA_CCGRP_SUB:                     //코스트센타군
				case HelpID.P_MA_GROUP_SUB:                     //그룹
				case HelpID.P_MA_PARTNER_SUB:                   //거래처
				case HelpID.P_MA_PC_SUB:                        //생산코드
				case HelpID.P_MA_PLANT_SUB:                     //공장
				case HelpID.P_MA_PURGRP_SUB:                    //구매그룹
				case HelpID.P_MA_PURORG_SUB:                    //구매조직
				case HelpID.P_MA_SALEGRP_SUB:                   //영업그룹
				case HelpID.P_MA_SALEORG_SUB:                   //영업조직
				case HelpID.P_MA_SL_SUB:                        //창고위치
				case HelpID.P_MA_WC_SUB:                        // 작업장
				case HelpID.P_MA_WH_SUB:                        // 창고정의
					length = 7;
					break;
				case HelpID.P_MA_CC_SUB:                        //코스트센타
				case HelpID.P_MA_DEPT_SUB:                      //부서
					length = 12;
					break;
				case HelpID.P_MA_CODE_SUB:                      //공용코드도움창
				case HelpID.P_MA_EMP_SUB:                       //사원
				case HelpID.P_MA_CODEF_SUB:
					length = 10;
					break;
				// Sets the default value 20 again, so removing this case would not change the
				// result. The same holds for every other case below that sets 20.
				case HelpID.P_MA_ITEM_SUB:                      //품목
					length = 20;
					break;
				case HelpID.P_MA_EMENU_SUB:                     //메뉴
				case HelpID.P_MA_N_BASEMENU_SUB:                   //메뉴도움창
				case HelpID.P_MA_N_COMMENU_SUB:
					length = 30;
					break;
				case HelpID.P_MA_USER_SUB:
					length = 15;
					break;
				// The largest value, 50, covers the help-list id and both PITEM and CPITEM pairs.
				case HelpID.P_MA_HELP_LIST_SUB:
				case HelpID.P_MA_PITEM_SUB:
				case HelpID.P_MA_PITEM_SUB1:
				case HelpID.P_MA_CPITEM_SUB:
				case HelpID.P_MA_CPITEM_SUB1:
					length = 50;
					break;
				// 3 is the smallest value. It appears here and again in separate HR, PR, PU and SA
				// groups below.
				case HelpID.P_MA_ITEMGP_SUB:
				case HelpID.P_MA_AISPOSTH_SUB:
				case HelpID.P_FI_MNG_SUB:
				case HelpID.P_FI_MNG_SUB_ATYPE:
				case HelpID.P_FI_MNGD_SUB:
				case HelpID.P_FI_DPWORK_SUB:
					length = 3;
					break;
				case HelpID.P_FI_EPNOTE_SUB:
				case HelpID.P_FI_BGACCT_SUB:
				case HelpID.P_FI_ACCTCODE_SUB:
				case HelpID.P_FI_ACCTCODE_BUNIT_SUB:
				case HelpID.P_FI_ACCTCODE_BAN_SUB:            //계정코드
				case HelpID.P_FI_ACCTCODE_NB_SUB:
				case HelpID.P_FI_ACCTCODE_BAN_SUB1:             //일반
				case HelpID.P_CA_ACCTCODE_SUB:
					length = 10;
					break;
				case HelpID.P_FI_LEAD_SUB:
				case HelpID.P_FI_ASSET_SUB:                     //자산코드도움창
				case HelpID.P_FI_BGCODE_SUB:                    //관리항목(기업)
				case HelpID.P_FI_BGCODE_DEPT_SUB:               //부문코드(부서)
				case HelpID.P_FI_CARD_SUB:                      //신용카드
				case HelpID.P_FI_DEPOSIT_SUB:                   //예적금
				case HelpID.P_FI_LOAN_SUB:                      //차입금
				case HelpID.P_FI_LOANS_SUB:
				case HelpID.P_FI_STOCK_SUB:                     //유가증권
					length = 20;
					break;
				case HelpID.P_FI_CFLOW_SUB:
				case HelpID.P_FI_FUND_SUB:
				case HelpID.P_FI_TPASSET_SUB:
					length = 4;
					break;
				case HelpID.P_FI_PARTNO_SUB:
					length = 7;
					break;
				case HelpID.P_FI_TAXACCTCODE_SUB:
				case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:
				case HelpID.P_FI_STNOTE_SUB:                    //미지급부가세코드등록 미지급부가세코드등록
					length = 5;
					break;
				case HelpID.P_FI_BILLDEBT_SUB:
				case HelpID.P_FI_BILLDEBT_SUB1:                 //어음번호 지급어음 코드도움창
					length = 12;
					break;
				case HelpID.P_FI_BILLREC_SUB:
				case HelpID.P_FI_BILLREC_SUB1:                  //어음번호 수취어음 코드도움창
					length = 14;
					break;

				// Only P_HR_EMP_SUB gets 10. P_HR_EMP_SUB1 falls to the default 20, although
				// GetComboField treats the pair alike.
				case HelpID.P_HR_EMP_SUB:            //개인정보
					length = 10;
					break;

				case HelpID.P_HR_HUANCODE_SUB:               //역량(평가) 코드
				case HelpID.P_HR_HUDCODE_SUB:                //관계구분
				case HelpID.P_HR_HUEDUCODE_SUB:              //학력구분
				case HelpID.P_HR_HUPCODE_SUB:                //상벌구분
				case HelpID.P_HR_PCODE_SUB:                  //수당코드
				case HelpID.P_HR_RCODE_SUB:
				case HelpID.P_HR_WCODE_SUB:                  //근태코드
				case HelpID.P_HR_WTMCODE_SUB:
				case HelpID.P_HR_HUEDUCODE2_SUB:             //운영관리 학력등록 증명구분
					length = 3;
					break;

				case HelpID.P_HR_FAMILY_SUB:
					length = 5;
					break;

				case HelpID.P_HR_WTETC_SUB:             //휴가종류/근무종류 검색
				case HelpID.P_HR_WTETC_SUB1:
				case HelpID.P_HR_HUMBASIC_SUB:
				case HelpID.P_HR_WTBIZ_SUB:
				case HelpID.P_HR_WTBIZ_SUB1:
				case HelpID.P_HR_PCALCCODE_SUB:             //급여항목 계산코드
					length = 6;
					break;

				case HelpID.P_HR_TBINTH_SUB:
				case HelpID.P_HR_TBRESTH_SUB:
					length = 20;
					break;

				case HelpID.P_PR_EXCODE_SUB:
				case HelpID.P_PR_CFG_PLANT_SUB:
					length = 3;
					break;
				case HelpID.P_PR_WCOP_SUB:
				case HelpID.P_PR_WCOP_SUB1:
				case HelpID.P_PR_ROUT_SUB:
					length = 4;
					break;
				case HelpID.P_PE_EQUIP_SUB:
					length = 10;
					break;
				case HelpID.P_PE_JIG_SUB:
					length = 20;
					break;
				case HelpID.P_QU_PARTNER_SUB:
				case HelpID.P_PR_RSRC_SUB:
					length = 7;
					break;
				case HelpID.P_PR_TPWO_SUB:
				case HelpID.P_PR_TPWO_SUB1:
					length = 7;
					break;
				case HelpID.P_PU_TPPO_SUB:
				case HelpID.P_SA_TPPTR_SUB:
					length = 7;
					break;
				case HelpID.P_PU_EJTP_SUB:
				case HelpID.P_PU_EJTP_SUB1:
				case HelpID.P_SA_TPSO_SUB:
					length = 3;
					break;
				case HelpID.P_PR_WO_REG_SUB:
				case HelpID.P_PU_PRNO_SUB:
				case HelpID.P_PR_MOTHER_ITEM_SUB:
				case HelpID.P_SA_PJT_SUB:
				case HelpID.P_SA_PROJECT_SUB:
				case HelpID.P_SA_PROJECT_SUB1:
				case HelpID.P_PR_MPS_SUB:
				case HelpID.P_PR_PACK_SUB:
				case HelpID.P_PR_MRP_SUB:
					length = 20;
					break;
				case HelpID.P_CO_CHASU_SUB:
					length = 5;
					break;
				case HelpID.P_CO_COOP_SUB:
				case HelpID.P_CO_COPATH_SUB:
					length = 10;
					break;
				case HelpID.P_CG_BM_ITEMD_SUB:
				case HelpID.P_CG_BM_ITEMD_SUB1:
				case HelpID.P_CA_PC_SUB:
				case HelpID.P_CA_PC_GROUP_SUB:
					length = 7;
					break;
			}
			// No clamping or adjustment is applied; the value is exactly the one set by the
			// matched case, or 20.
			return length;
		}

	}
}
