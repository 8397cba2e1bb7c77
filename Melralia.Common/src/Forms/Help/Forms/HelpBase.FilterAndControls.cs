/*
 * Narrows a lookup grid to the rows the user asked for, and gives derived dialogs helpers to reach
 * the inputs laid out in the dialog. SearchFilter reads the text of the 검색 control and builds a
 * DataView row-filter expression that ORs a LIKE test over every string column. It then ANDs extra
 * conditions chosen by _HelpParam.HelpID and by the current radioButton or other named inputs,
 * assigns the result to _flex.DataView.RowFilter and moves focus. Every lookup by name goes
 * through GetControl, which searches the ContainerBox children of _Container, so Contains,
 * SetFocus, the Get readers and SetComboBox all share that one path. SetComboBox fills each combo
 * and presets it from _HelpParam fields, while SetButtonDictionary and AddControl are small
 * wrappers.
 */
using System;
using System.Windows.Forms;
using Selneza.FlexGridLight;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Forms.Help.Controls;

namespace Melralia.Common.Forms.Help.Forms
{
    public partial class HelpBase : CommonDialog
    {
        #region searchbutton

        /// <summary>
        /// Rebuilds the grid's row filter from scratch on every call, so conditions from an earlier
        /// search never linger; the only value carried between calls is _SearchCode. When the grid
        /// has no DataView or the 검색 control is missing, the filter is left as it was and only the
        /// focus step at the end runs.
        /// </summary>
        protected void SearchFilter()
        {
            if (_flex.DataView != null)
            {
                // GetTextName returns null when no control is named 검색, which skips all filtering
                // below; an empty string still builds a filter, a LIKE '%%' test on each string
                // column.
                string SearchText = GetTextName("검색");
                string StrFilter = string.Empty;

                if (SearchText != null)
                {
                    // _SearchCode holds the text applied by the previous call, set at the end of
                    // this block.
                    if (!string.IsNullOrEmpty(_SearchCode) && _SearchCode == SearchText)
                    {
                        // Starts at grid column 1, so column 0 is never searched, and only grid
                        // columns whose Name matches a DataTable column take part. Example for
                        // text ab with Cols.Count 4, where 1 CD and 2 NM are strings and 3 AMT is
                        // decimal: i=1 gives CD LIKE '%ab%' plus OR, i=2 adds NM LIKE '%ab%' plus
                        // OR since 3 is not 4, i=3 is skipped, and the trim below leaves the two
                        // LIKE tests joined by one OR.
                        for (int i = 1; i < _flex.Cols.Count; i++)
                        {
                            // Without this check the DataColumnCollection indexer on the next line
                            // would return null for a grid-only column, and reading DataType would
                            // throw.
                            if (!_flex.DataTable.Columns.Contains(_flex.Cols[i].Name))
                                continue;

                            Type objCompType = _flex.DataTable.Columns[_flex.Cols[i].Name].DataType;

                            // Only columns typed as string get a LIKE test; numeric and date
                            // columns are never matched against the search text.
                            if (objCompType == System.Type.GetType("System.String"))
                            {
                                // Single quotes are doubled so the text stays inside the quoted
                                // literal of the filter expression, and *, %, [ and ] are put in
                                // brackets because in a DataView LIKE pattern they are wildcards
                                // or bracket syntax; brackets make each match literally.
                                StrFilter = (StrFilter + _flex.Cols[i].Name + " LIKE '%" + EscapeLikeValue(SearchText) + "%' ");
                                // The separator is skipped only when i is the last grid column, so
                                // a non-string last column leaves a dangling OR for the trim below
                                // to remove.
                                if (i + 1 != _flex.Cols.Count)
                                    StrFilter += " OR ";
                            }
                        }

                        // Cutting three characters removes the trailing OR and its final space but
                        // keeps the space before it, so the filter ends in whitespace rather than
                        // an operator.
                        if (StrFilter.EndsWith(" OR "))
                        {
                            int num = StrFilter.Length;
                            StrFilter = StrFilter.Substring(0, (num - 3));
                        }
                    }
                    else
                    {
                        // Same construction as the branch above: one LIKE test per string column
                        // that also exists in the DataTable, joined by OR.
                        for (int i = 1; i < _flex.Cols.Count; i++)
                        {
                            if (_flex.DataTable.Columns.Contains(_flex.Cols[i].Name))
                            {
                                Type objCompType = _flex.DataTable.Columns[_flex.Cols[i].Name].DataType;

                                if (objCompType == System.Type.GetType("System.String"))
                                {
                                    StrFilter = (StrFilter + _flex.Cols[i].Name + " LIKE '%" + EscapeLikeValue(SearchText) + "%' ");
                                    if (i + 1 != _flex.Cols.Count)
                                        StrFilter += " OR ";
                                }
                            }
                        }

                        if (StrFilter.EndsWith(" OR "))
                        {
                            int num = StrFilter.Length;
                            StrFilter = StrFilter.Substring(0, (num - 3));
                        }
                    }


                    // Each case adds conditions for one kind of lookup, most keyed on
                    // radioButton.CodeValue; a CodeValue outside the listed cases, or a HelpID not
                    // listed here, leaves the search clause alone. Added clauses are ANDed to the
                    // search clause wrapped in parentheses, so its ORs do not bind to them, and
                    // they stand alone when the search clause is empty.
                    switch (_HelpParam.HelpID)
                    {
                        case HelpID.P_MA_EMP_SUB:        // 사원코드                
                        case HelpID.P_MA_EMP_SUB1:
                            {
                                // Choice 1 keeps employees with no retirement date (null, eight
                                // zeros or eight spaces) or one on or after today's string from
                                // Global.MainFrame.GetStringToday; the test compares strings, so
                                // both sides need the same fixed-width form to order correctly.
                                if (radioButton.CodeValue == "1")
                                {
                                    if (StrFilter != null && StrFilter.Length > 0)
                                        StrFilter = string.Format("({0}) AND (DT_RETIRE IS NULL OR DT_RETIRE = '00000000' OR DT_RETIRE = '        ' OR DT_RETIRE >= '{1}')", StrFilter, Global.MainFrame.GetStringToday.ToString());
                                    else
                                        StrFilter = string.Format("DT_RETIRE IS NULL OR DT_RETIRE = '00000000' OR DT_RETIRE = '        ' OR DT_RETIRE >= '{0}'", Global.MainFrame.GetStringToday.ToString());
                                }
                            }
                            break;
                        case HelpID.P_MA_CC_SUB:            // 관리항목                
                        case HelpID.P_MA_CC_SUB1:
                            {
                                // Choice 1 keeps YN_USE = 'Y', choice 2 keeps 'N', and choice 3
                                // keeps rows whether or not YN_USE is 'Y'.
                                switch (radioButton.CodeValue)
                                {
                                    case "1":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (YN_USE = 'Y')";
                                        else
                                            StrFilter = "YN_USE = 'Y'";
                                        break;
                                    case "2":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (YN_USE = 'N')";
                                        else
                                            StrFilter = "YN_USE = 'N'";
                                        break;
                                    case "3":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (YN_USE = 'Y' or YN_USE <> 'Y')";
                                        else
                                            StrFilter = "(YN_USE = 'Y' or YN_USE <> 'Y')";
                                        break;
                                }

                                // Filters from the 사업장 and 회계단위 code boxes are put in front of the
                                // clause built so far, each followed by AND, and the second prefix
                                // lands before the first. With codes B1 and P1 and choice 1 the
                                // result reads CD_PC = 'P1' AND CD_BIZAREA = 'B1' AND (search) AND
                                // (YN_USE = 'Y'). The cast assumes both names refer to
                                // LabelBpCodeTextBox controls.
                                LabelBpCodeTextBox BpCodeTextBox = (LabelBpCodeTextBox)GetControl("사업장");

                                if (BpCodeTextBox.CodeValue != null && BpCodeTextBox.CodeValue != string.Empty)
                                    StrFilter = "CD_BIZAREA = '" + BpCodeTextBox.CodeValue + "' AND " + StrFilter;

                                BpCodeTextBox = (LabelBpCodeTextBox)GetControl("회계단위");

                                if (BpCodeTextBox.CodeValue != null && BpCodeTextBox.CodeValue != string.Empty)
                                    StrFilter = "CD_PC = '" + BpCodeTextBox.CodeValue + "' AND " + StrFilter;
                            }
                            break;
                        case HelpID.P_FI_ACCTCODE_SUB:      // 계정코드            
                        case HelpID.P_FI_ACCTCODE_SUB1:
                        case HelpID.P_FI_BANK_FUND_SUB:     // 은행팝업
                        case HelpID.P_FI_BANK_FUND_SUB1:
                            {
                                // The radio choice maps directly to TP_ACLEVEL: 1, 2 or 3 keeps
                                // only accounts at that level.
                                switch (radioButton.CodeValue)
                                {
                                    case "1":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND TP_ACLEVEL = '1'";
                                        else
                                            StrFilter = "TP_ACLEVEL = '1'";
                                        break;
                                    case "2":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND TP_ACLEVEL = '2'";
                                        else
                                            StrFilter = "TP_ACLEVEL = '2'";
                                        break;
                                    case "3":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND TP_ACLEVEL = '3'";
                                        else
                                            StrFilter = "TP_ACLEVEL = '3'";
                                        break;
                                }
                            }
                            break;
                        case HelpID.P_FI_ACCTCODE_NB_SUB:
                            {
                                // Choice 1 keeps only rows that have a CD_BGACCT value.
                                if (radioButton.CodeValue == "1")
                                {
                                    if (StrFilter != null && StrFilter.Length > 0)
                                        StrFilter = "(" + StrFilter + ") AND CD_BGACCT IS NOT NULL";
                                    else
                                        StrFilter = "CD_BGACCT IS NOT NULL";
                                }
                            }
                            break;
                        case HelpID.P_FI_DEPOSIT_SUB:
                        case HelpID.P_FI_DEPOSIT_SUB1:
                            {
                                // Choice 1 limits rows to the CD_PC passed in
                                // _HelpParam.P04_CD_PC; an empty P04_CD_PC adds nothing, so all
                                // units stay visible.
                                if (radioButton.CodeValue == "1")
                                {
                                    if (_HelpParam.P04_CD_PC != "")
                                    {
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND CD_PC = '" + _HelpParam.P04_CD_PC + "'";
                                        else
                                            StrFilter = "CD_PC = '" + _HelpParam.P04_CD_PC + "'";
                                    }
                                }
                            }
                            break;
                        case HelpID.P_FI_BGACCT_SUB:
                        case HelpID.P_FI_BGACCT_SUB1:
                            {
                                // P63_CODE3 is trimmed only for the emptiness test; the untrimmed
                                // value goes into the literal.
                                if (_HelpParam.P63_CODE3.Trim() != string.Empty)
                                    StrFilter = string.Format("({0}) AND TP_BGACCT = '{1}' ", StrFilter, _HelpParam.P63_CODE3);
                            }
                            break;
                        case HelpID.P_FI_BGACCT_NB_SUB:
                            {
                                // The wrap ends in a space, which the next clauses rely on: the
                                // TP_BGACCT and CD_BIZPLAN additions begin with AND and have no
                                // space of their own.
                                if (StrFilter != null && StrFilter.Length > 0)
                                    StrFilter = "(" + StrFilter + ") ";

                                // Both radio controls may be absent for this lookup, so each is
                                // checked for null before its CodeValue is read.
                                LabelRadioButton labelRadioButton = (LabelRadioButton)GetControl("결의구분");
                                LabelRadioButton labelRadioButton1 = (LabelRadioButton)GetControl("연결계정");

                                if (labelRadioButton != null && labelRadioButton.CodeValue == "1")
                                {
                                    if (!string.IsNullOrEmpty(_HelpParam.P63_CODE3))
                                    {
                                        // With 결의구분 on choice 1, a P63_CODE3 of 1 admits TP_BGACCT
                                        // 1 and 3, any other non-empty value admits just that
                                        // value, and null or empty adds nothing.
                                        if (_HelpParam.P63_CODE3 == "1")
                                            StrFilter += "AND TP_BGACCT IN ('1', '3')";
                                        else
                                            StrFilter = StrFilter + "AND TP_BGACCT = '" + _HelpParam.P63_CODE3 + "'";
                                    }
                                }

                                if (labelRadioButton1 != null && labelRadioButton1.CodeValue == "1")
                                {
                                    // With 연결계정 on choice 1, the Melralia.G.Config.FI.사업계획사용여부
                                    // setting picks the column. When it is set, CD_BIZPLAN must
                                    // equal P64_CODE4, but only if the table has that column; when
                                    // it is not set, CD_BUDGET must equal P42_CD_FIELD2.
                                    if (Melralia.G.Config.FI.사업계획사용여부)
                                    {
                                        if (_flex.DataTable.Columns.Contains("CD_BIZPLAN"))
                                            StrFilter = StrFilter + "AND CD_BIZPLAN = '" + _HelpParam.P64_CODE4 + "'";
                                    }
                                    else
                                        StrFilter = StrFilter + " AND CD_BUDGET = '" + _HelpParam.P42_CD_FIELD2 + "'";
                                }
                            }
                            break;
                        case HelpID.P_FI_BGACCT_NB2_SUB:
                            {
                                // Choice 1 keeps rows whose CD_ACCT equals P63_CODE3.
                                if (radioButton.CodeValue == "1")
                                {
                                    if (StrFilter != null && StrFilter.Length > 0)
                                        StrFilter = "(" + StrFilter + ") AND CD_ACCT = '" + _HelpParam.P63_CODE3 + "'";
                                    else
                                        StrFilter = "CD_ACCT = '" + _HelpParam.P63_CODE3 + "'";
                                }
                            }
                            break;
                        case HelpID.P_FI_BIZPLAN2_SUB:
                        case HelpID.P_FI_BIZPLAN2_SUB1:
                            {
                                // Choice 1 matches CD_BUDGET against P61_CODE1; with search text
                                // present and an empty P61_CODE1, rows with a null CD_BUDGET are
                                // kept along with empty ones.
                                if (radioButton.CodeValue == "1")
                                {
                                    if (StrFilter != null && StrFilter.Length > 0)
                                    {
                                        if (_HelpParam.P61_CODE1 == string.Empty)
                                            StrFilter = "(" + StrFilter + ") AND (CD_BUDGET IS NULL OR CD_BUDGET = '" + _HelpParam.P61_CODE1 + "')";
                                        else
                                            StrFilter = "(" + StrFilter + ") AND (CD_BUDGET = '" + _HelpParam.P61_CODE1 + "')";
                                    }
                                    else
                                        StrFilter = "CD_BUDGET = '" + _HelpParam.P61_CODE1 + "'";
                                }

                            }
                            break;
                        case HelpID.P_PR_TPWO_SUB:              // 작업공정                
                        case HelpID.P_PR_TPWO_SUB1:        // 작업공정 사용여부
                        case HelpID.P_PU_EJTP_SUB:            // 예외초과형태           
                        case HelpID.P_PU_EJTP_SUB1:      // 예외초과형태 사용여부
                        case HelpID.P_CA_MNG_D_SUB:           // 예산신청 관리항목Parameter       
                        case HelpID.P_CA_MNG_D_SUB1:     // 예산신청 관리항목Parameter 사용여부   
                            {
                                // Same three-way YN_USE choice as the P_MA_CC_SUB case: 1 for Y, 2
                                // for N, 3 for both.
                                switch (radioButton.CodeValue)
                                {
                                    case "1":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (YN_USE = 'Y')";
                                        else
                                            StrFilter = "YN_USE = 'Y'";
                                        break;
                                    case "2":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (YN_USE = 'N')";
                                        else
                                            StrFilter = "YN_USE = 'N'";
                                        break;
                                    case "3":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (YN_USE = 'Y' or YN_USE <> 'Y')";
                                        else
                                            StrFilter = "YN_USE = 'Y' or YN_USE <> 'Y'";
                                        break;
                                }
                            }
                            break;
                        case HelpID.P_CA_ACCTCODE_SUB:       // 계정코드            
                        case HelpID.P_CA_ACCTCODE_SUB1: // 계정코드 사용여부
                            {
                                // The 계정구분 combo's SelectedValue becomes the TP_ACLEVEL condition,
                                // and an empty value leaves the level open. The control must exist
                                // and have a selected value, since ToString is called on it
                                // directly.
                                LabelComboBox cboAcLevel = (LabelComboBox)GetControl("계정구분");

                                if (!string.IsNullOrEmpty(cboAcLevel.SelectedValue.ToString()))
                                {
                                    if (StrFilter != null && StrFilter.Length > 0)
                                        StrFilter = "(" + StrFilter + ") AND TP_ACLEVEL = '" + cboAcLevel.SelectedValue.ToString() + "'";
                                    else
                                        StrFilter = "TP_ACLEVEL = '" + cboAcLevel.SelectedValue.ToString() + "'";
                                }
                            }
                            break;
                        case HelpID.P_MA_SALEGRP_SUB:        // 영업그룹            
                        case HelpID.P_MA_SALEGRP_SUB1:        // 영업그룹 사용여부
                        case HelpID.P_MA_PURGRP_SUB:                // 구매그룹             
                        case HelpID.P_MA_PURGRP_SUB1:        // 구매관리그룹 사용여부
                        case HelpID.P_CA_EXCHANGE_SUB:   // 통화참조
                        case HelpID.P_CA_EXCHANGE_SUB1:  // 통화참조 사용여부
                            {
                                // These lookups store the flag in USE_YN rather than YN_USE;
                                // otherwise the three choices work as in the cases above.
                                switch (radioButton.CodeValue)
                                {
                                    case "1":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (USE_YN = 'Y')";
                                        else
                                            StrFilter = "USE_YN = 'Y'";
                                        break;
                                    case "2":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (USE_YN = 'N')";
                                        else
                                            StrFilter = "USE_YN = 'N'";
                                        break;
                                    case "3":
                                        if (StrFilter != null && StrFilter.Length > 0)
                                            StrFilter = "(" + StrFilter + ") AND (USE_YN = 'Y' or USE_YN <> 'Y')";
                                        else
                                            StrFilter = "USE_YN = 'Y' or USE_YN <> 'Y'";
                                        break;
                                }
                            }
                            break;
                    }
                    if (StrFilter == null)
                        StrFilter = string.Empty;

                    // An empty string clears the view's row filter, so every row shows.
                    _flex.DataView.RowFilter = StrFilter;

                    // Remembers the applied text for the comparison at the start of the next call.
                    _SearchCode = SearchText;
                }
            }

            // Focus goes to the grid when it has no normal rows or exactly one row is left in
            // view; otherwise it returns to the 검색 box for more typing.
            if (!_flex.HasNormalRow || _flex.DataView.Count == 1)
                _flex.Focus();
            else
                SetFocus("검색");
        }

        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        #endregion

        #region Public Function
        /// <summary>
        /// Returns true whenever a control of that name exists, even when it is not a LabelTextBox
        /// and so receives no focus; returns false only when no ContainerBox holds the name.
        /// </summary>
        public bool SetFocus(string controlname)
        {
            if (Contains(controlname))
            {
                Control ctrl = GetControl(controlname);

                if (ctrl is LabelTextBox)
                    ((LabelTextBox)ctrl).Focus();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only direct children of _Container that are ContainerBox are asked. Other controls, and
        /// a null _Container, give false.
        /// </summary>
        public bool Contains(string controlname)
        {
            if (_Container != null)
            {
                foreach (Control cs in _Container.Controls)
                {
                    if (cs is ContainerBox)
                    {
                        if (((ContainerBox)cs).Contains(controlname))
                            return true;
                    }
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Boxes are asked in the order of _Container.Controls and the first that holds the name
        /// wins, so a name repeated in a later box is never returned. Returns null when nothing
        /// matches or _Container is null.
        /// </summary>
        public Control GetControl(string controlname)
        {
            if (_Container != null)
            {
                foreach (Control cs in _Container.Controls)
                {
                    if (cs is ContainerBox)
                    {
                        if (((ContainerBox)cs).Contains(controlname))
                            return ((ContainerBox)cs).GetControl(controlname);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The null check makes this the one text reader that tolerates a missing name, and
        /// SearchFilter depends on that null to skip filtering. A control whose type is not a
        /// ControlBoxBase makes the cast throw.
        /// </summary>
        public string GetTextName(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            if (ctrl != null)
                return ctrl.CodeName;

            return null;
        }

        /// <summary>
        /// The named control must exist: a null from GetControl passes the cast and then fails on
        /// the property read. The same precondition applies to every reader below.
        /// </summary>
        public string GetTextSubject(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            return ctrl.TextSubject;
        }

        public string GetTextCode(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            return ctrl.CodeValue;
        }

        /// <summary>
        /// Requires a LabelBpComboBox and returns its BpComboBox.QueryWhereIn_Pipe value as is.
        /// </summary>
        public string GetTextCodes(string controlname)
        {
            LabelBpComboBox ctrl = (LabelBpComboBox)GetControl(controlname);
            return ctrl.BpComboBox.QueryWhereIn_Pipe;
        }

        /// <summary>
        /// SelectedValue and SelectedItem come back as object, so callers cast them to the type the
        /// control holds.
        /// </summary>
        public object GetSelectedValue(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            return ctrl.SelectedValue;
        }

        public object GetSelectedItem(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            return ctrl.SelectedItem;
        }

        public string GetSelectedText(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            return ctrl.SelectedText;
        }

        public int GetSelectedIndex(string controlname)
        {
            ControlBoxBase ctrl = (ControlBoxBase)GetControl(controlname);
            return ctrl.SelectedIndex;
        }

        /// <summary>
        /// The date readers differ by the control type they cast to: LabelDateBox here and in
        /// GetDateEndStr, LabelDateMonthBox in the month versions, so the name must refer to the
        /// right kind.
        /// </summary>
        public string GetDateStartStr(string controlname)
        {
            LabelDateBox ctrl = (LabelDateBox)GetControl(controlname);
            return ctrl.DateStartStr;
        }

        public string GetDateMonthStartStr(string controlname)
        {
            LabelDateMonthBox ctrl = (LabelDateMonthBox)GetControl(controlname);
            return ctrl.DateStartStr;
        }

        public string GetDateEndStr(string controlname)
        {
            LabelDateBox ctrl = (LabelDateBox)GetControl(controlname);
            return ctrl.DateEndStr;
        }

        public string GetDateMonthEndStr(string controlname)
        {
            LabelDateMonthBox ctrl = (LabelDateMonthBox)GetControl(controlname);
            return ctrl.DateEndStr;
        }
        #endregion

        #region SetLanguage
        /// <summary>
        /// Does nothing when _ButtonBox is null; otherwise each caption is the result of
        /// Global.MainFrame.DD for its key.
        /// </summary>
        public void SetButtonDictionary()
        {
            if (_ButtonBox != null)
            {
                _ButtonBox.TextSearch = Global.MainFrame.DD("검색");
                _ButtonBox.TextOK = Global.MainFrame.DD("확인");
                _ButtonBox.TextCancel = Global.MainFrame.DD("취소");
            }
        }
        #endregion

        #region SetComboBox
        /// <summary>
        /// Walks only the direct children of each ContainerBox in _Container, so combos nested
        /// deeper are not set up. Every LabelComboBox gets SetComboBox(null) before any preset, so
        /// SelectItem always runs after that call on the same combo.
        /// </summary>
        public void SetComboBox()
        {
            if (_Container != null)
            {
                foreach (Control cs in _Container.Controls)
                {
                    if (cs is ContainerBox)
                    {
                        foreach (Control ctrl in cs.Controls)
                        {
                            if (ctrl is LabelComboBox)
                            {
                                ((LabelComboBox)ctrl).SetComboBox(null);

                                // Presets depend on HelpID and the combo's Name; a combo whose
                                // name no case lists keeps whatever SetComboBox(null) left.
                                switch (_HelpParam.HelpID)
                                {
                                    case HelpID.P_MA_PITEM_SUB:             // 생산품목         
                                    case HelpID.P_MA_PITEM_SUB1:       // 생산품목 사용여부
                                    case HelpID.P_MA_CPITEM_SUB:           // 제조품목         
                                    case HelpID.P_MA_CPITEM_SUB1:      // 제조품목 사용여부
                                        {
                                            // Product lookups preset three combos from
                                            // P41_CD_FIELD1, P42_CD_FIELD2 and P43_CD_FIELD3 in
                                            // _HelpParam.
                                            if (((LabelComboBox)ctrl).Name == "조달구분")
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P41_CD_FIELD1);
                                            else if (((LabelComboBox)ctrl).Name == "계정구분")
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P42_CD_FIELD2);
                                            else if (((LabelComboBox)ctrl).Name == "품목타입")
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P43_CD_FIELD3);
                                        }
                                        break;
                                    case HelpID.P_SA_TPPTR_SUB:             // 거래처형태            
                                        // The 거래처형태 combo always starts on item 003.
                                        if (((LabelComboBox)ctrl).Name == "거래처형태")
                                            ((LabelComboBox)ctrl).SelectItem("003");
                                        break;
                                    case HelpID.P_PR_CFG_PLANT_SUB:          // 공장 
                                        if (((LabelComboBox)ctrl).Name == "공장")
                                            ((LabelComboBox)ctrl).SelectItem(_HelpParam.P09_CD_PLANT);
                                        break;
                                    case HelpID.P_FI_ACGRP_SUB:      // 계정과목코드그룹조회
                                    case HelpID.P_FI_ACGRP_SUB1:  // 계정과목코드그룹조회 사용여부
                                        {
                                            if (((LabelComboBox)ctrl).Name == "양식구분")
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P61_CODE1);
                                            else if (((LabelComboBox)ctrl).Name == "양식명")
                                            {
                                                // The change handler is run with P61_CODE1 before
                                                // P62_CODE2 is selected, so 양식명 is set after
                                                // whatever the handler does for that value. The
                                                // value comes from _HelpParam, not from the 양식구분
                                                // combo, so the order in which the two combos are
                                                // visited does not matter.
                                                labelComboBox_OnValChanged(_HelpParam.P61_CODE1);
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P62_CODE2);
                                            }
                                        }
                                        break;
                                    case HelpID.P_CA_ACGRP_SUB:
                                    case HelpID.P_CA_ACGRP_SUB1:
                                        {
                                            if (((LabelComboBox)ctrl).Name == "양식구분")
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P61_CODE1);
                                            else if (((LabelComboBox)ctrl).Name == "양식명")
                                            {
                                                // Same sequence as the P_FI_ACGRP_SUB case: the
                                                // handler runs with P61_CODE1, then P62_CODE2 is
                                                // selected.
                                                labelComboBox_OnValChanged(_HelpParam.P61_CODE1);
                                                ((LabelComboBox)ctrl).SelectItem(_HelpParam.P62_CODE2);
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region AddControl
        /// <summary>
        /// Wraps the single type, name and mapping name in one-element arrays and hands them to the
        /// array overload, so both paths add controls the same way.
        /// </summary>
        public void AddControl(ControlBoxType type, string name, string mappingname)
        {
            ControlBoxType[] objType = { type };
            string[] objName = { name };
            string[] objMapName = { mappingname };

            AddControl(objType, objName, objMapName);
        }
        #endregion
    }
}
