/*
 * Builds a code-lookup dialog on top of HelpBase. The HelpID in the HelpParam picks both the
 * controls and the grid columns. The constructor first lays out the form, then adds the search box
 * and buttons, then passes a column list to the base grid setup. Showing the form on Load lets the
 * first Paint run the actual search and enable the button box. The rows the user confirms are read
 * back through ReturnValue. All steps share the base-class state _HelpParam, _flex, _ButtonBox and
 * _Return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Melralia.ERPU;
using Melralia.ERPU.MF.Forms;

using Melralia.Common.Forms.Help;
using Melralia.Common.Forms.Help.WC;
using Selneza.FlexGrid;
using Selneza.FlexGrid.TemplateGrid;
using Melralia.Windows.Print;

using Ntx.Erpu.CT.Common;
using Ntx.Erpu.CT.DataSet;
using Ntx.Erpu.CT.NeoMenu;


namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// Declared internal, so only code in the same assembly can create it, and callers get the
    /// selection as DataRow objects.
    /// </summary>
    internal class HelpWC : HelpBase
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it
        /// unless something else fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 생성자, 폼로드

        /// <summary>
        /// The order matters: InitializeBaseControl reads _HelpParam set through the base
        /// constructor, and the Paint hook is attached last so the search waits until the form is
        /// first drawn. Any failure is wrapped in a new Exception with a fixed
        /// retry-or-contact-administrator message, keeping the original as InnerException.
        /// </summary>
        public HelpWC(HelpParam param) : base(param)
        {
            try
            {
                InitializeComponent();

                InitializeBaseControl();

                this.InitGrid();

                this.Paint += new PaintEventHandler(this.OnPaint);
            }
            catch (Exception ex)
            {
                StringBuilder sMsg = new StringBuilder();
                sMsg.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sMsg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(sMsg.ToString(), ex);
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once when the form is about to be shown
        /// for the first time.
        /// </summary>
        private void HelpWC_Load(object sender, System.EventArgs e)
        {
            try
            {
                Global.MainFrame.SetUserControl(this);

                // Show followed by DoEvents processes pending window messages, including the paint
                // that fires OnPaint and so the first search.
                this.Show();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                string msg = "도움창 생성중 오류가 발생했습니다." + "\n" + "다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.";
                // Same message as the constructor, but joined with "\n" rather than AppendLine;
                // the original exception is again kept as inner.
                throw new Exception(msg, ex);
            }
        }

        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Unhooking itself first makes the body run only on the first paint. The new
                // delegate matches the attached one because delegates compare equal on the same
                // target and method.
                this.Paint -= new PaintEventHandler(this.OnPaint);

                SetComboBox(); // 타입구분 값 세팅

                // SetBaseControl has an empty body in this class, so this call does nothing here.
                SetBaseControl();

                // 키값 조건이 검색인경우에는 공백일때 검색하지 않는다
                if (this._HelpParam.IsRequireSearchKey && this.GetTextName("검색").ToString().Trim().Equals(""))
                {
                }
                else
                    this.Search();

                // Reached only if the combo, control setup and optional search all return without
                // throwing.
                this._ButtonBox.Enabled = true; // 확정버튼 enabled
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 기본 컨트롤 사용을 세팅합니다.
        /// </summary>
        private void InitializeBaseControl()
        {
            // Every listed HelpID gets the same single search box and OK/Cancel buttons. Any other
            // HelpID adds no control here and leaves ButtonType unchanged.
            switch (this._HelpParam.HelpID)
            {
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_CONST_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_SP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_SIZE_UNIT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_ST_CNST_H_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_PD_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_PART_CNST_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_SITEAUTH_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_C_COOPER_MAIN_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_OCCU_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_G_LABOR_WP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_T_TRAINEE_ACCT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_G_LABOR_MASTER_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_EQUIP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_SITE_STAFF_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_BUILT_SQ_H_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_TRADE_PATTERN_H_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_DEPT_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_EMP_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_O_CORD_H_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_G_EQUIP_COOPER_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_B_COLLBUDGET_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_F_PENDING_PARTNER_SUB:
                case Melralia.Common.Forms.Help.HelpID.P_WC_S_CONST_SUB1:
                    // The "검색" key must match the one OnPaint passes to GetTextName; with
                    // IsRequireSearchKey set and this box blank, the first search is skipped.
                    this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    // Help_ButtonType values are combined as bit flags, so both buttons are
                    // requested at once.
                    this.ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    break;
            }

            // Runs after ButtonType is set, so it sees the value chosen above. The title lookup
            // then drops every "1" from the HelpID name, so P_WC_S_CONST_SUB1 uses the same key as
            // P_WC_S_CONST_SUB.
            this.SetButtonDictionary();

            //도움창 타이틀 설정
            this.TitleText = Global.MainFrame.DD(this._HelpParam.HelpID.ToString().Replace("1", ""));
        }

        private void InitGrid()
        {
            try
            {
                // Each entry is a three-element array of two identical column-name strings and a
                // width. For a multi-select help the "S" check column of width 20 is added before
                // the switch, so it comes first.
                ArrayList alGridSetInfo = new ArrayList();

                //다중선택인 경우 체크박스 생성
                if (this._HelpParam.MultiHelp)
                    alGridSetInfo.Add(new object[] { "S", "S", 20 });

                //FlexHelp Grid Column 설정
                switch (this._HelpParam.HelpID)
                {
                    // Both IDs fall through to the same two columns, matching how the title treats
                    // them as one help.
                    case HelpID.P_WC_S_CONST_SUB:
                    case HelpID.P_WC_S_CONST_SUB1:
                        alGridSetInfo.Add(new object[] { "CD_CNST", "CD_CNST", 120 });
                        alGridSetInfo.Add(new object[] { "NM_CNST", "NM_CNST", 200 });
                        break;
                    case HelpID.P_WC_S_CNST_SP_SUB:
                        alGridSetInfo.Add(new object[] { "CD_CNST_SP", "CD_CNST_SP", 120 });
                        alGridSetInfo.Add(new object[] { "NM_CNST_SP", "NM_CNST_SP", 200 });
                        break;
                    case HelpID.P_WC_S_SIZE_UNIT_SUB:
                        alGridSetInfo.Add(new object[] { "CD_SIZE", "CD_SIZE", 120 });
                        // Four columns for this help against two for most others; the second one
                        // carries a code name rather than a NM_ name.
                        alGridSetInfo.Add(new object[] { "CD_CM00017", "CD_CM00017", 200 });
                        alGridSetInfo.Add(new object[] { "NM_SIZE", "NM_SIZE", 200 });
                        alGridSetInfo.Add(new object[] { "NM_UNIT", "NM_UNIT", 200 });
                        break;
                    case HelpID.P_WC_S_ST_CNST_H_SUB:
                        alGridSetInfo.Add(new object[] { "CD_ST_CNST", "CD_ST_CNST", 120 });
                        alGridSetInfo.Add(new object[] { "NM_ST_CNST", "NM_ST_CNST", 200 });

                        break;
                    case HelpID.P_WC_S_CNST_PD_SUB:
                        alGridSetInfo.Add(new object[] { "CD_CNST_PD", "CD_CNST_PD", 120 });
                        alGridSetInfo.Add(new object[] { "NM_CNST_PD", "NM_CNST_PD", 200 });
                        break;
                    case HelpID.P_WC_S_CNST_DVD_TYPE_H_SUB:
                        alGridSetInfo.Add(new object[] { "CD_DVD_TYPE", "CD_DVD_TYPE", 120 });
                        alGridSetInfo.Add(new object[] { "NM_DVD_TYPE", "NM_DVD_TYPE", 200 });
                        break;
                    case HelpID.P_WC_S_PART_CNST_SUB:
                        alGridSetInfo.Add(new object[] { "CD_PART_CNST", "CD_PART_CNST", 120 });
                        alGridSetInfo.Add(new object[] { "NM_PART_CNST", "NM_PART_CNST", 200 });
                        break;
                    case HelpID.P_WC_S_SITEAUTH_SUB:
                        alGridSetInfo.Add(new object[] { "CD_SITE", "CD_SITE", 120 });
                        alGridSetInfo.Add(new object[] { "NM_SITE", "NM_SITE", 200 });
                        break;
                    // Uses the same five columns, in the same order and widths, as
                    // P_WC_G_EQUIP_COOPER_SUB below.
                    case HelpID.P_WC_C_COOPER_MAIN_SUB:
                        alGridSetInfo.Add(new object[] { "CD_COOP", "CD_COOP", 80 });
                        alGridSetInfo.Add(new object[] { "NM_COOP", "NM_COOP", 200 });
                        alGridSetInfo.Add(new object[] { "CP_DIRECT", "CP_DIRECT", 100 });
                        alGridSetInfo.Add(new object[] { "NO_COMPANY", "NO_COMPANY", 100 });
                        alGridSetInfo.Add(new object[] { "TP_COMPANY", "TP_COMPANY", 100 });
                        break;
                    case HelpID.P_WC_S_OCCU_SUB:
                        alGridSetInfo.Add(new object[] { "CD_OCCU", "CD_OCCU", 120 });
                        alGridSetInfo.Add(new object[] { "NM_OCCU", "NM_OCCU", 200 });
                        break;
                    case HelpID.P_WC_G_LABOR_WP_SUB:
                        alGridSetInfo.Add(new object[] { "CD_WORK_PART", "CD_WORK_PART", 120 });
                        alGridSetInfo.Add(new object[] { "NM_WORK_PART", "NM_WORK_PART", 200 });
                        break;
                    // Six columns: a code and name followed by four TAG_ columns of width 80 each.
                    case HelpID.P_WC_T_TRAINEE_ACCT_SUB:
                        alGridSetInfo.Add(new object[] { "CD_MNG", "CD_MNG", 80 });
                        alGridSetInfo.Add(new object[] { "NM_MNG", "NM_MNG", 150 });
                        alGridSetInfo.Add(new object[] { "TAG_EXPENSE", "TAG_EXPENSE", 80 });
                        alGridSetInfo.Add(new object[] { "TAG_ADJT_PAY", "TAG_ADJT_PAY", 80 });
                        alGridSetInfo.Add(new object[] { "TAG_SAVING", "TAG_SAVING", 80 });
                        alGridSetInfo.Add(new object[] { "TAG_DEDUCT_COST", "TAG_DEDUCT_COST", 80 });
                        break;
                    case HelpID.P_WC_G_LABOR_MASTER_SUB:
                        alGridSetInfo.Add(new object[] { "NO_LABOR", "NO_LABOR", 120 });
                        alGridSetInfo.Add(new object[] { "NM_LABOR", "NM_LABOR", 200 });
                        break;
                    case HelpID.P_WC_S_EQUIP_SUB:
                        // Narrower widths than the usual 120/200 pair keep the four equipment
                        // columns within the 394-wide client area.
                        alGridSetInfo.Add(new object[] { "CD_EQUIP", "CD_EQUIP", 60 });
                        alGridSetInfo.Add(new object[] { "NM_EQUIP", "NM_EQUIP", 100 });
                        alGridSetInfo.Add(new object[] { "SIZE_EQUIP", "SIZE_EQUIP", 60 });
                        alGridSetInfo.Add(new object[] { "UNIT_EQUIP", "UNIT_EQUIP", 60 });
                        break;
                    // Shows the same two employee columns as P_WC_S_EMP_SUB, which adds two
                    // company columns after them.
                    case HelpID.P_WC_S_SITE_STAFF_SUB:
                        alGridSetInfo.Add(new object[] { "NO_EMP", "NO_EMP", 120 });
                        alGridSetInfo.Add(new object[] { "NM_KOR", "NM_KOR", 200 });
                        break;
                    case HelpID.P_WC_S_BUILT_SQ_H_SUB:
                        alGridSetInfo.Add(new object[] { "SQ_BUILT", "SQ_BUILT", 80 });
                        alGridSetInfo.Add(new object[] { "YM_BUILT", "YM_BUILT", 80 });
                        alGridSetInfo.Add(new object[] { "DT_PRD", "DT_PRD", 150 });
                        break;
                    case HelpID.P_WC_S_TRADE_PATTERN_H_SUB:
                        // The widths add up to 800, much wider than the 394-wide client area set
                        // in InitializeComponent.
                        alGridSetInfo.Add(new object[] { "NM_TRADE_TYPE", "NM_TRADE_TYPE", 300 });
                        alGridSetInfo.Add(new object[] { "DESC_COST_DRADE", "DESC_COST_DRADE", 500 });
                        break;
                    case HelpID.P_WC_S_DEPT_SUB:
                        // Company name comes before the department code here, unlike the
                        // code-then-name order of most cases.
                        alGridSetInfo.Add(new object[] { "NM_COMPANY", "NM_COMPANY", 160 });
                        alGridSetInfo.Add(new object[] { "CD_DEPT", "CD_DEPT", 120 });
                        alGridSetInfo.Add(new object[] { "NM_DEPT", "NM_DEPT", 200 });
                        break;
                    case HelpID.P_WC_S_EMP_SUB:
                        alGridSetInfo.Add(new object[] { "NO_EMP", "NO_EMP", 120 });
                        alGridSetInfo.Add(new object[] { "NM_KOR", "NM_KOR", 200 });
                        alGridSetInfo.Add(new object[] { "CD_COMPANY", "CD_COMPANY", 80 });
                        alGridSetInfo.Add(new object[] { "NM_COMPANY", "NM_COMPANY", 200 });
                        break;
                    case HelpID.P_WC_O_CORD_H_SUB:
                        alGridSetInfo.Add(new object[] { "NO_CORD", "NO_CORD", 120 });
                        alGridSetInfo.Add(new object[] { "NM_CORD", "NM_CORD", 200 });
                        break;
                    case HelpID.P_WC_G_EQUIP_COOPER_SUB:
                        alGridSetInfo.Add(new object[] { "CD_COOP", "CD_COOP", 80 });
                        alGridSetInfo.Add(new object[] { "NM_COOP", "NM_COOP", 200 });
                        alGridSetInfo.Add(new object[] { "CP_DIRECT", "CP_DIRECT", 100 });
                        alGridSetInfo.Add(new object[] { "NO_COMPANY", "NO_COMPANY", 100 });
                        alGridSetInfo.Add(new object[] { "TP_COMPANY", "TP_COMPANY", 100 });
                        break;
                    case HelpID.P_WC_B_COLLBUDGET_SUB:
                        alGridSetInfo.Add(new object[] { "CD_CSTR", "CD_CSTR", 120 });
                        alGridSetInfo.Add(new object[] { "NM_CSTR", "NM_CSTR", 200 });
                        break;
                    case HelpID.P_WC_F_PENDING_PARTNER_SUB:
                        alGridSetInfo.Add(new object[] { "CD_PARTNER", "CD_PARTNER", 80 });
                        alGridSetInfo.Add(new object[] { "NM_PARTNER", "NM_PARTNER", 150 });
                        alGridSetInfo.Add(new object[] { "NO_COMPANY", "NO_COMPANY", 60 });
                        break;
                }

                // Passes the finished list to the base overload. For a HelpID matched by no case
                // the list holds only the check column when MultiHelp is set, otherwise nothing.
                InitGrid(alGridSetInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 검색창 컨트롤의 초기값을 지정합니다
        /// </summary>
        private void SetBaseControl()
        {
        }

        #endregion

        #region AcceptEditMember

        /// <summary>
        /// Returns the same array reference the base class holds in _Return, with no copy made.
        /// </summary>
        public System.Data.DataRow[] ReturnValue
        {
            get { return base._Return; }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the container only on explicit disposal, then always lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 코드 생성
        /// <summary>
        /// BeginInit/EndInit bracket the grid changes and SuspendLayout/ResumeLayout(false) hold
        /// layout until setup ends. The grid starts with one row, the client area is 394 by 504 and
        /// the form centres on its parent. Only _ButtonBox is added to Controls here, and the Load
        /// handler that shows the form is wired in this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpAccount));
            ((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
            this.SuspendLayout();
            // _flex
            this._flex.Rows.Count = 1;
            this._flex.Visible = true;
            // HelpWC
            this._ButtonBox.Visible = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this._ButtonBox});
            this.Name = "HelpWC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpWC_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
