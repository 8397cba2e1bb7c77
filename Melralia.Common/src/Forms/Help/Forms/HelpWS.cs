/*
 * Help form for the WS help IDs, built on HelpBase. The constructor runs the designer setup, adds
 * the search box and buttons for the six known IDs, and builds grid columns for the chosen ID. The
 * Load handler registers the form with the main frame and shows it. The first Paint then binds
 * combo boxes, runs the search unless a required search key is blank, and enables the button box.
 * ReturnValue exposes the rows the base class stores in _Return.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Common.Forms.Controls;
using Melralia.Common.Forms.Helps;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// WS용 HelpForm
    /// </summary>
    ///
    /// 설명:WS에서 사용되는 헬프를 관리한다.
    internal class HelpWS : HelpBase
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 생성자

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="param"></param>
        public HelpWS(HelpParam param) : base(param)
        {
            // Any failure in the setup steps is rethrown as a new Exception carrying a fixed
            // user-facing message, with the original error kept as the inner exception.
            try
            {
                InitializeComponent();

                InitializeBaseControl();

                // Grid 초기화
                InitGrid();

                // Binding and searching are deferred to the first Paint, after the form and its
                // controls exist on screen; the handler detaches itself so this happens once.
                this.Paint += new System.Windows.Forms.PaintEventHandler(OnPaint);
                // Pumps pending window messages so the form can process queued work before the
                // constructor returns.
                Application.DoEvents();
            }
            catch (Exception e)
            {
                System.Text.StringBuilder exceptionMessage = new System.Text.StringBuilder();

                exceptionMessage.AppendLine("도움창 생성중 오류가 발생했습니다.");
                exceptionMessage.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(exceptionMessage.ToString(), e);
            }
        }

        #endregion

        private void HelpWS_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is registered with the main frame before Show is called; a failure is
                // wrapped the same way as in the constructor.
                Global.MainFrame.SetUserControl(this);
                this.Show();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                System.Text.StringBuilder exceptionMessage = new System.Text.StringBuilder();

                exceptionMessage.AppendLine("도움창 생성중 오류가 발생했습니다.");
                exceptionMessage.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(exceptionMessage.ToString(), ex);
            }
        }

        /// <summary>
        /// 화면이 그려진 후
        /// </summary>
        /// <param name="e"></param>
        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // The handler is detached before any other work, so a later step that throws
                // cannot make this setup run again on the next repaint.
                this.Paint -= new System.Windows.Forms.PaintEventHandler(OnPaint);

                // Comobobox Databinding
                SetComboBox();
                SetBaseControl();

                // The search is skipped only when the parameter requires a search key and the "검색"
                // box is empty after trimming. For example, a value of "  " trims to "" and no
                // query runs, while any other combination searches immediately.
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals(""))
                {
                    //DoNothing;
                }
                else
                {
                    // 헬프에 검색조건 파라미터값에 검색값이 있는 경우
                    Search();
                }

                // The buttons are enabled only after binding and the optional search finish
                // without an exception.
                this._ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Private Methods
        /// <summary>
        /// 도움창 기본 컨트롤 구성
        /// </summary>
        private void InitializeBaseControl()
        {
            // Control 배치
            switch (_HelpParam.HelpID)
            {
                // All six WS IDs get one labelled text box named "검색" mapped to "Search", plus OK
                // and Cancel buttons; other IDs add no control and leave ButtonType as the base
                // has it. Afterwards the title key is the HelpID name with every "1" removed, so
                // P_WS_C_CONTR_SUB1 looks up the same title as P_WS_C_CONTR_SUB.
                case HelpID.P_WS_S_ORDER_SUB:   // 수주 Help
                case HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:	// 공개권한그룹코드
                case HelpID.P_WS_S_ALLIED_CMPY_SUB: // 제휴사 명
                case HelpID.P_WS_C_CONTR_SUB: // 수주,계약,외주발주
                case HelpID.P_WS_C_CMPY_SUB1: // 업체등록(공사형)
                case HelpID.P_WS_C_CONTR_SUB1: // 계약등록(공사형)
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;  // 버튼 구성
                    break;
                default:
                    break;
            }

            // Button Setting
            SetButtonDictionary();

            // Title 명칭 AutoMapping
            this.TitleText = Global.MainFrame.DD(_HelpParam.HelpID.ToString().Replace("1", ""));
        }

        /// <summary>
        /// 헬프창 그리드 임시생성
        /// </summary>
        private void InitGrid()
        {
            try
            {
                // Each entry is an object array of two name strings and a column width, passed to
                // the base InitGrid(list) overload in the order added.
                ArrayList list = new ArrayList();
                if (_HelpParam.MultiHelp)	// 다중선택을 허가하는 경우
                {
                    // With multi-selection, a narrow "S" column is added ahead of the data
                    // columns.
                    list.Add(new object[] { "S", "S", 20 });
                }

                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_WS_S_ORDER_SUB:   // 수주 Help
                        list.Add(new object[] { "WS_CM00001_NM", "WS_CM00001_NM", 100 });
                        list.Add(new object[] { "ID_ORDER", "ID_ORDER", 120 });
                        list.Add(new object[] { "NM_ORDER", "NM_ORDER", 200 });
                        break;
                    case HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:	// 공개권한그룹코드
                        list.Add(new object[] { "CD_OPEN_AUTH", "CD_OPEN_AUTH", 120 });
                        list.Add(new object[] { "NM_OPEN_AUTH", "NM_OPEN_AUTH", 200 });
                        break;
                    case HelpID.P_WS_S_ALLIED_CMPY_SUB: // 제휴사 명
                        list.Add(new object[] { "CD_ALLIED_CMPY", "CD_ALLIED_CMPY", 120 });
                        list.Add(new object[] { "NM_ALLIED_CMPY", "NM_ALLIED_CMPY", 200 });
                        break;
                    case HelpID.P_WS_C_CONTR_SUB: // 수주,계약,외주발주
                        list.Add(new object[] { "CD_PRJT", "CD_PRJT", 120 });
                        list.Add(new object[] { "NM_CNST_ORG", "NM_CNST_ORG", 200 });
                        break;
                    case HelpID.P_WS_C_CMPY_SUB1: // 업체등록(공사형)
                        list.Add(new object[] { "CD_COMPANY", "CD_COMPANY", 120 });
                        list.Add(new object[] { "NM_COMPANY", "NM_COMPANY", 200 });
                        break;
                    case HelpID.P_WS_C_CONTR_SUB1: // 계약등록(공사형)
                        list.Add(new object[] { "YY_CONTR", "YY_CONTR", 60 });
                        list.Add(new object[] { "NO_CONTR", "NO_CONTR", 80 });
                        list.Add(new object[] { "SQ_CONTR", "SQ_CONTR", 60 });
                        list.Add(new object[] { "DT_FM_CNTR", "DT_FM_CNTR", 80 });
                        list.Add(new object[] { "AMT_CONTRACT", "AMT_CONTRACT", 120 });
                        list.Add(new object[] { "VAT_CONTRACT", "VAT_CONTRACT", 110 });
                        break;

                    default:
                        break;
                }
                // An unknown HelpID reaches the base with an empty list, or with only the "S"
                // column when MultiHelp is set.
                InitGrid(list);

                // The indices below treat the first data column as column 1, shifted by one when
                // the "S" column exists. Example: with MultiHelp, c = 1, so YY_CONTR is Cols[2]
                // and VAT_CONTRACT is Cols[7]; without it they are Cols[1] and Cols[6].
                int c = _HelpParam.MultiHelp ? 1 : 0;	// 다중선택 컬럼 보정

                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_WS_C_CONTR_SUB1: // 계약등록(공사형)
                        _flex.Cols[1 + c].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        _flex.Cols[2 + c].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        _flex.Cols[3 + c].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        // DT_FM_CNTR is kept as a string and displayed through the main frame's
                        // date mask, which is used as both the edit mask and the display format.
                        _flex.Cols[4 + c].DataType = typeof(string);
                        _flex.Cols[4 + c].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        _flex.Cols[4 + c].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.CZ, FormatTpType.ADD_DT, FormatFgType.ENGLISH);
                        _flex.Cols[4 + c].Format = _flex.Cols[4 + c].EditMask;
                        _flex.SetStringFormatCol("DT_FM_CNTR");
                        _flex.SetNoMaskSaveCol("DT_FM_CNTR");
                        // The contract amount and VAT columns are typed decimal with "#,##0", so
                        // 1234567 displays as 1,234,567.
                        _flex.Cols[5 + c].DataType = typeof(decimal);
                        _flex.Cols[5 + c].Format = "#,##0";
                        _flex.Cols[6 + c].DataType = typeof(decimal);
                        _flex.Cols[6 + c].Format = "#,##0";
                        
                        break;
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Help 별 Query파라미터 Setting하기
        /// </summary>
        private void SetBaseControl()
        {
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_WS_S_ORDER_SUB:   // 수주 Help
                case HelpID.P_WS_B_B_OPEN_AUTH_H_SUB:	// 공개권한그룹코드
                case HelpID.P_WS_S_ALLIED_CMPY_SUB: // 제휴사 명
                case HelpID.P_WS_C_CONTR_SUB: // 수주,계약,외주발주
                case HelpID.P_WS_C_CMPY_SUB1: // 업체등록(공사형)
                case HelpID.P_WS_C_CONTR_SUB1: // 계약등록(공사형)
                default:
                    break;
            }
        }

        #endregion
        #region # Public Method
        /// <summary>
        /// 선택 후 반환 값
        /// </summary>
        public System.Data.DataRow[] ReturnValue
        {
            get
            {
                // Returns the base class's _Return array as-is; this form itself never assigns it.
                return _Return;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, and only when the
            // container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpAccount));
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
            // HelpWS
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._ButtonBox});
            this.Name = "HelpWS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpWS_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
