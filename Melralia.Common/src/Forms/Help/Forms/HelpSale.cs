/*
 * A lookup dialog built on HelpBase, in which the HelpID of the HelpParam passed in decides both
 * the search controls (InitializeBaseControl) and the grid columns (InitGrid); both are set up in
 * the constructor. On Load the form attaches itself to the main frame and shows itself. The first
 * Paint then detaches its own handler, fills the combos, applies per-HelpID defaults
 * (SetBaseControl), runs Search unless a required search key is blank, and enables the button box.
 * For P_SA_TPPTR_SUB all three setup methods branch on the server key "HKCOS" in the same way, so
 * they must be changed together. Selected rows are exposed through ReturnValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Selneza.FlexGrid.Handlers;
using C1.Win.C1FlexGrid;
using Melralia.Common.BpControls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;
using Melralia.Windows.Print;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// DZ영업 관련 도움창
    /// </summary>
    public class HelpSale : HelpBase
    {
        # region ◆ 리소스 사용 dispose
        /// <summary>
        /// 리소스 dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then always lets the
            // base class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        # endregion

        #region ◈ Designer Generated Code ◈
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the null check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// Configures _flex and _ButtonBox, which this class uses without declaring, so they come
		/// from the base class. The grid is wrapped in BeginInit/EndInit and layout is suspended so
		/// the property changes apply as one batch. The Load handler is also wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpSale));
			((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
			this.SuspendLayout();
			// 
			// _flex
			// 
			// Rows.Count를 1로 두지 않으면 첫 로딩 시에 Col Width가 과도하게 커져서 Horizantal Scroll Bar가 표시되는 오류를 보임.
			this._flex.Rows.Count = 1;
			this._flex.Visible = true;
			// 
			// ButtonBox
			// 
			this._ButtonBox.Visible = true;
			// 
			// HelpSale
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(394, 504);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._ButtonBox});
			this.Name = "HelpSale";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HelpSale_Load);
			((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

		# region ◆ 생성자
        /// <summary>
        /// 도움창 생성자
        /// 파라미터를 넘겨받아 해당 도움창 처리
        /// </summary>
        /// <param name="param"></param>
        public HelpSale(HelpParam param)
            : base(param)
        {
            // The order matters: InitializeComponent must run first so the grid and button box are
            // configured. Search controls are added before InitGrid builds the columns. Paint is
            // subscribed last, so the data-dependent setup is deferred until the form first draws.
            try
            {
                this.InitializeComponent();
                this.InitializeBaseControl();
                this.InitGrid();
                this.Paint += new PaintEventHandler(this.OnPaint);
            }
            catch (Exception x)
            {
                // Any failure during construction is rethrown as one generic message, with the
                // real cause kept as the inner exception.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sb.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(sb.ToString(), x);
            }
        }
        # endregion

        # region ◆ Private Events ◆ 폼 이벤트 처리
        /// <summary>
        /// 로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpSale_Load(object sender, System.EventArgs e)
        {
            // Registers the form with the main frame before showing it.
            try
            {
                // 현재 폼을 메인프레임에 부착
                Global.MainFrame.SetUserControl(this);
                // Show followed by DoEvents processes pending window messages right away, which
                // lets the first Paint (and with it OnPaint's search) run as soon as the form
                // loads.
                this.Show();// (폼 로딩 속도 개선1)
                Application.DoEvents();
            }
            catch (Exception x)
            {
                // Same wrapping as in the constructor: callers get a fixed message, and the
                // original exception is the inner exception.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sb.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(sb.ToString(), x);
            }
        }

        /// <summary>
        /// 컨트롤 페인트시 Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // The handler removes itself first, so everything below runs only on the first
                // paint. The new delegate equals the subscribed one (same target and method), so
                // the removal takes effect. If a later step throws, this setup is not retried on
                // the next paint.
                this.Paint -= new PaintEventHandler(this.OnPaint);

                // Combos are filled before SetBaseControl, so the default it selects (for example
                // "Y" for 사용여부) is applied after the items exist.
                this.SetComboBox();
                this.SetBaseControl();

                // The search runs if no key is required, or if the 검색 box holds non-blank text.
                // For example, with IsRequireSearchKey true and the text "  ", Trim gives "" and
                // no search is made.
                if (!this._HelpParam.IsRequireSearchKey || !this.GetTextName("검색").ToString().Trim().Equals(""))
                    this.Search();

                // The buttons are enabled only after setup and the optional search succeed. An
                // exception thrown above skips this line.
                this._ButtonBox.Enabled = true;
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        # endregion

        # region ◆ Init Funtion
        /// <summary>
        /// 도움창 페이지의 기본 컨트롤을 셋팅
        /// </summary>
        private void InitializeBaseControl()
        {
            // Each case adds the search controls for one HelpID. The label strings ("검색", "거래처",
            // …) are the keys that GetControl and GetTextName use later, so they must match
            // SetBaseControl and OnPaint exactly. A HelpID that is not listed gets no controls but
            // still reaches SetButtonDictionary.
            switch (this._HelpParam.HelpID)
            {
                case HelpID.P_SA_TPSO_SUB:			// 수주형태
                case HelpID.P_SA_TPSO_SUB1:
                    this.AddControl(ControlBoxType.LabelComboBox, "거래구분", "S;PU_C000016");
                    this.AddControl(ControlBoxType.LabelRadioButton, "반품여부", "RET");
                    this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;

                case HelpID.P_SA_TPPTR_SUB:			// 파트너거래처
                    // Under the "HKCOS" server key only the search box exists. SetBaseControl
                    // therefore skips the 거래처 control for that key, because it is added only in
                    // the default branch.
                    switch (Global.MainFrame.ServerKeyCommon)
                    {
                        case "HKCOS":
                            this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                            break;

                        default:
                            // The array overload takes parallel arrays: the control type, label
                            // and field/setting string at the same index describe one control.
                            this.AddControl(
                                              new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelComboBox }
                                            , new string[] { "거래처", "거래처형태" }
                                            , new string[] { "CD_PARTNER", "N;SA_B000001" });
                            this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                            break;
                    }
                    break;

                case HelpID.P_SA_PROJECT_SUB:			// 프로젝트
                case HelpID.P_SA_PROJECT_SUB1:
                    // Project search uses paired controls: sales group and base date, employee and
                    // partner, status and in-use combos. A free-text search box follows.
                    this.AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelDateBox }
                                                        , new string[] { "영업그룹", "기준일" }
                                                        , new string[] { "CD_SALEGRP", "DT_BASE" });
                    this.AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelBpCodeTextBox }
                                                        , new string[] { "담당자", "거래처" }
                                                        , new string[] { "NO_EMP", "CD_PARTNER" });
                    this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox }
                                                        , new string[] { "진행상태", "사용여부" }
                                                        , new string[] { "S;SA_B000019", "S;MA_B000057" });
                    this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    

                    // The five extra classification combos appear only when Global.SetProjectHelp
                    // is exactly "001".
                    if (Global.SetProjectHelp == "001")
                        this.AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox, 
                                                               ControlBoxType.LabelComboBox,
                                                               ControlBoxType.LabelComboBox,
                                                               ControlBoxType.LabelComboBox,
                                                               ControlBoxType.LabelComboBox}
                                                        , new string[] { "구분1", "구분2", "구분3", "구분4", "구분5" }
                                                        , new string[] { "S;MA_B000074", "S;MA_B000075", "S;MA_B000076", "S;MA_B000077", "S;MA_B000078" });
                    break;

				// This project variant has partner, sales group, a single base date and search. It
				// has no employee or status combos, so SetBaseControl configures only 거래처 and 영업그룹
				// for it.
				case HelpID.P_SA_PJT_SUB:			// 프로젝트
					this.AddControl(new ControlBoxType[] { ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelBpCodeTextBox }
														, new string[] { "거래처", "영업그룹" }
														, new string[] { "CD_PARTNER", "CD_SALEGRP" });
					this.AddControl(ControlBoxType.LabelDateBox, "기준일", "DT_BASE");
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;

                case HelpID.P_SA_GRPCREDIT_SUB:       // 여신그룹
                    this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
            }

            // Called for every HelpID after all controls are added, including HelpIDs that added
            // none.
            this.SetButtonDictionary();
        }

        /// <summary>
        /// 그리드 초기화
        /// </summary>
        private void InitGrid()
        {
            try
            {
                // Each entry is an object[] of field name, caption and width, consumed in order by
                // the InitGrid(ArrayList) overload. In multi-select mode a narrow "S" column
                // (width 20) is added first, so it becomes the leftmost column.
                System.Collections.ArrayList alColumn = new System.Collections.ArrayList();

                // 멀티 도움창 셋팅 (grid가 검색 전에 오류 남.)
                if ((bool)this._HelpParam.MultiHelp)
                    alColumn.Add(new object[] { "S", "S", 20 });

                // 해당 도움창에 따라 그리드 컬럼 셋팅
                switch (this._HelpParam.HelpID)
                {
                    // Order-type lookups show four columns: code, name, trade type and sales type.
                    case HelpID.P_SA_TPSO_SUB:			// 수주형태
                    case HelpID.P_SA_TPSO_SUB1:
                        alColumn.Add(new object[] { "TP_SO", "수주형태", 120 });
                        alColumn.Add(new object[] { "NM_SO", "수주형태명", 200 });
                        alColumn.Add(new object[] { "NM_BUSI", "거래구분", 150 });
                        alColumn.Add(new object[] { "NM_IV", "매출형태", 120 });
                        break;

                    case HelpID.P_SA_TPPTR_SUB:         // 파트너거래처
                        // Must branch on the same server key as InitializeBaseControl, because the
                        // "HKCOS" result set uses a different column layout (WMS1, WMS2, …) from
                        // the default partner layout.
                        switch (Global.MainFrame.ServerKeyCommon)
                        {
                            case "HKCOS":
                                alColumn.Add(new object[] { "SOURCE_NAME", "사용처", 80 });
                                alColumn.Add(new object[] { "NM_SALEORG", "사업부명", 150 });
                                alColumn.Add(new object[] { "WMS1", "납품처", 80 });
                                alColumn.Add(new object[] { "WMS3", "납품처명", 150 });
                                alColumn.Add(new object[] { "WMS2", "거래처코드", 100 });
                                alColumn.Add(new object[] { "WMS5", "거래처명", 150 });
                                alColumn.Add(new object[] { "CONTACT_NAME", "담당자", 100 });
                                alColumn.Add(new object[] { "NO_TEL", "연락처", 100 });
                                alColumn.Add(new object[] { "ADDR", "주소", 200 });
                                alColumn.Add(new object[] { "NM_SALEGRP", "부서", 150 });
                                break;

                            default:
                                alColumn.Add(new object[] { "CD_PARTNER", "거래처", 80 });
                                alColumn.Add(new object[] { "LN_PARTNER", "거래처명", 120 });
                                alColumn.Add(new object[] { "CD_TPPTR", "파트너거래처", 80 });
                                alColumn.Add(new object[] { "NM_TPPTR", "파트너거래처명", 120 });
                                alColumn.Add(new object[] { "TP_TPPTRNM", "거래처형태", 80 });
                                alColumn.Add(new object[] { "CD_PARTNER_GRP", "거래처그룹", 80 });
                                alColumn.Add(new object[] { "CD_PARTNER_GRP_2", "거래처그룹2", 80 });
                                alColumn.Add(new object[] { "DC_ADS", "주소", 200 });
                                alColumn.Add(new object[] { "NO_HPEMP_PARTNER", "핸드폰번호", 80 });
                                alColumn.Add(new object[] { "CD_EMP_PARTNER", "거래처담당자", 80 });
                                alColumn.Add(new object[] { "NO_TEL", "전화번호", 80 });
                                alColumn.Add(new object[] { "DC_RMK", "비고", 150 });
                                break;
                        }
                        break;

                    case HelpID.P_SA_PROJECT_SUB:		// 프로젝트
                    case HelpID.P_SA_PROJECT_SUB1:
                        // YN_USE is added only for these two HelpIDs. Later code relies on that
                        // when it aligns YN_USE only in the matching case.
                        alColumn.Add(new object[] { "NO_PROJECT", "프로젝트", 150 });
                        alColumn.Add(new object[] { "NM_PROJECT", "프로젝트명", 200 });
                        alColumn.Add(new object[] { "NM_SALEGRP", "영업그룹명", 100 });
                        alColumn.Add(new object[] { "CD_PARTNER", "거래처코드", 100 });
                        alColumn.Add(new object[] { "LN_PARTNER", "거래처명", 150 });
                        alColumn.Add(new object[] { "SD_PROJECT", "시작일자", 80 });
                        alColumn.Add(new object[] { "ED_PROJECT", "종료일자", 80 });
                        alColumn.Add(new object[] { "NMSTA_PROJECT", "상태", 80 });
                        alColumn.Add(new object[] { "NM_EMP", "담당자", 100 });
                        alColumn.Add(new object[] { "YN_USE", "사용여부", 80 });
                        break;

				case HelpID.P_SA_PJT_SUB:        // 프로젝트
					// The P_SA_PJT_SUB grid adds business area and contract amount but has no
					// partner or YN_USE columns.
					alColumn.Add(new object[] { "NO_PROJECT", "프로젝트", 100 });
					alColumn.Add(new object[] { "NM_PROJECT", "프로젝트명", 150 });
					alColumn.Add(new object[] { "NM_BIZAREA", "사업장명", 130 });
					alColumn.Add(new object[] { "NM_SALEGRP", "영업그룹명", 130 });
					alColumn.Add(new object[] { "AM_CONTRACT", "계약금액", 100 });
					alColumn.Add(new object[] { "SD_PROJECT", "시작일자", 80 });
					alColumn.Add(new object[] { "ED_PROJECT", "종료일자", 80 });
					alColumn.Add(new object[] { "NMSTA_PROJECT", "상태", 80 });

					break;
                case HelpID.P_SA_GRPCREDIT_SUB:         // 여신그룹
                    // Credit-group lookups show only code and name, and they have no column
                    // post-processing below.
                    alColumn.Add(new object[] { "GRP_CREDIT", "여신그룹", 100 });
                    alColumn.Add(new object[] { "NM_CREDIT", "여신그룹명", 150 });
                    break;
            }

            // Builds the grid from the list. The Cols["…"] lookups below depend on columns created
            // here, so this call must come first.
            this.InitGrid(alColumn);

            // For project HelpIDs the start and end columns are switched to strings, centered, and
            // given an edit mask from GetFormatDescription for SA year/month. Format is then
            // copied from that mask so that display and editing use the same pattern.
            switch (this._HelpParam.HelpID)
            {
                case HelpID.P_SA_PROJECT_SUB:        // 프로젝트
                case HelpID.P_SA_PROJECT_SUB1:
                    // 일자 포맷형식이 변경되어 다시 적용해줌.
                    this._flex.Cols["SD_PROJECT"].DataType = typeof(System.String);
                    this._flex.Cols["SD_PROJECT"].TextAlign = TextAlignEnum.CenterCenter;
                    this._flex.Cols["SD_PROJECT"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.SA, FormatTpType.YEAR, FormatFgType.MONTH);
                    this._flex.Cols["SD_PROJECT"].Format = this._flex.Cols["SD_PROJECT"].EditMask;
                    this._flex.SetStringFormatCol("SD_PROJECT");
                    this._flex.SetNoMaskSaveCol("SD_PROJECT");

                    this._flex.Cols["ED_PROJECT"].DataType = typeof(System.String);
                    this._flex.Cols["ED_PROJECT"].TextAlign = TextAlignEnum.CenterCenter;
                    this._flex.Cols["ED_PROJECT"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.SA, FormatTpType.YEAR, FormatFgType.MONTH);
                    this._flex.Cols["ED_PROJECT"].Format = this._flex.Cols["ED_PROJECT"].EditMask;
                    this._flex.SetStringFormatCol("ED_PROJECT");
                    this._flex.SetNoMaskSaveCol("ED_PROJECT");

                    // Both columns exist only in this case's column list, so the same lines cannot
                    // move to the P_SA_PJT_SUB case.
                    this._flex.Cols["NMSTA_PROJECT"].TextAlign = TextAlignEnum.CenterCenter;
                    this._flex.Cols["YN_USE"].TextAlign = TextAlignEnum.CenterCenter;
                    break;

				case HelpID.P_SA_PJT_SUB:        // 프로젝트
					// 일자 포맷형식이 변경되어 다시 적용해줌.
					this._flex.Cols["SD_PROJECT"].DataType = typeof(System.String);
					this._flex.Cols["SD_PROJECT"].TextAlign = TextAlignEnum.CenterCenter;
					this._flex.Cols["SD_PROJECT"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.SA, FormatTpType.YEAR, FormatFgType.MONTH);
					this._flex.Cols["SD_PROJECT"].Format = this._flex.Cols["SD_PROJECT"].EditMask;
					this._flex.SetStringFormatCol("SD_PROJECT");
					this._flex.SetNoMaskSaveCol("SD_PROJECT");

					this._flex.Cols["ED_PROJECT"].DataType = typeof(System.String);
					this._flex.Cols["ED_PROJECT"].TextAlign = TextAlignEnum.CenterCenter;
					this._flex.Cols["ED_PROJECT"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.SA, FormatTpType.YEAR, FormatFgType.MONTH);
					this._flex.Cols["ED_PROJECT"].Format = this._flex.Cols["ED_PROJECT"].EditMask;
					this._flex.SetStringFormatCol("ED_PROJECT");
					this._flex.SetNoMaskSaveCol("ED_PROJECT");

					this._flex.Cols["NMSTA_PROJECT"].TextAlign = TextAlignEnum.CenterCenter;

					break;
            }
            }
            catch (Exception x)
            {
                // Grid setup errors are shown in a message box and not rethrown, so the
                // constructor continues and the form can open with a partly configured grid.
                MessageBox.Show(x.ToString());
            }
        }

        /// <summary>
        /// 도움창이 조회 완료되어 보여질때 기본 컨트롤의 초기값을 셋팅(폼에서 초기 파라미터 참조 가능)
        /// </summary>
        private void SetBaseControl()
        {
            // These locals are used only in the default P_SA_TPPTR_SUB branch, for the
            // partner-name lookup.
            string	sSQL;
            DataTable dtTmp;

            switch (this._HelpParam.HelpID)
            {
                    #region ◆ P_SA_PROJECT_SUB ◆
                // Each code box is given its own nested lookup HelpID and FastMode. The base-date
                // range strings are cleared, and the in-use combo defaults to "Y". The cast types
                // must match the types passed to AddControl for the same label.
                case HelpID.P_SA_PROJECT_SUB:			// 프로젝트
                case HelpID.P_SA_PROJECT_SUB1:
                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("영업그룹")).CodeTextBox.HelpID = HelpID.P_MA_SALEGRP_SUB;
                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("영업그룹")).CodeTextBox.ResultMode = ResultMode.FastMode;

                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("담당자")).CodeTextBox.HelpID = HelpID.P_MA_EMP_SUB;
                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("담당자")).CodeTextBox.ResultMode = ResultMode.FastMode;

					((Melralia.Common.Forms.Help.Controls.LabelDateBox)this.GetControl("기준일")).DateStartStr = string.Empty;
					((Melralia.Common.Forms.Help.Controls.LabelDateBox)this.GetControl("기준일")).DateEndStr = string.Empty;
						
                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeTextBox.HelpID = HelpID.P_MA_PARTNER_SUB;
                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeTextBox.ResultMode = ResultMode.FastMode;

                    ((Melralia.Common.Forms.Help.Controls.LabelComboBox)this.GetControl("사용여부")).SelectedValue = "Y";

                    break;
                    #endregion

                    #region ◆ P_SA_PJT_SUB ◆
				// Only the two code boxes are configured. The base date keeps whatever default the
				// control has.
				case HelpID.P_SA_PJT_SUB:			//프로젝트
					((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeTextBox.HelpID = HelpID.P_MA_PARTNER_SUB;
					((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeTextBox.ResultMode = ResultMode.FastMode;

					((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("영업그룹")).CodeTextBox.HelpID = HelpID.P_MA_SALEGRP_SUB;
					((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("영업그룹")).CodeTextBox.ResultMode = ResultMode.FastMode;

					break;
                    #endregion

                    #region ◆ P_SA_TPPTR_SUB ◆
                case HelpID.P_SA_TPPTR_SUB:
                    // "HKCOS" has no 거래처 control (see InitializeBaseControl), so nothing is set
                    // for that key.
                    switch (Global.MainFrame.ServerKeyCommon)
                    {
                        case "HKCOS":
                            break;

                        default:
                            ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeValue = this._HelpParam.P14_CD_PARTNER;
                            // The partner code always comes from P14_CD_PARTNER. The display name
                            // is taken from P65_CODE5 when it is supplied; otherwise it is read
                            // from MA_PARTNER.
                            if (!string.IsNullOrEmpty(this._HelpParam.P65_CODE5))
                                ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeName = this._HelpParam.P65_CODE5;
                            else
                            {
                                // Null parameters become empty strings, and single quotes are
                                // doubled inside the literals; for example, a code A'B is written
                                // as 'A''B'.
                                sSQL = string.Format("SELECT LN_PARTNER FROM MA_PARTNER WHERE CD_COMPANY = '{0}' AND CD_PARTNER = '{1}'",
                                                     (this._HelpParam.P01_CD_COMPANY ?? string.Empty).Replace("'", "''"),
                                                     (this._HelpParam.P14_CD_PARTNER ?? string.Empty).Replace("'", "''"));
                                // The name is set only when a table comes back with at least one
                                // row, and it is taken from the first row. Otherwise CodeName is
                                // left unchanged.
                                dtTmp = Global.MainFrame.FillDataTable(sSQL);
                                if (dtTmp != null && dtTmp.Rows.Count > 0)
                                    ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeName = dtTmp.Rows[0]["LN_PARTNER"].ToString();
                            }
                            ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeTextBox.HelpID = HelpID.P_MA_PARTNER_SUB;
                            ((Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)this.GetControl("거래처")).CodeTextBox.ResultMode = ResultMode.FastMode;
                            break;
                    }
                    break;
                    #endregion

                    #region ◆ P_SA_TPSO_SUB ◆
                case HelpID.P_SA_TPSO_SUB:
                case HelpID.P_SA_TPSO_SUB1:
                    // P61_CODE1 chooses the return radio option: null or empty selects "1", "N"
                    // selects "2", and "Y" selects "3". Any other value leaves the radio as it
                    // was.
                    string sRetYn = this._HelpParam.P61_CODE1;

                    if (string.IsNullOrEmpty(sRetYn))
                        ((Melralia.Common.Forms.Help.Controls.LabelRadioButton)this.GetControl("반품여부")).CodeValue = "1";
                    else if (sRetYn == "N") ((Melralia.Common.Forms.Help.Controls.LabelRadioButton)this.GetControl("반품여부")).CodeValue = "2";
                    else if (sRetYn == "Y") ((Melralia.Common.Forms.Help.Controls.LabelRadioButton)this.GetControl("반품여부")).CodeValue = "3";
                    break;
                    #endregion
            }
        }
        #endregion

        # region HelpForm 반환
        /// <summary>
        /// 도움창을 종료한 후 선택한 결과값을 리턴
        /// </summary>
        public DataRow[] ReturnValue
        {
            // Returns the base class's _Return field as it stands. This form never assigns it.
            get { return this._Return; }
        }
        #endregion
    }
}
