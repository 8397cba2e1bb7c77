/*
 * Runs the lookup query for a help dialog and loads the result into it. Search asks
 * SetBeforeSearch for the filter text. When the help parameter requires a search key, it asks the
 * user to confirm an empty filter. RefreshSearch skips that prompt and calls SearchRefresh
 * instead. Both then rename localized columns for non-Korean users and pass the table through
 * SetCheckColumn, SetAfterSearch and SearchFilter in that order. Failures while fetching or
 * processing are shown as a detail message, and both methods rely on the dialog's _HelpParam.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Melralia.Common.Forms.Help.Data;
using Melralia.Common.Forms.Help.Util;
using Melralia.Common.Forms.Help.Util.Data;
using coParameter;
using C1.Win.C1FlexGrid;
using Selneza.FlexGridLight;

namespace Melralia.Common.Forms.Help.Forms
{
    public partial class HelpBase : CommonDialog
    {
        /// <summary>
        /// 검색도움창 구문 수행
        /// </summary>
        protected void Search()
        {
            string sWhere;
            StringBuilder sMsgBuilder;
            SearchHelp oSearchHelp;
            DataTable dt;
            Exception ex;

            
            try
            {
                // SetBeforeSearch runs before the key check, so whatever it does has already
                // happened even if the user then declines to query.
                sWhere = SetBeforeSearch();

                
                // The empty-filter warning appears only for lookups flagged IsRequireSearchKey;
                // other lookups query with any condition, including none.
                if (_HelpParam.IsRequireSearchKey)
                {
                    // Null, empty and whitespace-only conditions all count as missing, for example
                    // "   " trims to "".
                    if (sWhere == null || sWhere.Trim().Equals(""))
                    {
                        sMsgBuilder = new StringBuilder();
                        sMsgBuilder.AppendLine(Global.MainFrame.GetMessageDictionaryItem("검색조건을 입력하지 않고 조회하면 시간이 매우 오래걸릴 수 있습니다."));
                        sMsgBuilder.Append(Global.MainFrame.GetMessageDictionaryItem("그래도 조회하시겠습니까?"));
                        // Answering No puts focus back on the search control and returns before
                        // any server call; any other answer falls through to the query.
                        if (DialogResult.No == Global.MainFrame.ShowMessage(sMsgBuilder.ToString(), "IY2"))
                        {
                            SetFocus("검색");
                            return;
                        }
                    }
                }
                // This inner try covers the server call and the column handling below, so their
                // failures are reported to the user rather than thrown to the caller.
                try
                {
                    oSearchHelp = new SearchHelp();

                    dt = oSearchHelp.Search(_HelpParam);

                    // For non-Korean users each listed lookup drops the Korean name column and
                    // gives its English counterpart that column's name, so the code after the
                    // switch sees the English text under the usual name.
                    switch (_HelpParam.HelpID)
                    {
                        case HelpID.P_CA_ACCTCODE_SUB:
                        case HelpID.P_CA_ACCTCODE_SUB1:
                            if (Global.CurLanguage != Language.KR)
                            {
                                // The Korean columns must be removed before the rename, because
                                // DataColumnCollection rejects a ColumnName already present in the
                                // table. For example, NM_ACCT is removed, then NM_PACCT2 becomes
                                // NM_ACCT, while NM_PACCT1 and NM_PACCT3 are simply dropped.
                                dt.Columns.Remove(dt.Columns["NM_ACCT"]);
                                dt.Columns.Remove(dt.Columns["NM_PACCT1"]);
                                dt.Columns.Remove(dt.Columns["NM_PACCT3"]);

                                // Caption is set along with ColumnName so the header text follows
                                // the new name too.
                                dt.Columns["NM_PACCT2"].Caption="NM_ACCT";
                                dt.Columns["NM_PACCT2"].ColumnName="NM_ACCT";

                                // The NM_RACCT and NM_HACCT families follow the same
                                // remove-then-rename pattern, each keeping its 2-suffixed column.
                                dt.Columns.Remove(dt.Columns["NM_RACCT"]);
                                dt.Columns.Remove(dt.Columns["NM_RPACCT1"]);
                                dt.Columns.Remove(dt.Columns["NM_RPACCT3"]);

                                dt.Columns["NM_RPACCT2"].Caption="NM_RACCT";
                                dt.Columns["NM_RPACCT2"].ColumnName="NM_RACCT";


                                dt.Columns.Remove(dt.Columns["NM_HACCT"]);
                                dt.Columns.Remove(dt.Columns["NM_HPACCT1"]);
                                dt.Columns.Remove(dt.Columns["NM_HPACCT3"]);

                                dt.Columns["NM_HPACCT2"].Caption="NM_HACCT";
                                dt.Columns["NM_HPACCT2"].ColumnName="NM_HACCT";
                            }
                            break;
                        case HelpID.P_CA_FILE_SUB:
                        case HelpID.P_CA_FILE_SUB1:
                            if (Global.CurLanguage != Language.KR)
                            {
                                // If a listed column is absent, the indexer returns null and the
                                // Caption assignment throws; the inner catch then reports it with
                                // the same server-error message.
                                dt.Columns.Remove(dt.Columns["FILE_KR_NAME"]);

                                dt.Columns["FILE_US_NAME"].Caption="FILE_KR_NAME";
                                dt.Columns["FILE_US_NAME"].ColumnName="FILE_KR_NAME";
                            }
                            break;
                        case HelpID.P_CA_ACCTCOMP_SUB:
                        case HelpID.P_CA_ACCTCOMP_SUB1:
                            if (Global.CurLanguage != Language.KR)
                            {
                                // NM_ACTYPE and NM_DRCR are both swapped, and each Korean column
                                // is removed before its _US column takes the name.
                                dt.Columns.Remove(dt.Columns["NM_ACTYPE"]);
                                dt.Columns.Remove(dt.Columns["NM_DRCR"]);

                                dt.Columns["NM_ACTYPE_US"].Caption="NM_ACTYPE";
                                dt.Columns["NM_ACTYPE_US"].ColumnName="NM_ACTYPE";
                                dt.Columns["NM_DRCR_US"].Caption="NM_DRCR";
                                dt.Columns["NM_DRCR_US"].ColumnName="NM_DRCR";
                            }
                            break;
                        case HelpID.P_CA_PC_SUB:
                        case HelpID.P_CA_PC_SUB1:
                            if (Global.CurLanguage != Language.KR)
                            {
                                dt.Columns.Remove(dt.Columns["NM_ADS_D"]);

                                dt.Columns["NM_ADS_D_US"].Caption="NM_ADS_D";
                                dt.Columns["NM_ADS_D_US"].ColumnName="NM_ADS_D";
                            }
                            break;
                    }
                    // These run on the renamed table, so they see the final column names;
                    // SearchFilter runs last, after SetAfterSearch has received the data.
                    SetCheckColumn(dt);
                    SetAfterSearch(dt);
                    SearchFilter();
                }
                catch (Exception detEx)
                {
                    ex = detEx;
                    // With no _HelpParam the exception is swallowed without any message.
                    if (_HelpParam != null)
                    {
                        sMsgBuilder = new StringBuilder();
                        sMsgBuilder.AppendLine(Global.MainFrame.GetMessageDictionaryItem("서버로부터 데이터를 가져오는 중 오류가 발생했습니다."));
                        sMsgBuilder.Append(Global.MainFrame.GetMessageDictionaryItem("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다."));
                        // ex.ToString() carries the exception type, message and stack trace into
                        // the detail section.
                        Global.MainFrame.ShowDetailMessage(sMsgBuilder.ToString(), ex.ToString());
                    }
                }
            }
            catch (Exception detEx)
            {
                ex = detEx;
                // Failures outside the inner try, such as from SetBeforeSearch or the confirmation
                // prompt, propagate to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 최신화 검색 구문 수행
        /// </summary>
        private void RefreshSearch()
        {
            SearchHelp oSearchHelp;
            DataTable dt;
            Exception ex;

            try
            {
                // The returned condition is ignored and there is no empty-filter prompt, so a
                // refresh always queries.
                SetBeforeSearch();
               

                try
                {
                    oSearchHelp = new SearchHelp();

                    // SearchRefresh replaces Search here; the resulting table then goes through
                    // the same post-processing.
                    dt = oSearchHelp.SearchRefresh(_HelpParam);


                    // The same lookups as in Search get the English column swap in a refresh,
                    // using the same remove-then-rename order as Search.
                    if (_HelpParam.HelpID == HelpID.P_CA_ACCTCODE_SUB || _HelpParam.HelpID == HelpID.P_CA_ACCTCODE_SUB1)
                    {
                        if (Global.CurLanguage != Language.KR)
                        {
                            dt.Columns.Remove(dt.Columns["NM_ACCT"]);
                            dt.Columns.Remove(dt.Columns["NM_PACCT1"]);
                            dt.Columns.Remove(dt.Columns["NM_PACCT3"]);

                            dt.Columns["NM_PACCT2"].Caption = "NM_ACCT";
                            dt.Columns["NM_PACCT2"].ColumnName = "NM_ACCT";

                            dt.Columns.Remove(dt.Columns["NM_RACCT"]);
                            dt.Columns.Remove(dt.Columns["NM_RPACCT1"]);
                            dt.Columns.Remove(dt.Columns["NM_RPACCT3"]);

                            dt.Columns["NM_RPACCT2"].Caption = "NM_RACCT";
                            dt.Columns["NM_RPACCT2"].ColumnName = "NM_RACCT";


                            dt.Columns.Remove(dt.Columns["NM_HACCT"]);
                            dt.Columns.Remove(dt.Columns["NM_HPACCT1"]);
                            dt.Columns.Remove(dt.Columns["NM_HPACCT3"]);

                            dt.Columns["NM_HPACCT2"].Caption = "NM_HACCT";
                            dt.Columns["NM_HPACCT2"].ColumnName = "NM_HACCT";
                        }
                    }
                    else if (_HelpParam.HelpID == HelpID.P_CA_FILE_SUB || _HelpParam.HelpID == HelpID.P_CA_FILE_SUB1)
                    {
                        if (Global.CurLanguage != Language.KR)
                        {
                            dt.Columns.Remove(dt.Columns["FILE_KR_NAME"]);

                            dt.Columns["FILE_US_NAME"].Caption = "FILE_KR_NAME";
                            dt.Columns["FILE_US_NAME"].ColumnName = "FILE_KR_NAME";
                        }
                    }
                    else if (_HelpParam.HelpID == HelpID.P_CA_ACCTCOMP_SUB || _HelpParam.HelpID == HelpID.P_CA_ACCTCOMP_SUB1)
                    {
                        if (Global.CurLanguage != Language.KR)
                        {
                            dt.Columns.Remove(dt.Columns["NM_ACTYPE"]);
                            dt.Columns.Remove(dt.Columns["NM_DRCR"]);

                            dt.Columns["NM_ACTYPE_US"].Caption = "NM_ACTYPE";
                            dt.Columns["NM_ACTYPE_US"].ColumnName = "NM_ACTYPE";
                            dt.Columns["NM_DRCR_US"].Caption = "NM_DRCR";
                            dt.Columns["NM_DRCR_US"].ColumnName = "NM_DRCR";
                        }
                    }
                    else if (_HelpParam.HelpID == HelpID.P_CA_PC_SUB || _HelpParam.HelpID == HelpID.P_CA_PC_SUB1)
                    {
                        if (Global.CurLanguage != Language.KR)
                        {
                            dt.Columns.Remove(dt.Columns["NM_ADS_D"]);

                            dt.Columns["NM_ADS_D_US"].Caption = "NM_ADS_D";
                            dt.Columns["NM_ADS_D_US"].ColumnName = "NM_ADS_D";
                        }
                    }

                    // As in Search, the table reaches these calls only after renaming, in the same
                    // order.
                    SetCheckColumn(dt);
                    SetAfterSearch(dt);
                    SearchFilter();
                }
                catch (Exception detEx)
                {
                    ex = detEx;
                    // As in Search, a null _HelpParam means the failure is dropped silently.
                    if (_HelpParam != null)
                    {
                        StringBuilder sMsgBuilder = new StringBuilder();
                        sMsgBuilder.AppendLine(Global.MainFrame.GetMessageDictionaryItem("서버로부터 데이터를 가져오는중 오류가 발생했습니다."));
                        sMsgBuilder.Append(Global.MainFrame.GetMessageDictionaryItem("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다."));
                        Global.MainFrame.ShowDetailMessage(sMsgBuilder.ToString(), ex.ToString());
                    }
                }

            }
            catch (Exception detEx)
            {
                ex = detEx;
                // Errors from SetBeforeSearch propagate to the caller here as well.
                throw ex;
            }

        }

        /// <summary>
        /// 반환 구문 수행
        /// </summary>
        private void ReturnMessage()
        {
            // Delegates entirely to ReturnMessage2, always passing true.
            ReturnMessage2(true);
        }
    }
}
