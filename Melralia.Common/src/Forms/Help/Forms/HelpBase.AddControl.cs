/*
 * Builds the search-condition rows of a lookup dialog and its button bar. Each AddControl call
 * reads three parallel arrays (control kind, label key, data mapping name) and turns them into one
 * ContainerBox row of labelled input controls. Every control is built with _HelpParam.QueryAction,
 * and the row is appended to one shared _Container that is created and placed on the form the
 * first time it is needed. Which key or change handlers get wired depends on both the label key
 * and _HelpParam.HelpID, so _HelpParam must be set before these methods run. AddButtonBox creates
 * the button bar once and routes its clicks to the dialog's refresh, search, OK, cancel and image
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Selneza.FlexGrid;
using Selneza.FlexGridLight;

using Melralia.Common.BpControls;
using Melralia.Common.Controls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help.Controls;
using Melralia.Common.Util;
using Melralia.Windows.Print;
using Melralia.Common.Forms.Help.Forms;

namespace Melralia.Common.Forms.Help.Forms
{
    public partial class HelpBase : CommonDialog
    {
        #region 컨트롤의 공통으로 쓰이는 함수

        /// <summary>
        /// 매개변수로 들어오는 각 항목값에 따라서
        /// whereType에 쿼리의 조건을 붙여주고, 
        /// 각 항목을 패널에 생성하여 한곳에 뿌려준다.
        /// 만약 항목값이 null혹은 아무것도 없다면.. 무시한다.
        /// </summary>
        /// <param name="type">컨트롤의 Type</param>
        /// <param name="name">컨트롤의 Lable 명</param>
        /// <param name="mappingname">컨트롤의 데이터 맵핑 명</param>
        public void AddControl(ControlBoxType[] type, string[] name, string[] mappingname)
        {
            // This row holds every control made in this call and reaches the form only through
            // _Container at the end, after all controls are added.
            ContainerBox containerbox = new ContainerBox();
            string _containername;

            // The suffix counts the form's own direct controls, not the rows already in
            // _Container; for example, a form holding 3 controls names this row "ContainerBox4".
            _containername = "ContainerBox" + (this.Controls.Count + 1).ToString();

            containerbox.Name = _containername;
            // type drives the loop, and name and mappingname are read at the same index, so both
            // must be at least type.Length long or indexing throws; a null type array throws at
            // type.Length. An enum value with no case below adds no control but still uses up its
            // index.
            for (int i = 0; i < type.Length; i++)	// 컨트롤들 Type 수 만큼 돈다.
            {
                // Every case follows the same order: construct with the query action, set Name to
                // the raw label key, translate the key for display through DD, set MappingName,
                // apply defaults or handlers, then add the control to the row.
                switch (type[i])
                {
                    case ControlBoxType.LabelTextBox:
                        LabelTextBox lbltxtbox = new LabelTextBox(_HelpParam.QueryAction);
                        lbltxtbox.Name = name[i];
                        lbltxtbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lbltxtbox.MappingName = mappingname[i];
                        // Only the text box whose label key is exactly "검색" reacts to key presses
                        // through OnSearch_KeyDown; the other text boxes get no key handler.
                        if (name[i] == "검색")
                            lbltxtbox.KeyDownTextBox += new KeyEventHandler(OnSearch_KeyDown);
                        // Every text box, whatever its label key, receives the same detail-search
                        // code from _HelpParam.
                        lbltxtbox.CodeName = _HelpParam.P92_DETAIL_SEARCH_CODE;
                        containerbox.Controls.Add(lbltxtbox);
                        break;
                    case ControlBoxType.LabelBpCodeTextBox:
                        LabelBpCodeTextBox lblbptxtbox = new LabelBpCodeTextBox(_HelpParam.QueryAction);
                        lblbptxtbox.Name = name[i];
                        lblbptxtbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lblbptxtbox.MappingName = mappingname[i];
                        containerbox.Controls.Add(lblbptxtbox);
                        // Handlers are attached only when both the dialog's HelpID and the label
                        // key match; the same label key in any other dialog gives a plain code
                        // box. Here a QueryBefore hook lets CodeTextBox_QueryBefore run before the
                        // box performs its own lookup.
                        if (_HelpParam.HelpID == HelpID.P_PE_EQUIP_SUB && name[i] == "작업장")
                            lblbptxtbox.CodeTextBox.QueryBefore += new BpQueryHandler(CodeTextBox_QueryBefore);
                        // In the FI account and bank-fund dialogs, a change to the "계정From" code
                        // runs CodeTextBox_CodeChanged.
                        if ((_HelpParam.HelpID == HelpID.P_FI_ACCTCODE_SUB || _HelpParam.HelpID == HelpID.P_FI_ACCTCODE_SUB1 || _HelpParam.HelpID == HelpID.P_FI_BANK_FUND_SUB || _HelpParam.HelpID == HelpID.P_FI_BANK_FUND_SUB1)
                                && name[i] == "계정From")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged);
                        // The CA account dialogs use the same CodeChanged handler as the FI ones
                        // for "계정From", so changing that handler affects both groups.
                        if ((_HelpParam.HelpID == HelpID.P_CA_ACCTCODE_SUB || _HelpParam.HelpID == HelpID.P_CA_ACCTCODE_SUB1) && name[i] == "계정From")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged);
                        // In the MA_CC dialogs both "회계단위" and "사업장" route to
                        // CodeTextBox_CodeChanged1, so a change in either box runs the same
                        // handler.
                        if ((_HelpParam.HelpID == HelpID.P_MA_CC_SUB || _HelpParam.HelpID == HelpID.P_MA_CC_SUB1) && name[i] == "회계단위")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged1);

                        if ((_HelpParam.HelpID == HelpID.P_MA_CC_SUB || _HelpParam.HelpID == HelpID.P_MA_CC_SUB1) && name[i] == "사업장")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged1);
                        break;
                    case ControlBoxType.LabelComboBox:
                        LabelComboBox lblComboBox = new LabelComboBox(_HelpParam.QueryAction);
                        lblComboBox.Name = name[i];
                        lblComboBox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리

                        lblComboBox.MappingName = mappingname[i];
                        // SetGubun is called only for these two label keys, each paired with its
                        // own value-changed handler; every other combo box skips SetGubun and gets
                        // no value-changed handler.
                        if (name[i] == "양식구분")
                        {
                            lblComboBox.SetGubun(name[i]);
                            lblComboBox.OnValChanged += new LabelComboBox.ValChanged(labelComboBox_OnValChanged);
                        }
                        else if (name[i] == "계정구분")
                        {
                            lblComboBox.SetGubun(name[i]);
                            lblComboBox.OnValChanged += new LabelComboBox.ValChanged(labelComboBox_OnValChanged1);
                        }
                        containerbox.Controls.Add(lblComboBox);
                        break;
                    // Code-name boxes, like the BP combo boxes below, get no defaults or handlers,
                    // only the name, the translated caption and the mapping.
                    case ControlBoxType.LabelCodeNameBox:
                        LabelCodeNameBox lblCodeNamebox = new LabelCodeNameBox(_HelpParam.QueryAction);
                        lblCodeNamebox.Name = name[i];
                        lblCodeNamebox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lblCodeNamebox.MappingName = mappingname[i];
                        containerbox.Controls.Add(lblCodeNamebox);
                        break;
                    case ControlBoxType.LabelDateBox:
                        Melralia.Common.Forms.Help.Controls.LabelDateBox lbldatebox = new Melralia.Common.Forms.Help.Controls.LabelDateBox(_HelpParam.QueryAction);
                        lbldatebox.Name = name[i];
                        lbldatebox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lbldatebox.MappingName = mappingname[i];
                        lbldatebox.DateStartStr = Global.MainFrame.GetStringFirstDayInMonth;	// 초기화 값(이번달 1일)
                        lbldatebox.DateEndStr = Global.MainFrame.GetStringToday;				// 초기화 값(오늘날짜)
                        containerbox.Controls.Add(lbldatebox);
                        break;
                    case ControlBoxType.LabelDateMonthBox:
                        LabelDateMonthBox lbldateMonthbox = new LabelDateMonthBox(_HelpParam.QueryAction);
                        lbldateMonthbox.Name = name[i];
                        lbldateMonthbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lbldateMonthbox.MappingName = mappingname[i];
                        // The month-range box is given the same day-level start and end strings as
                        // the date-range box.
                        lbldateMonthbox.DateStartStr = Global.MainFrame.GetStringFirstDayInMonth;	// 초기화 값(이번달 1일)
                        lbldateMonthbox.DateEndStr = Global.MainFrame.GetStringToday;				// 초기화 값(오늘날짜)
                        containerbox.Controls.Add(lbldateMonthbox);
                        break;
                    case ControlBoxType.LabelSingleDateBox:
                        // 한개 달력(년,월,일)
                        LabelSingleDateBox LblSingleDatebox = new LabelSingleDateBox(_HelpParam.QueryAction);
                        LblSingleDatebox.Name = name[i];
                        LblSingleDatebox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        LblSingleDatebox.MappingName = mappingname[i];
                        // A single-date box starts at today only, not at a range.
                        LblSingleDatebox.CodeValue = Global.MainFrame.GetStringToday;	    // 초기화 값(오늘날짜)
                        containerbox.Controls.Add(LblSingleDatebox);
                        break;
                    case ControlBoxType.LabelSingleDateMonthBox:
                        // 한개 달력(년,월)
                        LabelSingleDateMonthBox LblSingleDateMonthbox = new LabelSingleDateMonthBox(_HelpParam.QueryAction);
                        LblSingleDateMonthbox.Name = name[i];
                        LblSingleDateMonthbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        LblSingleDateMonthbox.MappingName = mappingname[i];
                        LblSingleDateMonthbox.CodeValue = Global.MainFrame.GetStringToday;	    // 초기화 값(오늘날짜)
                        containerbox.Controls.Add(LblSingleDateMonthbox);
                        break;
                    case ControlBoxType.LabelBpComboBox:
                        LabelBpComboBox LblSingleBpComboBox = new LabelBpComboBox(_HelpParam.QueryAction);
                        LblSingleBpComboBox.Name = name[i];
                        LblSingleBpComboBox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        LblSingleBpComboBox.MappingName = mappingname[i];
                        containerbox.Controls.Add(LblSingleBpComboBox);
                        break;
                    case ControlBoxType.LabelRadioButton:
                        // Each new radio control is stored in the radioButton field, not in a
                        // local, so after a call with several radio entries the field refers only
                        // to the last one created. radioButton_OnValChanged is attached before any
                        // other property is set.
                        radioButton = new LabelRadioButton(_HelpParam.QueryAction);
                        radioButton.OnValChanged += new LabelRadioButton.ValChanged(radioButton_OnValChanged);
                        radioButton.Name = name[i];
                        // For "예산코드" the caption is the fixed text "조회조건" and is not passed
                        // through DD, while Name, MappingName and Gubun still use the raw key.
                        if (name[i] == "예산코드")
                            radioButton.TextSubject = "조회조건";
                        else
                            radioButton.TextSubject = Global.MainFrame.DD(name[i]);

                        radioButton.MappingName = mappingname[i];
                        // Gubun receives the raw label key, not the translated caption.
                        radioButton.Gubun = name[i];
                        containerbox.Controls.Add(radioButton);
                        break;
                }
            }
            // The shared container is created once per dialog and added to the form; every later
            // call appends its row to the same container, so rows appear in call order.
            if (_Container == null)
            {
                _Container = new Melralia.Common.Forms.Help.Controls.Container();
                this.Controls.Add(_Container);
            }
            _Container.Controls.Add(containerbox);
        }
        
        /// <summary>
        /// Works like the three-array overload, except that labelVisible is read at index i only
        /// for LabelDateBox entries, so it must cover every index where a LabelDateBox appears.
        /// This overload has no LabelBpComboBox case, so that kind adds nothing here.
        /// </summary>
        public void AddControl(ControlBoxType[] type, string[] name, string[] mappingname, bool[] labelVisible)
        {
            ContainerBox containerbox = new ContainerBox();
            string _containername;

            _containername = "ContainerBox" + (this.Controls.Count + 1).ToString();

            containerbox.Name = _containername;
            for (int i = 0; i < type.Length; i++)	// 컨트롤들 Type 수 만큼 돈다.
            {
                switch (type[i])
                {
                    case ControlBoxType.LabelTextBox:
                        LabelTextBox lbltxtbox = new LabelTextBox(_HelpParam.QueryAction);
                        lbltxtbox.Name = name[i];
                        lbltxtbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lbltxtbox.MappingName = mappingname[i];
                        if (name[i] == "검색")
                            lbltxtbox.KeyDownTextBox += new KeyEventHandler(OnSearch_KeyDown);
                        lbltxtbox.CodeName = _HelpParam.P92_DETAIL_SEARCH_CODE;
                        containerbox.Controls.Add(lbltxtbox);
                        break;
                    case ControlBoxType.LabelBpCodeTextBox:
                        LabelBpCodeTextBox lblbptxtbox = new LabelBpCodeTextBox(_HelpParam.QueryAction);
                        lblbptxtbox.Name = name[i];
                        lblbptxtbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lblbptxtbox.MappingName = mappingname[i];
                        containerbox.Controls.Add(lblbptxtbox);
                        // The HelpID and label-key matching is identical to the first overload, so
                        // a handler rule changed there must be changed here as well.
                        if (_HelpParam.HelpID == HelpID.P_PE_EQUIP_SUB && name[i] == "작업장")
                            lblbptxtbox.CodeTextBox.QueryBefore += new BpQueryHandler(CodeTextBox_QueryBefore);
                        if ((_HelpParam.HelpID == HelpID.P_FI_ACCTCODE_SUB || _HelpParam.HelpID == HelpID.P_FI_ACCTCODE_SUB1 || _HelpParam.HelpID == HelpID.P_FI_BANK_FUND_SUB || _HelpParam.HelpID == HelpID.P_FI_BANK_FUND_SUB1)
                                && name[i] == "계정From")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged);
                        if ((_HelpParam.HelpID == HelpID.P_CA_ACCTCODE_SUB || _HelpParam.HelpID == HelpID.P_CA_ACCTCODE_SUB1) && name[i] == "계정From")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged);
                        if ((_HelpParam.HelpID == HelpID.P_MA_CC_SUB || _HelpParam.HelpID == HelpID.P_MA_CC_SUB1) && name[i] == "회계단위")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged1);

                        if ((_HelpParam.HelpID == HelpID.P_MA_CC_SUB || _HelpParam.HelpID == HelpID.P_MA_CC_SUB1) && name[i] == "사업장")
                            lblbptxtbox.CodeTextBox.CodeChanged += new EventHandler(CodeTextBox_CodeChanged1);
                        break;
                    case ControlBoxType.LabelComboBox:
                        LabelComboBox lblComboBox = new LabelComboBox(_HelpParam.QueryAction);
                        lblComboBox.Name = name[i];
                        lblComboBox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리

                        lblComboBox.MappingName = mappingname[i];
                        if (name[i] == "양식구분")
                        {
                            lblComboBox.SetGubun(name[i]);
                            lblComboBox.OnValChanged += new LabelComboBox.ValChanged(labelComboBox_OnValChanged);
                        }
                        else if (name[i] == "계정구분")
                        {
                            lblComboBox.SetGubun(name[i]);
                            lblComboBox.OnValChanged += new LabelComboBox.ValChanged(labelComboBox_OnValChanged1);
                        }
                        containerbox.Controls.Add(lblComboBox);
                        break;
                    case ControlBoxType.LabelCodeNameBox:
                        LabelCodeNameBox lblCodeNamebox = new LabelCodeNameBox(_HelpParam.QueryAction);
                        lblCodeNamebox.Name = name[i];
                        lblCodeNamebox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lblCodeNamebox.MappingName = mappingname[i];
                        containerbox.Controls.Add(lblCodeNamebox);
                        break;
                    case ControlBoxType.LabelDateBox:
                        Melralia.Common.Forms.Help.Controls.LabelDateBox lbldatebox = new Melralia.Common.Forms.Help.Controls.LabelDateBox(_HelpParam.QueryAction);
                        lbldatebox.Name = name[i];
                        lbldatebox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        // A false flag hides the date box's caption and sets its caption width to
                        // zero; a true flag leaves the caption as the control sets it.
                        if (!labelVisible[i])
                        {
                            lbldatebox.WidthSubject = 0;
                            lbldatebox.LabelVisible = false;
                        }
                        lbldatebox.MappingName = mappingname[i];
                        lbldatebox.DateStartStr = Global.MainFrame.GetStringFirstDayInMonth;	// 초기화 값(이번달 1일)
                        lbldatebox.DateEndStr = Global.MainFrame.GetStringToday;				// 초기화 값(오늘날짜)
                        containerbox.Controls.Add(lbldatebox);
                        break;
                    case ControlBoxType.LabelDateMonthBox:
                        LabelDateMonthBox lbldateMonthbox = new LabelDateMonthBox(_HelpParam.QueryAction);
                        lbldateMonthbox.Name = name[i];
                        lbldateMonthbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        lbldateMonthbox.MappingName = mappingname[i];
                        lbldateMonthbox.DateStartStr = Global.MainFrame.GetStringFirstDayInMonth;	// 초기화 값(이번달 1일)
                        lbldateMonthbox.DateEndStr = Global.MainFrame.GetStringToday;				// 초기화 값(오늘날짜)
                        containerbox.Controls.Add(lbldateMonthbox);
                        break;
                    case ControlBoxType.LabelSingleDateBox:
                        // 한개 달력(년,월,일)
                        LabelSingleDateBox LblSingleDatebox = new LabelSingleDateBox(_HelpParam.QueryAction);
                        LblSingleDatebox.Name = name[i];
                        LblSingleDatebox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        LblSingleDatebox.MappingName = mappingname[i];
                        LblSingleDatebox.CodeValue = Global.MainFrame.GetStringToday;	    // 초기화 값(오늘날짜)
                        containerbox.Controls.Add(LblSingleDatebox);
                        break;
                    case ControlBoxType.LabelSingleDateMonthBox:
                        // 한개 달력(년,월)
                        LabelSingleDateMonthBox LblSingleDateMonthbox = new LabelSingleDateMonthBox(_HelpParam.QueryAction);
                        LblSingleDateMonthbox.Name = name[i];
                        LblSingleDateMonthbox.TextSubject = Global.MainFrame.DD(name[i]);	// 멀티랭기지처리
                        LblSingleDateMonthbox.MappingName = mappingname[i];
                        LblSingleDateMonthbox.CodeValue = Global.MainFrame.GetStringToday;	    // 초기화 값(오늘날짜)
                        containerbox.Controls.Add(LblSingleDateMonthbox);
                        break;
                    case ControlBoxType.LabelRadioButton:
                        // As in the first overload, each radio entry overwrites the shared
                        // radioButton field.
                        radioButton = new LabelRadioButton(_HelpParam.QueryAction);
                        radioButton.OnValChanged += new LabelRadioButton.ValChanged(radioButton_OnValChanged);
                        radioButton.Name = name[i];
                        if (name[i] == "예산코드")
                            radioButton.TextSubject = "조회조건";
                        else
                            radioButton.TextSubject = Global.MainFrame.DD(name[i]);

                        radioButton.MappingName = mappingname[i];
                        radioButton.Gubun = name[i];
                        containerbox.Controls.Add(radioButton);
                        break;
                }
            }
            // Both overloads add to the same _Container, so rows from either overload share one
            // layout in call order.
            if (_Container == null)
            {
                _Container = new Melralia.Common.Forms.Help.Controls.Container();
                this.Controls.Add(_Container);
            }
            _Container.Controls.Add(containerbox);
        }
        /// <summary>
        /// 리로드, 조회, 확인, 취소 버튼을 가지는 컨트롤생성
        /// </summary>
        private void AddButtonBox()
        {
            // The bar is built and wired only on the first call; later calls only push the current
            // _ButtonType, so click handlers are never attached twice.
            if (_ButtonBox == null)
            {
                _ButtonBox = new ButtonBox();
                // ButtonType is applied before the handlers are attached and before the bar joins
                // the form.
                _ButtonBox.ButtonType = _ButtonType;

                _ButtonBox.RefreshClick += new EventHandler(OnRefresh_Click);
                _ButtonBox.SearchClick += new EventHandler(OnSearch_Click);
                _ButtonBox.OKClick += new EventHandler(OnOK_Click);
                _ButtonBox.CancelClick += new EventHandler(OnCancel_Click);
                _ButtonBox.ImageClick += new EventHandler(OnImageClick);
                // 화면이 생성될때는 막아두고, 도움창이 생성된 후 enabled 로 풀어준다.
                _ButtonBox.Enabled = false;
                this.Controls.Add(_ButtonBox);
            }
            else
                _ButtonBox.ButtonType = _ButtonType;

            // After the branch above, _ButtonBox is always non-null, so the refresh button is
            // hidden on every call, both the first and any later one.
            if (_ButtonBox != null)
            {
                _ButtonBox.VisibleRefresh = false;
            }
        }
        #endregion
    }
}
