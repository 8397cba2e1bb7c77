/*
 * Turns the user's confirmed choice in the lookup grid into the dialog's result rows, held in
 * _Return. ReturnMessage2 collects the checked rows, or the current row when multi-select is off,
 * and copies them into a schema clone of the grid table, optionally capping their count. It then
 * either hands those copies back directly in fast mode, or builds a pipe-separated key string in
 * _HelpParam and asks SearchCode for full rows, flushing a search whenever the string grows past a
 * length limit and merging every batch. Along the way it writes shared dialog state: _Return,
 * _HelpParam's search fields, FailSlowMode and DialogResult.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections;


namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// Summary description for HelpBase.
    /// </summary>
    public partial class HelpBase : CommonDialog
    {

        /// <summary>
        /// Builds _Return from the grid selection and sets DialogResult to OK once the result is
        /// ready, but only when isclose is true. With isclose false the same work is done and the
        /// dialog result is left alone, so the dialog can stay open with _Return already filled.
        /// _Return and _HelpParam are fields, so each call overwrites the previous call's result.
        /// There are two early exits: no data rows at all (a message, nothing changed), and an
        /// empty checked set in multi mode (DialogResult OK with an empty array, whatever isclose
        /// says).
        /// </summary>
        private void ReturnMessage2(bool isclose)
        {
            // Everything below runs inside this try, so a failure anywhere ends in the outer catch
            // at the bottom and is shown as a message instead of closing the dialog. Such failures
            // include a column name missing from a row, a check value that cannot be cast to bool,
            // or an exception thrown by a server search.
            try
            {
                // Records whether multi-select was in effect. It becomes true only in the
                // MultiHelp branch, and slow mode passes it to every SearchCode.Search call.
                bool multi = false;
                // Accumulates the slow-mode results across batches. It stays null until the first
                // search returns, adopts that table, and then absorbs each later batch through
                // Merge.
                System.Data.DataTable dtMulti = null;
                // 상위 DataRow를 가져옴.
                if (this._flex.HasNormalRow == false)
                {
                    // Shown when the grid has no normal data rows. The method returns without
                    // touching _Return or DialogResult, so the dialog stays exactly as it was and
                    // the user can keep searching.
                    Global.MainFrame.ShowMessage("IK1_007");
                    return;
                }
                // Collects the DataRow objects behind the accepted view rows, in view order. At
                // this point the rows still belong to the grid's own table; they are copied out
                // further down.
                System.Collections.ArrayList al = new ArrayList();
                if (this._HelpParam.MultiHelp == true)
                {
                    // Marks the call as multi-select so the slow-mode searches later receive true.
                    multi = true;
                    // DataView.Count counts only the rows that pass the view's current filter.
                    // Rows hidden by a filter are never considered, even if their check column is
                    // set.
                    int cnt = this._flex.DataView.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        // The help ID is the same for every iteration. It only decides whether the
                        // material level rule applies to each row or any checked row is accepted.
                        switch (this._HelpParam.HelpID)
                        {
                            case HelpID.P_WM_S_MATERIAL_SUB:
                            case HelpID.P_WM_S_MATERIAL_SUB1:
                                // For the two material helps, only rows whose LVL_SORT is exactly
                                // "ZZ" may be taken. Checked rows at any other level are skipped
                                // without a message, so a user can check five rows and get fewer
                                // back.
                                if( this._flex.DataView[i]["LVL_SORT"].ToString() == "ZZ" )
                                {
                                    // Column S carries the check state. The null test guards a
                                    // missing value and the cast to bool then decides. Unchecked
                                    // rows (false) are never collected.
                                    if(this._flex.DataView[i]["S"] != null && (bool)this._flex.DataView[i]["S"] == true)
                                    {
                                        // NM_MAT is trimmed in place on the grid's own row before
                                        // the row is collected, so the grid shows the trimmed text
                                        // as well. The copy made later by ImportRow carries the
                                        // trimmed value, and slow mode uses that value as the
                                        // search key.
                                        this._flex.DataView[i]["NM_MAT"] = this._flex.DataView[i]["NM_MAT"].ToString().Trim();

                                        al.Add(this._flex.DataView[i].Row);
                                    }
                                }
                                break;
                            default :
                                // Every other help ID accepts any checked row in the view, with no
                                // level rule.
                                if(this._flex.DataView[i]["S"] != null && (bool)this._flex.DataView[i]["S"] == true)
                                    al.Add(this._flex.DataView[i].Row);
                                break;
                        }               
                    }
                    // Copies the ArrayList into the typed _Return array, keeping view order. Its
                    // length is the number of checked rows that passed the rules above, which may
                    // be zero.
                    this._Return = new DataRow[al.Count];
                    for (int i = 0; i < al.Count; i++)
                        this._Return[i] = (DataRow)(al[i]);
                }
                else
                {
                    // Without MultiHelp the result is the single row under the grid's current
                    // position, found through DataIndex(). Check marks are ignored here. The
                    // material level rule is applied to this row only later, and only when no
                    // count cap is set.
                    this._Return = new DataRow[1] { this._flex.DataView[this._flex.DataIndex()].Row };   
                }

                // Reachable only with an empty multi selection, since the single branch always
                // builds exactly one row. DialogResult is set to OK even when isclose is false,
                // and _Return stays an empty array for whoever reads it.
                if (this._Return.Length == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                // Clone copies the grid table's columns and constraints but no rows. The chosen
                // rows are imported into this copy so the result no longer shares row objects with
                // the grid's table.
                DataTable dtTmp = _flex.DataTable.Clone();

                // A positive SelectCount caps how many rows are kept. Zero or a negative value
                // means no cap and takes the else branch, which also applies the material level
                // rule.
                if( _HelpParam.SelectCount > 0)
                {
                    // At or under the cap, every chosen row is imported in order.
                    if( _HelpParam.SelectCount >= _Return.Length)
                    {
                        for( int i = 0 ; i < _Return.Length ; ++i)
                        dtTmp.ImportRow( _Return[i]);
                    }
                    else
                    {
                        // Over the cap, only the first SelectCount rows in view order survive. For
                        // example, SelectCount 3 with 5 checked rows imports rows 0, 1 and 2 and
                        // drops the last two without telling the user.
                        for( int i = 0 ; i < _HelpParam.SelectCount ; ++i)
                        dtTmp.ImportRow( _Return[i]);
                    }
                }
                else
                {
                    // With no cap, the material level rule is applied again. In multi mode the
                    // rows already passed it at the top. In single mode the current row was never
                    // filtered, so a current row whose LVL_SORT is not "ZZ" leaves dtTmp empty and
                    // _Return becomes an empty array.
                    switch (this._HelpParam.HelpID)
                    {
                        case HelpID.P_WM_S_MATERIAL_SUB:
                        case HelpID.P_WM_S_MATERIAL_SUB1:
                            for (int i = 0; i < _Return.Length; ++i)
                            {
                                if (_Return[i]["LVL_SORT"].ToString() == "ZZ")
                                {
                                    dtTmp.ImportRow(_Return[i]);
                                    dtTmp.Rows[0]["NM_MAT"] = dtTmp.Rows[0]["NM_MAT"].ToString().Trim();
                                }
                            }
                            break;
                        default:
                            // Every other help imports all chosen rows unchanged, keeping their
                            // order.
                            for (int i = 0; i < _Return.Length; ++i)
                                dtTmp.ImportRow(_Return[i]);
                            break;
                    }                    
                }
                // Select() with no filter returns the rows of dtTmp as an array. From here on,
                // _Return holds copies owned by dtTmp, and its count reflects any cap or level
                // rule applied above.
                _Return = dtTmp.Select();

                // Fast mode takes the grid's own columns as the final result and makes no server
                // call. With isclose false, _Return is ready but DialogResult is not set.
                if (this._HelpParam.ResultMode == ResultMode.FastMode)
                {
                    if(isclose)
                        this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Slow mode fetches full rows from the server. The help ID picks which column
                    // of each result row feeds the query's key string, and a few IDs refuse slow
                    // mode altogether.
                    switch (this._HelpParam.HelpID)
                    {
                        // For these help IDs the method only shows a message saying slow mode is
                        // not supported for the named help type, then breaks. No search runs,
                        // _Return keeps the local copies built above, FailSlowMode is not set, and
                        // DialogResult is not touched even when isclose is true.
                        case HelpID.P_HR_PSACLASS_SUB:
                        case HelpID.P_HR_ICHART_SUB:
                        case HelpID.P_HR_ICHSRT_SUB:
                        //--건설
                        case HelpID.P_WC_S_CONST_SUB:
                        case HelpID.P_WC_S_SIZE_UNIT_SUB:
                        case HelpID.P_WC_S_ST_CNST_H_SUB:
                        case HelpID.P_WC_S_CNST_PD_SUB:
                        case HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
                        case HelpID.P_WC_S_PART_CNST_SUB:                  
                        case HelpID.P_WC_C_COOPER_MAIN_SUB:
                        case HelpID.P_WC_S_OCCU_SUB:
                        case HelpID.P_WC_G_LABOR_WP_SUB:
                        case HelpID.P_WC_T_TRAINEE_ACCT_SUB:
                        case HelpID.P_WC_G_LABOR_MASTER_SUB:
                        case HelpID.P_WC_S_EQUIP_SUB:
                        case HelpID.P_WC_S_SITE_STAFF_SUB:
                        case HelpID.P_WC_S_EMP_SUB:
                        case HelpID.P_WC_O_CORD_H_SUB:
                        case HelpID.P_WC_G_EQUIP_COOPER_SUB:
                        //--제조
                        case HelpID.P_WS_S_ORDER_SUB:
                        //--선각
                        case HelpID.P_WS_S_ALLIED_CMPY_SUB:
                            // The text is formatted with the enum name of the help ID via
                            // ToString. Unlike the error messages in the catch blocks, it is not
                            // passed through the message dictionary.
                            Global.MainFrame.ShowMessage(string.Format("도움창 타입이 {0} 은 SlowMode를 지원하지 않습니다.", this._HelpParam.HelpID.ToString()));
                            break;
                        default:
                            // One SearchCode instance serves every batch search made during this
                            // call.
                            Melralia.Common.Forms.Help.Data.SearchCode sc = new Melralia.Common.Forms.Help.Data.SearchCode();
                            // Holds the table returned by the most recent search before it is
                            // folded into dtMulti.
                            DataTable dtMultiTmp = null;
                            // Select always returns an array, so this guard does not stop the slow
                            // path when the selection is empty. With zero rows, the loop body
                            // never runs and only the final search after the loop is made.
                            if (this._Return != null)
                            {
                                // Clears the key string left in the shared _HelpParam by an
                                // earlier call. Without this, a second confirm made with isclose
                                // false would append its keys to the old ones and search for both
                                // selections.
                                this._HelpParam.P92_DETAIL_SEARCH_CODE = string.Empty;
                                // Walks the result rows in order. Each row adds its key to the
                                // string, and a search is flushed whenever the string grows past
                                // the limit checked at the bottom of the loop.
                                for( int i = 0 ; i < _Return.Length ; ++i)
                                {
                                    // Each case names the column that identifies a row for its
                                    // help. In the common pattern, with MultiHelp the key is
                                    // appended followed by "|", and otherwise it replaces the
                                    // string, which in single mode holds one row anyway. Keys are
                                    // read through the DataRow indexer, so a column missing from
                                    // the grid table throws and is reported by the outer catch.
                                    switch (this._HelpParam.HelpID)
                                    {
                                        // The P_MA_BANK helps identify a row by CD_PARTNER. In
                                        // multi mode, rows with partners P001 and P002 give
                                        // "P001|P002|", trailing separator included. In single
                                        // mode the string is just "P001".
                                        case HelpID.P_MA_BANK_SUB:
                                        case HelpID.P_MA_BANK_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PARTNER"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PARTNER"].ToString();

                                            break;
                                        // The P_MA_BIZAREA helps also fill P01_CD_COMPANY, but
                                        // only while it is still empty, so a value set before the
                                        // call is kept and otherwise the first row's CD_COMPANY
                                        // wins. In multi mode that value gets a trailing "|". For
                                        // example, rows from companies 1000 then 2000 leave
                                        // P01_CD_COMPANY as "1000|" while both CD_BIZAREA values
                                        // go into the search key.
                                        case HelpID.P_MA_BIZAREA_SUB:
                                        case HelpID.P_MA_BIZAREA_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                            {
                                                if (this._HelpParam.P01_CD_COMPANY == "")
                                                    this._HelpParam.P01_CD_COMPANY += _Return[i]["CD_COMPANY"].ToString() + "|";

                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BIZAREA"].ToString() + "|";
                                            }
                                            else
                                            {
                                                // The single branch copies CD_COMPANY without a
                                                // separator, again only when the field was empty,
                                                // then sets the key to the row's CD_BIZAREA.
                                                if (this._HelpParam.P01_CD_COMPANY == "")
                                                    this._HelpParam.P01_CD_COMPANY = _Return[i]["CD_COMPANY"].ToString();


                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BIZAREA"].ToString();
                                            }

                                            break;
                                        // P_MA_HBIZAREA assigns rather than appends, even in multi
                                        // mode. After the loop only the last row's CD_BIZAREA
                                        // remains in the key string, with no separator.
                                        case HelpID.P_MA_HBIZAREA_SUB:

                                            this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BIZAREA"].ToString();
                          
                                            break;
                                        // Both P_MA_CC helps key on CD_CC, following the
                                        // append-or-assign rule described for the bank helps.
                                        case HelpID.P_MA_CC_SUB:
                                        case HelpID.P_MA_CC_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_CC"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_CC"].ToString();

                                            break;
                                        // The P_MA_CCGRP helps use CD_CCGRP, a separate column
                                        // from the CD_CC key of the previous case.
                                        case HelpID.P_MA_CCGRP_SUB:
                                        case HelpID.P_MA_CCGRP_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_CCGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_CCGRP"].ToString();

                                            break;
                                        // All four help IDs here, plain and F variants alike, read
                                        // CD_SYSDEF, so their search keys look the same whichever
                                        // variant opened the dialog.
                                        case HelpID.P_MA_CODE_SUB:
                                        case HelpID.P_MA_CODE_SUB1:
                                        case HelpID.P_MA_CODEF_SUB:
                                        case HelpID.P_MA_CODEF_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_SYSDEF"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_SYSDEF"].ToString();
                                            
                                            break;
                                        // The P_MA_DEPT helps key on CD_DEPT. Like the
                                        // P_MA_BIZAREA helps, they copy the first row's CD_COMPANY
                                        // into P01_CD_COMPANY only while that field is empty.
                                        case HelpID.P_MA_DEPT_SUB:
                                        case HelpID.P_MA_DEPT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                            {
                                                if (this._HelpParam.P01_CD_COMPANY == "")
                                                    this._HelpParam.P01_CD_COMPANY += _Return[i]["CD_COMPANY"].ToString() + "|";

                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_DEPT"].ToString() + "|";
                                            }
                                            else
                                            {
                                                //로그인 회사를 넣어주어야 함
                                                if (this._HelpParam.P01_CD_COMPANY == "")
                                                    this._HelpParam.P01_CD_COMPANY += _Return[i]["CD_COMPANY"].ToString() + "|";

                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_DEPT"].ToString();
                                            }

                                            break;
                                        // Three help families, each with a second variant, share
                                        // the ID_MENU column as their key.
                                        case HelpID.P_MA_EMENU_SUB:
                                        case HelpID.P_MA_EMENU_SUB1:
                                        case HelpID.P_MA_N_BASEMENU_SUB:
                                        case HelpID.P_MA_N_BASEMENU_SUB1:
                                        case HelpID.P_MA_N_COMMENU_SUB:
                                        case HelpID.P_MA_N_COMMENU_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["ID_MENU"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["ID_MENU"].ToString();
                                            break;
                                        // The P_MA_EMP helps key on NO_EMP, the same column the
                                        // P_HR_EMP helps read further down.
                                        case HelpID.P_MA_EMP_SUB:
                                        case HelpID.P_MA_EMP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_EMP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_EMP"].ToString();
                                            break;
                                        // Both P_MA_GROUP helps read CD_GROUP.
                                        case HelpID.P_MA_GROUP_SUB:
                                        case HelpID.P_MA_GROUP_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_GROUP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_GROUP"].ToString();

                                            break;
                                        // The item and P_MA_PITEM helps all read CD_ITEM. The
                                        // P_MA_CPITEM helps below use a different column,
                                        // CD_ITEM_PARTNER.
                                        case HelpID.P_MA_ITEM_SUB:
                                        case HelpID.P_MA_ITEM_SUB1:
                                        case HelpID.P_MA_PITEM_SUB:
                                        case HelpID.P_MA_PITEM_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ITEM"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ITEM"].ToString();


                                            break;
                                        // The P_MA_ITEMGP helps read CD_ITEMGRP, not CD_ITEM.
                                        case HelpID.P_MA_ITEMGP_SUB:
                                        case HelpID.P_MA_ITEMGP_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ITEMGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ITEMGRP"].ToString();

                                            break;
                                        // The P_MA_PARTNER helps use CD_PARTNER, the same column
                                        // as the bank helps above, so identical rows produce
                                        // identical keys under either help.
                                        case HelpID.P_MA_PARTNER_SUB:
                                        case HelpID.P_MA_PARTNER_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PARTNER"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PARTNER"].ToString();


                                            break;
                                        // The P_MA_PC helps read CD_PC; the four P_CA PC helps
                                        // near the end read the same column.
                                        case HelpID.P_MA_PC_SUB:
                                        case HelpID.P_MA_PC_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PC"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PC"].ToString();

                                            break;
                                        // The P_MA_CPITEM helps use CD_ITEM_PARTNER as the row
                                        // key.
                                        case HelpID.P_MA_CPITEM_SUB:
                                        case HelpID.P_MA_CPITEM_SUB1:

                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ITEM_PARTNER"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ITEM_PARTNER"].ToString();

                                            break;
                                        // The P_MA_PLANT helps read CD_PLANT.
                                        case HelpID.P_MA_PLANT_SUB:
                                        case HelpID.P_MA_PLANT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PLANT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PLANT"].ToString();

                                            break;
                                        // The P_MA_PURGRP helps read CD_PURGRP; the P_MA_PURORG
                                        // helps in the next case read CD_PURORG.
                                        case HelpID.P_MA_PURGRP_SUB:
                                        case HelpID.P_MA_PURGRP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PURGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PURGRP"].ToString();

                                            break;
                                        case HelpID.P_MA_PURORG_SUB:
                                        case HelpID.P_MA_PURORG_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PURORG"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PURORG"].ToString();

                                            break;
                                        // The P_MA_SALEGRP and, next, P_MA_SALEORG helps each read
                                        // the CD_ column matching their own suffix.
                                        case HelpID.P_MA_SALEGRP_SUB:
                                        case HelpID.P_MA_SALEGRP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_SALEGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_SALEGRP"].ToString();

                                            break;
                                        case HelpID.P_MA_SALEORG_SUB:
                                        case HelpID.P_MA_SALEORG_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_SALEORG"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_SALEORG"].ToString();

                                            break;
                                        // The P_MA_SL helps read CD_SL.
                                        case HelpID.P_MA_SL_SUB:
                                        case HelpID.P_MA_SL_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_SL"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_SL"].ToString();

                                            break;
                                        // The P_MA_USER helps key on ID_USER rather than a CD_
                                        // column.
                                        case HelpID.P_MA_USER_SUB:
                                        case HelpID.P_MA_USER_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["ID_USER"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["ID_USER"].ToString();
                                       
                                            break;
                                        // The P_MA_WC helps read CD_WC, the same column that the
                                        // P_PR_RSRC and P_PR_WCOP helps later copy into P20_CD_WC.
                                        case HelpID.P_MA_WC_SUB:
                                        case HelpID.P_MA_WC_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_WC"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_WC"].ToString();

                                            break;
                                        // The P_MA_WH helps read CD_WH.
                                        case HelpID.P_MA_WH_SUB:
                                        case HelpID.P_MA_WH_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_WH"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_WH"].ToString();

                                            break;
                                        // The help-list help has no second variant and keys on
                                        // HELP_ID.
                                        case HelpID.P_MA_HELP_LIST_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["HELP_ID"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["HELP_ID"].ToString();

                                            break;
                                        // P_MA_AISPOSTH keys on FG_TP.
                                        case HelpID.P_MA_AISPOSTH_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["FG_TP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["FG_TP"].ToString();

                                            break;
                                        // The P_MA_ACCT_LINK helps key on ACCT_NO, not on CD_ACCT
                                        // like the P_FI account helps.
                                        case HelpID.P_MA_ACCT_LINK_SUB:
                                        case HelpID.P_MA_ACCT_LINK_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["ACCT_NO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["ACCT_NO"].ToString();

                                            break;
                                        // The P_MA_PARTGRP helps read CD_PARTGRP.
                                        case HelpID.P_MA_PARTGRP_SUB:
                                        case HelpID.P_MA_PARTGRP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PARTGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PARTGRP"].ToString();

                                            break;
                                        // The P_MA_TABLE helps read the generic CODE column.
                                        case HelpID.P_MA_TABLE_SUB:
                                        case HelpID.P_MA_TABLE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CODE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CODE"].ToString();

                                            break;
                                        // The P_MA_COMPANY helps put CD_COMPANY into the search
                                        // key itself, whereas the P_MA_BIZAREA and P_MA_DEPT cases
                                        // put it into P01_CD_COMPANY.
                                        case HelpID.P_MA_COMPANY_SUB:
                                        case HelpID.P_MA_COMPANY_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_COMPANY"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_COMPANY"].ToString();

                                            break;
                                        case HelpID.P_MA_PJTGRP_SUB:
                                        case HelpID.P_MA_PJTGRP_SUB1:

                                            // string.Format("{0}|", ...) produces the same text as
                                            // the concatenation used elsewhere, so CD_PJTGRP keys
                                            // follow the common pattern exactly.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += string.Format("{0}|", _Return[i]["CD_PJTGRP"].ToString());
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PJTGRP"].ToString();
                                            
                                            break;
                                        // The P_MA_LOCATION helps format CD_LOCATION the same way
                                        // as the case above.
                                        case HelpID.P_MA_LOCATION_SUB:
                                        case HelpID.P_MA_LOCATION_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += string.Format("{0}|", _Return[i]["CD_LOCATION"].ToString());
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_LOCATION"].ToString();
                                            break;
                                        // These five IDs share CD_ACCT. The BUNIT, BAN and
                                        // send-account cases below read the same column in their
                                        // own case blocks with identical logic.
                                        case HelpID.P_FI_ACCTCODE_SUB:
                                        case HelpID.P_FI_ACCTCODE_SUB1:
                                        case HelpID.P_FI_ACCTCODE_NB_SUB:
                                        case HelpID.P_FI_BANK_FUND_SUB:
                                        case HelpID.P_FI_BANK_FUND_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACCT"].ToString();

                                            break;
                                        // P_FI_ACCTCODE_BUNIT_SUB reads CD_ACCT exactly as the
                                        // previous group does.
                                        case HelpID.P_FI_ACCTCODE_BUNIT_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACCT"].ToString();

                                            break;
                                        // The P_FI_ACCTCODE_BAN helps also read CD_ACCT.
                                        case HelpID.P_FI_ACCTCODE_BAN_SUB:
                                        case HelpID.P_FI_ACCTCODE_BAN_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACCT"].ToString();

                                            break;
                                        // P_FI_ASSET_SUB reads CD_ASSET.
                                        case HelpID.P_FI_ASSET_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ASSET"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ASSET"].ToString();

                                            break;
                                        // Four P_FI_BGACCT variants share CD_BGACCT.
                                        case HelpID.P_FI_BGACCT_SUB:
                                        case HelpID.P_FI_BGACCT_SUB1:
                                        case HelpID.P_FI_BGACCT_NB_SUB:
                                        case HelpID.P_FI_BGACCT_NB2_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BGACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BGACCT"].ToString();

                                            break;
                                        // The P_FI_BGCODE_DEPT helps and the plain P_FI_BGCODE
                                        // helps in the next case both read CD_BUDGET.
                                        case HelpID.P_FI_BGCODE_DEPT_SUB:
                                        case HelpID.P_FI_BGCODE_DEPT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BUDGET"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BUDGET"].ToString();

                                            break;
                                        case HelpID.P_FI_BGCODE_SUB:
                                        case HelpID.P_FI_BGCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BUDGET"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BUDGET"].ToString();

                                            break;
                                        // The P_FI_BILLDEBT helps read NO_BILLDEBT; the
                                        // P_FI_BILLREC helps below read NO_BILLREC.
                                        case HelpID.P_FI_BILLDEBT_SUB:
                                        case HelpID.P_FI_BILLDEBT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_BILLDEBT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_BILLDEBT"].ToString();

                                            break;
                                        case HelpID.P_FI_BILLREC_SUB:
                                        case HelpID.P_FI_BILLREC_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_BILLREC"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_BILLREC"].ToString();

                                            break;
                                        // The P_FI_CARD helps key on NO_CARD.
                                        case HelpID.P_FI_CARD_SUB:
                                        case HelpID.P_FI_CARD_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_CARD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_CARD"].ToString();

                                            break;
                                        // P_FI_CFLOW_SUB keys on CD_CFLOW.
                                        case HelpID.P_FI_CFLOW_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_CFLOW"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_CFLOW"].ToString();

                                            break;
                                        // The P_FI_DEPOSIT helps read CD_DEPOSIT.
                                        case HelpID.P_FI_DEPOSIT_SUB:
                                        case HelpID.P_FI_DEPOSIT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_DEPOSIT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_DEPOSIT"].ToString();

                                            break;
                                        // P_FI_DPWORK_SUB reads CD_DPWORK; P_FI_EPNOTE_SUB and
                                        // P_FI_FUND_SUB below read CD_EPNOTE and CD_FUND.
                                        case HelpID.P_FI_DPWORK_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_DPWORK"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_DPWORK"].ToString();

                                            break;
                                        case HelpID.P_FI_EPNOTE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_EPNOTE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_EPNOTE"].ToString();

                                            break;
                                        case HelpID.P_FI_FUND_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_FUND"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_FUND"].ToString();

                                            break;
                                        // P_FI_LOAN_SUB and P_FI_LOANS_SUB both key on NO_LOAN.
                                        case HelpID.P_FI_LOAN_SUB:
                                        case HelpID.P_FI_LOANS_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_LOAN"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_LOAN"].ToString();

                                            break;
                                        // P_FI_MNG_SUB and its ATYPE variant share CD_MNG, which
                                        // is distinct from the CD_MNGD key of the next case.
                                        case HelpID.P_FI_MNG_SUB:
                                        case HelpID.P_FI_MNG_SUB_ATYPE:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_MNG"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_MNG"].ToString();

                                            break;
                                        // The P_FI_MNGD helps read CD_MNGD.
                                        case HelpID.P_FI_MNGD_SUB:
                                        case HelpID.P_FI_MNGD_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_MNGD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_MNGD"].ToString();

                                            break;

                                        // The P_FI_ALLOCAUNIT helps read CD_ALLOCAUNIT.
                                        case HelpID.P_FI_ALLOCAUNIT_SUB:
                                        case HelpID.P_FI_ALLOCAUNIT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ALLOCAUNIT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ALLOCAUNIT"].ToString();

                                            break;


                                        // NO_COMPANY goes into the search key, and P14_CD_PARTNER
                                        // is overwritten on every row. After a multi selection it
                                        // therefore holds the last row's CD_PARTNER.
                                        case HelpID.P_FI_PARTNO_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_COMPANY"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_COMPANY"].ToString();

                                            this._HelpParam.P14_CD_PARTNER = _Return[i]["CD_PARTNER"].ToString();
                                            break;
                                        // CD_NOTE goes into the search key. P31_CD_ACCT is
                                        // overwritten per row and ends up holding the last row's
                                        // CD_ACCT.
                                        case HelpID.P_FI_STNOTE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_NOTE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_NOTE"].ToString();

                                            this._HelpParam.P31_CD_ACCT = _Return[i]["CD_ACCT"].ToString();
                                            break;
                                        // P_FI_STOCK_SUB keys on NO_STOCK.
                                        case HelpID.P_FI_STOCK_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_STOCK"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_STOCK"].ToString();

                                            break;
                                        // The P_FI_TPASSET helps key on TP_ASSET.
                                        case HelpID.P_FI_TPASSET_SUB:
                                        case HelpID.P_FI_TPASSET_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["TP_ASSET"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["TP_ASSET"].ToString();

                                            break;
                                        // The P_FI_MNGLOCA helps read CD_MNGLOCA.
                                        case HelpID.P_FI_MNGLOCA_SUB:
                                        case HelpID.P_FI_MNGLOCA_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_MNGLOCA"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_MNGLOCA"].ToString();

                                            break;
                                        // The P_FI_BIZPLAN helps read CD_BIZPLAN.
                                        case HelpID.P_FI_BIZPLAN_SUB:
                                        case HelpID.P_FI_BIZPLAN_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BIZPLAN"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BIZPLAN"].ToString();

                                            break;
                                        // P_FI_TAXACCTCODE_SUB keys on ACCT_CODE, a different
                                        // column from the CD_ACCT used by the other P_FI account
                                        // helps.
                                        case HelpID.P_FI_TAXACCTCODE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["ACCT_CODE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["ACCT_CODE"].ToString();

                                            break;
                                        // P_FI_CLOSERPT_SUB reads CD_CLOSERPT.
                                        case HelpID.P_FI_CLOSERPT_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_CLOSERPT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_CLOSERPT"].ToString();

                                            break;
                                        // The P_FI_BANK_SENDACCT helps read CD_ACCT as well.
                                        case HelpID.P_FI_BANK_SENDACCT_SUB:
                                        case HelpID.P_FI_BANK_SENDACCT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACCT"].ToString();

                                            break;
                                        // The P_FI_ACGRP helps read CD_ACGRP; the P_CA_ACGRP helps
                                        // near the end read the same column.
                                        case HelpID.P_FI_ACGRP_SUB:
                                        case HelpID.P_FI_ACGRP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACGRP"].ToString();
                                            break;                                        
                                        // The P_FI_LGBGT helps read CD_BGT.
                                        case HelpID.P_FI_LGBGT_SUB:
                                        case HelpID.P_FI_LGBGT_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BGT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BGT"].ToString();

                                            break;
                                        // P_FI_LEAD_SUB keys on NO_LEAD.
                                        case HelpID.P_FI_LEAD_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_LEAD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_LEAD"].ToString();

                                            break;
                                        //I. HR
                                        //-->신인사
                                        case HelpID.P_HR_EMP_SUB:
                                        // Both P_HR_EMP helps key on NO_EMP.
                                        case HelpID.P_HR_EMP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_EMP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_EMP"].ToString();
                                            break;
                                        // P_HR_FAMILY_SUB keys on NO_SEQ and has no second
                                        // variant.
                                        case HelpID.P_HR_FAMILY_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_SEQ"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_SEQ"].ToString();
                                            break;
                                        // The P_HR_HUANCODE helps read CD_ANCODE.
                                        case HelpID.P_HR_HUANCODE_SUB:
                                        case HelpID.P_HR_HUANCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ANCODE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ANCODE"].ToString();
                                            break;
                                        // The P_HR_HUDCODE helps read CD_DISCIP.
                                        case HelpID.P_HR_HUDCODE_SUB:
                                        case HelpID.P_HR_HUDCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_DISCIP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_DISCIP"].ToString();
                                            break;
                                        // The P_HR_HUEDUCODE helps read CD_EDU.
                                        case HelpID.P_HR_HUEDUCODE_SUB:
                                        case HelpID.P_HR_HUEDUCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_EDU"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_EDU"].ToString();
                                            break;
                                        // The second pair of P_HR_HUEDUCODE helps reads the same
                                        // CD_EDU column as the first pair.
                                        case HelpID.P_HR_HUEDUCODE2_SUB:
                                        case HelpID.P_HR_HUEDUCODE2_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_EDU"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_EDU"].ToString();
                                            break;
                                        // P_HR_HUMBASIC_SUB keys on CD_MERIT.
                                        case HelpID.P_HR_HUMBASIC_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_MERIT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_MERIT"].ToString();
                                            break;
                                        // The P_HR_HUPCODE helps read CD_PRIZE.
                                        case HelpID.P_HR_HUPCODE_SUB:
                                        case HelpID.P_HR_HUPCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PRIZE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PRIZE"].ToString();
                                            break;
                                        // P_HR_PCODE_SUB and P_HR_RCODE_SUB both read
                                        // CD_PAYDEDUCT.
                                        case HelpID.P_HR_PCODE_SUB:
                                        case HelpID.P_HR_RCODE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PAYDEDUCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PAYDEDUCT"].ToString();
                                            break;
                                        // The P_HR_WCODE helps read CD_WCODE.
                                        case HelpID.P_HR_WCODE_SUB:
                                        case HelpID.P_HR_WCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_WCODE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_WCODE"].ToString();
                                            break;
                                        // P_HR_WTMCODE_SUB reads CD_TMCODE; the P_HR_WTETC and
                                        // P_HR_WTBIZ helps below read CD_ETC and CD_BIZ.
                                        case HelpID.P_HR_WTMCODE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_TMCODE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_TMCODE"].ToString();
                                            break;
                                        case HelpID.P_HR_WTETC_SUB:
                                        case HelpID.P_HR_WTETC_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ETC"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ETC"].ToString();
                                            break;
                                        case HelpID.P_HR_WTBIZ_SUB:
                                        case HelpID.P_HR_WTBIZ_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_BIZ"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_BIZ"].ToString();
                                            break;
                                        //---신청
                                        //시간외그룹
                                        case HelpID.P_HR_TBINTH_SUB:
                                            // P_HR_TBINTH_SUB keys on NO_SERIAL.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_SERIAL"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_SERIAL"].ToString();
                                            break;
                                        //휴일근무등록
                                        case HelpID.P_HR_TBRESTH_SUB:
                                            // P_HR_TBRESTH_SUB reads the same NO_SERIAL column as
                                            // the case above.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_SERIAL"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_SERIAL"].ToString();
                                            break;
                                        // In multi mode only CD_CALCCODE is appended. The single
                                        // branch also copies the row's DC_RMK into P62_CODE2
                                        // before setting the key.
                                        case HelpID.P_HR_PCALCCODE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_CALCCODE"].ToString() + "|";
                                            else
                                            {
                                                _HelpParam.P62_CODE2 = _Return[i]["DC_RMK"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_CALCCODE"].ToString();
                                            }
                                            break;
                                        // P_HR_HUVALU_SUB only assigns. In multi mode the final
                                        // string is the last row's CD_VALU, with no separator.
                                        case HelpID.P_HR_HUVALU_SUB:
                                            this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_VALU"].ToString();
                                            break;
                                        // The P_HR_PLENDCODE helps read CD_LEND.
                                        case HelpID.P_HR_PLENDCODE_SUB:
                                        case HelpID.P_HR_PLENDCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_LEND"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_LEND"].ToString();
                                            break;
                                            //II. WC - 경영
                                        case HelpID.P_CO_COOP_SUB:
                                            // P_CO_COOP_SUB reads CD_COOP.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_COOP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_COOP"].ToString();                                      
                                            break;
                                        // P_CO_COPATH_SUB reads CD_COPATH, and P_CO_CHASU_SUB
                                        // below reads NO_CHASU.
                                        case HelpID.P_CO_COPATH_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_COPATH"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_COPATH"].ToString();                                    
                                            break;
                                        case HelpID.P_CO_CHASU_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_CHASU"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_CHASU"].ToString();                                         
                                            break;

                                        //III. PR - 생산
                                        case HelpID.P_PR_CFG_PLANT_SUB:
                                            // P_PR_CFG_PLANT_SUB keys on NO_SFT.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_SFT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_SFT"].ToString();
                                            break;
                                        // P_PR_EXCODE_SUB reads CD_EX.
                                        case HelpID.P_PR_EXCODE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_EX"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_EX"].ToString();                                            
                                            break;
                                        // P_PR_ROUT_SUB keys on CD_OP.
                                        case HelpID.P_PR_ROUT_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_OP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_OP"].ToString();                                     
                                            break;
                                        // P_PR_WO_REG_SUB keys on NO_WO.
                                        case HelpID.P_PR_WO_REG_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_WO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_WO"].ToString();
                                            break;
                                        // P_PR_MPS_SUB keys on NO_MPS.
                                        case HelpID.P_PR_MPS_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_MPS"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_MPS"].ToString();                                            
                                            break;
                                        // P_PR_PACK_SUB reads CD_PACK.
                                        case HelpID.P_PR_PACK_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PACK"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PACK"].ToString();
                                            break;
                                        // P_PR_MOTHER_ITEM_SUB keys on CD_PLANITEM.
                                        case HelpID.P_PR_MOTHER_ITEM_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PLANITEM"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PLANITEM"].ToString();
                                            break;
                                        // In both modes, P20_CD_WC is set from every row, so the
                                        // last row's CD_WC is the one that stays. The CD_RSRC keys
                                        // accumulate in the search key as usual.
                                        case HelpID.P_PR_RSRC_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                            {
                                                _HelpParam.P20_CD_WC = _Return[i]["CD_WC"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_RSRC"].ToString() + "|";
                                            }
                                            else
                                            {
                                                _HelpParam.P20_CD_WC = _Return[i]["CD_WC"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_RSRC"].ToString();
                                            }
                                            break;
                                        // The P_PR_WCOP helps follow the same pattern: P20_CD_WC
                                        // ends with the last row's CD_WC, and CD_WCOP forms the
                                        // search key.
                                        case HelpID.P_PR_WCOP_SUB:
                                        case HelpID.P_PR_WCOP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                            {
                                                _HelpParam.P20_CD_WC = _Return[i]["CD_WC"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_WCOP"].ToString() + "|";
                                            }
                                            else
                                            {
                                                _HelpParam.P20_CD_WC = _Return[i]["CD_WC"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_WCOP"].ToString();
                                            }
                                            break;
                                        // P_PR_MRP_SUB keys on NO_MRP.
                                        case HelpID.P_PR_MRP_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_MRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_MRP"].ToString();
                                            break;
                                        // The P_PR_TPWO helps key on TP_WO.
                                        case HelpID.P_PR_TPWO_SUB:
                                        case HelpID.P_PR_TPWO_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["TP_WO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["TP_WO"].ToString();
                                            break;
                                        //IV. PE - 생산설비
                                        case HelpID.P_PE_JIG_SUB:
                                            // P_PE_JIG_SUB reads CD_JIG, and P_PE_EQUIP_SUB in the
                                            // next case reads CD_EQUIP.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_JIG"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_JIG"].ToString();
                                            break;
                                        case HelpID.P_PE_EQUIP_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_EQUIP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_EQUIP"].ToString();
                                            break;

                                        //V. QU
                                        case HelpID.P_QU_PARTNER_SUB:
                                            // P_QU_PARTNER_SUB keys on CD_QC_PARTNER, not on the
                                            // CD_PARTNER used by the P_MA_PARTNER helps.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_QC_PARTNER"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_QC_PARTNER"].ToString();
                                            break;
                                        //VI. PU - 구매
                                        //외주발주
                                        case HelpID.P_PU_EJTP_SUB:
                                        // Both P_PU_EJTP helps read CD_QTIOTP.
                                        case HelpID.P_PU_EJTP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_QTIOTP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_QTIOTP"].ToString();
                                            break;
                                        //외주발주
                                        case HelpID.P_PU_TPPO_SUB:
                                        // Both P_PU_TPPO helps read CD_TPPO.
                                        case HelpID.P_PU_TPPO_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_TPPO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_TPPO"].ToString();
                                            break;
                                        //구매입고
                                        case HelpID.P_PU_PRNO_SUB:
                                            // P_PU_PRNO_SUB keys on NO_PR.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_PR"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_PR"].ToString();
                                            break;
                                        //VII. SA - 영업 - 수주
                                        case HelpID.P_SA_TPSO_SUB:
                                        // Both P_SA_TPSO helps key on TP_SO.
                                        case HelpID.P_SA_TPSO_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["TP_SO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["TP_SO"].ToString();
                                            break;
                                        //영업 - 외주
                                        case HelpID.P_SA_TPPTR_SUB:
                                            // In both modes, P14_CD_PARTNER is overwritten per row
                                            // and keeps the last row's CD_PARTNER. CD_TPPTR forms
                                            // the search key.
                                            if (this._HelpParam.MultiHelp == true)
                                            {
                                                _HelpParam.P14_CD_PARTNER = _Return[i]["CD_PARTNER"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_TPPTR"].ToString() + "|";
                                            }
                                            else
                                            {
                                                _HelpParam.P14_CD_PARTNER = _Return[i]["CD_PARTNER"].ToString();
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_TPPTR"].ToString();
                                            }
                                            break;
                                        // Both P_SA_PROJECT helps, and P_SA_PJT_SUB in the next
                                        // case, key on NO_PROJECT.
                                        case HelpID.P_SA_PROJECT_SUB1:
                                        case HelpID.P_SA_PROJECT_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_PROJECT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_PROJECT"].ToString();
                                            break;
                                        case HelpID.P_SA_PJT_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_PROJECT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_PROJECT"].ToString();
                                            break;
                                        //VIII. SA - 여신관리 - 거래처별 여신관리
                                        case HelpID.P_SA_GRPCREDIT_SUB:
                                            // P_SA_GRPCREDIT_SUB keys on GRP_CREDIT.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["GRP_CREDIT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["GRP_CREDIT"].ToString();
                                            break;
                                        //IX. SU - 하도급 - 하도급 구매(구 SU-1010-0020)
                                        case HelpID.P_SU_POH_SUB:
                                            // P_SU_POH_SUB keys on NO_PO.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NO_PO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NO_PO"].ToString();
                                            break;
                                        //X. SU - 하도급 - 하도급구매대상거래정보(구 SU-1011-9011)
                                        case HelpID.P_SU_TP_SUB:
                                            // P_SU_TP_SUB reads CD_TP.
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_TP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_TP"].ToString();
                                            break;
                                        //XI. EC - 전자구매
                                        //EC - 전자구매 - 전자구매 대상 품목
                                        case HelpID.P_EC_SPITEM_SUB1:
                                        // Both P_EC_SPITEM helps read CD_SPITEM.
                                        case HelpID.P_EC_SPITEM_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_SPITEM"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_SPITEM"].ToString();
                                            break;
                                        case HelpID.P_FI_SBUSINESS_SUB:
                                            this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["BUSINESS_CD"].ToString();
                                            break;
                                        //XII. co - 건설
                                        case HelpID.P_WC_S_CONST_SUB:
                                        // This help keys on the NM_CNST column rather than a CD_
                                        // column.
                                        case HelpID.P_WC_S_CONST_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_CNST"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_CNST"].ToString();
                                            break;
                                        // These P_WC helps add nothing to the key string. A
                                        // selection under them leaves the string as it was set
                                        // before the loop, and the final search runs with that
                                        // value.
                                        case HelpID.P_WC_S_CNST_SP_SUB:
                                        case HelpID.P_WC_S_SIZE_UNIT_SUB:
                                        case HelpID.P_WC_S_ST_CNST_H_SUB:
                                        case HelpID.P_WC_S_CNST_PD_SUB:
                                        case HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
                                        case HelpID.P_WC_S_PART_CNST_SUB:
                                        case HelpID.P_WC_S_SITEAUTH_SUB:
                                        case HelpID.P_WC_C_COOPER_MAIN_SUB:
                                        case HelpID.P_WC_S_OCCU_SUB:
                                        case HelpID.P_WC_G_LABOR_WP_SUB:
                                        case HelpID.P_WC_T_TRAINEE_ACCT_SUB:
                                        case HelpID.P_WC_G_LABOR_MASTER_SUB:
                                        case HelpID.P_WC_S_EQUIP_SUB:
                                        case HelpID.P_WC_S_BUILT_SQ_H_SUB:
                                        case HelpID.P_WC_S_TRADE_PATTERN_H_SUB:
                                        case HelpID.P_WC_S_DEPT_SUB:
                                        case HelpID.P_WC_S_SITE_STAFF_SUB:
                                        case HelpID.P_WC_S_EMP_SUB:
                                        case HelpID.P_WC_O_CORD_H_SUB:
                                        case HelpID.P_WC_G_EQUIP_COOPER_SUB:
                                        case HelpID.P_WC_B_COLLBUDGET_SUB:
                                        case HelpID.P_WC_F_PENDING_PARTNER_SUB:
                                            break;

                                        //XIII. WH - 원가
                                        case HelpID.P_WH_S_HOUS_SUB:
                                        // The P_WH_S_HOUS helps key on HOUS_CD.
                                        case HelpID.P_WH_S_HOUS_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["HOUS_CD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["HOUS_CD"].ToString();
                                            break;
                                        // P_WH_P_PYONG_INFO_SUB keys on OBJ_CD.
                                        case HelpID.P_WH_P_PYONG_INFO_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["OBJ_CD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["OBJ_CD"].ToString();
                                            break;
                                        // P_WH_P_PROM_INFO_SUB keys on PROM_CD.
                                        case HelpID.P_WH_P_PROM_INFO_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["PROM_CD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["PROM_CD"].ToString();
                                            break;
                                        // P_WH_P_DONG_INFO_SUB keys on APT_KEY.
                                        case HelpID.P_WH_P_DONG_INFO_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["APT_KEY"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["APT_KEY"].ToString();
                                            break;
                                        // P_WH_C_CUSTOMER_SUB keys on CUST_KEY.
                                        case HelpID.P_WH_C_CUSTOMER_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CUST_KEY"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CUST_KEY"].ToString();
                                            break;
                                        // P_WH_S_SERVICE_ITEM_SUB keys on ITEM_CD.
                                        case HelpID.P_WH_S_SERVICE_ITEM_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["ITEM_CD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["ITEM_CD"].ToString();
                                            break;
                                        // P_WH_B_SUBSCRIPT_RANK_SUB keys on RANK_CD;
                                        // P_WH_B_SUBSPT_NO_SUB below keys on SUBSPT_NO.
                                        case HelpID.P_WH_B_SUBSCRIPT_RANK_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["RANK_CD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["RANK_CD"].ToString();
                                            break;
                                        case HelpID.P_WH_B_SUBSPT_NO_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["SUBSPT_NO"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["SUBSPT_NO"].ToString();
                                            break;
                                        // P_WH_A_ACCOUNT_SUB adds nothing to the key string.
                                        case HelpID.P_WH_A_ACCOUNT_SUB:
                                            break;
                                        // P_WH_S_ACCEPT_SUB keys on ACCEPT_CD.
                                        case HelpID.P_WH_S_ACCEPT_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["ACCEPT_CD"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["ACCEPT_CD"].ToString();
                                            break;
                                    //XIV. WM - 건설관리
                                        case HelpID.P_WM_C_COOPER_MAIN_SUB:
                                        // Both P_WM_C_COOPER_MAIN helps and the execute help below
                                        // key on NM_COOP.
                                        case HelpID.P_WM_C_COOPER_MAIN_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_COOP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_COOP"].ToString();
                                            break;
                                        case HelpID.P_WM_C_COOPER_EXECUTE_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_COOP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_COOP"].ToString();
                                            break;
                                        // The P_WM_E_SITE helps read CD_SITE.
                                        case HelpID.P_WM_E_SITE_SUB:
                                        case HelpID.P_WM_E_SITE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_SITE"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_SITE"].ToString();
                                            break;
                                        // The material helps use NM_MAT. In multi mode it was
                                        // already trimmed on the grid row before copying, so keys
                                        // from those rows carry no surrounding spaces.
                                        case HelpID.P_WM_S_MATERIAL_SUB:
                                        case HelpID.P_WM_S_MATERIAL_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_MAT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_MAT"].ToString();
                                            break;
                                        //XV. WS - 선각
                                        case HelpID.P_WS_S_ORDER_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_ORDER"].ToString() + "|";
                                            else
                                            {
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_ORDER"].ToString();
                                            }
                                            break;
                                        // P_WS_B_B_OPEN_AUTH_H_SUB keys on NM_OPEN_AUTH.
                                        case HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_OPEN_AUTH"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_OPEN_AUTH"].ToString();
                                            break;
                                        case HelpID.P_WS_S_ALLIED_CMPY_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_ALLIED_CMPY"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_ALLIED_CMPY"].ToString();
                                            break;
                                        // P_WS_C_CONTR_SUB keys on NM_CNST_ORG.
                                        case HelpID.P_WS_C_CONTR_SUB:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["NM_CNST_ORG"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["NM_CNST_ORG"].ToString();
                                            break;
                                        // P_WS_C_CMPY_SUB1 puts CD_COMPANY into the search key,
                                        // like the P_MA_COMPANY helps.
                                        case HelpID.P_WS_C_CMPY_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_COMPANY"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_COMPANY"].ToString();
                                            break;

                                        //XVI. CG - 관리자
                                        case HelpID.P_CG_F_RSLT_TYPE_SUB:
                                        // The P_CG helps listed here add nothing to the key
                                        // string.
                                        case HelpID.P_CG_F_RSLT_ITEM_SUB:
                                        case HelpID.P_CG_Z_DONG_SUB:
                                        case HelpID.P_CG_Z_BLD_SUB:
                                        case HelpID.P_CG_S_CNTR_SUB:
                                        case HelpID.P_CG_B_USE_SUB:
                                        case HelpID.P_CG_M_ITEM_SUB:
                                        case HelpID.P_CG_Z_SUSE_SUB:
                                        case HelpID.P_CG_DEPT_SUB:
                                        case HelpID.P_CG_EMP_SUB:
                                        case HelpID.P_CG_S_APP_SUB:
                                        case HelpID.P_CG_S_SECT_SUB:
                                        case HelpID.P_CG_S_MOSECT_SUB:
                                        case HelpID.P_CG_S_DMDCUST_SUB:
                                        case HelpID.P_CG_BIZAREA_SUB:
                                        case HelpID.P_CG_S_MACHSALE_SUB:
                                        case HelpID.P_CG_S_CUSTLRG_SUB:
                                        case HelpID.P_CG_Z_BANK_SUB:
                                        case HelpID.P_CG_F_COM_SUB:
                                        case HelpID.P_CG_F_PIPE_LOAD_SUB:
                                             break;
                                             
                                        //XVII. 계열사연결
                                        case HelpID.P_CA_ACGRP_SUB:
                                        // The P_CA_ACGRP helps read CD_ACGRP, as the P_FI_ACGRP
                                        // helps do.
                                        case HelpID.P_CA_ACGRP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACGRP"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACGRP"].ToString();
                                            break;
                                        
                                        // The P_CA_ACCTCODE helps read CD_ACCT.
                                        case HelpID.P_CA_ACCTCODE_SUB:
                                        case HelpID.P_CA_ACCTCODE_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_ACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_ACCT"].ToString();
                                            
                                            break;

                                        // Four P_CA helps, plain and GROUP variants, share the
                                        // CD_PC column.
                                        case HelpID.P_CA_PC_SUB:
                                        case HelpID.P_CA_PC_SUB1:
                                        case HelpID.P_CA_PC_GROUP_SUB:
                                        case HelpID.P_CA_PC_GROUP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["CD_PC"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["CD_PC"].ToString();


                                            break;

                                        // The P_CA_INTR_TP helps key on COMP_ACCT.
                                        case HelpID.P_CA_INTR_TP_SUB:
                                        case HelpID.P_CA_INTR_TP_SUB1:
                                            if (this._HelpParam.MultiHelp == true)
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE += _Return[i]["COMP_ACCT"].ToString() + "|";
                                            else
                                                this._HelpParam.P92_DETAIL_SEARCH_CODE = _Return[i]["COMP_ACCT"].ToString();

                                            break;

                                        // The P_CA file helps add nothing to the key string.
                                        case HelpID.P_CA_FILE_SUB:
                                        case HelpID.P_CA_FILE_SUB1:
                                        case HelpID.P_CA_NOTES_FILE_SUB:
                                        case HelpID.P_CA_NOTES_FILE_SUB1: 
                                            break;
                                        // Help IDs not listed anywhere above contribute no key.
                                        // The length check and the final search still run with the
                                        // string as it stands.
                                        default :
                                            break;
                                    }
                                    // Flushes a batch once the accumulated string is longer than
                                    // 3900 characters, checked after each row. For example, keys
                                    // of 10 characters plus the separator add 11 characters per
                                    // row, so the 355th row brings the length to 3905 and triggers
                                    // a search for those 355 keys.
                                    if (this._HelpParam.P92_DETAIL_SEARCH_CODE.Length > 3900)
                                    {
                                        // Searches with the current _HelpParam, including any side
                                        // fields set above, plus the multi flag. An exception
                                        // thrown by Search is outside the inner try and is handled
                                        // by the outer catch.
                                        dtMultiTmp = sc.Search(this._HelpParam, multi);
                                        // The first batch's table becomes dtMulti and later
                                        // batches are merged into it, so dtMulti ends up holding
                                        // the rows of every batch.
                                        if (dtMulti == null)
                                            dtMulti = dtMultiTmp;
                                        else
                                            dtMulti.Merge(dtMultiTmp);

                                        // Emptying the string starts the next batch. Because the
                                        // check runs after adding a row, a batch can end slightly
                                        // over the limit, but the next one always starts from zero
                                        // length.
                                        this._HelpParam.P92_DETAIL_SEARCH_CODE = "";
                                    }

                                }
                                // The final search covers the keys added since the last flush, or
                                // all of them when no flush happened. It runs once per call
                                // whatever the loop did.
                                dtMultiTmp = sc.Search(this._HelpParam, multi);
                                // Same adopt-or-merge step as inside the loop, so the final batch
                                // joins the earlier ones.
                                if (dtMulti == null)
                                    dtMulti = dtMultiTmp;
                                else
                                    dtMulti.Merge(dtMultiTmp);

                                // The inner try covers turning the merged table into the result
                                // and setting the dialog result. Its catch reports a failure here
                                // with its own message rather than the generic one.
                                try
                                {
                                    // Server rows replace _Return only when at least one came
                                    // back. Otherwise FailSlowMode is set and _Return keeps the
                                    // local copies made from the grid, so a result still exists
                                    // and the flag records that the search found nothing.
                                    if (dtMulti.Rows.Count > 0)
                                        this._Return = dtMulti.Select();
                                    else
                                        this.FailSlowMode = true;

                                    // As in fast mode, DialogResult becomes OK only when isclose
                                    // is true. It is set in both the found and the not-found
                                    // cases.
                                    if (isclose)
                                        this.DialogResult = DialogResult.OK;
                                }
                                catch (System.Exception ex)
                                {
                                    // The message says the selected results could not be read from
                                    // the server and suggests retrying or contacting the
                                    // administrator. It is shown with the exception text as
                                    // detail.
                                    string msg = "선택한 결과를 서버로부터 조회중 오류가 발생했습니다.\n다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.";
                                    // _HelpParam has been used throughout the code above, so it is
                                    // not null here and the detail message is the path taken.
                                    if (this._HelpParam != null)
                                        Global.MainFrame.ShowDetailMessage(msg, ex.ToString());
                                    else
                                        throw ex;
                                }

                            }
                            break;
                    }
                }


            }
            catch (System.Exception exe)
            {
                // Outer catch for any failure in the method, including the search calls. It builds
                // a two-sentence message, passing each sentence through GetMessageDictionaryItem,
                // and shows it with the full exception text. _Return and DialogResult keep
                // whatever was set before the failure.
                StringBuilder sb = new StringBuilder();

                // AppendLine ends the first sentence with a line break; the second sentence is
                // appended without one, so the text has exactly two lines.
                sb.AppendLine(Global.MainFrame.GetMessageDictionaryItem("선택한 결과를 처리하는 중 오류가 발생했습니다."));
                sb.Append(Global.MainFrame.GetMessageDictionaryItem("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다."));

                // If _HelpParam is null, the failure came from its first use near the top of the
                // try. In that case the exception is rethrown to the caller instead of being
                // shown.
                if (this._HelpParam != null)
                    Global.MainFrame.ShowDetailMessage(sb.ToString(), exe.ToString());
                else
                    throw exe;
            }
        }
    }
}
