/*
 * Prepares a lookup result table so the user can pick several rows, used by the shared help dialog
 * base. When multi-selection is on, a Boolean "S" column is added and set to false on every row.
 * When check restoring is also on, the dialog's HelpID picks the key columns that identify a row
 * of that kind of code. Those columns become the table's primary key, and each row chosen earlier,
 * carried in the help parameters, is found by key and checked again. Every decision reads the
 * shared _HelpParam state, so it must be filled in before the table comes here, and the table must
 * already hold the result columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Selneza.FlexGrid;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// 도움창 기본 클래스(SubHelp/PopUpHelp/WinListHelp 공용)
    /// </summary>
    public partial class HelpBase : CommonDialog
    {		
        #region CheckColumn_SETTER

        /// <summary>
        /// Changes the given table in place and returns nothing; callers see the result only
        /// through the added "S" column, the primary key and the checked rows. With MultiHelp off
        /// the table is left untouched. With MultiHelp on but ComboCheck off, or with a HelpID not
        /// listed below, every row stays unchecked.
        /// </summary>
        private void SetCheckColumn ( DataTable table )
        {
            // 도움창에 CheckBox칼럼을 추가
            if ( _HelpParam.MultiHelp )
            {
                // The name "S" must not already exist in the table, since Columns.Add throws on a
                // duplicate column name, so a table passed here a second time fails at this line.
                table.Columns.Add ( "S" , typeof ( Boolean ) );
                // Existing rows are set to false one by one because a newly added column holds
                // DBNull in every row; rows added to the table later still start as DBNull, since
                // the column gets no default value.
                foreach ( DataRow row in table.Rows )
                    row["S"] = false;
            }
            else
                return;

            // 체크박스 구성을 원할 경우
            if ( _HelpParam.ComboCheck )
            {
                // 선택사항 열을 컬럼에서 추가해야한다.
                string[] chkText = null;

                // Maps the kind of code being looked up to its key columns. Each group lists the
                // SUB and SUB1 identifiers of one kind, so both restore checks by the same key.
                // Several kinds share a column name, for example bank and partner lookups both key
                // on CD_PARTNER. The order inside each array matters, because it is the order of
                // the primary key and of the values handed to Find below.
                switch ( _HelpParam.HelpID )
                {
                    // 기초코드 관리
                    // 은행
                    case HelpID.P_MA_BANK_SUB:
                    case HelpID.P_MA_BANK_SUB1:
                        // Bank rows are matched on the partner code column, so the bank lookup
                        // result must carry a CD_PARTNER column.
                        chkText = new string[] { "CD_PARTNER" };
                        break;

                    // 사업장
                    case HelpID.P_MA_BIZAREA_SUB:
                    case HelpID.P_MA_BIZAREA_SUB1:
                        // The key widens to the company column only when the result actually has
                        // one. With CD_COMPANY present, an earlier pick of area "100" in company
                        // "A" matches only that pair; without it, the area code alone decides.
                        if ( table.Columns["CD_COMPANY"] != null )
                            chkText = new string[] { "CD_BIZAREA", "CD_COMPANY" };
                        else
                            chkText = new string[] { "CD_BIZAREA" };
                        break;
                            
                    // 코스트센터						
                    case HelpID.P_MA_CC_SUB:						
                    case HelpID.P_MA_CC_SUB1:
                        chkText = new string[] { "CD_CC" };				
                        break;

                    // 코스트센터그룹						
                    case HelpID.P_MA_CCGRP_SUB:						
                    case HelpID.P_MA_CCGRP_SUB1:
                        chkText = new string[] { "CD_CCGRP" };
                        break;

                    // 명칭등록
                    case HelpID.P_MA_CODE_SUB:						
                    // Code name lookups, both the plain and the F identifiers, all share the
                    // CD_SYSDEF key.
                    case HelpID.P_MA_CODE_SUB1:
                    case HelpID.P_MA_CODEF_SUB:
                    case HelpID.P_MA_CODEF_SUB1:
                        chkText = new string[] { "CD_SYSDEF" };
                        break;

                    // 부서					
                    case HelpID.P_MA_DEPT_SUB:						
                    case HelpID.P_MA_DEPT_SUB1:
                        // Same rule as for business areas: departments are keyed on CD_DEPT plus
                        // CD_COMPANY when the result includes a company column, otherwise on
                        // CD_DEPT alone.
                        if ( table.Columns["CD_COMPANY"] != null )
                            chkText = new string[] { "CD_DEPT", "CD_COMPANY" };
                        else
                            chkText = new string[] { "CD_DEPT" };
                        break;
                            
                    // 표준기본코드 메뉴								
                    case HelpID.P_MA_EMENU_SUB:						
                    case HelpID.P_MA_EMENU_SUB1:
                    // Standard base menu and common menu lookups are grouped with this one and all
                    // restore checks by the ID_MENU column.
                    case HelpID.P_MA_N_BASEMENU_SUB:
                    case HelpID.P_MA_N_BASEMENU_SUB1:
                    case HelpID.P_MA_N_COMMENU_SUB:
                    case HelpID.P_MA_N_COMMENU_SUB1:
                        chkText = new string[] { "ID_MENU" };
                        break;

                    // 사원
                    case HelpID.P_MA_EMP_SUB:						
                    case HelpID.P_MA_EMP_SUB1:
                        chkText = new string[] { "NO_EMP" };
                        break;

                    // 그룹						
                    case HelpID.P_MA_GROUP_SUB:						
                    case HelpID.P_MA_GROUP_SUB1:
                        chkText = new string[] { "CD_GROUP" };
                        break;

                    // 품목						
                    case HelpID.P_MA_ITEM_SUB:						
                    case HelpID.P_MA_ITEM_SUB1:
                        chkText = new string[] { "CD_ITEM" };
                        break;

                    // 품목군						
                    case HelpID.P_MA_ITEMGP_SUB:	
                    case HelpID.P_MA_ITEMGP_SUB1:
                        chkText = new string[] { "CD_ITEMGRP" };
                        break;
                                    
                    // 거래처						
                    case HelpID.P_MA_PARTNER_SUB:				
                    case HelpID.P_MA_PARTNER_SUB1:
                        chkText = new string[] { "CD_PARTNER" };
                        break;
                                
                    // 작업장					
                    case HelpID.P_MA_PC_SUB:						
                    case HelpID.P_MA_PC_SUB1:
                        chkText = new string[] { "CD_PC" };
                        break;

                    // 사업장별 품목						
                    case HelpID.P_MA_PITEM_SUB:	
                    case HelpID.P_MA_PITEM_SUB1:
                        chkText = new string[] { "CD_ITEM", "CD_COMPANY", "CD_PLANT" };
                        break;

                    // 공장별 거래처 품목_220                      
                    case HelpID.P_MA_CPITEM_SUB:
                    case HelpID.P_MA_CPITEM_SUB1:
                        // For this lookup the partner's item code comes before the item code, so
                        // the primary key and the Find values below use that same order.
                        chkText = new string[] { "CD_ITEM_PARTNER", "CD_ITEM" };
                        break;
                            
                    // 공장					
                    case HelpID.P_MA_PLANT_SUB:					
                    case HelpID.P_MA_PLANT_SUB1:
                        chkText = new string[] { "CD_PLANT" };
                        break;

                    // 구매그룹						
                    case HelpID.P_MA_PURGRP_SUB:					
                    case HelpID.P_MA_PURGRP_SUB1:
                        chkText = new string[] { "CD_PURGRP" };
                        break;

                    // 구매조직					
                    case HelpID.P_MA_PURORG_SUB:					
                    case HelpID.P_MA_PURORG_SUB1:
                        chkText = new string[] { "CD_PURORG" };
                        break;

                    // 영업그룹						
                    case HelpID.P_MA_SALEGRP_SUB:					
                    case HelpID.P_MA_SALEGRP_SUB1:
                        chkText = new string[] { "CD_SALEGRP" };
                        break;

                    // 영업조직					
                    case HelpID.P_MA_SALEORG_SUB:	
                    case HelpID.P_MA_SALEORG_SUB1:
                        chkText = new string[] { "CD_SALEORG" };
                        break;

                    // 창고					
                    case HelpID.P_MA_SL_SUB:						
                    case HelpID.P_MA_SL_SUB1:
                        chkText = new string[] { "CD_SL" };
                        break;

                    // 사용자						
                    case HelpID.P_MA_USER_SUB:						
                    case HelpID.P_MA_USER_SUB1:
                        chkText = new string[] { "ID_USER" };
                        break;

                    // 작업형
                    case HelpID.P_MA_WC_SUB:						
                    case HelpID.P_MA_WC_SUB1:
                        chkText = new string[] { "CD_WC" };
                        break;

                    // 창고					
                    case HelpID.P_MA_WH_SUB:						
                    case HelpID.P_MA_WH_SUB1:
                        chkText = new string[] { "CD_WH" };
                        break;

                    // 범용 테이블
                    case HelpID.P_MA_TABLE_SUB:
                    case HelpID.P_MA_TABLE_SUB1:
                        // The general table lookup keys on a column literally named CODE, as do
                        // the pay step and income tax code lookups further down.
                        chkText = new string[] { "CODE" };
                        break;

                    // 회계 그룹
                    case HelpID.P_FI_ACGRP_SUB :
                    case HelpID.P_FI_ACGRP_SUB1 :
                        chkText = new string[] { "CD_ACGRP" };
                        break;

                    case HelpID.P_MA_COMPANY_SUB :
                    case HelpID.P_MA_COMPANY_SUB1 :
                        chkText = new string[] { "CD_COMPANY" };
                        break;

                    // 프로젝트 그룹
                    case HelpID.P_MA_PJTGRP_SUB :
                    case HelpID.P_MA_PJTGRP_SUB1 :
                        chkText = new string[] { "CD_PJTGRP" };
                        break;
                        
                    // 위치
                    case HelpID.P_MA_LOCATION_SUB:
                    case HelpID.P_MA_LOCATION_SUB1:
                        chkText = new string[] { "CD_COMPANY", "CD_PLANT", "CD_SL", "CD_LOCATION" };
                        break;



                        
                    //  -- 회계 --


                    // 회계단위
                    case HelpID.P_FI_BIZPLAN2_SUB:
                    case HelpID.P_FI_BIZPLAN2_SUB1:
                        chkText = new string[] { "CD_BIZPLAN" };
                        break;
                    
                    // 계정과목
                    case HelpID.P_FI_ACCTCODE_SUB:
                    case HelpID.P_FI_ACCTCODE_NB_SUB:
                    // Bank fund kind lookups are grouped with account code lookups and are
                    // therefore matched on CD_ACCT as well.
                    case HelpID.P_FI_BANK_FUND_SUB:     //금융자금구분(063)
                    case HelpID.P_FI_BANK_FUND_SUB1:
                    case HelpID.P_FI_ACCTCODE_SUB1:    
                        chkText = new string[] { "CD_ACCT" };
                        break;


                    // 신용카드
                    case HelpID.P_FI_CARD_SUB1:
                    case HelpID.P_FI_CARD_SUB:
                        chkText = new string[] { "NO_CARD" };
                        break;
                    
                    // 예적금
                    case HelpID.P_FI_DEPOSIT_SUB:
                    case HelpID.P_FI_DEPOSIT_SUB1:
                        chkText = new string[] { "CD_DEPOSIT" };
                        break;

                    // 회계관리구분
                    case HelpID.P_FI_MNGD_SUB:
                    case HelpID.P_FI_MNGD_SUB1:
                        chkText = new string[] { "CD_MNGD" };
                        break;

                    // 배부기준
                    case HelpID.P_FI_ALLOCAUNIT_SUB:
                    case HelpID.P_FI_ALLOCAUNIT_SUB1:
                        chkText = new string[] { "CD_ALLOCAUNIT" };
                        break;
                    
                    // 고정자산개정사유
                    case HelpID.P_FI_TPASSET_SUB:
                    case HelpID.P_FI_TPASSET_SUB1:
                        chkText = new string[] { "TP_ASSET" };
                        break;
                    
                    // 예산과목
                    case HelpID.P_FI_BGCODE_SUB:
                    // Budget code lookups with and without the department variant all share the
                    // CD_BUDGET key.
                    case HelpID.P_FI_BGCODE_DEPT_SUB:
                    case HelpID.P_FI_BGCODE_SUB1:    
                    case HelpID.P_FI_BGCODE_DEPT_SUB1:
                        chkText = new string[] { "CD_BUDGET" };
                        break;

                    // JO 예산과목검색도움창
                    case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:
                    case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT:
                        chkText = new string[] { "CD_BGACCT" };
                        break;
                    
                    // 사업계정
                    case HelpID.P_FI_ACCTCODE_BAN_SUB:
                    case HelpID.P_FI_ACCTCODE_BAN_SUB1:    
                        // Business account lookups use the same CD_ACCT key as the account code
                        // lookups above.
                        chkText = new string[] { "CD_ACCT" };
                        break;

                    // 어음채무
                    case HelpID.P_FI_BILLDEBT_SUB:
                    case HelpID.P_FI_BILLDEBT_SUB1:    
                        chkText = new string[] { "NO_BILLDEBT" };
                        break;
                        
                    // 어음채권
                    case HelpID.P_FI_BILLREC_SUB:
                    case HelpID.P_FI_BILLREC_SUB1:
                        chkText = new string[] { "NO_BILLREC" };
                        break;



                    
                    //  -- 인사 --

                        
                    // 사원
                    case HelpID.P_HR_EMP_SUB:
                    case HelpID.P_HR_EMP_SUB1:
                        // The HR employee lookup keys on NO_EMP, the same column as the general
                        // employee lookup.
                        chkText = new string[] { "NO_EMP" };
                        break;

                    // 외국업무(연락처)
                    case HelpID.P_HR_HUANCODE_SUB:
                    case HelpID.P_HR_HUANCODE_SUB1:
                        chkText = new string[] { "CD_ANCODE" };
                        break;

                    // 징계
                    case HelpID.P_HR_HUDCODE_SUB:
                    case HelpID.P_HR_HUDCODE_SUB1:
                        chkText = new string[] { "CD_DISCIP" };
                        break;

                    // 교육코드
                    case HelpID.P_HR_HUEDUCODE_SUB:
                    case HelpID.P_HR_HUEDUCODE_SUB1:
                        // Education codes are keyed by year and code together, so the same CD_EDU
                        // value in two years counts as two different rows. An earlier pick must
                        // therefore carry YY_EDU as well.
                        chkText = new string[] { "YY_EDU", "CD_EDU" };
                        break;
                        
                    // 외부교육
                    case HelpID.P_HR_HUEDUCODE2_SUB:
                    case HelpID.P_HR_HUEDUCODE2_SUB1:
                        chkText = new string[] { "CD_EDU" };
                        break;

                    // 상벌
                    case HelpID.P_HR_HUPCODE_SUB:
                    case HelpID.P_HR_HUPCODE_SUB1:
                        chkText = new string[] { "CD_PRIZE" };
                        break;

                    // 특별활동
                    case HelpID.P_HR_WTETC_SUB:
                    case HelpID.P_HR_WTETC_SUB1 :
                        chkText = new string[] { "CD_ETC" };
                        break;

                    // 출장
                    case HelpID.P_HR_WTBIZ_SUB:
                    case HelpID.P_HR_WTBIZ_SUB1:
                        chkText = new string[] { "CD_BIZ" };
                        break;

                    // 지급공제항목
                    case HelpID.P_HR_PCODE_SUB:
                    case HelpID.P_HR_PCODE_SUB1:
                        // The key depends on P63_CODE3. When it equals "A", the pay/deduction type
                        // is placed in front of the code, so rows that share a code but differ in
                        // type stay distinct. Any other value, null included, keys on CD_PAYDEDUCT
                        // alone.
                        if ( _HelpParam.P63_CODE3 == "A")
                            chkText = new string[] { "TP_PAYDEDUCT", "CD_PAYDEDUCT" };
                        else
                            chkText = new string[] { "CD_PAYDEDUCT" };
                        break;

                    // 호봉표 
                    case HelpID.P_HR_UST_SUB1:
                        chkText = new string[] { "CODE" };
                        break;    
                    
                    // 세근무
                    case HelpID.P_HR_WBTP_DSEC_SUB:
                    case HelpID.P_HR_WBTP_DSEC_SUB1: 
                        chkText = new string[] { "CD_TIME" };
                        break;

                    // 호봉 일자별 체류 정보 
                    case HelpID.P_HR_HUDSE_SUB:
                    case HelpID.P_HR_HUDSE_SUB1: 
                        chkText = new string[] { "NO_SEQ" };
                        break;
     
                    // 담보항목 
                    case HelpID.P_HR_PLENDCODE_SUB:
                    case HelpID.P_HR_PLENDCODE_SUB1:
                        chkText = new string[] { "CD_LEND" };
                        break;

                    // 직원 세부화면.직종
                    case HelpID.P_HR_WCODE_SUB:
                    case HelpID.P_HR_WCODE_SUB1:
                        chkText = new string[] { "CD_WCODE" };
                        break;
                        
                    // 갑근세
                    case HelpID.P_HR_HLTAXCODE_SUB:
                    case HelpID.P_HR_HLTAXCODE_SUB1:
                        chkText = new string[] { "CODE" };
                        break;
                    
                    // 부양가족
                    case HelpID.P_HR_DEPENDENT_SUB:
                        // Dependents are keyed on SPFM_CD, and only for this one identifier.
                        chkText = new string[] { "SPFM_CD" };
                        break;

                    // 영업 수주
                    case HelpID.P_SA_TPSO_SUB:
                    case HelpID.P_SA_TPSO_SUB1:
                        chkText = new string[] { "TP_SO" };
                        break;

                    // 프로젝트
                    case HelpID.P_SA_PROJECT_SUB:
                    case HelpID.P_SA_PROJECT_SUB1:
                        chkText = new string[] { "NO_PROJECT" };
                        break;

                    // 가계부유형
                    case HelpID.P_PU_EJTP_SUB1:
                    case HelpID.P_PU_EJTP_SUB:
                        chkText = new string[] { "CD_QTIOTP" };
                        break;
                        
                    // 구매유형
                    case HelpID.P_PU_TPPO_SUB1:
                    case HelpID.P_PU_TPPO_SUB:
                        chkText = new string[] { "CD_TPPO" };
                        break;     

                    // 부서
                    case HelpID.P_WC_S_DEPT_SUB :
                        chkText = new string[] { "CD_DEPT" };
                        break;

                    // 협력업체
                    case HelpID.P_WM_C_COOPER_MAIN_SUB1 :
                        chkText = new string[] { "CD_COOP" };
                        break;   

                    // 모듈
                    case HelpID.P_WM_S_MATERIAL_SUB :
                    case HelpID.P_WM_S_MATERIAL_SUB1 :
                        // Material module rows are matched on SORT_KEY rather than on a code
                        // column.
                        chkText = new string[] { "SORT_KEY" };
                        break;

                    // 외주가공요청
                    case HelpID.P_PR_WCOP_SUB1 :
                        // Outsourced operation requests are keyed by work center and operation
                        // code together, so the same operation code under two work centers stays
                        // two separate rows.
                        chkText = new string[] { "CD_WC", "CD_WCOP" };
                        break;   

                    // 공종형태
                    case HelpID.P_PR_TPWO_SUB :
                    case HelpID.P_PR_TPWO_SUB1 :
                        chkText = new string[] { "TP_WO" };
                        break;   

                    // 계정과목
                    case HelpID.P_CA_ACCTCODE_SUB :
                    case HelpID.P_CA_ACCTCODE_SUB1 :
                        chkText = new string[] { "CD_ACCT" };
                        break;

                    // 작업장
                    case HelpID.P_CA_PC_SUB :
                    case HelpID.P_CA_PC_SUB1 :
                        chkText = new string[] { "CD_PC" };
                        break;

                    // 작업장 그룹
                    case HelpID.P_CA_PC_GROUP_SUB :
                    case HelpID.P_CA_PC_GROUP_SUB1 :
                        // The work center group lookup uses the same CD_PC key as the plain work
                        // center lookup above.
                        chkText = new string[] { "CD_PC" };
                        break;

                    // 파일
                    case HelpID.P_CA_FILE_SUB :
                    case HelpID.P_CA_FILE_SUB1 :
                    case HelpID.P_CA_NOTES_FILE_SUB :
                    case HelpID.P_CA_NOTES_FILE_SUB1 :
                    case HelpID.P_CA_TRANS_FILE_SUB :
                    case HelpID.P_CA_TRANS_FILE_SUB1 :
                        // File, notes file and transfer file lookups all restore checks by
                        // FILE_ID.
                        chkText = new string[] { "FILE_ID" };
                        break;

                    case HelpID.P_CA_INTR_TP_SUB :
                    case HelpID.P_CA_INTR_TP_SUB1 :
                        chkText = new string[] { "COMP_ACCT" };
                        break;

                    // 회계 그룹
                    case HelpID.P_CA_ACGRP_SUB :
                    case HelpID.P_CA_ACGRP_SUB1 :
                        chkText = new string[] { "CD_ACGRP" };
                        break;
                }

                // A HelpID not listed above leaves chkText null. The method stops here with the
                // "S" column added and every row false, and this method sets no primary key on the
                // table.
                if ( chkText == null )
                    return;

                // Holds the row found by the key lookup below; a null result means the earlier
                // pick is not in the current list.
                DataRow currow = null;

                // Key column count. It decides both how the primary key is built and which form of
                // Find is called; for example, { "CD_DEPT", "CD_COMPANY" } gives 2.
                int dlen = chkText.Length;					// 키 칼럼 갯수

                // Three- and four-column keys are set only when the result holds every key column;
                // otherwise the rows stay unchecked, as before, instead of the key assignment
                // throwing.
                if ( dlen > 2 && !Array.TrueForAll ( chkText, table.Columns.Contains ) )
                    return;
                                
                switch ( dlen)
                {
                    case 1 :
                        // Setting the primary key makes Rows.Find usable and also adds a
                        // uniqueness constraint. The named column must exist in the result and
                        // hold no duplicate or null values, or this assignment throws.
                        table.PrimaryKey = new DataColumn[] { table.Columns[ chkText[0] ]};
                        break;
                            
                    case 2 :
                        // Two-column key in the order given by chkText. Uniqueness is then checked
                        // on the pair, so one column alone may repeat, as CD_DEPT may across
                        // companies.
                        table.PrimaryKey = new DataColumn[] { table.Columns[ chkText[0] ] , table.Columns[ chkText[1] ]};
                        break;

                    case 3 :
                        table.PrimaryKey = new DataColumn[] { table.Columns[ chkText[0] ] , table.Columns[ chkText[1] ] , table.Columns[ chkText[2] ]};
                        break;

                    case 4 :
                        table.PrimaryKey = new DataColumn[] { table.Columns[ chkText[0] ] , table.Columns[ chkText[1] ] , table.Columns[ chkText[2] ] , table.Columns[ chkText[3] ]};
                        break;
                }
                
                // MultiRow carries the rows chosen earlier; when it is null nothing is checked
                // again and all rows keep false.
                if ( _HelpParam.MultiRow != null )
                {
                    // Each earlier pick is looked up on its own, so duplicates in MultiRow just
                    // find and check the same row again, and a pick whose key is not in the
                    // current result is skipped.
                    for ( int i = 0 ; i < _HelpParam.MultiRow.Length ; i++ )
                    {
                        // An earlier pick that lacks a column of a three- or four-column key (for
                        // example one given by SetPrevData) is skipped.
                        if ( dlen > 2 && !Array.TrueForAll ( chkText, _HelpParam.MultiRow[i].Table.Columns.Contains ) )
                            continue;

                        // The key values are read from the earlier pick by the same column names
                        // and turned into strings before the lookup, so each earlier pick must
                        // contain every key column. With key CD_ITEM and earlier picks "A01" and
                        // "B02", where only "A01" is listed now, Find returns the "A01" row and
                        // null for "B02".
                        if ( dlen == 1 )
                            currow = table.Rows.Find ( _HelpParam.MultiRow[i][chkText[0]].ToString() );
                        else if ( dlen == 2 )
                            currow = table.Rows.Find ( new string[] { _HelpParam.MultiRow[i][chkText[0]].ToString(), 
                                _HelpParam.MultiRow[i][chkText[1]].ToString() } );
                        else if ( dlen == 3 )
                            currow = table.Rows.Find ( new string[] { _HelpParam.MultiRow[i][chkText[0]].ToString(), 
                                _HelpParam.MultiRow[i][chkText[1]].ToString(), _HelpParam.MultiRow[i][chkText[2]].ToString() } );
                        else if ( dlen == 4 )
                            currow = table.Rows.Find ( new string[] { _HelpParam.MultiRow[i][chkText[0]].ToString(), 
                                _HelpParam.MultiRow[i][chkText[1]].ToString(), _HelpParam.MultiRow[i][chkText[2]].ToString(), 
                                _HelpParam.MultiRow[i][chkText[3]].ToString() } );

                        // Only matched rows are set to true; rows that no earlier pick names keep
                        // the false written when the column was added.
                        if ( currow != null )
                            currow["S"] = true;
                    }
                }
            }
        }
        #endregion
    }
}
