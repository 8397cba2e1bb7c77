/*
 * Keeps a set of editing controls inside one or more containers in step with the current row of a
 * FlexGrid, each bound control naming its grid column in its Tag. The constructor walks the
 * containers once, registering controls by exact type name and hooking their change events. After
 * that, AfterRowChange pushes the current DataRow into the controls through SetDisplay, while the
 * TextChanged, CheckedChanged, CodeChanged and Validated handlers write control edits back into
 * the grid's current row. The _isAfterRowCol flag and the Enabled state of the first container are
 * the shared state that stops those write-backs while the controls are being filled or no row is
 * shown. Radio buttons and check boxes need their values registered through SetBindningRadioButton
 * and SetBindningCheckBox before a row is displayed or edited.
 */
namespace Selneza.FlexGrid
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    using Common;
    using Common.Filter;
    using Common.Util;
    using Melralia.Common.BpControls;
    using Melralia.Common.Controls;
    using Melralia.Common.Util;
    using Melralia.ERPU;

    using C1.Win.C1Command;
    using C1.Win.C1FlexGrid;

    using CP = Melralia.Common.Controls.PopupToolBar;
	using HRF = Melralia.Common.Controls;
    using CD = System.Runtime.InteropServices.DllImportAttribute;
    using HD = Melralia.Common.Controls.HelpData;

    /// <summary>
    /// 패널안에 있는 컨트롤과 FlexGrid 바인딩
    /// </summary>
    public class ControlBinding
    {
        /// <summary>
        /// The grid whose current row is bound; every read and write below targets _flex.Row.
        /// </summary>
        private FlexGrid _flex;
        /// <summary>
        /// Containers searched for bound controls. SetDisplay enables or disables all of them
        /// together, and the event handlers look only at the first one's Enabled state to decide
        /// whether edits may reach the grid.
        /// </summary>
        private Control[] _containers;
        /// <summary>
        /// Bound controls keyed by Name. A second control with the same name anywhere in the
        /// containers makes Hashtable.Add throw during construction.
        /// </summary>
        private Hashtable _htControl = null;
        /// <summary>
        /// Maps a control name given to InitRelatedControl to the controls that OthersValidated
        /// blanks when that control is validated empty.
        /// </summary>
        private Hashtable _htValidated;
        /// <summary>
        /// Names of controls registered through InitCodeSearch. A changed non-empty value in one of
        /// them raises the grid's code search on validation.
        /// </summary>
        private Hashtable _htCodeSearch;
        /// <summary>
        /// Radio button name to the value written into its column when that button is checked.
        /// </summary>
        private Hashtable _htRadio;
        /// <summary>
        /// Check box name to a two-element array holding the checked value first and the unchecked
        /// value second.
        /// </summary>
        private Hashtable _htCheck;
        /// <summary>
        /// Code control name to the column that receives its code value, taken from the part of its
        /// Tag before the first comma. It is created lazily together with _htCodeTextName.
        /// </summary>
        private Hashtable _htCodeTextValue;
        /// <summary>
        /// Code control name to the column that receives its display name, the second
        /// comma-separated part of its Tag.
        /// </summary>
        private Hashtable _htCodeTextName;
        private object[] _enableObjects;            // 입력시 사용할 객체들
        /// <summary>
        /// True while the binding itself fills controls from the grid, so Control_TextChanged
        /// ignores the change events those assignments raise instead of writing the same values
        /// back.
        /// </summary>
        private bool _isAfterRowCol = false;
        /// <summary>
        /// Row index left at the last handled row change, or -1 after the grid was found empty.
        /// </summary>
        private int _oldRow = -1;

        /// <summary>
        /// 그리드와 컨트롤의 바인딩 정보 생성자
        /// </summary>
        /// <param name="flex">그리드</param>
        /// <param name="containers">바인딩될 컨트롤 배열</param>
        /// <param name="EnableControlsIfAdded">입력시 활성화될 컨트롤</param>
        public ControlBinding(FlexGrid flex, Control[] containers, object[] EnableControlsIfAdded)
        {
            this._flex = flex;
            this._containers = containers;
            if (this._htControl != null)
                this._htControl.Clear();
            else
                this._htControl = new Hashtable();
            // Created here so OthersValidated can call ContainsKey without a null check even if
            // InitRelatedControl is never called.
            this._htValidated = new Hashtable();

            // Left null when no controls are given, which makes SetDisplay skip the per-row
            // enabling step.
            if (EnableControlsIfAdded != null)
                this._enableObjects = EnableControlsIfAdded;

            // Registration happens once, here; controls added to the containers later are not
            // bound.
            for (int i = 0; i < this._containers.Length; i++)
                Init(this._containers[i]);
            // From here on every row change on the grid refreshes the controls. Nothing is
            // displayed until the first row change or an explicit ReDisplay or SetDefaultDisplay
            // call.
            flex.AfterRowChange += new RangeEventHandler(flex_AfterRowChange);
        }

        /// <summary>
        /// 그리드와 PanelExt의 바인딩 정보 생성자
        /// </summary>
        /// <param name="flex">그리드</param>
        /// <param name="panels">바인딩될 PanelExt</param>
        /// <param name="EnableControlsIfAdded">입력시 활성화될 컨트롤</param>
        public ControlBinding(FlexGrid flex, PanelExt[] panels, object[] EnableControlsIfAdded) :
            this(flex, (Control[])panels, EnableControlsIfAdded)
        { }

        #region .. 기본 생성자 ..
        /// <summary>
        /// 그리드와 컨트롤의 바인딩 정보 생성자
        /// </summary>
        /// <param name="flex">그리드</param>
        /// <param name="container">바인딩될 컨트롤</param>
        /// <param name="EnableControlsIfAdded">입력시 활성화될 컨트롤</param>
        public ControlBinding(FlexGrid flex, Control container, object[] EnableControlsIfAdded) :
            this(flex, new Control[] { container }, EnableControlsIfAdded)
        { }

        /// <summary>
        /// 그리드와 PanelExt의 바인딩 정보 생성자
        /// </summary>
        /// <param name="flex">그리드</param>
        /// <param name="panel">바인딩될 PanelExt</param>
        /// <param name="EnableControlsIfAdded">입력시 활성화될 컨트롤</param>
        public ControlBinding(FlexGrid flex, PanelExt panel, object[] EnableControlsIfAdded) :
            this(flex, new Control[] { panel }, EnableControlsIfAdded)
        { }

        #endregion

        /// <summary>
        /// Recursively walks a container's child controls and binds every control whose type
        /// matches a case and whose Tag is non-blank. The Tag is the grid column name, or
        /// "valueColumn,nameColumn" for code controls. TabControl, Panel (including TabPage) and
        /// ContainerControl children are descended into rather than bound.
        /// </summary>
        private void Init(Control container)
        {
            foreach (Control c in container.Controls)
            {
                // 객체별로 검색해서 이벤트를 연결한다.
                if (c is TabControl)
                    Init(c);
                else if (c is Panel)
                    Init(c);
                else if (c is ContainerControl)
                    Init(c);
                else
                {
                    // Switching on the name string rather than the type means only controls whose
                    // class name is exactly one of these are bound; a subclass with another name
                    // is skipped silently.
                    switch (c.GetType().Name)
                    {
                        // Text-style controls reach the grid on TextChanged when changed without
                        // focus, and on Validated after user editing; both handlers look the
                        // column up again from _htControl by name.
                        case "TextButton":
                            // A null or whitespace Tag means the control is not bound and gets no
                            // handlers.
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((TextButton)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((TextButton)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "TextBoxExt":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {

                                ((TextBoxExt)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((TextBoxExt)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "AccountTextBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {

                                ((AccountTextBox)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((AccountTextBox)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "IntegerTextBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((IntegerTextBox)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((IntegerTextBox)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "NumericUpDownExt":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((NumericUpDownExt)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((NumericUpDownExt)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "MaskedEditBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((MaskedEditBox)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((MaskedEditBox)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "CurrencyTextBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((CurrencyTextBox)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((CurrencyTextBox)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        // The combo box reports changes through SelectedIndexChanged, so text
                        // typed without selecting an item waits for Validated to be written.
                        case "DropDownComboBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((DropDownComboBox)c).SelectedIndexChanged += new EventHandler(Control_TextChanged);
                                ((DropDownComboBox)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "DateTimePickerExt":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((DateTimePickerExt)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((DateTimePickerExt)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        case "DatePicker":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((DatePicker)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((DatePicker)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        // Radio buttons get no Validated hook; CheckedChanged drives both
                        // Control_TextChanged and ControlBinding_CheckedChanged, and both look up
                        // the button's value in _htRadio.
                        case "RadioButtonExt":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((RadioButtonExt)c).CheckedChanged += new EventHandler(Control_TextChanged);
                                ((RadioButtonExt)c).CheckedChanged += new EventHandler(ControlBinding_CheckedChanged);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        // Check boxes write through CheckedChanged and again on Validated, both
                        // using the true/false pair from SetBindningCheckBox.
                        case "CheckBoxExt":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((CheckBoxExt)c).CheckedChanged += new EventHandler(Control_TextChanged);
                                ((CheckBoxExt)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                            }
                            break;
                        // For a CodeTextBox the Tag must contain a comma, because arrTag[1] throws
                        // IndexOutOfRangeException when there is only one part.
                        case "CodeTextBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((CodeTextBox)c).TextChanged += new EventHandler(Control_TextChanged);
                                ((CodeTextBox)c).Validated += new EventHandler(ControlBinding_Validated);
                                this._htControl.Add(c.Name, c);
                                // Both column maps are created together on the first code control,
                                // so a non-null _htCodeTextValue implies _htCodeTextName exists
                                // too.
                                if (this._htCodeTextValue == null)
                                {
                                    this._htCodeTextValue = new Hashtable();
                                    this._htCodeTextName = new Hashtable();
                                }
                                // Example: a Tag of "A,B" maps the code value to column A and the
                                // name to column B; a third part would be ignored.
                                string[] arrTag = ((CodeTextBox)c).Tag.ToString().Split(',');
                                this._htCodeTextValue.Add(c.Name, arrTag[0]);
                                this._htCodeTextName.Add(c.Name, arrTag[1]);
                            }
                            break;
                        // The three Bp controls are handled through IBpControl and are hooked only
                        // to CodeChanged, so Control_CodeChanged is their only write path into the
                        // grid.
                        case "BpCodeTextBox":
                        case "BpCodeNTextBox":
                        case "BpCodeSearchBox":
                            if (c.Tag != null && c.Tag.ToString().Trim() != "")
                            {
                                ((IBpControl)c).CodeChanged += 
                                    new EventHandler(Control_CodeChanged);
                                this._htControl.Add(c.Name, c);
                                if (this._htCodeTextValue == null)
                                {
                                    this._htCodeTextValue = new Hashtable();
                                    this._htCodeTextName = new Hashtable();
                                }
                                // Parts are not trimmed, so a Tag of "A, B" gives a name column of
                                // " B".
                                string[] arrTag = c.Tag.ToString().Split(',');
                                this._htCodeTextValue.Add(c.Name, arrTag[0]);
                                this._htCodeTextName.Add(c.Name, arrTag[1]);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs each radio button with the value its column takes when that button is checked. The
        /// arrays are parallel, so trueValues needs at least as many entries as radioButtons, and
        /// registering the same button twice throws on Hashtable.Add.
        /// </summary>
        public void SetBindningRadioButton(RadioButtonExt[] radioButtons, string[] trueValues)
        {
            if (this._htRadio == null)
                this._htRadio = new Hashtable();

            for (int i = 0; i < radioButtons.Length; i++)
                this._htRadio.Add(((Control)radioButtons[i]).Name, trueValues[i]);
        }

        /// <summary>
        /// Registers the two column values for a check box. SetDisplay checks it only when the
        /// column equals trueValue, and the write paths store trueValue when checked and falseValue
        /// otherwise.
        /// </summary>
        public void SetBindningCheckBox(CheckBoxExt checkBoxExt, string trueValue, string falseValue)
        {
            if (this._htCheck == null)
                this._htCheck = new Hashtable();

            this._htCheck.Add(((Control)checkBoxExt).Name, new object[] { trueValue, falseValue });
        }

        /// <summary>
        /// 어떤 컨트롤에 값을 입력할때 다른 컨트롤에 null을 셋해줘야한다.
        /// </summary>
        /// <param name="basisControlName">선택명</param>
        /// <param name="otherControls">null을 셋해줄 컨트롤</param>
        public void InitRelatedControl(string basisControlName, object[] otherControls)
        {
            if (this._htValidated == null)
                this._htValidated = new Hashtable();

            // Keyed by control name, so the name must match the bound control's Name, and a second
            // call for the same name throws. Related entries may be any of the control types
            // OthersValidated handles; other types are left as they are.
            this._htValidated.Add(basisControlName, otherControls);
        }

        /// <summary>
        /// Registers controls whose validated text should raise the grid's code search; only
        /// TextButton, TextBoxExt and MaskedEditBox consult this table in ControlBinding_Validated.
        /// Each element must be a Control, since its Name is the key.
        /// </summary>
        public void InitCodeSearch(params object[] controlList)
        {
            if (this._htCodeSearch == null)
                this._htCodeSearch = new Hashtable();

            for (int i = 0; i < controlList.Length; i++)
            {
                this._htCodeSearch.Add(((Control)controlList[i]).Name, controlList[i]);
            }
        }

        #region .. 컨트롤, 그리드 바인딩 ..
        /// <summary>
        /// Refreshes the controls from the given grid row with _isAfterRowCol raised, so the
        /// assignments do not echo back into the grid. The finally block clears the flag even if
        /// SetDisplay throws.
        /// </summary>
        public void ReDisplay(int row)
        {
            try
            {
                this._isAfterRowCol = true;
                SetDisplay(row);
            }
            finally
            {
                this._isAfterRowCol = false;
            }
        }
        #region SetDefaultDisplay
        /// <summary>
        /// Clears the bound controls and disables the containers. Unlike ReDisplay, it does not
        /// raise _isAfterRowCol around the call.
        /// </summary>
        public void SetDefaultDisplay()
        {
            SetDisplay(-1);
        }
        #endregion
        #region SetDisplay
        /// <summary>
        /// A pRow of -1 clears and disables. Any other value is a grid row index whose DataRow is
        /// copied column by column into each bound control; the containers are then enabled and the
        /// extra enable objects follow the row's state.
        /// </summary>
        private void SetDisplay(int pRow)
        {
            if (pRow != -1)
            {
                // Column names come from the control Tags, so a Tag that names no column in the
                // row makes the DataRow indexer throw.
                DataRow row = this._flex.GetDataRow(pRow);

                foreach (DictionaryEntry de in this._htControl)
                {
                    // Dispatch is by exact type name, matching how Init registered the control.
                    switch (de.Value.GetType().Name)
                    {
                        case "TextButton":
                            ((TextButton)de.Value).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                            break;
                        case "TextBoxExt":
                            ((TextBoxExt)de.Value).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                            break;
                        case "AccountTextBox":
                            ((AccountTextBox)de.Value).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                            break;
                        case "IntegerTextBox":
                            ((IntegerTextBox)de.Value).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                            break;
						case "MaskedEditBox":
                            ((Melralia.Common.Controls.MaskedEditBox)(de.Value)).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                            break;
                        case "DatePicker":
                            ((DatePicker)de.Value).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                            break;
                        case "DateTimePickerExt":
                            // Text 는 (Mono 에서) 컨트롤의 표시 형식만 받으므로 Value 로 넣는다. 빈 값은 초기화와 같이 한다.
                            if (row[((Control)de.Value).Tag.ToString()].ToString() == "")
                                ((DateTimePickerExt)de.Value).Text = "";
                            else
                                ((DateTimePickerExt)de.Value).Value = Convert.ToDateTime(row[((Control)de.Value).Tag.ToString()]);
                            break;
                        case "CurrencyTextBox":
                            ((CurrencyTextBox)de.Value).DecimalValue = FlexGrid.CDecimal(row[((Control)de.Value).Tag.ToString()]);
                            break;
                        case "NumericUpDownExt":
                            if (row[((Control)de.Value).Tag.ToString()] == null)
                                ((NumericUpDownExt)de.Value).Value = 0;
                            else
                                ((NumericUpDownExt)de.Value).Value = FlexGrid.CDecimal(row[((Control)de.Value).Tag.ToString()]);
                            break;
                        // A blank cell clears the selection. Otherwise a combo without ValueMember
                        // is matched on its displayed text, and one with ValueMember on its value;
                        // for example, with ValueMember set and a cell of "02", SelectedValue
                        // becomes "02".
                        case "DropDownComboBox":
                            if (row[((Control)de.Value).Tag.ToString()].ToString() == "")
                            {
                                ((DropDownComboBox)de.Value).SelectedIndex = -1;
                                ((DropDownComboBox)de.Value).SelectedValue = "";
                            }
                            else
                            {
                                if (((DropDownComboBox)de.Value).ValueMember == null || ((DropDownComboBox)de.Value).ValueMember == "")
                                    ((DropDownComboBox)de.Value).Text = row[((Control)de.Value).Tag.ToString()].ToString();
                                else
                                    ((DropDownComboBox)de.Value).SelectedValue = row[((Control)de.Value).Tag.ToString()].ToString();
                            }
                            break;
                        // Only the button whose registered value equals the cell is set checked,
                        // and non-matching buttons are not touched here. Example: values "1" and
                        // "2" with a cell of "2" check the second button; a cell of "3" leaves the
                        // previous selection.
                        case "RadioButtonExt":
                            if (row[((Control)de.Value).Tag.ToString()].ToString() == this._htRadio[de.Key.ToString()].ToString())
                                ((RadioButtonExt)de.Value).Checked = true;
                            break;
                        // Checked only when the cell equals the registered true value; any other
                        // cell, blank included, unchecks. Example: pair ("Y","N") and a cell of ""
                        // give unchecked.
                        case "CheckBoxExt":
                            if (row[((Control)de.Value).Tag.ToString()].ToString() == ((object[])this._htCheck[de.Key.ToString()])[0].ToString())
                                ((CheckBoxExt)de.Value).Checked = true;
                            else
                                ((CheckBoxExt)de.Value).Checked = false;
                            break;
                        // Code controls read the two columns named by the parts of their Tag, the
                        // value first and the name second.
                        case "CodeTextBox":
                            ((CodeTextBox)de.Value).CodeValue = row[this._htCodeTextValue[de.Key].ToString()].ToString();
                            ((CodeTextBox)de.Value).CodeName = row[this._htCodeTextName[de.Key].ToString()].ToString();
                            break;
                        case "BpCodeTextBox":
                        case "BpCodeNTextBox":
                        case "BpCodeSearchBox":
                            ((IBpControl)de.Value).SetCodeValue(row[this._htCodeTextValue[de.Key].ToString()].ToString());
                            ((IBpControl)de.Value).SetCodeName(row[this._htCodeTextName[de.Key].ToString()].ToString());
                            break;
                    }
                }

                // Enabling the containers also lifts the guard that the event handlers check on
                // the first container.
                for (int i = 0; i < this._containers.Length; i++)
                    this._containers[i].Enabled = true;

                // Extra controls are editable only on a row added since the table last accepted
                // changes, and are disabled for unchanged or modified rows. Every element must be
                // a Control, or the foreach cast throws.
                if (this._enableObjects != null)
                {
                    foreach (Control c in this._enableObjects)
                    {
                        if (row.RowState == DataRowState.Added)
                            c.Enabled = true;
                        else
                            c.Enabled = false;
                    }
                }
            }
            else
            {
                // Clearing branch: text controls become empty, numeric ones 0 and combos
                // unselected. Radio buttons, check boxes and the Bp code controls keep what they
                // showed.
                foreach (DictionaryEntry de in this._htControl)
                {

                    switch (de.Value.GetType().Name)
                    {
                        case "TextButton":
                            ((TextButton)de.Value).Text = string.Empty;
                            break;
                        case "TextBoxExt":
                            ((TextBoxExt)de.Value).Text = string.Empty;
                            break;
                        case "CodeTextBox":
                            ((CodeTextBox)de.Value).CodeValue = string.Empty;
                            ((CodeTextBox)de.Value).CodeName = string.Empty;
                            break;
                        case "AccountTextBox":
                            ((AccountTextBox)de.Value).Text = string.Empty;
                            break;
                        case "IntegerTextBox":
                            ((IntegerTextBox)de.Value).Text = string.Empty;
                            break;
                        case "MaskedEditBox":
                            ((MaskedEditBox)de.Value).Text = string.Empty;
                            break;
                        case "CurrencyTextBox":
                            ((CurrencyTextBox)de.Value).DecimalValue = 0;
                            break;
                        case "NumericUpDownExt":
                            ((NumericUpDownExt)de.Value).Value = 0;
                            break;
                        case "DropDownComboBox":
                            ((DropDownComboBox)de.Value).SelectedIndex = -1;
                            break;
                        case "DatePicker":
                            ((DatePicker)de.Value).Text = "";
                            break;
                        case "DateTimePickerExt":
                            ((DateTimePickerExt)de.Value).Text = "";
                            break;
                    }
                }
                // With the containers disabled, every write-back handler returns early until a row
                // is displayed again.
                for (int i = 0; i < this._containers.Length; i++)
                    this._containers[i].Enabled = false;

            }
        }
        #endregion

        #region SetDefaultValueFromFreeForm
        /// <summary>
        /// Copies the current control values into the DefaultValue of their DataTable columns, so
        /// rows added afterwards start with what the form shows. Blank text leaves an existing
        /// default in place rather than clearing it. Code controls and DateTimePickerExt are not
        /// copied.
        /// </summary>
        public void SetDefaultValueFromFreeForm()
        {
            DataTable dt = this._flex.DataTable;

            foreach (DictionaryEntry de in this._htControl)
            {
                switch (de.Value.GetType().Name)
                {
                    case "TextButton":
                        if (((TextButton)de.Value).Text.Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((TextButton)de.Value).Text.Trim();
                        break;
                    case "TextBoxExt":
                        if (((TextBoxExt)de.Value).Text.Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((TextBoxExt)de.Value).Text.Trim();
                        break;
                    case "AccountTextBox":
                        if (((AccountTextBox)de.Value).Text.Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((AccountTextBox)de.Value).Text.Trim();
                        break;
                    case "IntegerTextBox":
                        if (((IntegerTextBox)de.Value).Text.Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((IntegerTextBox)de.Value).Text.Trim();
                        break;
                    case "MaskedEditBox":
                        // MaskedEditBox is judged and copied by ClipText, the same property the
                        // write paths use.
                        if (((MaskedEditBox)de.Value).ClipText.Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((MaskedEditBox)de.Value).ClipText.Trim();
                        break;
                    case "DatePicker":
                        if (((DatePicker)de.Value).Text.Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((DatePicker)de.Value).Text.Trim();
                        break;
                    // A combo always sets a default: its SelectedValue when one exists, otherwise
                    // its text, which may be empty.
                    case "DropDownComboBox":
                        if (((DropDownComboBox)de.Value).SelectedValue != null)
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((DropDownComboBox)de.Value).SelectedValue.ToString();
                        else
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((DropDownComboBox)de.Value).Text;
                        break;
                    // A numeric DecimalValue never prints as blank text, so this test always
                    // passes and the default is set even when the value is 0.
                    case "CurrencyTextBox":
                        if (((CurrencyTextBox)de.Value).DecimalValue.ToString().Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((CurrencyTextBox)de.Value).DecimalValue.ToString().Trim();
                        break;
                    case "NumericUpDownExt":
                        if (((NumericUpDownExt)de.Value).Value.ToString().Trim() != "")
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((NumericUpDownExt)de.Value).Value.ToString().Trim();
                        break;
                    // Only the checked radio button writes its value, so buttons sharing a column
                    // leave the checked one's value as the default.
                    case "RadioButtonExt":
                        if (((RadioButtonExt)de.Value).Checked)
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = this._htRadio[de.Key.ToString()].ToString();
                        break;
                    // Check boxes always set a default, choosing the true or false value from
                    // their registered pair.
                    case "CheckBoxExt":
                        if (((CheckBoxExt)de.Value).Checked)
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((object[])this._htCheck[de.Key.ToString()])[0].ToString();
                        else
                            dt.Columns[((Control)de.Value).Tag.ToString()].DefaultValue = ((object[])this._htCheck[de.Key.ToString()])[1].ToString();
                        break;
                }
            }
        }
        #endregion
        #endregion

        #region .. flex_AfterRowChange ..
        /// <summary>
        /// 행이 바뀐 이후에 이벤트 발생하며, 바인드 컨트롤의 값을 그리드의 데이터로 변경함.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_AfterRowChange(object sender, RangeEventArgs e)
        {
            try
            {
                // A column-only move keeps the same top row, so the controls already show it.
                if (e.OldRange.r1 == e.NewRange.r1)
                {
                    return;
                }

                if (!this._flex.IsBindingEnd)     // 행필터 바인딩이 되는 동안은 막는다.
                {
                    return;
                }

                if (!this._flex.HasNormalRow)  // 데이터가 존재하지 않을시 초기화만 하고 거져옴
                {
                    // With no data rows, the controls are cleared and disabled, with the flag
                    // raised so the clearing does not write into the grid.
                    this._isAfterRowCol = true;
                    SetDisplay(-1);
                    this._oldRow = -1;
                }
                else if (e.NewRange.r1 >= this._flex.Rows.Fixed)
                {
                    // Only moves onto a non-fixed row are displayed; landing on a fixed row leaves
                    // the controls as they were. The grid's current Row is shown rather than
                    // NewRange.r1.
                    this._isAfterRowCol = true;
                    this._oldRow = e.OldRange.r1;
                    SetDisplay(this._flex.Row);
                }
            }
            finally
            {
                // Cleared in finally, so a throw in SetDisplay, such as a Tag naming a missing
                // column, does not leave later edits blocked.
                this._isAfterRowCol = false;
            }
        }
        #endregion

        #region .. 데이터 바인딩 이벤트 () ..

        #region .. Control_TextChanged ..
        /// <summary>
        /// Writes a change made to a bound control without focus into the current grid row
        /// immediately. A focused control is skipped because the user's typing reaches the grid
        /// through ControlBinding_Validated. Changes raised while SetDisplay fills the controls,
        /// while the containers are disabled, or when the grid has no data row are ignored too.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
                return;

            if (this._isAfterRowCol)
                return;

            if (this._containers[0].Enabled != true)
                return;

            if (!_flex.HasNormalRow)
                return;

            // The type name selects the case; the name finds the control's Tag and, for code
            // controls, its two mapped columns.
            string type = sender.GetType().Name;
            string name = ((Control)sender).Name;
            string tag = ((Control)this._htControl[name]).Tag.ToString();

            switch (type)
            {
                case "TextButton":
                    this._flex[this._flex.Row, tag] = ((TextButton)sender).Text;
                    break;
                case "TextBoxExt":
                    this._flex[this._flex.Row, tag] = ((TextBoxExt)sender).Text;
                    break;
                case "CodeTextBox":
                    CodeTextBox ctb = sender as CodeTextBox;
                    this._flex[this._flex.Row, this._htCodeTextValue[name].ToString()] = ctb.CodeValue;
                    this._flex[this._flex.Row, this._htCodeTextName[name].ToString()] = ctb.CodeName; 
                    break;
                case "AccountTextBox":
                    AccountTextBox atb = sender as AccountTextBox;
                    // Several cases compare the cell's text with the trimmed control text first
                    // and write only on a difference, so an unchanged value is not written again.
                    if (this._flex[this._flex.Row, tag].ToString() != atb.Text.Trim())
                        this._flex[this._flex.Row, tag] = atb.Text.Trim();
                    break;
                case "IntegerTextBox":
                    IntegerTextBox itb = sender as IntegerTextBox;
                    if (this._flex[this._flex.Row, tag].ToString() != itb.Text.Trim())
                        this._flex[this._flex.Row, tag] = itb.Text.Trim();
                    break;
                case "MaskedEditBox":
                    if (this._flex[this._flex.Row, tag].ToString() != ((MaskedEditBox)sender).ClipText.Trim())
                        this._flex[this._flex.Row, tag] = ((MaskedEditBox)sender).ClipText.Trim();
                    break;
                case "DatePicker":
                    if (this._flex[this._flex.Row, tag].ToString() != ((DatePicker)sender).Text.Trim())
                        this._flex[this._flex.Row, tag] = ((DatePicker)sender).Text.Trim();
                    break;
                // Compares the cell's text with Value.ToString but stores the DateTime itself.
                case "DateTimePickerExt":
                    if (this._flex[this._flex.Row, tag].ToString() != ((DateTimePickerExt)sender).Value.ToString())
                        this._flex[this._flex.Row, tag] = ((DateTimePickerExt)sender).Value;
                    break;
                // Unlike most cases, the combo always writes, using SelectedValue when present and
                // the text otherwise.
                case "DropDownComboBox":
                    if (((DropDownComboBox)sender).SelectedValue != null)
                        this._flex[this._flex.Row, tag] = ((DropDownComboBox)sender).SelectedValue.ToString();
                    else
                        this._flex[this._flex.Row, tag] = ((DropDownComboBox)sender).Text;
                    break;
                // The decimal is stored in its string form here, whereas ControlBinding_Validated
                // stores the decimal itself.
                case "CurrencyTextBox":
                    if (this._flex[this._flex.Row, tag].ToString() != ((CurrencyTextBox)sender).DecimalValue.ToString())
                        this._flex[this._flex.Row, tag] = ((CurrencyTextBox)sender).DecimalValue.ToString();
                    break;
                case "NumericUpDownExt":
                    if (this._flex[this._flex.Row, tag].ToString() != ((NumericUpDownExt)sender).Value.ToString())
                        this._flex[this._flex.Row, tag] = ((NumericUpDownExt)sender).Value.ToString();
                    break;
                // Only the newly checked button writes; the button being unchecked raises the same
                // event and does nothing.
                case "RadioButtonExt":
                    if (((RadioButtonExt)sender).Checked)
                        this._flex[this._flex.Row, tag] = this._htRadio[name].ToString();
                    break;
                // Example: with a pair of ("Y","N"), unchecking writes "N" and checking writes
                // "Y", with no comparison against the cell first.
                case "CheckBoxExt":
                    if (((CheckBoxExt)sender).Checked)
                        this._flex[this._flex.Row, tag] = ((object[])this._htCheck[name])[0].ToString();
                    else
                        this._flex[this._flex.Row, tag] = ((object[])this._htCheck[name])[1].ToString();
                    break;
            }
        }
        #endregion

        #region .. Control_CodeChanged ..
        /// <summary>
        /// Writes a Bp code control's code and name into the two columns mapped from its Tag.
        /// Unlike Control_TextChanged, it checks neither focus nor _isAfterRowCol.
        /// </summary>
        private void Control_CodeChanged(object sender, EventArgs e)
        {
            // 패널에 관련된 컨트롤이 모두 사용 불가인 경우
            // : 자료 조회, 신규 입력 사용자가 입력을 하지 못하는 상대
            if (this._containers[0].Enabled != true)
                return;

            // Row 개체가 없는 경우
            if (!_flex.HasNormalRow)
                return;

            string name = ((Control)sender).Name;
            IBpControl ctl = sender as IBpControl;
            // A sender that does not implement IBpControl is ignored.
            if (ctl == null) return;

            // 신규 오브젝트 만들시 아래에 코드 추가해 주어야 한다.
            if (ctl.GetType() == typeof(BpCodeTextBox) ||
                ctl.GetType() == typeof(BpCodeNTextBox) ||
                ctl.GetType() == typeof(BpCodeSearchBox))
            {
                // The type test above is exact, so a subclass of these three is ignored. The value
                // column is written before the name column.
                this._flex[this._flex.Row, this._htCodeTextValue[name].ToString()] =
                    ctl.GetCodeValue();
                this._flex[this._flex.Row, this._htCodeTextName[name].ToString()] =
                    ctl.GetCodeName();
            }
        }
        #endregion

        #region .. ControlBinding_CheckedChanged ..
        /// <summary>
        /// Writes a radio button's registered value when it becomes checked, skipping the write if
        /// the cell already holds that value, then passes the control to OthersValidated.
        /// Control_TextChanged skips a focused button, so a user's click is written here.
        /// </summary>
        private void ControlBinding_CheckedChanged(object sender, EventArgs e)
        {
            // 패널에 관련된 컨트롤이 모두 사용 불가인 경우
            // : 자료 조회, 신규 입력 사용자가 입력을 하지 못하는 상대
            if (this._containers[0].Enabled != true)
                return;

            // Row 개체가 없는 경우
            if (!_flex.HasNormalRow)
                return;

            string name = ((Control)sender).Name;
            string tag = ((Control)this._htControl[name]).Tag.ToString();
            bool baseNull = false;

            switch (sender.GetType().Name)
            {
                case "RadioButtonExt":
                    if (((RadioButtonExt)sender).Checked)
                    {
                        if (this._flex[this._flex.Row, tag].ToString() == this._htRadio[name].ToString())
                            break;

                        // Stores the registered value object, whereas Control_TextChanged stores
                        // its string form for the same event.
                        this._flex[this._flex.Row, tag] = this._htRadio[name];
                    }
                    break;
            }
            OthersValidated(baseNull, name);
        }
        #endregion

        #region .. ControlBinding_Validated ..
        /// <summary>
        /// Writes the user's final value of a bound control into the current grid row when it is
        /// validated, then lets OthersValidated blank related controls if the value became empty.
        /// Each case first compares with the cell and breaks on a match, which keeps baseNull
        /// false, so related controls are cleared only when an empty value is newly written.
        /// </summary>
        private void ControlBinding_Validated(object sender, EventArgs e)
        {
            // 패널에 관련된 컨트롤이 모두 사용 불가인 경우
            // : 자료 조회, 신규 입력 사용자가 입력을 하지 못하는 상대
            if (this._containers[0].Enabled != true)
                return;

            // Row 개체가 없는 경우
            if (!_flex.HasNormalRow)
                return;

            string name = ((Control)sender).Name;
            string tag = ((Control)this._htControl[name]).Tag.ToString();
            bool baseNull = false;

            switch (sender.GetType().Name)
            {
                case "TextButton":
                    TextButton ctb = sender as TextButton;
                    // An exact match ends here. For a code-search control, a match only after
                    // trimming passes this test, but the inner test then neither writes nor
                    // searches: a cell of "A01" and text "A01 " give no write and no search.
                    // Without code search, "A01 " is written as typed.
                    if (this._flex[this._flex.Row, tag].ToString() == ctb.Text)
                        break;

                    // 도움창으로 검색이 가능한 경우
                    if (this._htCodeSearch != null && this._htCodeSearch.Contains(name))
                    {
                        if (!String.IsNullOrEmpty(ctb.Text))
                        {
                            if (this._flex[this._flex.Row, tag].ToString() != ctb.Text.Trim())
                            {
                                this._flex[this._flex.Row, tag] = ctb.Text;
                                // The cell is updated before the search is raised, with -1, -1 as
                                // the first two arguments and the trimmed text as the value.
                                this._flex.RaiseCodeSearch(sender, new CodeSearchEventArgs(-1, -1, ctb.Text.Trim()));
                            }
                        }
                        else
                        {
                            // 코드 도움에 사용된 TextButton에 포커스가 나가면서
                            // 에러발생으로 수정
                            this._flex[this._flex.Row, tag] = ctb.Text;
                        }
                    }
                    else
                        this._flex[this._flex.Row, tag] = ctb.Text;

                    // baseNull uses the untrimmed text, so a TextButton holding only spaces does
                    // not clear related controls; TextBoxExt below follows the same rule.
                    if (String.IsNullOrEmpty(ctb.Text))
                        baseNull = true;
                    break;

                case "TextBoxExt":
                    TextBoxExt tbe = sender as TextBoxExt;
                    if (this._flex[this._flex.Row, tag].ToString() == tbe.Text)
                        break;

                    // 도움창으로 검색이 가능한 경우
                    if (this._htCodeSearch != null && this._htCodeSearch.Contains(name))
                    {
                        if (tbe.Text.Trim() != "")
                        {
                            if (this._flex[this._flex.Row, tag].ToString() != tbe.Text.Trim())
                            {
                                this._flex[this._flex.Row, tag] = tbe.Text;
                                this._flex.RaiseCodeSearch(sender, new CodeSearchEventArgs(-1, -1, tbe.Text.Trim()));
                            }
                        }
                        else
                        {
                            // 코드 도움에 사용된 TextButton에 포커스가 나가면서
                            // 에러발생으로 수정
                            this._flex[this._flex.Row, tag] = tbe.Text;
                        }
                    }
                    else
                        this._flex[this._flex.Row, tag] = tbe.Text;

                    if (String.IsNullOrEmpty(tbe.Text))
                        baseNull = true;
                    break;
                case "AccountTextBox":
                    AccountTextBox atb = sender as AccountTextBox;
                    if (this._flex[this._flex.Row, tag].ToString() == atb.Text.Trim())
                        break;
                    this._flex[this._flex.Row, tag] = atb.Text.Trim();
                    // The value is written trimmed but tested untrimmed for emptiness.
                    if (String.IsNullOrEmpty(atb.Text))
                        baseNull = true;
                    break;
                // For a CodeTextBox with a new non-empty code, only the code search is raised and
                // the cells are not changed here. An emptied code blanks both mapped columns and
                // sets baseNull.
                case "CodeTextBox":
                    if (this._flex[this._flex.Row, this._htCodeTextValue[name].ToString()].ToString() == ((CodeTextBox)sender).CodeValue)
                        break;

                    if (((CodeTextBox)sender).CodeValue != "")
                    {
                        if (this._flex[this._flex.Row, this._htCodeTextValue[name].ToString()].ToString() != ((CodeTextBox)sender).CodeValue)
                            this._flex.RaiseCodeSearch(sender, new CodeSearchEventArgs(-1, -1, ((CodeTextBox)sender).CodeValue));
                    }
                    else
                    {
                        this._flex[this._flex.Row, this._htCodeTextValue[name].ToString()] = "";
                        this._flex[this._flex.Row, this._htCodeTextName[name].ToString()] = "";
                    }

                    if (((CodeTextBox)sender).CodeValue == "")
                        baseNull = true;
                    break;
                case "IntegerTextBox":
                    IntegerTextBox itb = sender as IntegerTextBox;
                    if (this._flex[this._flex.Row, tag].ToString() == itb.Text.Trim())
                        break;
                    this._flex[this._flex.Row, tag] = itb.Text.Trim();
                    // Unlike AccountTextBox, emptiness here is judged on the trimmed text, so
                    // spaces alone count as empty.
                    if (itb.Text.Trim() == "")
                        baseNull = true;
                    break;
                case "MaskedEditBox":
                    if (this._flex[this._flex.Row, tag].ToString() == ((MaskedEditBox)sender).ClipText.Trim())
                        break;

                    // 도움창으로 검색이 가능한 경우
                    if (this._htCodeSearch != null && this._htCodeSearch.Contains(name))
                    {
                        if (((MaskedEditBox)sender).ClipText.Trim() != "")
                        {
                            if (this._flex[this._flex.Row, tag].ToString() != ((MaskedEditBox)sender).ClipText.Trim())
                            {
                                this._flex[this._flex.Row, tag] = ((MaskedEditBox)sender).ClipText.Trim();
                                this._flex.RaiseCodeSearch(sender, new CodeSearchEventArgs(-1, -1, ((MaskedEditBox)sender).ClipText.Trim()));
                            }
                        }
                        else
                        {
                            this._flex[this._flex.Row, tag] = ((MaskedEditBox)sender).ClipText.Trim();
                        }
                    }
                    else
                        this._flex[this._flex.Row, tag] = ((MaskedEditBox)sender).ClipText.Trim();

                    if (((MaskedEditBox)sender).ClipText.Trim() == "")
                        baseNull = true;
                    break;
                case "DatePicker":
                    if (this._flex[this._flex.Row, tag].ToString() == ((DatePicker)sender).Text.Trim())
                        break;
                    this._flex[this._flex.Row, tag] = ((DatePicker)sender).Text.Trim();
                    if (((DatePicker)sender).Text.Trim() == "")
                        baseNull = true;
                    break;
                // DateTimePickerExt stores the DateTime and never sets baseNull.
                case "DateTimePickerExt":
                    if (this._flex[this._flex.Row, tag].ToString() == ((DateTimePickerExt)sender).Value.ToString())
                        break;
                    this._flex[this._flex.Row, tag] = ((DateTimePickerExt)sender).Value;
                    break;
                // The combo, currency, number, radio and check cases never set baseNull, so they
                // never clear related controls.
                case "DropDownComboBox":

                    if (((DropDownComboBox)sender).SelectedValue != null)
                    {
                        if (this._flex[this._flex.Row, tag].ToString() == ((DropDownComboBox)sender).SelectedValue.ToString())
                            break;
                        this._flex[this._flex.Row, tag] = ((DropDownComboBox)sender).SelectedValue.ToString();
                    }
                    else
                    {
                        if (this._flex[this._flex.Row, tag].ToString() == ((DropDownComboBox)sender).Text)
                            break;
                        this._flex[this._flex.Row, tag] = ((DropDownComboBox)sender).Text;
                    }
                    break;
                case "CurrencyTextBox":
                    // old becomes the cell as a decimal, or 0 when the cell is null or blank, so
                    // the comparison is numeric. Example: a cell of "1500.00" and a DecimalValue
                    // of 1500 are equal, so nothing is written, where a text comparison would
                    // differ.
                    decimal old = 0;
                    if (this._flex[this._flex.Row, tag] != null)
                        if (this._flex[this._flex.Row, tag].ToString().Trim().Length > 0)
                            old = Convert.ToDecimal(this._flex[this._flex.Row, tag]);
                        else
                            old = 0;
                    else
                        old = 0;

                    if (old == ((CurrencyTextBox)sender).DecimalValue)
                        break;
                    this._flex[this._flex.Row, tag] = ((CurrencyTextBox)sender).DecimalValue;
                    break;
                case "NumericUpDownExt":
                    if (this._flex[this._flex.Row, tag].ToString() == ((NumericUpDownExt)sender).Value.ToString())
                        break;
                    this._flex[this._flex.Row, tag] = ((NumericUpDownExt)sender).Value;
                    break;
                case "RadioButtonExt":
                    if (this._flex[this._flex.Row, tag].ToString() == this._htRadio[name].ToString())
                        break;
                    this._flex[this._flex.Row, tag] = this._htRadio[name];
                    break;
                case "CheckBoxExt":
                    // Check boxes write the registered true or false value depending on Checked,
                    // skipping when the cell already matches.
                    if (((CheckBoxExt)sender).Checked)
                    {
                        if (this._flex[this._flex.Row, tag].ToString() == ((object[])this._htCheck[name])[0].ToString())
                            break;
                        this._flex[this._flex.Row, tag] = ((object[])this._htCheck[name])[0].ToString();
                    }
                    else
                    {
                        if (this._flex[this._flex.Row, tag].ToString() == ((object[])this._htCheck[name])[1].ToString())
                            break;
                        this._flex[this._flex.Row, tag] = ((object[])this._htCheck[name])[1].ToString();
                    }
                    break;
            }

            // Runs even when a case broke early; with baseNull still false, it then changes
            // nothing.
            OthersValidated(baseNull, name);
        }
        #endregion

        #region .. OthersValidated ..
        /// <summary>
        /// When the validated control ended up empty and was registered through InitRelatedControl,
        /// blanks each related control: text to empty, numbers to 0, combos unselected. A control
        /// is changed only when it is not already empty, so no change event fires otherwise. If a
        /// cleared control is bound and not focused, its Control_TextChanged carries the blank into
        /// the grid.
        /// </summary>
        private void OthersValidated(bool baseNull, string controlName)
        {
            // Validated 된 컨트롤이 NULL일 경우 참조되는 다른 컨트롤의 값을 공백으로 변경한다.
            if (baseNull && this._htValidated.ContainsKey(controlName))
            {
                object[] objs = (object[])this._htValidated[controlName];
                for (int i = 0; i < objs.Length; i++)
                {
                    // Types not listed, such as radio buttons, check boxes and DateTimePickerExt,
                    // are left unchanged.
                    switch (objs[i].GetType().Name)
                    {
                        case "TextButton":
                            if (((TextButton)objs[i]).Text != string.Empty) ((TextButton)objs[i]).Text = string.Empty;
                            break;
                        case "TextBoxExt":
                            if (((TextBoxExt)objs[i]).Text != string.Empty) ((TextBoxExt)objs[i]).Text = string.Empty;
                            break;
                        // CodeTextBox is tested by CodeValue alone, and both value and name are
                        // cleared.
                        case "CodeTextBox":
                            if (((CodeTextBox)objs[i]).CodeValue != string.Empty)
                            {
                                ((CodeTextBox)objs[i]).CodeValue = string.Empty;
                                ((CodeTextBox)objs[i]).CodeName = string.Empty;
                            }
                            break;
                        case "AccountTextBox":
                            if (((AccountTextBox)objs[i]).Text != string.Empty) ((AccountTextBox)objs[i]).Text = string.Empty;
                            break;
                        case "IntegerTextBox":
                            if (((IntegerTextBox)objs[i]).Text != string.Empty) ((IntegerTextBox)objs[i]).Text = string.Empty;
                            break;
                        case "MaskedEditBox":
                            if (((MaskedEditBox)objs[i]).Text != string.Empty) ((MaskedEditBox)objs[i]).Text = string.Empty;
                            break;
                        case "DatePicker":
                            if (((DatePicker)objs[i]).Text != string.Empty) ((DatePicker)objs[i]).Text = string.Empty;
                            break;
                        // The text is cleared before the selection, and only when text was
                        // present.
                        case "DropDownComboBox":
                            if (((DropDownComboBox)objs[i]).Text != string.Empty)
                            {
                                ((DropDownComboBox)objs[i]).Text = string.Empty;
                                ((DropDownComboBox)objs[i]).SelectedIndex = -1;
                            }
                            break;
                        case "CurrencyTextBox":
                            if (((CurrencyTextBox)objs[i]).DecimalValue != 0) ((CurrencyTextBox)objs[i]).DecimalValue = 0;
                            break;
                        case "NumericUpDownExt":
                            if (((NumericUpDownExt)objs[i]).Value != 0) ((NumericUpDownExt)objs[i]).Value = 0;
                            break;
                    }
                }
            }
        }
        #endregion

        #endregion

    }
}
