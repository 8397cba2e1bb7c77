/*
 * Shows a help lookup form built on HelpBase. The constructor builds the controls, sets up the
 * button mapping and hooks a one-time Paint handler. On load the form registers with the main
 * frame and shows itself. On its first paint it fills the combo box and searches, unless a search
 * key is required and still blank, then enables the button box. The chosen rows come back through
 * ReturnValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ERPU;
using Melralia.ERPU.MF.CommonForm;
using Melralia.Common.BpControls;
using Melralia.Common.BpControls.Component;
using C1.Win.C1FlexGrid;

namespace Melralia.Common.Forms.Help.Forms
{
	/// <summary>
	/// Summary description for HelpPM.
	/// </summary>
	internal class HelpPM : Melralia.Common.Forms.Help.Forms.HelpBase
	{
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Help Constructor
        /// </summary>
        /// <param name="param">HelpParam</param>
        public HelpPM(HelpParam param)
            : base(param)
        {
            // Any setup failure is rethrown with a fixed two-line message, keeping the original
            // exception as the inner one.
            try
            {
                InitializeComponent();
                this.InitializeBaseControl();
                this.InitGrid();
                // Paint serves as a first-display hook, so the combo box and search run only once
                // the form is actually drawn.
                this.Paint += new PaintEventHandler(OnPaint);
            }
            catch (Exception ex)
            {
                StringBuilder error = new StringBuilder();
                error.AppendLine("도움창 생성중 오류가 발생했습니다.");
                error.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(error.ToString(), ex);
            }
        }

        private void HelpPM_Load(object sender, EventArgs e)
        {
            try
            {
                // The form registers with the main frame before showing. DoEvents then lets
                // pending window messages, painting among them, run right away.
                Global.MainFrame.SetUserControl(this);
                this.Show();
                Application.DoEvents();               

            }
            catch (Exception ex)
            {
                StringBuilder error = new StringBuilder();
                error.AppendLine("도움창 생성중 오류가 발생했습니다.");
                error.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(error.ToString(), ex);
            }
        }

        #region OnPaint
        private void OnPaint(object sender, PaintEventArgs e)
        {

            try
            {
                // The handler detaches itself first, so later repaints do not refill the combo box
                // or search again.
                this.Paint -= new PaintEventHandler(OnPaint);

                this.SetComboBox();
                this.SetBaseControl();

                // Search is skipped only when a key is required and the "검색" text trims to empty.
                // For example, "  " counts as empty, so the user must type first.
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals(""))
                {
                }
                else
                    this.Search();

                // 버튼박스 Enable
                this._ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region InitializeControl
        private void InitializeBaseControl()
        {
            // The button mapping must be in place before the first paint enables the button box.
            this.SetButtonDictionary();
        }

        #endregion

        #region 그리드 초기화 및 설정
        /// <summary>
        /// 그리드 초기화
        /// </summary>
        private void InitGrid()
        {
            try
            {

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SetControl
        private void SetBaseControl()
        {
        }
        #endregion
        #region ReturnValue<->Properties
        public System.Data.DataRow[] ReturnValue
        {
            get { return this._Return; }
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal. The base cleanup runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpMaster));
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
            // HelpPM
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._ButtonBox});
            this.Name = "HelpPM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpPM_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
