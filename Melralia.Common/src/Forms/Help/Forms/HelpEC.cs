/*
 * Help dialog for the two special-item help IDs, P_EC_SPITEM_SUB and P_EC_SPITEM_SUB1, which share
 * one search box and one pair of code and name columns. The constructor builds the controls and
 * columns from the HelpID. On load the form is registered with the main frame and shown. The first
 * paint runs combo setup and the search, then enables the buttons.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Forms {
    internal class HelpEC : Melralia.Common.Forms.Help.Forms.HelpBase {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A failure in any of the three setup steps comes back as a new Exception that carries the
        /// user-facing message and keeps the original as InnerException.
        /// </summary>
        public HelpEC(Melralia.Common.Forms.Help.HelpParam param) : base(param) {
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

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            try {
                // The form is handed to the main frame before it is shown. DoEvents then processes
                // the queued messages at once.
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
                // The handler is removed at once, so the setup below runs on the first paint only.
                this.Paint -= new System.Windows.Forms.PaintEventHandler(OnPaint);
                // 콤보박스 설졍
                SetComboBox();
                // 해당 도움창용 설정
                SetBaseControl();
                // 검색
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals("")) {
                } else Search();
                // Reached whether the search ran or was skipped because IsRequireSearchKey is set
                // and the 검색 box is blank.
                _ButtonBox.Enabled = true;
            } catch (Exception mex) {
                throw mex;
            }
        }

        /// <summary>
        /// 해당 도움창에 사용되는 여러 컨트롤들을 초기화
        /// </summary>
        private void InitializeBaseControl() {
            // Both IDs fall through to the same setup. Any other HelpID adds no control and keeps
            // the current ButtonType.
            switch (_HelpParam.HelpID) {
                case HelpID.P_EC_SPITEM_SUB:
                case HelpID.P_EC_SPITEM_SUB1:
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    break;
            }
            SetButtonDictionary();
        }

        private void InitGrid() {
            try {
                System.Collections.ArrayList arrColMappings = new System.Collections.ArrayList();
                // With MultiHelp, the grid gets three entries: S at width 20, then CD_SPITEM and
                // NM_SPITEM at 100 each. Without MultiHelp it gets the last two.
                if (_HelpParam.MultiHelp)
                    arrColMappings.Add(new object[] { "S", "S", 20 });
                switch (_HelpParam.HelpID) {
                case HelpID.P_EC_SPITEM_SUB:
                case HelpID.P_EC_SPITEM_SUB1:
                    arrColMappings.Add(new object[] { "CD_SPITEM", "CD_SPITEM", 100 });
                    arrColMappings.Add(new object[] { "NM_SPITEM", "NM_SPITEM", 100 });
                    break;
                }
                InitGrid(arrColMappings);
            } catch (Exception mex) {
                MessageBox.Show(mex.ToString());
            }
        }

        /// <summary>
        /// 해당 도움창에 Special하게 사용되는 컨트롤에 대한 초기화
        /// </summary>
        private void SetBaseControl() {
        }

        public System.Data.DataRow[] ReturnValue {
            get {
                return _Return;
            }
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "HelpEC";
        }
    }
}
