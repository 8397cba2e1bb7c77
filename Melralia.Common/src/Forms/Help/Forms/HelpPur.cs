/*
 * Help dialog for the purchasing help IDs: flow types (P_PU_EJTP_SUB/SUB1), order types
 * (P_PU_TPPO_SUB/SUB1) and purchase requests (P_PU_PRNO_SUB). Its InitializeComponent adjusts the
 * base grid and button box and hooks the Load event to HelpPur_Load instead of overriding OnLoad.
 * The constructor builds the filter controls and grid columns from the HelpID, and loading
 * registers and shows the form. The first paint fills the combos, applies per-ID settings in
 * SetBaseControl, searches and enables the buttons. ReturnValue exposes the rows kept in _Return.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Forms {
    internal class HelpPur : Melralia.Common.Forms.Help.Forms.HelpBase {
        #region FormDecl

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Works on _flex and _ButtonBox, which belong to the base class, so it depends on the base
        /// constructor having already run. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket
        /// the changes so the grid and the layout are applied together at the end.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpPur));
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
            // HelpPur
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._ButtonBox});
            this.Name = "HelpPur";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpPur_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion FormDecl

        /// <summary>
        /// InitializeComponent runs first, so the grid and button box are set up and the Load
        /// handler is hooked before controls and columns are added. Any failure is wrapped with the
        /// user-facing message and the original is kept as InnerException.
        /// </summary>
        public HelpPur(Melralia.Common.Forms.Help.HelpParam param) : base(param) {
            try {
                InitializeComponent();
                InitializeBaseControl();
                InitGrid();
                this.Paint += new System.Windows.Forms.PaintEventHandler(OnPaint);
            } catch (Exception mex) {
                System.Text.StringBuilder message = new System.Text.StringBuilder();
                message.AppendLine("도움창 생성중 오류가 발생했습니다.");
                message.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(message.ToString(), mex);
            }
        }

        /// <summary>
        /// Hooked to Load in InitializeComponent. When the form loads, this registers it with the
        /// main frame, shows it and pumps the queued messages.
        /// </summary>
        private void HelpPur_Load(object sender, System.EventArgs e) {
            try {
                Global.MainFrame.SetUserControl(this);
                this.Show();
                System.Windows.Forms.Application.DoEvents();
            } catch (Exception mex) {
                System.Text.StringBuilder message = new System.Text.StringBuilder();
                message.AppendLine("도움창 생성중 오류가 발생했습니다.");
                message.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(message.ToString(), mex);
            }
        }

        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
            try {
                // The handler detaches first, so this body runs on the first paint only.
                // SetBaseControl therefore configures its code boxes before the first search.
                this.Paint -= new System.Windows.Forms.PaintEventHandler(OnPaint);
                SetComboBox();
                SetBaseControl();
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals("")) {
                } else Search();
                _ButtonBox.Enabled = true;
            } catch (Exception mex) {
                throw mex;
            }
        }

        /// <summary>
        /// 해당 도움창에 사용되는 여러 컨트롤들을 초기화
        /// </summary>
        private void InitializeBaseControl() {
            // EJTP adds a 사용여부 radio button keyed YN_USE before the search box. PRNO adds only the
            // search box. TPPO adds a 거래구분 combo whose key string is passed on as written. No ID
            // sets ButtonType here.
            switch (_HelpParam.HelpID) {
                case Melralia.Common.Forms.Help.HelpID.P_PU_EJTP_SUB: // 검색창(흐름타입)_건별검색 방식
                case Melralia.Common.Forms.Help.HelpID.P_PU_EJTP_SUB1: // 검색창(흐름타입)_건별검색 방식
                    AddControl(ControlBoxType.LabelRadioButton, "사용여부", "YN_USE");
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case Melralia.Common.Forms.Help.HelpID.P_PU_PRNO_SUB: // 검색창(단건검색방식_)구매요청
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
                case Melralia.Common.Forms.Help.HelpID.P_PU_TPPO_SUB: // 검색창(발주형태)_건별검색방식
                case Melralia.Common.Forms.Help.HelpID.P_PU_TPPO_SUB1:
                    AddControl(ControlBoxType.LabelComboBox, "거래구분", "S;P_PU_TPPO_SUB"); // 여러개 선택적용
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
            }
            // Runs for every HelpID, including ones the switch does not match.
            SetButtonDictionary();
        }


        private void InitGrid() {
            try {
                System.Collections.ArrayList arrColMappings = new System.Collections.ArrayList();
                // Worked example: MultiHelp with P_PU_TPPO_SUB gives six entries, with widths
                // 20+120+160+150+120+120 = 690.
                if (_HelpParam.MultiHelp) arrColMappings.Add(new object[] { "S", "S", 20 }); // Fixedcell.추가시 기본적으로 선택에 체크 필요
                // Here the second value of each entry is Korean text rather than a repeat of the
                // first.
                switch (_HelpParam.HelpID) {
                    case Melralia.Common.Forms.Help.HelpID.P_PU_EJTP_SUB:
                    case Melralia.Common.Forms.Help.HelpID.P_PU_EJTP_SUB1:
                        arrColMappings.Add(new object[] { "CD_QTIOTP", "수불구분", 120 });
                        arrColMappings.Add(new object[] { "NM_QTIOTP", "수불형태명", 160 });
                        arrColMappings.Add(new object[] { "NMTP_QTIO", "입출고구분", 120 });
                        arrColMappings.Add(new object[] { "TPSALE", "매출형태", 150 });
                        arrColMappings.Add(new object[] { "TPPURCHASE", "매입형태", 150 });
                        arrColMappings.Add(new object[] { "YN_AM", "유무환구분", 120 });
                        arrColMappings.Add(new object[] { "YN_USE", "사용여부", 120 });
                        break;
                    case Melralia.Common.Forms.Help.HelpID.P_PU_TPPO_SUB:
                    case Melralia.Common.Forms.Help.HelpID.P_PU_TPPO_SUB1:
                        arrColMappings.Add(new object[] { "CD_TPPO", "발주형태", 120 });
                        arrColMappings.Add(new object[] { "NM_TPPO", "발주형태명", 160 });
                        arrColMappings.Add(new object[] { "FG_NMTRANS", "거래구분", 150 });
                        arrColMappings.Add(new object[] { "TPPURCHASE", "매입형태", 120 });
                        arrColMappings.Add(new object[] { "YN_AM", "유무환구분", 120 });
                        break;
                    case Melralia.Common.Forms.Help.HelpID.P_PU_PRNO_SUB: // 검색창(단건검색방식_HELP)구매요청
                        arrColMappings.Add(new object[] { "DT_PR", "요청일", 80});
                        arrColMappings.Add(new object[] { "NO_PR", "요청번호", 120});
                        arrColMappings.Add(new object[] { "NM_DEPT", "부서명", 150 });
                        arrColMappings.Add(new object[] { "NM_KOR", "요청자", 100 });
                        arrColMappings.Add(new object[] { "NM_SYSDEF", "요청타입", 150 });
                        arrColMappings.Add(new object[] { "DC_RMK", "비고", 200 });
                        arrColMappings.Add(new object[] { "NO_PRTYPE", "NO", 150});
                        break;
                }
                // A HelpID the switch does not match still reaches this call, with only the S
                // entry, or with no entries when MultiHelp is off.
                InitGrid(arrColMappings);
            } catch (Exception mex) {
                MessageBox.Show(mex.ToString());
            }
        }

        /// <summary>
        /// 해당 도움창에 Special하게 사용되는 컨트롤에 대한 초기화
        /// </summary>
        private void SetBaseControl() {
            // Only P_SA_PJT_SUB is handled. It casts the controls labelled 거래처 and 영업그룹 to
            // LabelBpCodeTextBox, and the cast throws InvalidCastException if GetControl returns
            // another type.
            switch (_HelpParam.HelpID) {
                case Melralia.Common.Forms.Help.HelpID.P_SA_PJT_SUB:
                    Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox labelControl1 = (Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)GetControl("거래처"); // LabelControl(즉시조회용)
                    // Each code box gets its own help ID, partner or sales group, and the FastMode
                    // result mode.
                    labelControl1.CodeTextBox.HelpID = Melralia.Common.Forms.Help.HelpID.P_MA_PARTNER_SUB;
                    labelControl1.CodeTextBox.ResultMode = Melralia.Common.Forms.Help.ResultMode.FastMode;
                    Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox labelControl2 = (Melralia.Common.Forms.Help.Controls.LabelBpCodeTextBox)GetControl("영업그룹"); // LabelControl(즉시조회용)
                    labelControl2.CodeTextBox.HelpID = Melralia.Common.Forms.Help.HelpID.P_MA_SALEGRP_SUB;
                    labelControl2.CodeTextBox.ResultMode = Melralia.Common.Forms.Help.ResultMode.FastMode;
                    break;
            }
        }

        /// <summary>
        /// Returns the base _Return array as it is.
        /// </summary>
        public System.Data.DataRow[] ReturnValue {
            get {
                return _Return;
            }
        }
    }
}
