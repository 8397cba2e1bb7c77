/*
 * Help form for SD help IDs with the same lifecycle as the other HelpBase forms: construct,
 * register with the main frame on load, then bind and search on the first paint. Every HelpID
 * switch here has only a default branch, so no search control, button type, grid column or query
 * parameter is added for any ID. The grid is built from an empty list and the selection result
 * comes from the base class's _Return.
 */
using System;
using System.Collections;
using System.Data;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help
{
    public class HelpSD : Forms.HelpBase
    {
        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HelpSD(HelpParam param)
            : base(param)
        {
            try
            {
                // Designer setup runs first, then the button dictionary, then the grid; any
                // failure is wrapped with the fixed user message and the original exception kept
                // as the inner exception.
                InitializeComponent();

                InitializeBaseControl();

                // Grid 초기화
                InitGrid();

                // One-shot handler: OnPaint detaches itself on its first call.
                this.Paint += new System.Windows.Forms.PaintEventHandler(OnPaint);
            }
            catch (Exception e)
            {
                System.Text.StringBuilder exceptionMessage = new System.Text.StringBuilder();

                exceptionMessage.AppendLine("도움창 생성중 오류가 발생했습니다.");
                exceptionMessage.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(exceptionMessage.ToString(), e);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so Load subscribers run before the form is
            // registered with the main frame and shown.
            base.OnLoad(e);

            try
            {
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
        #region 화면이 그려진 후
        /// <summary>
        /// 화면이 그려진 후
        /// </summary>
        /// <param name="e"></param>
        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Detached before the work so a throwing step does not make the setup repeat on
                // later repaints.
                this.Paint -= new System.Windows.Forms.PaintEventHandler(OnPaint);

                // Comobobox Databinding
                SetComboBox();
                SetBaseControl();

                // No search runs only when a search key is required and the "검색" text trims to
                // empty; otherwise Search runs immediately.
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals(""))
                {
                    //DoNothing;
                }
                else  // 헬프에 검색조건 파라미터값에 검색값이 있는 경우
                    Search();

                // Buttons become usable only after binding and the optional search complete.
                this._ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 도움창 기본 컨트롤 구성
        /// <summary>
        /// 도움창 기본 컨트롤 구성
        /// </summary>
        private void InitializeBaseControl()
        {
            // No ID has a case, so no control is added and SetButtonDictionary works with whatever
            // ButtonType the base already holds.
            switch (_HelpParam.HelpID)
            {
                default:
                    break;
            }

            SetButtonDictionary();
        }
        #endregion

        #region 헬프창 그리드 임시생성
        /// <summary>
        /// 헬프창 그리드 임시생성
        /// </summary>
        private void InitGrid()
        {
            try
            {
                // The list stays empty for every ID, and no "S" column is added even when
                // MultiHelp is set.
                ArrayList list = new ArrayList();

                switch (_HelpParam.HelpID)
                {
                    default:
                        break;
                }
                InitGrid(list);

                switch (_HelpParam.HelpID)
                {
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Help 별 Query파라미터 Setting하기
        /// <summary>
        /// Help 별 Query파라미터 Setting하기
        /// </summary>
        private void SetBaseControl()
        {
            // Every HelpID falls through to default, so no query parameter is set here.
            switch (_HelpParam.HelpID)
            {
                default:
                    break;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 선택 후 반환 값
        /// </summary>
        public DataRow[] ReturnValue
        {
            get
            {
                // Exposes the base class's _Return array unchanged.
                return _Return;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is always created by InitializeComponent, so it is disposed whenever
            // disposing is true.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "HelpSD";
        }
        #endregion
    }

}
