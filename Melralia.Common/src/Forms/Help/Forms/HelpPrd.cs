/*
 * Builds a help (lookup) dialog for production planning and management codes on top of HelpBase,
 * choosing its search controls and result-grid columns from the HelpID in the HelpParam it
 * receives. The constructor sets up the designer controls, adds the search controls, builds the
 * grid columns and then applies per-column formats, each step switching on the same HelpID. Work
 * that needs the form on screen waits for the first Paint: that handler removes itself, fills
 * combo boxes, presets control values, runs the first search unless a required search key is
 * blank, and enables the button box. Label text passed to AddControl is the key that later lookups
 * use, so a new HelpID needs matching cases in InitializeBaseControl, InitGrid and, where controls
 * are preset, SetBaseControl.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Melralia.Common.Controls;
using Melralia.Common.Util;
using Melralia.Common.BpControls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help.Controls;

namespace Melralia.Common.Forms.Help.Forms
{	
    /// <summary>
    /// HelpPrd에 대한 요약 설명입니다.
    /// </summary>
    internal class HelpPrd : HelpBase
	{
        #region ▶ Private & Constructor Region

        /// <summary>
        /// Designer component container released in Dispose; InitializeComponent does not create
        /// it, and the null check in Dispose covers that case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard dispose pattern: owned components are released only when disposing is true,
        /// while the base form's disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs last and even when components is null, so the base form's disposal always
            // happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpPrd));
            ((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
            this.SuspendLayout();
			// 
			// _flex
			// 
			this._flex.Rows.Count = 1;
			this._flex.Visible = true;
			// 
			// _ButtonBox
			// 
            this._ButtonBox.Visible = true;
			// 
			// HelpPrd
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._ButtonBox});
			this.Name = "HelpPrd";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HelpPrd_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);
		}

        /// <summary>
        /// 기본 생성자
        /// </summary>
        /// <param name="param"></param>
        public HelpPrd(HelpParam param)
            : base(param)
        {
            // The order matters: the designer step configures _flex and the button box before
            // search controls are added and grid columns built, and the paint hook is attached
            // last so deferred work is only scheduled once construction has succeeded.
            try
            {
                InitializeComponent();

                // Adds the search controls for this HelpID; SetBaseControl and the first search
                // later find these controls by their label text.
                InitializeBaseControl();

                // Builds the result columns for this HelpID, then applies formats by column index.
                InitGrid();

                // Combo filling, preset values and the first search are deferred to the first
                // Paint, when the form is being drawn; OnPaint unsubscribes itself so this happens
                // once.
                this.Paint += new PaintEventHandler(this.OnPaint);
            }
            catch (Exception ex)
            {
                // Any failure during construction is rethrown as a new exception whose message
                // says the help window could not be created and asks the user to retry or contact
                // the administrator, with the original error kept as InnerException.
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sb.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(sb.ToString(), ex);
            }
        }     
        #endregion

        #region ♣ Override Method

        /// <summary>
        /// Load handler wired in InitializeComponent: hands this form to the main frame as a plain
        /// object, shows it, and lets pending window messages, including painting, be processed
        /// before Load returns.
        /// </summary>
        private void HelpPrd_Load(object sender, System.EventArgs e)
        {
            try
            {                
                Global.MainFrame.SetUserControl((System.Object)this);
                this.Show();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Errors here are wrapped with the same user-facing message as in the constructor,
                // keeping the original as InnerException.
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sb.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(sb.ToString(), ex);
            }
        }

        /// <summary>
        /// One-time setup that needs the visible form: combos first, then preset values, then the
        /// optional first search, and only then the buttons are enabled.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // Detaching at the start means later repaints never repeat this setup; a new
                // delegate for the same method removes the existing subscription because delegates
                // compare by target and method.
                this.Paint -= new PaintEventHandler(this.OnPaint);
                SetComboBox();
                // Preset values are applied after SetComboBox has run for this form.
                SetBaseControl();

                    // When the HelpParam requires a search key and the 검색 text box is blank after
                    // trimming, nothing is searched and the grid stays empty until the user
                    // searches; in every other case the search runs now, e.g. IsRequireSearchKey
                    // false with blank text still searches.
                    if (this._HelpParam.IsRequireSearchKey && this.GetTextName("검색").ToString().Trim().Equals(""))
                    {
                    }
                    else
                        this.Search();                 
               
                // Buttons become usable only after the search step above has finished.
                _ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region ♠ Private Method

        /// <summary>
        /// 기본 Control을 초기화 한다.
        /// </summary>
        private void InitializeBaseControl()
        {
            // Each case adds the search controls for one HelpID; a HelpID with no case gets no
            // search controls, but SetButtonDictionary still runs below. AddControl takes a
            // control type, a label and a key, or parallel arrays of these for several controls in
            // one call, and the label is what GetControl and GetTextName use later to find the
            // control.
            switch (_HelpParam.HelpID)
            {
                #region 생산계획
                case HelpID.P_PR_CFG_PLANT_SUB:     //조정, 운영현황(근무조정)
                    // The key string is passed to AddControl as it stands; this class does not
                    // interpret its parts.
                    AddControl(ControlBoxType.LabelComboBox, "공장", "N;MA_PLANT");

                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case HelpID.P_PR_EXCODE_SUB:        //예외코드
                    AddControl(ControlBoxType.LabelComboBox, "예외코드그룹", "S;PR_A000004");
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case HelpID.P_PR_ROUT_SUB:          //Routing정보
                case HelpID.P_PR_RSRC_SUB:          //생산자원
                case HelpID.P_PR_WCOP_SUB:          //공정등록(Sample Screen)
                case HelpID.P_PR_WCOP_SUB1:          //공정등록1
                case HelpID.P_PE_JIG_SUB:           //치공구도움창
                case HelpID.P_QU_PARTNER_SUB:			//품질거래처등록 도움창
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case HelpID.P_PE_EQUIP_SUB:         //설비도움창
                    AddControl(ControlBoxType.LabelComboBox, "공장", "N;MA_PLANT");
                    // Parallel arrays: index 0 of each array describes the 작업장 code box and index
                    // 1 the 부서 code box; their help IDs and result mode are set later in
                    // SetBaseControl, which looks them up by these labels.
                    AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox,ControlBoxType.LabelBpCodeTextBox },
                        new string[] {"작업장", "부서"},
                        new string[] { "CD_WC",  "CD_DEPT"});
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                #endregion
                #region 생산관리
                case HelpID.P_PR_WO_REG_SUB:         //작업지시등록
                    AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelDateBox , ControlBoxType.LabelComboBox },
                        new string[] { "공장", "작업기간", "작업상태"},
                        new string[] { "N;MA_PLANT", "PERIOD_WORK", "S;PR_0000006" });
                    // default(ControlBoxType) is the enum's zero value and is used here for the 검색
                    // entry, whereas the other HelpIDs name LabelTextBox for it explicitly.
                    AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, default(ControlBoxType) },
                        new string[] { "프로젝트", "검색"},
                        new string[] { "CD_PROJECT", "Search" });
                    break;
 			    case HelpID.P_PR_MPS_SUB:       //MPS도움창
                    AddControl(ControlBoxType.LabelTextBox, "MPS번호", "NO_MPS");
                    // P41_CD_FIELD1 equal to M picks a month box for the plan period, any other
                    // value a date box; InitGrid applies the same test when choosing the grid's
                    // date masks for this HelpID.
                    if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                        AddControl(ControlBoxType.LabelDateMonthBox, "계획기간", "DT_SPAN");
                    else
                        AddControl(ControlBoxType.LabelDateBox, "계획기간", "DT_SPAN");
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case HelpID.P_PR_PACK_SUB:            //포장Type 도움창
                    AddControl(ControlBoxType.LabelTextBox, "Search", "Search");
                    break;
                case HelpID.P_PR_MOTHER_ITEM_SUB:            //모품목 도움창
                    // new ControlBoxType[2] holds two entries of the enum's zero value, so both
                    // controls in each of these two calls take that default type.
                    AddControl(new ControlBoxType[2], new string[] { "CD_PLANITEM", "품목명" }, new string[] { "CD_PLANITEM", "NM_ITEM" });
                    AddControl(new ControlBoxType[2], new string[] { "DC_ITEM", "DC_UNIT" }, new string[] { "DC_ITEM", "DC_UNIT" });
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case HelpID.P_PR_MRP_SUB:       //MRP도움창
                    AddControl(ControlBoxType.LabelTextBox, "MRP번호", "NO_MRP");
                    // Same month-or-date choice as for MPS, driven by P41_CD_FIELD1.
                    if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                        AddControl(ControlBoxType.LabelDateMonthBox, "계획기간", "DT_SPAN");
                    else
                        AddControl(ControlBoxType.LabelDateBox, "계획기간", "DT_SPAN");
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case HelpID.P_PR_TPWO_SUB:          //오더형태도움창
                case HelpID.P_PR_TPWO_SUB1:			//오더형태도움창(2)
                    // Both order-type HelpIDs share this layout: a radio-button control keyed
                    // YN_USE plus the search box.
                    AddControl(ControlBoxType.LabelRadioButton, "사용여부", "YN_USE");
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                    
                
                #endregion
            }

            // Called once all controls are added, for every HelpID, including those with no case
            // above.
            SetButtonDictionary();
            
        }

        /// <summary>
        /// Grid 초기화.
        /// </summary>
        private void InitGrid()
        {
            // Builds the column list, hands it to the grid, then sets display formats; the second
            // switch addresses columns by index, so it depends on the order of entries added in
            // the first, and reordering rows means updating those indices.
            try
            {
                // Each entry is { column key, header caption, width }, in display order.
                ArrayList rows = new ArrayList();

                #region Row가 추가되는 경우
                if (this._HelpParam.MultiHelp)
                {
                    // In multi-select mode an extra narrow S column goes first, shifting every
                    // later column one place right; offset below accounts for this.
                    rows.Add(new object[] { "S", "S", 20 });
                }

                // A HelpID with no case here gets only the optional S column.
                switch (_HelpParam.HelpID)
                {
                    #region 생산계획
                    case HelpID.P_PR_CFG_PLANT_SUB:     //조정, 운영현황(근무조정)
                        rows.Add(new object[] { "NO_SFT", "SFT", 120 });
                        rows.Add(new object[] { "NM_SFT", "SFT명", 120 });
                        rows.Add(new object[] { "TM_START", "시작시간", 120 });
                        rows.Add(new object[] { "TM_END", "종료시간", 120 });
                        rows.Add(new object[] { "TM_STOP", "정지시간", 120 });
                        rows.Add(new object[] { "TM_SFT", "가동시간", 120 });
                        break;
                    case HelpID.P_PR_ROUT_SUB:          //Routing정보
                        rows.Add(new object[] { "CD_OP", "Op.", 100 });
                        rows.Add(new object[] { "CD_WC", "작업장", 120 });
                        rows.Add(new object[] { "NM_WC", "작업장명", 160 });
                        rows.Add(new object[] { "CD_WCOP", "공정코드", 120 });
                        rows.Add(new object[] { "NM_OP", "공정명", 160 });
                        break;
                    case HelpID.P_PR_EXCODE_SUB:        //예외코드
                        rows.Add(new object[] { "GRP_EX", "예외그룹", 120 });
                        rows.Add(new object[] { "CD_EX", "예외코드", 120 });
                        rows.Add(new object[] { "NM_EX", "예외코드명", 200 });
                        break;
                    case HelpID.P_PR_RSRC_SUB:          //생산자원
                        rows.Add(new object[] { "CD_RSRC", "생산자원", 120 });
                        rows.Add(new object[] { "NM_RSRC", "생산자원명", 200 });
                        break;
                    case HelpID.P_PR_WCOP_SUB:          //공정등록(Sample Screen)
					case HelpID.P_PR_WCOP_SUB1:
                        rows.Add(new object[] { "CD_WCOP", "공정코드", 120 });
                        rows.Add(new object[] { "NM_OP", "공정명", 200 });
                        break;
                    case HelpID.P_PE_JIG_SUB:           //치공구도움창
                        rows.Add(new object[] { "CD_JIG", "치공구코드", 120 });
                        rows.Add(new object[] { "NM_JIG", "치공구명", 200 });
                        break;
                    case HelpID.P_PE_EQUIP_SUB:         //설비도움창
                        rows.Add(new object[] { "CD_EQUIP", "설비코드", 100 });
                        rows.Add(new object[] { "NM_EQUIP", "설비명", 150 });
                        rows.Add(new object[] { "CD_WC_NM", "작업장명", 150 });
                        rows.Add(new object[] { "STND_ITEM", "규격", 120 });
                        rows.Add(new object[] { "NO_MODEL", "모델코드", 120 });
                        rows.Add(new object[] { "CD_DEPT_NM", "관리부서명", 150 });
                        break;
					case HelpID.P_QU_PARTNER_SUB:			//품질거래처등록 도움창
						rows.Add(new object[] { "CD_QC_PARTNER", "품질거래처", 120 });
						rows.Add(new object[] { "NM_QC_PARTNER", "품질거래처명", 200 });
						break;
                    #endregion

                    #region 생산관리
                    case HelpID.P_PR_WO_REG_SUB:         //작업지시등록
                        rows.Add(new object[] { "NO_WO", "작업지시번호", 120 });
                        rows.Add(new object[] { "NM_FG_WO", "작업지시구분", 100 });
                        rows.Add(new object[] { "NO_LOT", "LOT 번호", 100 });
                        rows.Add(new object[] { "CD_ITEM", "품목코드", 100 });
                        rows.Add(new object[] { "NM_ITEM", "품목명", 150 });
                        rows.Add(new object[] { "UNIT_MO", "UNIT_MO", 80 });
                        rows.Add(new object[] { "QT_ITEM", "지시수량", 120 });
                        rows.Add(new object[] { "DT_REL", "발주일자", 90 });
                        rows.Add(new object[] { "DT_DUE", "납기일", 90 });
                        rows.Add(new object[] { "NO_PJT", "NO_PJT", 100 });
                        rows.Add(new object[] { "NM_PROJECT", "프로젝트명", 104 });
                        break;
                    case HelpID.P_PR_MPS_SUB:       //MPS도움창
                        rows.Add(new object[] { "NO_MPS", "MPS 번호", 120 });
                        rows.Add(new object[] { "DT_START", "시작일", 90 });
                        rows.Add(new object[] { "DT_HORIZON", "계획일", 90 });
                        rows.Add(new object[] { "DC_RMK", "비고", 150 });
                        break;
                    case HelpID.P_PR_PACK_SUB:            //포장Type 도움창
                        rows.Add(new object[] { "CD_PACK", "포장코드", 100 });
                        rows.Add(new object[] { "NM_PACK", "포장명", 150 });
                        break;
                    case HelpID.P_PR_MOTHER_ITEM_SUB:            //모품목 도움창
                        rows.Add(new object[] { "CD_PLANITEM", "코드", 100 });
                        rows.Add(new object[] { "NM_ITEM", "품목명", 150 });
                        rows.Add(new object[] { "DC_ITEM", "DC_ITEM", 100 });
                        rows.Add(new object[] { "DC_UNIT", "DC_UNIT", 100 });
                        break;
                    case HelpID.P_PR_MRP_SUB:       //MRP도움창
                        rows.Add(new object[] { "NO_MRP", "MRP번호", 100 });
                        rows.Add(new object[] { "NO_LINE_MRP", "MRP항번", 70 });
                        rows.Add(new object[] { "DT_START", "시작일", 70 });
                        rows.Add(new object[] { "DT_END", "종료일", 70 });
                        rows.Add(new object[] { "DT_MRP", "MRP생성일자", 70 });
                        rows.Add(new object[] { "DC_RMK", "비고", 150 });
                        break;
                    case HelpID.P_PR_TPWO_SUB:          //오더형태도움창
					case HelpID.P_PR_TPWO_SUB1:			//오더형태도움창(2)
						rows.Add(new object[] { "NM_TP_WO", "오더형태명", 200 });
						rows.Add(new object[] { "TP_WO", "오더형태", 120 });
                        break;
                        
                    #endregion
                }
                #endregion

                // Creates the grid columns from the list. The indices used below place the first
                // list entry at column 1: for the shift help without multi-select, TM_START is the
                // third entry and is addressed as Cols[3].
                InitGrid(rows);

                // With MultiHelp the leading S column pushes data columns right by one, e.g.
                // TM_START moves from Cols[3] to Cols[4].
                int offset = this._HelpParam.MultiHelp ? 1 : 0;

                /*
                 *  Format, EditMask, TextAlign 지정
                 */
                switch (_HelpParam.HelpID)
                {
                    #region 생산계획
                    // Cols[3] to Cols[6] are the four time entries TM_START, TM_END, TM_STOP and
                    // TM_SFT; each is held as a string, centred, and edited through a mask of
                    // three two-digit groups separated by literal colons.
                    case HelpID.P_PR_CFG_PLANT_SUB:     //조정, 운영현황(근무조정)
                        _flex.Cols[3 + offset].DataType = typeof(string);
                        _flex.Cols[3 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[3 + offset].EditMask = "99\\:99\\:99";
                        _flex.Cols[3 + offset].Format = "##\\:##\\:##";
                        // Each formatted column is also registered by key with SetStringFormatCol
                        // and SetNoMaskSaveCol; the key must match the name given in rows above.
                        _flex.SetStringFormatCol("TM_START");
                        _flex.SetNoMaskSaveCol("TM_START");

                        _flex.Cols[4 + offset].DataType = typeof(string);
                        _flex.Cols[4 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[4 + offset].EditMask = "99\\:99\\:99";
                        _flex.Cols[4 + offset].Format = "##\\:##\\:##";
                        _flex.SetStringFormatCol("TM_END");
                        _flex.SetNoMaskSaveCol("TM_END");

                        _flex.Cols[5 + offset].DataType = typeof(string);
                        _flex.Cols[5 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[5 + offset].EditMask = "99\\:99\\:99";
                        _flex.Cols[5 + offset].Format = "##\\:##\\:##";
                        _flex.SetStringFormatCol("TM_STOP");
                        _flex.SetNoMaskSaveCol("TM_STOP");

                        _flex.Cols[6 + offset].DataType = typeof(string);
                        _flex.Cols[6 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[6 + offset].EditMask = "99\\:99\\:99";
                        _flex.Cols[6 + offset].Format = "##\\:##\\:##";
                        _flex.SetStringFormatCol("TM_SFT");
                        _flex.SetNoMaskSaveCol("TM_SFT");
                        break;
                    #endregion
                    #region 생산관리
                    case HelpID.P_PR_WO_REG_SUB:         //작업지시등록
                        // Cols[7] is QT_ITEM, the seventh entry for the work-order help; it is
                        // right-aligned, its mask is the main frame's quantity format for the QU
                        // dictionary, and the display format reuses the same string.
                        _flex.Cols[7 + offset].DataType = typeof(string);
                        _flex.Cols[7 + offset].TextAlign = TextAlignEnum.RightCenter;
                        _flex.Cols[7 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.QU, FormatTpType.QTUNIT, FormatFgType.MASK);
                        _flex.Cols[7 + offset].Format = _flex.Cols[7 + offset].EditMask;
                        _flex.SetStringFormatCol("QT_ITEM");
                        _flex.SetNoMaskSaveCol("QT_ITEM");

                        // Cols[8] and Cols[9] are DT_REL and DT_DUE, the eighth and ninth entries,
                        // both centred with the QU date mask.
                        _flex.Cols[8 + offset].DataType = typeof(string);
                        _flex.Cols[8 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[8 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.QU, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[8 + offset].Format = _flex.Cols[8 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_REL");
                        _flex.SetNoMaskSaveCol("DT_REL");

                        _flex.Cols[9 + offset].DataType = typeof(string);
                        _flex.Cols[9 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[9 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.QU, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[9 + offset].Format = _flex.Cols[9 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_DUE");
                        _flex.SetNoMaskSaveCol("DT_DUE");
                        break;
         			case HelpID.P_PR_MPS_SUB:       //MPS도움창
                        // For MPS, Cols[2] is DT_START and Cols[3] is DT_HORIZON; both take the PR
                        // month mask when P41_CD_FIELD1 is M and the PR date mask otherwise, the
                        // same test that chose the period control in InitializeBaseControl.
                        _flex.Cols[2 + offset].DataType = typeof(string);
                        _flex.Cols[2 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                            _flex.Cols[2 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.MONTH, FormatFgType.MASK);
                        else
                            _flex.Cols[2 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[2 + offset].Format = _flex.Cols[2 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_START");
                        _flex.SetNoMaskSaveCol("DT_START");

                        _flex.Cols[3 + offset].DataType = typeof(string);
                        _flex.Cols[3 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                             _flex.Cols[3 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.MONTH, FormatFgType.MASK);
                        else
                            _flex.Cols[3 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[3 + offset].Format = _flex.Cols[3 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_HORIZON");
                        _flex.SetNoMaskSaveCol("DT_HORIZON");
                        break;  
                    case HelpID.P_PR_MRP_SUB:       //MRP도움창
                        // For MRP, Cols[3], Cols[4] and Cols[5] are DT_START, DT_END and DT_MRP,
                        // the third to fifth entries, each using the month or date mask by the
                        // same P41_CD_FIELD1 test; NO_LINE_MRP at column 2 keeps its default
                        // format.
                        _flex.Cols[3 + offset].DataType = typeof(string);
                        _flex.Cols[3 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                            _flex.Cols[3 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.MONTH, FormatFgType.MASK);
                        else
                            _flex.Cols[3 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[3 + offset].Format = _flex.Cols[3 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_START");
                        _flex.SetNoMaskSaveCol("DT_START");

                        _flex.Cols[4 + offset].DataType = typeof(string);
                        _flex.Cols[4 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                            _flex.Cols[4 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.MONTH, FormatFgType.MASK);
                        else
                            _flex.Cols[4 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[4 + offset].Format = _flex.Cols[4 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_END");
                        _flex.SetNoMaskSaveCol("DT_END");

                        _flex.Cols[5 + offset].DataType = typeof(string);
                        _flex.Cols[5 + offset].TextAlign = TextAlignEnum.CenterCenter;
                        if (_HelpParam.P41_CD_FIELD1.ToString() == "M")
                            _flex.Cols[5 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.MONTH, FormatFgType.MASK);
                        else
                            _flex.Cols[5 + offset].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.PR, FormatTpType.DATE, FormatFgType.MASK);
                        _flex.Cols[5 + offset].Format = _flex.Cols[5 + offset].EditMask;
                        _flex.SetStringFormatCol("DT_MRP");
                        _flex.SetNoMaskSaveCol("DT_MRP");
                        break;  
     				// The packing-type and parent-item helps keep the grid's default formats.
     				case HelpID.P_PR_PACK_SUB:            //포장Type 도움창	
                    #endregion
                        break;
                    case HelpID.P_PR_MOTHER_ITEM_SUB:            //모품목 도움창	
						break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 컨트롤에 값 셋팅(Form에서 넘어온 (넘어온지 알 수 없으면..어쩔지..)
        /// </summary>
        private void SetBaseControl()
        {
            // Presets values and sets nested help on controls added in InitializeBaseControl,
            // found by label; each label and cast type here must match the type AddControl was
            // given for that label. Other HelpIDs need nothing here.
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_PR_WO_REG_SUB:
                    // The plant and work-status combos take their starting selection from
                    // P09_CD_PLANT and P61_CODE1 of the HelpParam.
                    LabelComboBox lblPlant = (LabelComboBox)GetControl("공장");
                    lblPlant.SelectedValue = _HelpParam.P09_CD_PLANT;                    
                    LabelComboBox lblYn_pc = (LabelComboBox)GetControl("작업상태");
                    lblYn_pc.SelectedValue = _HelpParam.P61_CODE1;

                    // The project code box gets its own help ID for projects and uses FastMode as
                    // its result mode.
                    LabelBpCodeTextBox lblProject = (LabelBpCodeTextBox)GetControl("프로젝트");
                    lblProject.CodeTextBox.HelpID = HelpID.P_SA_PROJECT_SUB;
                    lblProject.CodeTextBox.ResultMode = ResultMode.FastMode;
                    break;
                case  HelpID.P_PE_EQUIP_SUB:
                    // The 작업장 and 부서 code boxes each get their own help ID and FastMode as result
                    // mode.
                    LabelBpCodeTextBox lblWC = (LabelBpCodeTextBox)GetControl("작업장");
                    lblWC.CodeTextBox.HelpID = HelpID.P_MA_WC_SUB;
                    lblWC.CodeTextBox.ResultMode = ResultMode.FastMode;
                    LabelBpCodeTextBox lblDepartment = (LabelBpCodeTextBox)GetControl("부서");
                    lblDepartment.CodeTextBox.HelpID = HelpID.P_MA_DEPT_SUB;
                    lblDepartment.CodeTextBox.ResultMode = ResultMode.FastMode;
                    break;
                         	
           }
        }

        #endregion

        #region ♥ Public Property Region

		/// <summary>
		/// 도움창에서 선택된 값을 반환함
		/// </summary>
        public DataRow[] ReturnValue
        {
            // Returns the base field _Return as it is; callers get the same array reference, not a
            // copy.
            get { return _Return; }
        }
        #endregion
    }
}
