/*
 * Builds a lookup dialog on top of HelpBase whose search box, buttons, title and grid columns are
 * chosen by the HelpID carried in the HelpParam. The constructor runs designer setup, then
 * InitializeBaseControl for the search box, buttons and title, then InitGrid for the column list
 * and per-ID display settings, and hooks Paint last. Loading registers the form with
 * Global.MainFrame, shows it and pumps pending messages. The first Paint then unhooks itself,
 * fills combo boxes and runs Search unless a required search key is blank. The rows the user picks
 * are read back through ReturnValue.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Neodove.Framework;
using C1.Win.C1FlexGrid;
using Melralia.Common.BpControls;
using Melralia.Common.Util;
using Melralia.ERPU;
using Selneza.FlexGridLight;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// Lookup window for the HelpID values handled in the switches below. Each supported ID gets
    /// one "검색" text box, OK and CANCEL buttons, and its own grid columns. _flex, _ButtonBox,
    /// _HelpParam and _Return come from HelpBase.
    /// </summary>
    internal class HelpWH : HelpBase
    {
        /// <summary>
        /// Designer component container. It stays null unless designer-created components are
        /// added, which is why Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard WinForms dispose pattern: owned components are released only on an explicit
        /// Dispose (disposing true), and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컨트롤 정의 및 리소스 정리

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpWH));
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
            // HelpWH
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this._ButtonBox });
            this.Name = "HelpWH";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpWH_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion
        #endregion

        #region 생성자 정의 ==> public HelpWH(HelpParam param)

        /// <summary>
        /// 도움창 생성자
        /// </summary>        
        public HelpWH(HelpParam param) : base(param)
        {
            // The order matters. InitializeComponent configures _flex and _ButtonBox before
            // InitializeBaseControl and InitGrid use them. Paint is hooked last, so the one-time
            // setup in OnPaint can only run once the grid columns exist.
            try
            {
                InitializeComponent();
                InitializeBaseControl();
                InitGrid();
                this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            }
            catch (Exception ex)
            {
                // Any setup failure is rethrown as a new Exception with a fixed user-facing Korean
                // message. The original error is kept as InnerException, so callers must look
                // there for the real cause.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sb.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(sb.ToString(), ex);
            }
        }
        #endregion
        #region 시스템 정의 이벤트 정의 및 구현
        /// <summary>
        /// LOAD 이벤트
        /// </summary>
        private void HelpWH_Load(object sender, EventArgs e)
        {
            // Runs when the form is first loaded, after the constructor has finished building the
            // controls and grid.
            try
            {
                // Registers this dialog with the main frame before it is shown.
                Global.MainFrame.SetUserControl(this);
                this.Show();
                // Showing the form and then pumping the message queue lets queued paint messages
                // be processed here. That is what triggers the first OnPaint, and with it the
                // initial Search.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Same wrapping as in the constructor: a fixed Korean message on the outside and
                // the real error in InnerException.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("도움창 생성중 오류가 발생했습니다.");
                sb.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(sb.ToString(), ex);
            }
        }
        /// <summary>
        /// OnPaint 처리 이벤트
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // One-time initialisation that is deferred until the form first paints, so the search
            // runs only once the window is visible.
            try
            {
                // Removing this handler first makes the block run on the first paint only. Without
                // it, every repaint, such as after a resize or when an overlapping window moves,
                // would requery the data.
                this.Paint -= new PaintEventHandler(OnPaint);
                SetComboBox();
                SetBaseControl();

                // The search is skipped only when the ID requires a search key and the "검색" text,
                // once trimmed, is empty. For example, a required key with "  " typed shows an
                // empty grid, while an ID that does not require a key searches even with a blank
                // box.
                if (_HelpParam.IsRequireSearchKey == true && this.GetTextName("검색").ToString().Trim().Equals(""))
                {
                }
                else
                    Search();

                // The buttons are enabled only after this setup has completed without an
                // exception. If SetComboBox or Search throws, control jumps to the catch and this
                // line is not reached.
                _ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 화면 Interface 처리 및 기타 메서드 ==>  private void SetBaseControl()
        /// <summary>
        /// 버튼 화면 인터페이스 구현
        /// 적용순서 : 버튼타입 설정 --> 버튼 변수 설정 --> 버튼 추가
        /// </summary>
        private void InitializeBaseControl()
        {
            // Every listed ID shares the same setup: one labelled search text box and OK plus
            // CANCEL buttons. An ID not listed here gets no search control, and ButtonType is left
            // as it was.
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_WH_S_HOUS_SUB:
                case HelpID.P_WH_S_HOUS_SUB1:
                case HelpID.P_WH_P_PYONG_INFO_SUB:
                case HelpID.P_WH_P_PROM_INFO_SUB:
                case HelpID.P_WH_P_DONG_INFO_SUB:
                case HelpID.P_WH_C_CUSTOMER_SUB:
                case HelpID.P_WH_S_SERVICE_ITEM_SUB:
                case HelpID.P_WH_B_SUBSCRIPT_RANK_SUB:
                case HelpID.P_WH_B_SUBSPT_NO_SUB:
                case HelpID.P_WH_A_ACCOUNT_SUB:
                case HelpID.P_WH_S_ACCEPT_SUB:
                    // The "검색" label added here is the same name that OnPaint passes to
                    // GetTextName when it reads the typed search key.
                    this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    this.ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    break;
            }
            // Called after ButtonType has been assigned, so the button set built here reflects the
            // OK and CANCEL choice made above.
            this.SetButtonDictionary();
            // Every "1" is stripped from the HelpID name before it is passed to DD.
            // P_WH_S_HOUS_SUB1 therefore resolves to the same title key as P_WH_S_HOUS_SUB.
            TitleText = Global.MainFrame.DD(this._HelpParam.HelpID.ToString().Replace("1", ""));
        }

        /// <summary>
        /// 도움창 그리드 초기화
        /// </summary>
        private void InitGrid()
        {
            try
            {
                // Each entry is a three-element object array: the column name twice, followed by a
                // width. The entries are added in display order, and the second switch below
                // addresses columns by that order.
                ArrayList gridInfoList = new ArrayList();
                // For multi-select lookups, an "S" column 20 wide is put in front of all the
                // ID-specific columns.
                if (_HelpParam.MultiHelp == true)
                    gridInfoList.Add(new object[] { "S", "S", 20 });

                // Chooses the column set for the current HelpID. The width-0 entries are data
                // carried with each row, and the second switch below also explicitly hides them.
                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_WH_S_HOUS_SUB: //창고
                        #region 주민주택단지
                        gridInfoList.Add(new object[] { "HOUS_CD", "HOUS_CD", 120 });
                        gridInfoList.Add(new object[] { "HOUS_NM", "HOUS_NM", 200 });
                        // CD_HM00001 is listed with width 0 as the third column and is hidden by
                        // position, Cols[3], in the second switch.
                        gridInfoList.Add(new object[] { "CD_HM00001", "CD_HM00001", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_S_HOUS_SUB1: //창고2
                        #region 주민주택단지
                        // The same data as P_WH_S_HOUS_SUB with company code and name in front.
                        // Here CD_HM00001 becomes the fifth column, and the second switch hides it
                        // by name rather than by position.
                        gridInfoList.Add(new object[] { "CD_COMPANY", "CD_COMPANY", 80 });
                        gridInfoList.Add(new object[] { "COMPANY_NM", "COMPANY_NM", 100 });
                        gridInfoList.Add(new object[] { "HOUS_CD", "HOUS_CD", 100 });
                        gridInfoList.Add(new object[] { "HOUS_NM", "HOUS_NM", 200 });
                        gridInfoList.Add(new object[] { "CD_HM00001", "CD_HM00001", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_P_PYONG_INFO_SUB: //평형도움창
                        #region 평형
                        gridInfoList.Add(new object[] { "OBJ_CD", "OBJ_CD", 80 });
                        gridInfoList.Add(new object[] { "OBJ_NM", "OBJ_NM", 200 });
                        gridInfoList.Add(new object[] { "OBJ_AREA_M", "OBJ_AREA_M", 100 });
                        gridInfoList.Add(new object[] { "OBJ_AREA_P", "OBJ_AREA_P", 100 });
                        gridInfoList.Add(new object[] { "CD_HM00019", "CD_HM00019", 100 });
                        gridInfoList.Add(new object[] { "OBJ_TYPE", "OBJ_TYPE", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_P_PROM_INFO_SUB: //분양정보도움창
                        #region 분양정보도움창
                        gridInfoList.Add(new object[] { "PROM_CD", "PROM_CD", 80 });
                        gridInfoList.Add(new object[] { "PROM_NM", "PROM_NM", 0 });
                        gridInfoList.Add(new object[] { "OBJ_GROUP", "OBJ_GROUP", 40 });
                        gridInfoList.Add(new object[] { "OBJ_OPT", "OBJ_OPT", 40 });
                        gridInfoList.Add(new object[] { "SALE_AMT", "SALE_AMT", 100 });
                        #endregion
                        break;
                    case HelpID.P_WH_P_DONG_INFO_SUB: //호실도움창
                        #region 호실도움창
                        gridInfoList.Add(new object[] { "OBJ_CD", "OBJ_CD", 80 });
                        gridInfoList.Add(new object[] { "OBJ_AREA_M", "OBJ_AREA_M", 80 });
                        gridInfoList.Add(new object[] { "OBJ_AREA_P", "OBJ_AREA_P", 80 });
                        gridInfoList.Add(new object[] { "APT_NO", "APT_NO", 40 });
                        gridInfoList.Add(new object[] { "FLOOR_NO", "FLOOR_NO", 40 });
                        gridInfoList.Add(new object[] { "ROOM_NO", "ROOM_NO", 40 });
                        gridInfoList.Add(new object[] { "NM_HM00026", "NM_HM00026", 100 });
                        //히든
                        gridInfoList.Add(new object[] { "APT_KEY", "APT_KEY", 0 });
                        gridInfoList.Add(new object[] { "OBJ_TYPE", "OBJ_TYPE", 0 });
                        gridInfoList.Add(new object[] { "OBJ_NM", "OBJ_NM", 0 });
                        gridInfoList.Add(new object[] { "CD_HM00026", "CD_HM00026", 0 });
                        gridInfoList.Add(new object[] { "CD_HM00028", "CD_HM00028", 0 });
                        gridInfoList.Add(new object[] { "SUBSCRIPT_TAG", "SUBSCRIPT_TAG", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_C_CUSTOMER_SUB: //고객도움창
                        #region 고객도움창
                        gridInfoList.Add(new object[] { "CONTR_NM", "CONTR_NM", 80 });
                        gridInfoList.Add(new object[] { "CONTR_ID", "CONTR_ID", 100 });
                        gridInfoList.Add(new object[] { "TEL_NO", "TEL_NO", 0 });
                        gridInfoList.Add(new object[] { "MOBILE_NO", "MOBILE_NO", 0 });
                        gridInfoList.Add(new object[] { "EMAIL_ID", "EMAIL_ID", 0 });
                        gridInfoList.Add(new object[] { "NO_POST", "NO_POST", 0 });
                        gridInfoList.Add(new object[] { "ADDRESS1", "ADDRESS1", 0 });
                        gridInfoList.Add(new object[] { "ADDRESS2", "ADDRESS2", 0 });
                        gridInfoList.Add(new object[] { "CUST_KEY", "CUST_KEY", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_S_SERVICE_ITEM_SUB: //서비스 항목
                        #region 서비스 항목
                        gridInfoList.Add(new object[] { "ITEM_CD", "ITEM_CD", 80 });
                        gridInfoList.Add(new object[] { "ITEM_NM", "ITEM_NM", 100 });
                        gridInfoList.Add(new object[] { "ITEM_SUP", "ITEM_SUP", 90 });
                        gridInfoList.Add(new object[] { "ITEM_VAT", "ITEM_VAT", 90 });
                        gridInfoList.Add(new object[] { "ITEM_AMT", "ITEM_AMT", 90 });
                        #endregion
                        break;
                    case HelpID.P_WH_B_SUBSCRIPT_RANK_SUB: //청약순위
                        #region 청약순위
                        gridInfoList.Add(new object[] { "RANK_CD", "RANK_CD", 60 });
                        gridInfoList.Add(new object[] { "RANK_SQ", "RANK_SQ", 60 });
                        gridInfoList.Add(new object[] { "AREA_NM", "AREA_NM", 90 });
                        gridInfoList.Add(new object[] { "IN_FM_DT", "IN_FM_DT", 80 });
                        gridInfoList.Add(new object[] { "IN_TO_DT", "IN_TO_DT", 80 });
                        gridInfoList.Add(new object[] { "ISSUE_DT", "ISSUE_DT", 80 });
                        gridInfoList.Add(new object[] { "RANK_NM", "RANK_NM", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_B_SUBSPT_NO_SUB: //청약접수 접수구분
                        #region 청약접수
                        // Only the first four columns are visible. The remaining twenty, OBJ_CD at
                        // position 5 through VEND_FAX_NO at 24, travel with each row and are
                        // hidden below.
                        gridInfoList.Add(new object[] { "APT", "APT", 80 });
                        gridInfoList.Add(new object[] { "SUBSPT_NM", "SUBSPT_NM", 80 });
                        gridInfoList.Add(new object[] { "SUBSPT_ID", "SUBSPT_ID", 100 });
                        gridInfoList.Add(new object[] { "SUBSPT_NO", "SUBSPT_NO", 80 });
                        gridInfoList.Add(new object[] { "OBJ_CD", "OBJ_CD", 0 });
                        gridInfoList.Add(new object[] { "OBJ_AREA_M", "OBJ_AREA_M", 0 });
                        gridInfoList.Add(new object[] { "OBJ_AREA_P", "OBJ_AREA_P", 0 });
                        gridInfoList.Add(new object[] { "OBJ_TYPE", "OBJ_TYPE", 0 });
                        gridInfoList.Add(new object[] { "NO_POST", "NO_POST", 0 });
                        gridInfoList.Add(new object[] { "ADDRESS1", "ADDRESS1", 0 });
                        gridInfoList.Add(new object[] { "ADDRESS2", "ADDRESS2", 0 });
                        gridInfoList.Add(new object[] { "TEL_NO", "TEL_NO", 0 });
                        gridInfoList.Add(new object[] { "MOBILE_NO", "MOBILE_NO", 0 });
                        gridInfoList.Add(new object[] { "EMAIL_ID", "EMAIL_ID", 0 });
                        gridInfoList.Add(new object[] { "VEND_CD", "VEND_CD", 0 });
                        gridInfoList.Add(new object[] { "VEND_NM", "VEND_NM", 0 });
                        gridInfoList.Add(new object[] { "VEND_KNM", "VEND_KNM", 0 });
                        gridInfoList.Add(new object[] { "BSNS_CND", "BSNS_CND", 0 });
                        gridInfoList.Add(new object[] { "BSNS_KND", "BSNS_KND", 0 });
                        gridInfoList.Add(new object[] { "NO_POST_VEND", "NO_POST_VEND", 0 });
                        gridInfoList.Add(new object[] { "VEND_ADDRESS1", "VEND_ADDRESS1", 0 });
                        gridInfoList.Add(new object[] { "VEND_ADDRESS2", "VEND_ADDRESS2", 0 });
                        gridInfoList.Add(new object[] { "VEND_TEL_NO", "VEND_TEL_NO", 0 });
                        gridInfoList.Add(new object[] { "VEND_FAX_NO", "VEND_FAX_NO", 0 });
                        #endregion
                        break;
                    case HelpID.P_WH_A_ACCOUNT_SUB: //계좌정보
                        // The smallest set, a code and a name, so Cols[1] in the second switch is
                        // CD_SYSDEF.
                        gridInfoList.Add(new object[] { "CD_SYSDEF", "CD_SYSDEF", 80 });
                        gridInfoList.Add(new object[] { "NM_SYSDEF", "NM_SYSDEF", 100 });
                        break;
                    case HelpID.P_WH_S_ACCEPT_SUB:
                        #region 접수구분
                        gridInfoList.Add(new object[] { "ACCEPT_CD", "ACCEPT_CD", 80 });
                        gridInfoList.Add(new object[] { "ACCEPT_NM", "ACCEPT_NM", 100 });
                        gridInfoList.Add(new object[] { "VEND_CD", "VEND_CD", 100 });
                        gridInfoList.Add(new object[] { "TEL_NO", "TEL_NO", 100 });
                        gridInfoList.Add(new object[] { "CD_HM00020", "CD_HM00020", 0 });
                        gridInfoList.Add(new object[] { "VEND_KNM", "VEND_KNM", 0 });
                        gridInfoList.Add(new object[] { "VEND_NM", "VEND_NM", 0 });
                        gridInfoList.Add(new object[] { "BSNS_CND", "BSNS_CND", 0 });
                        gridInfoList.Add(new object[] { "BSNS_KND", "BSNS_KND", 0 });
                        gridInfoList.Add(new object[] { "FAX_NO", "FAX_NO", 0 });
                        gridInfoList.Add(new object[] { "NO_POST", "NO_POST", 0 });
                        gridInfoList.Add(new object[] { "ADDRESS1", "ADDRESS1", 0 });
                        gridInfoList.Add(new object[] { "ADDRESS2", "ADDRESS2", 0 });
                        gridInfoList.Add(new object[] { "FEE_RAT", "FEE_RAT", 0 });
                        gridInfoList.Add(new object[] { "FEE_AMT", "FEE_AMT", 0 });
                        gridInfoList.Add(new object[] { "ACTION_AMT", "ACTION_AMT", 0 });
                        #endregion
                        break;
                }

                // The base class builds the grid columns from this list. The positional Cols[n]
                // settings that follow must therefore run after it, against the layout just
                // created.
                this.InitGrid(gridInfoList);

                // Applies visibility and display formatting. Positions count the list entries from
                // 1, for example OBJ_CD=1, OBJ_NM=2, OBJ_AREA_M=3 for the 평형 case. Each formatted
                // column is also passed by name to SetStringFormatCol, and that name must stay in
                // step with the index.
                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_WH_S_HOUS_SUB: //창고
                        #region 주민주택단지
                        // Cols[3] here is CD_HM00001, the third entry in this case's list.
                        this._flex.Cols[3].Visible = false;
                        #endregion
                        break;
                    case HelpID.P_WH_S_HOUS_SUB1: //창고2
                        #region 주민주택단지
                        // Hiding by column name keeps this working even though the column is fifth
                        // in this case's list.
                        this._flex.Cols["CD_HM00001"].Visible = false;
                        #endregion
                        break;
                    case HelpID.P_WH_P_PYONG_INFO_SUB: //평형도움창
                        #region 평형도움창
                        // Area columns are shown as right-aligned decimals with four fractional
                        // digits. Cols[3] and Cols[4] are OBJ_AREA_M and OBJ_AREA_P, and OBJ_TYPE
                        // at position 6 is hidden.
                        this._flex.Cols[3].DataType = typeof(decimal);
                        this._flex.Cols[3].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[3].Format = "#,##0.0000";
                        this._flex.SetStringFormatCol("OBJ_AREA_M");
                        this._flex.Cols[4].DataType = typeof(decimal);
                        this._flex.Cols[4].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[4].Format = "#,##0.0000";
                        this._flex.SetStringFormatCol("OBJ_AREA_P");
                        this._flex.Cols[6].Visible = false;
                        #endregion
                        break;
                    case HelpID.P_WH_P_PROM_INFO_SUB: //분양정보도움창
                        #region 분양정보도움창
                        // Cols[2] is PROM_NM, which has width 0. Cols[5] is SALE_AMT, shown as a
                        // whole number with thousands separators.
                        this._flex.Cols[2].Visible = false;
                        this._flex.Cols[5].DataType = typeof(decimal);
                        this._flex.Cols[5].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[5].Format = "#,##0";
                        this._flex.SetStringFormatCol("SALE_AMT");
                        #endregion
                        break;
                    case HelpID.P_WH_P_DONG_INFO_SUB: //호실도움창
                        #region 호실도움창
                        // Positions 8 to 13 are APT_KEY, OBJ_TYPE, OBJ_NM, CD_HM00026, CD_HM00028
                        // and SUBSCRIPT_TAG. The visible areas sit at 2 and 3 in this list, not at
                        // 3 and 4 as in the 평형 case.
                        this._flex.Cols[8].Visible = false;
                        this._flex.Cols[9].Visible = false;
                        this._flex.Cols[10].Visible = false;
                        this._flex.Cols[11].Visible = false;
                        this._flex.Cols[12].Visible = false;
                        this._flex.Cols[13].Visible = false;
                        this._flex.Cols[2].DataType = typeof(decimal);
                        this._flex.Cols[2].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[2].Format = "#,##0.0000";
                        this._flex.SetStringFormatCol("OBJ_AREA_M");
                        this._flex.Cols[3].DataType = typeof(decimal);
                        this._flex.Cols[3].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[3].Format = "#,##0.0000";
                        this._flex.SetStringFormatCol("OBJ_AREA_P");
                        #endregion
                        break;
                    case HelpID.P_WH_C_CUSTOMER_SUB: //고객도움창
                        #region 고객도움창
                        // Positions 3 to 9 are TEL_NO through CUST_KEY, which leaves only CONTR_NM
                        // and CONTR_ID visible.
                        this._flex.Cols[3].Visible = false;
                        this._flex.Cols[4].Visible = false;
                        this._flex.Cols[5].Visible = false;
                        this._flex.Cols[6].Visible = false;
                        this._flex.Cols[7].Visible = false;
                        this._flex.Cols[8].Visible = false;
                        this._flex.Cols[9].Visible = false;
                        // CONTR_ID, at position 2, is kept as a string and shown centred with a
                        // six-then-seven digit mask.
                        this._flex.Cols[2].DataType = typeof(string);
                        this._flex.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
                        this._flex.Cols[2].Format = "######-#######";
                        this._flex.SetStringFormatCol("CONTR_ID");
                        #endregion
                        break;
                    case HelpID.P_WH_S_SERVICE_ITEM_SUB: //서비스관리
                        #region 서비스 항목
                        // Positions 3 to 5 are ITEM_SUP, ITEM_VAT and ITEM_AMT, each shown as a
                        // right-aligned whole decimal.
                        this._flex.Cols[3].DataType = typeof(decimal);
                        this._flex.Cols[3].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[3].Format = "#,##0";
                        this._flex.SetStringFormatCol("ITEM_SUP");
                        this._flex.Cols[4].DataType = typeof(decimal);
                        this._flex.Cols[4].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[4].Format = "#,##0";
                        this._flex.SetStringFormatCol("ITEM_VAT");
                        this._flex.Cols[5].DataType = typeof(decimal);
                        this._flex.Cols[5].TextAlign = TextAlignEnum.RightCenter;
                        this._flex.Cols[5].Format = "#,##0";
                        this._flex.SetStringFormatCol("ITEM_AMT");
                        #endregion
                        break;
                    case HelpID.P_WH_B_SUBSCRIPT_RANK_SUB: //청약순위
                        #region 청약순위
                        // Cols[7] is RANK_NM, which has width 0. Positions 4 to 6 are the three
                        // date columns, held as strings and displayed through a ####-##-## mask.
                        this._flex.Cols[7].Visible = false;
                        this._flex.Cols[4].DataType = typeof(string);
                        this._flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
                        this._flex.Cols[4].Format = "####-##-##";
                        this._flex.SetStringFormatCol("IN_FM_DT");
                        this._flex.Cols[5].DataType = typeof(string);
                        this._flex.Cols[5].TextAlign = TextAlignEnum.CenterCenter;
                        this._flex.Cols[5].Format = "####-##-##";
                        this._flex.SetStringFormatCol("IN_TO_DT");
                        this._flex.Cols[6].DataType = typeof(string);
                        this._flex.Cols[6].TextAlign = TextAlignEnum.CenterCenter;
                        this._flex.Cols[6].Format = "####-##-##";
                        this._flex.SetStringFormatCol("ISSUE_DT"); 
                        #endregion
                        break;
                    case HelpID.P_WH_B_SUBSPT_NO_SUB: //청약접수
                        #region 청약접수
                        // Positions 5 to 24 cover every column from OBJ_CD to VEND_FAX_NO. Adding
                        // or removing an entry in the list above shifts these indices.
                        this._flex.Cols[5].Visible = false;
                        this._flex.Cols[6].Visible = false;
                        this._flex.Cols[7].Visible = false;
                        this._flex.Cols[8].Visible = false;
                        this._flex.Cols[9].Visible = false;
                        this._flex.Cols[10].Visible = false;
                        this._flex.Cols[11].Visible = false;
                        this._flex.Cols[12].Visible = false;
                        this._flex.Cols[13].Visible = false;
                        this._flex.Cols[14].Visible = false;
                        this._flex.Cols[15].Visible = false;
                        this._flex.Cols[16].Visible = false;
                        this._flex.Cols[17].Visible = false;
                        this._flex.Cols[18].Visible = false;
                        this._flex.Cols[19].Visible = false;
                        this._flex.Cols[20].Visible = false;
                        this._flex.Cols[21].Visible = false;
                        this._flex.Cols[22].Visible = false;
                        this._flex.Cols[23].Visible = false;
                        this._flex.Cols[24].Visible = false;
                        // APT and SUBSPT_NO, at positions 1 and 4, are only centred as strings.
                        // SUBSPT_ID at position 3 also gets the six-then-seven digit mask.
                        this._flex.Cols[1].DataType = typeof(string);
                        this._flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        this._flex.Cols[3].DataType = typeof(string);
                        this._flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
                        this._flex.Cols[3].Format = "######-#######";
                        this._flex.SetStringFormatCol("SUBSPT_ID");
                        this._flex.Cols[4].DataType = typeof(string);
                        this._flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;

                        #endregion
                        break;
                    case HelpID.P_WH_A_ACCOUNT_SUB: //신규계좌번호입력
                        #region 
                        // Cols[1] is CD_SYSDEF, the first column of this two-column set.
                        this._flex.Cols[1].DataType = typeof(string);
                        this._flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        #endregion
                        break;
                    case HelpID.P_WH_S_ACCEPT_SUB: //접수자구분
                        #region 접수구분
                        // Positions 5 to 16 run from CD_HM00020 to ACTION_AMT. This leaves
                        // ACCEPT_CD, ACCEPT_NM, VEND_CD and TEL_NO visible.
                        this._flex.Cols[5].Visible = false;
                        this._flex.Cols[6].Visible = false;
                        this._flex.Cols[7].Visible = false;
                        this._flex.Cols[8].Visible = false;
                        this._flex.Cols[9].Visible = false;
                        this._flex.Cols[10].Visible = false;
                        this._flex.Cols[11].Visible = false;
                        this._flex.Cols[12].Visible = false;
                        this._flex.Cols[13].Visible = false;
                        this._flex.Cols[14].Visible = false;
                        this._flex.Cols[15].Visible = false;
                        this._flex.Cols[16].Visible = false;
                        this._flex.Cols[3].DataType = typeof(string);
                        this._flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
                        // VEND_CD, at position 3, is kept as a string and shown through a
                        // three-two-five digit mask.
                        this._flex.Cols[3].Format = "###-##-#####";
                        this._flex.SetStringFormatCol("VEND_CD");
                        #endregion
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 컨트롤러 기타 사용자 정의 구성 메서드
        /// </summary>
        private void SetBaseControl()
        {
        }
        #endregion
        #region 퍼블릭 섹션 (Public Section) ==> public System.Data.DataRow[] ReturnValue
        /// <summary>
        /// 도움창에서 선택한 데이터 반환 속성
        /// </summary>
        public System.Data.DataRow[] ReturnValue
        {
            // Hands back the base class's _Return array exactly as it is. This class reads it but
            // never assigns it.
            get
            {
                return _Return;
            }
        } 
        #endregion
    }
}
