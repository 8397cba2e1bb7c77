/*
 * Builds a lookup form with a search box, a grid and OK/Cancel buttons. The HelpID carried in the
 * HelpParam passed to the constructor decides the form's size, buttons, title and grid columns.
 * The constructor runs layout, then control setup in InitializeBaseControl, then column setup in
 * InitGrid, and wraps any failure in one exception with a fixed message. On Load the form is
 * handed to Global.MainFrame and shown. The first Paint then fills the combo boxes, runs the
 * per-ID extra setup and, unless a required search key is blank, calls Search before enabling the
 * buttons; selected rows are read back through ReturnValue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;

using Selneza.FlexGrid;
using Melralia.Windows.Print;
using System.Windows.Forms;
using Melralia.Common.Controls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;
using HELPAPP;
using Melralia.Windows.Print;

using C1.Win.C1FlexGrid;
using Melralia.Common.Printing.Control;
using Melralia.BravoVex.Windows.Forms;
using System.Resources;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// HelpCG에 대한 요약 설명입니다.
    /// </summary>
    internal class HelpCG : HelpBase
    {

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null and this check keeps
            // Dispose from calling through a null field.
            if (disposing && components != null)
            {
                // Only reached for an explicit Dispose with a non-null container; the finalizer
                // path skips it.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always gets its own chance
            // to release resources.
            base.Dispose(disposing);
        }

        #region 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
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
            // HelpCG
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this._ButtonBox });
            this.Name = "HelpCG";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpCG_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// _HelpParam must already hold the parameter when these steps run, because
        /// InitializeBaseControl and InitGrid both switch on _HelpParam.HelpID.
        /// </summary>
        public HelpCG(HelpParam param)
            : base(param)
        {
            // All setup sits inside one try. A failure in layout, in control setup or in column
            // setup reaches the caller as a single exception whose InnerException holds the real
            // cause.
            try
			{
				// 초기화 
				InitializeComponent();
				// Runs after InitializeComponent because it resizes the form and looks up the
				// search control it has just added.
				InitializeBaseControl();
				// Builds the grid columns for the HelpID, then formats some of them by name. The
				// formatting step depends on the columns created in the same call.
				InitGrid();

				// Paint is hooked last, so the data-loading work in OnPaint can only run once the
				// controls and columns exist. OnPaint detaches itself on first use.
				this.Paint += new PaintEventHandler(OnPaint);
			}
			catch (Exception ex)
			{
				// Builds a fixed two-line message, with AppendLine putting the line break between
				// the two sentences.
				StringBuilder msg = new StringBuilder();
				msg.AppendLine(@"도움창 생성중 오류가 발생했습니다.");
				msg.Append(@"다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");					
				// Every exception type becomes a plain Exception here, so callers cannot catch a
				// specific type and must inspect InnerException instead.
				throw new Exception(msg.ToString(), ex);
			}
        }

        /// <summary>
        /// Load handler wired in InitializeComponent. It gives the form to the main frame, shows
        /// it, then pumps pending window messages.
        /// </summary>
        private void HelpCG_Load(object sender, System.EventArgs e)
		{
            try
			{
				// Registration with Global.MainFrame happens before Show, so the frame gets the
				// control before it becomes visible.
				Global.MainFrame.SetUserControl(this);
				// Show is called from inside the form's own Load handler, after the main frame has
				// received the control.
				Show();

				// DoEvents processes queued window messages, which can include the first paint.
				// OnPaint's one-time setup and initial Search may therefore run before Load
				// returns.
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				// Uses the same message as the constructor, so a failure while loading can only be
				// told apart from a construction failure through the inner exception.
				StringBuilder msg = new StringBuilder();
				msg.AppendLine(@"도움창 생성중 오류가 발생했습니다.");
				msg.Append(@"다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");					
				throw new Exception(msg.ToString(), ex);
			}
		}

        /// <summary>
        /// 폼의 Paint 이벤트이며 오직 한번만 수행된다.
        /// </summary>
        /// <param name="sender">객체</param>
        /// <param name="e">이벤트</param>
        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The method removes its own handler first, so this setup runs on the first paint
            // only. A new delegate equals the one added in the constructor because it wraps the
            // same target and method. It then fills the combo boxes and calls SetBaseControl.
            // Search is skipped when IsRequireSearchKey is set and the trimmed search text is
            // empty; a key of three spaces, for example, trims to "" and no search runs. The
            // button box is enabled last.
            try
            {
                // 폼의 Paint 이벤트 핸들러 삭제
                this.Paint -= new PaintEventHandler(OnPaint);

                // ComboBox 초기화
                SetComboBox();

                // 추가 컨트롤 초기화
                SetBaseControl();

                // 도움창 호출시 검색어 필수인데 검색어가 없을 경우는 검색하지 않음.
                if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals("")) { }
                else Search();		// 데이타 가져오기

                // 버튼 Enabled
                _ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                // The handler is already detached at this point. A failure in SetComboBox,
                // SetBaseControl or Search is not retried on a later paint, and the step that
                // enables the button box is never reached.
                throw ex;
            }
        }		

        /// <summary>
        /// 도움창 종류에 따른 기본 컨트롤을 초기화 한다.
        /// </summary>
        private void InitializeBaseControl()
        {
            // Chooses what sits above the grid. Every listed ID gets the same search text box, OK
            // and Cancel buttons and Korean input mode, and a few also change the form size. An ID
            // that matches no case adds no search box, keeps the designer size and leaves
            // ButtonType as it already was.
            switch (_HelpParam.HelpID)
            {
                // These IDs share one setup and keep the designer's default size, with a client
                // area of 394 by 504.
                case HelpID.P_CG_F_RSLT_TYPE_SUB:
                case HelpID.P_CG_F_RSLT_ITEM_SUB:
                case HelpID.P_CG_Z_DONG_SUB:
                case HelpID.P_CG_Z_BLD_SUB:
                case HelpID.P_CG_S_CNTR_SUB:
                case HelpID.P_CG_B_USE_SUB:
                case HelpID.P_CG_M_ITEM_SUB:
                case HelpID.P_CG_Z_SUSE_SUB:
                case HelpID.P_CG_DEPT_SUB:
                case HelpID.P_CG_EMP_SUB:
                case HelpID.P_CG_S_APP_SUB:
                case HelpID.P_CG_S_SECT_SUB:
                case HelpID.P_CG_S_MOSECT_SUB:
                case HelpID.P_CG_S_DMDCUST_SUB:
                case HelpID.P_CG_BIZAREA_SUB:
                case HelpID.P_CG_S_MACHSALE_SUB:
                case HelpID.P_CG_S_CUSTLRG_SUB:
                case HelpID.P_CG_Z_BANK_SUB:
                case HelpID.P_CG_F_COM_SUB:
                case HelpID.P_CG_F_PIPE_LOAD_SUB:
                case HelpID.P_CG_C_GM_SUB:
                case HelpID.P_CG_B_SALECD_SUB:
                case HelpID.P_CG_B_CHGUNIT_SUB:
                case HelpID.P_CG_C_CHARG_SUB:
                case HelpID.P_CG_M_INH_SUB:
                case HelpID.P_CG_D_DESIGN_SUB:
                case HelpID.P_CG_B_JRIN_SUB:
                case HelpID.P_CG_M_OUTH_SUB:
                case HelpID.P_CG_C_CIVILCD_SUB:
                case HelpID.P_CG_D_DIGREW_SUB:
                case HelpID.P_CG_D_CONST_SUB:
                case HelpID.P_CG_CODEDTL_SUB:
                case HelpID.P_CG_B_ATREQ_SUB:
                case HelpID.P_CG_U_CREATECOM_SUB:
                case HelpID.P_CG_U_MODEL_SUB:
                case HelpID.P_CG_U_VCCREATE_SUB:
                case HelpID.P_CG_U_ASCOMPANY_SUB:
                case HelpID.P_CG_B_ATACC_SUB:
                case HelpID.P_CG_U_GMRANK_SUB:
                case HelpID.P_CG_B_ATCARD_SUB:
                case HelpID.P_CG_F_FCEQ_MSTR_SUB:
                case HelpID.P_CG_U_CD_MAKER_SUB:
                case HelpID.P_CG_F_INSP_SUB1:
                case HelpID.P_CG_F_SAFE_WORK_SUB:
                case HelpID.P_CG_F_INSP_ITEM_SUB:
                case HelpID.P_CG_F_RSLT_TYPE_SUB1:
                case HelpID.P_CG_U_USER_SUB:
                case HelpID.P_CG_C_GM_SUB1:
                case HelpID.P_CG_C_GM_SUB2:
                case HelpID.P_CG_C_GM_SUB3:
                case HelpID.P_CG_C_GM_SUB4:
                case HelpID.P_CG_F_ORG_SUB:
                case HelpID.P_CG_F_FCEQ_MSTR_SUB2:
                case HelpID.P_CG_F_PIPE_SUB:
                case HelpID.P_CG_F_COM_SUB1:
                case HelpID.P_CG_CODEDTL_SUB2:
                case HelpID.P_CG_F_FCEQ_MSTR_SUB3:
                case HelpID.P_CG_C_SUPP_ACC_SUB:
                case HelpID.P_CG_S_CUSTLRG_SUB1:
                case HelpID.P_CG_S_CUSTLRG_SUB2:
                case HelpID.P_CG_FI_MNGD_SUB:
                case HelpID.P_CG_BM_ITEMD_SUB:
                case HelpID.P_CG_BM_ITEMD_SUB1:
                    //검색
                    AddControl(ControlBoxType.LabelTextBox, @"검색", @"Search");
                    // The flags are combined with |. They are set inside the switch, before
                    // SetButtonDictionary is called after it.
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    // Looks the control up by the same label text passed to AddControl just above,
                    // and OnPaint reads the search text by that label too. Changing one of these
                    // strings without the others breaks the lookup. ImeMode.Hangul starts the box
                    // in Korean input.
                    this.GetControl("검색").ImeMode = ImeMode.Hangul;
                    break;
                // Same search setup as the shared group, plus a larger form for its customer
                // number, name and address columns.
                case HelpID.P_CG_C_UNIFY_SUB:
                    //검색
                    AddControl(ControlBoxType.LabelTextBox, @"검색", @"Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    // Size sets the outer form size and replaces the designer's size for this ID
                    // only.
                    this.Size = new Size(800, 600);
                    this.GetControl("검색").ImeMode = ImeMode.Hangul;
                    break;
                // Its five columns add up to 68+83+50+90+45 = 336 in width (356 with the
                // multi-select S column), set against the 460 by 500 form sized here.
                case HelpID.P_CG_F_FCLT_TYPE_SUB:
                    //검색
                    AddControl(ControlBoxType.LabelTextBox, @"검색", @"Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    this.Size = new Size(460, 500);
                    this.GetControl("검색").ImeMode = ImeMode.Hangul;
                    break;
                // Same search setup; the 700 by 600 size goes with the columns of 80, 100 and 300
                // defined in InitGrid.
                case HelpID.P_CG_F_INSP_SUB2:
                    //검색
                    AddControl(ControlBoxType.LabelTextBox, @"검색", @"Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    this.Size = new Size(700, 600);
                    this.GetControl("검색").ImeMode = ImeMode.Hangul;
                    break;
                // Same search setup; its six columns in InitGrid add up to 80+90+90+90+80+20 = 450
                // in width.
                case HelpID.P_CG_F_FCEQ_MSTR_SUB1:
                    //검색
                    AddControl(ControlBoxType.LabelTextBox, @"검색", @"Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    this.Size = new Size(800, 600);
                    this.GetControl("검색").ImeMode = ImeMode.Hangul;
                    break;
                // Same search setup with a 700 by 600 form and a two-column list.
                case HelpID.P_CG_F_FRAG_SUB:
                    //검색
                    AddControl(ControlBoxType.LabelTextBox, @"검색", @"Search");
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    this.Size = new Size(700, 600);
                    this.GetControl("검색").ImeMode = ImeMode.Hangul;
                    break;

            }
            // Runs for every ID, including one that matched no case, after the switch has had its
            // chance to set ButtonType.
            SetButtonDictionary();

            // The title comes from Global.MainFrame.DD with every "1" removed from the HelpID
            // name. P_CG_C_GM_SUB1 becomes P_CG_C_GM_SUB and shares its title, while
            // P_CG_C_GM_SUB2 keeps its own name. Replace strips each "1" anywhere in the name, not
            // just a trailing one. The @ prefix is C# verbatim-identifier syntax and refers to the
            // same field.
            TitleText = Global.MainFrame.DD(@_HelpParam.HelpID.ToString().Replace(@"1", ""));
        }

        /// <summary>
        /// 그리드의 컬럼을 초기화 한다.
        /// </summary>
        private void InitGrid()
        {
            // Builds the column list for the HelpID and then applies column-specific formatting.
            // Both switches use the same column names, so renaming a column means changing both
            // places together.
            try
            {
                // Each entry is an object[] of three values: a column name, a caption and a width.
                // Entries are added in display order.
                ArrayList alParameter = new ArrayList();

                // In multi-select mode the list starts with an extra S column of width 20. That
                // puts it ahead of each ID's own columns and shifts every column position by one.
                if (_HelpParam.MultiHelp)
                {
                    // Added before the switch, so it is present even for an ID that defines no
                    // columns of its own.
                    alParameter.Add(new object[] { @"S", @"S", 20 });
                }

                // An ID that matches no case here ends up with only the optional S column.
                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_CG_F_RSLT_TYPE_SUB:
                        alParameter.Add(new object[] { @"ID_RSLT_TYPE", @"ID_RSLT_TYPE", 120 });
                        alParameter.Add(new object[] { @"NM_RSLT_TYPE", @"NM_RSLT_TYPE", 200 });
                        break;
                        
                    case HelpID.P_CG_F_RSLT_ITEM_SUB:
                        alParameter.Add(new object[] { @"CD_RSLT_ITEM", @"CD_RSLT_ITEM", 120 });
                        alParameter.Add(new object[] { @"NM_RSLT_ITEM", @"NM_RSLT_ITEM", 200 });
                        break;
                        
                    // Same four columns and widths as P_CG_S_CUSTLRG_SUB1 further down.
                    case HelpID.P_CG_Z_DONG_SUB:
                        alParameter.Add(new object[] { @"CD_DONG", @"CD_DONG", 60 });
                        alParameter.Add(new object[] { @"NM_SHORT", @"NM_SHORT", 120 });
                        alParameter.Add(new object[] { @"NO_EMP_SALES_CHARG", @"NO_EMP_SALES_CHARG", 70 });
                        alParameter.Add(new object[] { @"NM_EMP_SALES_CHARG", @"NM_EMP_SALES_CHARG", 70 });
                        break;
                        
                    case HelpID.P_CG_Z_BLD_SUB:
                        // The only case whose captions differ from the column names. The second
                        // value is the header text, here in Korean, while the first stays the
                        // field name.
                        alParameter.Add(new object[] { @"NM_DONG", @"법정동", 200 });
                        alParameter.Add(new object[] { @"L_LOT", @"대지번", 80 });
                        alParameter.Add(new object[] { @"S_LOT", @"소지번", 80 });
                        alParameter.Add(new object[] { @"L_ADDR", @"대새주소", 100 });
                        alParameter.Add(new object[] { @"S_ADDR", @"소새주소", 100 });
                        alParameter.Add(new object[] { @"NM_BLD", @"건물명", 150 });
                        break;
                        
                    // Six columns; the name, short name and supply date each get width 200, so the
                    // total is 120+200+200+100+100+200 = 920.
                    case HelpID.P_CG_S_CNTR_SUB:
                        alParameter.Add(new object[] { @"ID_CNTR", @"ID_CNTR", 120 });
                        alParameter.Add(new object[] { @"NM_CNTR", @"NM_CNTR", 200 });
                        alParameter.Add(new object[] { @"NM_SHORT", @"NM_SHORT", 200 });
                        alParameter.Add(new object[] { @"L_LOT", @"L_LOT", 100 });
                        alParameter.Add(new object[] { @"S_LOT", @"S_LOT", 100 });                        
                        alParameter.Add(new object[] { @"DT_SPLY_PLN", @"DT_SPLY_PLN", 200 });
                        break;
                        
                    case HelpID.P_CG_B_USE_SUB:
                        alParameter.Add(new object[] { @"CD_USE", @"CD_USE", 120 });
                        alParameter.Add(new object[] { @"NM_USE", @"NM_USE", 200 });
                        break;
                        
                    case HelpID.P_CG_M_ITEM_SUB:
                        alParameter.Add(new object[] { @"CD_ITEM", @"CD_ITEM", 120 });
                        alParameter.Add(new object[] { @"NM_ITEM", @"NM_ITEM", 200 });
                        alParameter.Add(new object[] { @"SPEC_ITEM", @"SPEC_ITEM", 80 });
                        alParameter.Add(new object[] { @"NM_UNIT", @"NM_UNIT", 80 });
                        break;
                        
                    case HelpID.P_CG_Z_SUSE_SUB:
                        // Each code column has width 0 and sits beside its name column, whose
                        // widths are 100, 120 and 250. The second switch sets NM_L_USE and
                        // NM_M_USE to merge.
                        alParameter.Add(new object[] { @"CD_L_USE", @"CD_L_USE", 0 });
                        alParameter.Add(new object[] { @"NM_L_USE", @"NM_L_USE", 100 });
                        alParameter.Add(new object[] { @"CD_M_USE", @"CD_M_USE", 0 });
                        alParameter.Add(new object[] { @"NM_M_USE", @"NM_M_USE", 120 });
                        alParameter.Add(new object[] { @"CD_S_USE", @"CD_S_USE", 0 });
                        alParameter.Add(new object[] { @"NM_S_USE", @"NM_S_USE", 250 });
                        break;
                        
                    case HelpID.P_CG_DEPT_SUB:
                        alParameter.Add(new object[] { @"CD_DEPT", @"CD_DEPT", 80 });
                        alParameter.Add(new object[] { @"NM_DEPT", @"NM_DEPT", 120 });
                        break;
                        
                    // Employee number and Korean name only; no department column is added for this
                    // ID.
                    case HelpID.P_CG_EMP_SUB:
                        alParameter.Add(new object[] { @"NO_EMP", @"NO_EMP", 80 });
                        alParameter.Add(new object[] { @"NM_KOR", @"NM_KOR", 120 });
                        break;
                        
                    case HelpID.P_CG_S_APP_SUB:
                        alParameter.Add(new object[] { @"ID_APP", @"ID_APP", 100 });
                        alParameter.Add(new object[] { @"APP_TITLE", @"APP_TITLE", 120 });
                        break;
                        
                    case HelpID.P_CG_S_SECT_SUB:
                        alParameter.Add(new object[] { @"ID_SECT", @"ID_SECT", 120 });
                        alParameter.Add(new object[] { @"NM_SECT", @"NM_SECT", 120 });
                        break;
                        
                    case HelpID.P_CG_S_MOSECT_SUB:
                        alParameter.Add(new object[] { @"ID_MOSECT", @"ID_MOSECT", 120 });
                        alParameter.Add(new object[] { @"NM_MOSECT", @"NM_MOSECT", 120 });
                        break;
                        
                    case HelpID.P_CG_S_DMDCUST_SUB:
                        alParameter.Add(new object[] { @"ID_SECT", @"ID_SECT", 120 });
                        alParameter.Add(new object[] { @"SEQ_DMDCUST", @"SEQ_DMDCUST", 120 });
                        alParameter.Add(new object[] { @"NM_DMDCUST", @"NM_DMDCUST", 120 });
                        break;
                        
                    case HelpID.P_CG_BIZAREA_SUB:
                        alParameter.Add(new object[] { @"CD_BIZAREA", @"CD_BIZAREA", 120 });
                        alParameter.Add(new object[] { @"NM_BIZAREA", @"NM_BIZAREA", 120 });
                        break;
                        
                    case HelpID.P_CG_S_MACHSALE_SUB:
                        alParameter.Add(new object[] { @"ID_MACHSALE", @"ID_MACHSALE", 120 });
                        alParameter.Add(new object[] { @"DT_CNTR", @"DT_CNTR", 120 });
                        alParameter.Add(new object[] { @"CNTR_PLC", @"CNTR_PLC", 120 });
                        alParameter.Add(new object[] { @"NM_PARTNER", @"NM_PARTNER", 120 });
                        break;
                        
                    // Three columns including CD_DONG. P_CG_S_CUSTLRG_SUB2 below uses only CD_BLD
                    // and NM_BLD with different widths.
                    case HelpID.P_CG_S_CUSTLRG_SUB:
                        alParameter.Add(new object[] { @"CD_DONG", @"CD_DONG", 120 });
                        alParameter.Add(new object[] { @"CD_BLD", @"CD_BLD", 120 });
                        alParameter.Add(new object[] { @"NM_BLD", @"NM_BLD", 120 });
                        break;
                        
                    case HelpID.P_CG_Z_BANK_SUB:
                        alParameter.Add(new object[] { @"CD_BANK", @"CD_BANK", 120 });
                        alParameter.Add(new object[] { @"NM_BANK", @"NM_BANK", 200 });
                        break;

                    case HelpID.P_CG_F_COM_SUB:
                        alParameter.Add(new object[] { @"CD_COM", @"CD_COM", 120 });
                        alParameter.Add(new object[] { @"NM_COM", @"NM_COM", 200 });
                        break;

                    case HelpID.P_CG_F_PIPE_LOAD_SUB:
                        alParameter.Add(new object[] { @"ID_PIPE_LOAD", @"ID_PIPE_LOAD", 120 });
                        alParameter.Add(new object[] { @"NM_PIPE_LOAD", @"NM_PIPE_LOAD", 200 });
                        break;

                    // Seven columns with a total width of 100+150+80*5 = 650. This ID keeps the
                    // designer size because it is in the shared group of InitializeBaseControl.
                    case HelpID.P_CG_C_GM_SUB:
                        alParameter.Add(new object[] { @"NO_CUST", @"NO_CUST", 100 });
                        alParameter.Add(new object[] { @"NM_CUST", @"NM_CUST", 150 });
                        alParameter.Add(new object[] { @"NO_GM", @"NO_GM", 80 });
                        alParameter.Add(new object[] { @"NM_GM", @"NM_GM", 80 });                        
                        alParameter.Add(new object[] { @"GRD_GM_NM", @"GRD_GM_NM", 80 });                        
                        alParameter.Add(new object[] { @"GB_GM_NM", @"GB_GM_NM", 80 });
                        alParameter.Add(new object[] { @"YN_REV", @"YN_REV", 80 });
                        break;
                    
                    case HelpID.P_CG_B_SALECD_SUB:
                        alParameter.Add(new object[] { @"CD_SALE", @"CD_SALE", 120 });
                        alParameter.Add(new object[] { @"NM_SALE", @"NM_SALE", 200 });
                        break;

                    case HelpID.P_CG_B_CHGUNIT_SUB:
                        alParameter.Add(new object[] { @"GRD_GM", @"GRD_GM", 70 });
                        alParameter.Add(new object[] { @"GRD_GM_NM", @"GRD_GM_NM", 100 });
                        alParameter.Add(new object[] { @"GB_GM", @"GB_GM", 70 });
                        alParameter.Add(new object[] { @"GB_GM_NM", @"GB_GM_NM", 100 });                        
                        break;

                    // Paired with the 800 by 600 size set for this ID in InitializeBaseControl.
                    case HelpID.P_CG_C_UNIFY_SUB:
                        alParameter.Add(new object[] { @"NO_CUST_RPR", @"NO_CUST_RPR", 90 });
                        alParameter.Add(new object[] { @"NM_CUST", @"NM_CUST", 100 });
                        alParameter.Add(new object[] { @"ADDR", @"ADDR", 200 });
                        break;

                    case HelpID.P_CG_C_CHARG_SUB:
                        alParameter.Add(new object[] { @"CD_AREA", @"CD_AREA", 120 });
                        alParameter.Add(new object[] { @"NM_AREA", @"NM_AREA", 200 });
                        break;
                    
                    case HelpID.P_CG_M_INH_SUB:
                        alParameter.Add(new object[] { @"NO_IN", @"NO_IN", 120 });
                        alParameter.Add(new object[] { @"NM_NO_IN", @"NM_NO_IN", 200 });
                        break;

                    case HelpID.P_CG_D_DESIGN_SUB:
                        alParameter.Add(new object[] { @"ID_DESIGN", @"ID_DESIGN", 120 });
                        alParameter.Add(new object[] { @"NM_DESIGN", @"NM_DESIGN", 200 });
                        break;

                    case HelpID.P_CG_B_JRIN_SUB:
                        alParameter.Add(new object[] { @"NO_JRIN", @"NO_JRIN", 120 });
                        alParameter.Add(new object[] { @"REMARK", @"REMARK", 200 });
                        break;

                    case HelpID.P_CG_M_OUTH_SUB:
                        alParameter.Add(new object[] { @"NO_OUT", @"NO_OUT", 120 });
                        alParameter.Add(new object[] { @"NM_GB_OUT", @"NM_GB_OUT", 70 });
                        alParameter.Add(new object[] { @"NM_NO_OUT", @"NM_NO_OUT", 120 });
                        break;

                    case HelpID.P_CG_C_CIVILCD_SUB:
                        alParameter.Add(new object[] { @"NM_KD_CIVIL", @"NM_KD_CIVIL", 70 });
                        alParameter.Add(new object[] { @"CD_CIVIL", @"CD_CIVIL", 60 });
                        alParameter.Add(new object[] { @"NM_CIVIL", @"NM_CIVIL", 100 });
                        break;

                    case HelpID.P_CG_D_DIGREW_SUB:
                        alParameter.Add(new object[] { @"NO_DIG_REW", @"NO_DIG_REW", 120 });
                        alParameter.Add(new object[] { @"NM_DIG_REW", @"NM_DIG_REW", 200 });
                        break;

                    case HelpID.P_CG_D_CONST_SUB:
                        alParameter.Add(new object[] { @"ID_CONST", @"ID_CONST", 120 });
                        alParameter.Add(new object[] { @"NM_CONST", @"NM_CONST", 200 });
                        break;

                    // This ID and eight others (ATREQ, CREATECOM, MODEL, VCCREATE, ASCOMPANY,
                    // GMRANK, CD_MAKER, CODEDTL_SUB2) all use CD_SYSDEF and NM_SYSDEF at 120 and
                    // 200. Only the HelpID tells them apart here.
                    case HelpID.P_CG_CODEDTL_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_B_ATREQ_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_U_CREATECOM_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_U_MODEL_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_U_VCCREATE_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_U_ASCOMPANY_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_B_ATACC_SUB:
                        alParameter.Add(new object[] { @"NO_ATIO", @"NO_ATIO", 120 });
                        alParameter.Add(new object[] { @"NM_ATIO", @"NM_ATIO", 200 });
                        break;

                    case HelpID.P_CG_U_GMRANK_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_B_ATCARD_SUB:
                        alParameter.Add(new object[] { @"NO_ATIO", @"NO_ATIO", 120 });
                        alParameter.Add(new object[] { @"NM_ATIO", @"NM_ATIO", 200 });
                        break;

                    case HelpID.P_CG_F_FCEQ_MSTR_SUB:
                        alParameter.Add(new object[] { @"ID_FCEQ_MSTR", @"ID_FCEQ_MSTR", 80 });
                        alParameter.Add(new object[] { @"NM_FCLT_MSTR", @"NM_FCLT_MSTR", 150 });
                        alParameter.Add(new object[] { @"DSCR_LOCA", @"DSCR_LOCA", 100 });
                        break;

                    case HelpID.P_CG_U_CD_MAKER_SUB:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_F_INSP_SUB1:
                        alParameter.Add(new object[] { @"ID_INSP", @"ID_INSP", 120 });
                        alParameter.Add(new object[] { @"NM_INSP", @"NM_INSP", 200 });
                        break;

                    // The two grouping names come first. The merge set in the second switch then
                    // groups consecutive rows under them from the left.
                    case HelpID.P_CG_F_FCLT_TYPE_SUB:
                        alParameter.Add(new object[] { @"NM_GB_FCEQ", @"NM_GB_FCEQ", 68 });
                        alParameter.Add(new object[] { @"NM_FCEQ_KIND", @"NM_FCEQ_KIND", 83 });
                        alParameter.Add(new object[] { @"ID_FCLT_TYPE", @"ID_FCLT_TYPE", 50 });
                        alParameter.Add(new object[] { @"NM_FCLT_TYPE", @"NM_FCLT_TYPE", 90 });
                        alParameter.Add(new object[] { @"NM_DIV_FCLT", @"NM_DIV_FCLT", 45 });
                        break;

                    // The name comes before the ID here, unlike P_CG_F_INSP_SUB1, because NM_INSP
                    // is the merged column in the second switch.
                    case HelpID.P_CG_F_INSP_SUB2:
                        alParameter.Add(new object[] { @"NM_INSP", @"NM_INSP", 80 });
                        alParameter.Add(new object[] { @"ID_INSP", @"ID_INSP", 100 });
                        alParameter.Add(new object[] { @"ADDR", @"ADDR", 300 });
                        break;
                
                    // Uses NM_FCEQ_MSTR, while P_CG_F_FCEQ_MSTR_SUB and SUB2 use NM_FCLT_MSTR for
                    // their name column.
                    case HelpID.P_CG_F_FCEQ_MSTR_SUB1:
                        alParameter.Add(new object[] { @"ID_FCEQ_MSTR", @"ID_FCEQ_MSTR", 80 });
                        alParameter.Add(new object[] { @"NM_FCEQ_MSTR", @"NM_FCEQ_MSTR", 90 });
                        alParameter.Add(new object[] { @"NM_FCLT_TYPE", @"NM_FCLT_TYPE", 90 });
                        alParameter.Add(new object[] { @"NM_FCEQ_KIND", @"NM_FCEQ_KIND", 90 });
                        alParameter.Add(new object[] { @"DSCR_LOCA", @"DSCR_LOCA", 80 });
                        // YN_USE is narrow at 20 and gets centred in the second switch.
                        alParameter.Add(new object[] { @"YN_USE", @"YN_USE", 20 });
                        break;

                    case HelpID.P_CG_F_FRAG_SUB:
                        alParameter.Add(new object[] { @"ID_FRAG", @"ID_FRAG", 120 });
                        alParameter.Add(new object[] { @"NM_FRAG", @"NM_FRAG", 200 });
                        break;

                    case HelpID.P_CG_F_SAFE_WORK_SUB:
                        alParameter.Add(new object[] { @"ID_SAFE_WORK", @"ID_SAFE_WORK", 120 });
                        alParameter.Add(new object[] { @"KD_WORK", @"KD_WORK", 200 });
                        break;



                    // SEQ_SORT has width 0 between the item code and the kind. NM_INSP_ITEM at 350
                    // is the widest single column in this method.
                    case HelpID.P_CG_F_INSP_ITEM_SUB:
                        alParameter.Add(new object[] { @"ID_INSP_TYPE", @"ID_INSP_TYPE", 80 });
                        alParameter.Add(new object[] { @"CD_INSP_ITEM", @"CD_INSP_ITEM", 100 });
                        alParameter.Add(new object[] { @"SEQ_SORT", @"SEQ_SORT", 0 });
                        alParameter.Add(new object[] { @"KD_INSP_ITEM", @"KD_INSP_ITEM", 120 });
                        alParameter.Add(new object[] { @"NM_INSP_ITEM", @"NM_INSP_ITEM", 350 });
                        break;

                    case HelpID.P_CG_F_RSLT_TYPE_SUB1:
                        alParameter.Add(new object[] { @"CD_RSLT_ITEM", @"CD_RSLT_ITEM", 100 });
                        alParameter.Add(new object[] { @"NM_RSLT_ITEM", @"NM_RSLT_ITEM", 200 });
                        break;

                    case HelpID.P_CG_U_USER_SUB:
                        alParameter.Add(new object[] { @"CD_FCLT_BLD", @"CD_FCLT_BLD", 100 });
                        alParameter.Add(new object[] { @"NM_FCLT_BLD", @"NM_FCLT_BLD", 200 });
                        break;

                    case HelpID.P_CG_C_GM_SUB1:
                        alParameter.Add(new object[] { @"CD_MAKER", @"CD_MAKER", 100 });
                        alParameter.Add(new object[] { @"NM_MAKER", @"NM_MAKER", 200 });
                        break;

                    case HelpID.P_CG_C_GM_SUB2:
                        alParameter.Add(new object[] { @"CD_VCMODEL", @"CD_VCMODEL", 100 });
                        alParameter.Add(new object[] { @"NM_VCMODEL", @"NM_VCMODEL", 200 });
                        break;

                    case HelpID.P_CG_C_GM_SUB3:
                        alParameter.Add(new object[] { @"CD_MAKER_VC", @"CD_MAKER_VC", 100 });
                        alParameter.Add(new object[] { @"NM_MAKER_VC", @"NM_MAKER_VC", 200 });
                        break;

                    case HelpID.P_CG_C_GM_SUB4:
                        alParameter.Add(new object[] { @"CD_AS_CO", @"CD_AS_CO", 100 });
                        alParameter.Add(new object[] { @"NM_AS_CO", @"NM_AS_CO", 200 });
                        break;

                    case HelpID.P_CG_F_ORG_SUB:
                        alParameter.Add(new object[] { @"CD_ORG", @"CD_ORG", 100 });
                        alParameter.Add(new object[] { @"NM_ORG", @"NM_ORG", 200 });
                        break;

                    case HelpID.P_CG_F_FCEQ_MSTR_SUB2:
                        alParameter.Add(new object[] { @"ID_FCEQ_MSTR", @"ID_FCEQ_MSTR", 80 });
                        alParameter.Add(new object[] { @"NM_FCLT_MSTR", @"NM_FCLT_MSTR", 150 });
                        alParameter.Add(new object[] { @"DSCR_LOCA", @"DSCR_LOCA", 100 });
                        break;

                    // Pipe ID paired with a location description rather than a name column.
                    case HelpID.P_CG_F_PIPE_SUB:
                        alParameter.Add(new object[] { @"ID_PIPE", @"ID_PIPE", 120 });
                        alParameter.Add(new object[] { @"DSCR_LOCA", @"DSCR_LOCA", 200 });
                        break;

                    case HelpID.P_CG_F_COM_SUB1:
                        alParameter.Add(new object[] { @"CD_COM", @"CD_COM", 120 });
                        alParameter.Add(new object[] { @"NM_COM", @"NM_COM", 200 });
                        break;

                    case HelpID.P_CG_CODEDTL_SUB2:
                        alParameter.Add(new object[] { @"CD_SYSDEF", @"CD_SYSDEF", 120 });
                        alParameter.Add(new object[] { @"NM_SYSDEF", @"NM_SYSDEF", 200 });
                        break;

                    case HelpID.P_CG_F_FCEQ_MSTR_SUB3:
                        alParameter.Add(new object[] { @"ID_FCEQ_MSTR", @"ID_FCEQ_MSTR", 120 });
                        alParameter.Add(new object[] { @"NM_FCLT_MSTR", @"NM_FCLT_MSTR", 200 });
                        break;

                    // The customer number is added third, after the account number and name.
                    case HelpID.P_CG_C_SUPP_ACC_SUB:
                        alParameter.Add(new object[] { @"NO_SUPP_ACC", @"NO_SUPP_ACC", 120 });
                        alParameter.Add(new object[] { @"NM_SUPP_ACC", @"NM_SUPP_ACC", 200 });
                        alParameter.Add(new object[] { @"NO_CUST", @"NO_CUST", 100 });
                        break;

                    case HelpID.P_CG_S_CUSTLRG_SUB1:
                        alParameter.Add(new object[] { @"CD_DONG", @"CD_DONG", 60 });
                        alParameter.Add(new object[] { @"NM_SHORT", @"NM_SHORT", 120 });
                        alParameter.Add(new object[] { @"NO_EMP_SALES_CHARG", @"NO_EMP_SALES_CHARG", 70 });
                        alParameter.Add(new object[] { @"NM_EMP_SALES_CHARG", @"NM_EMP_SALES_CHARG", 70 });
                        break;

                    case HelpID.P_CG_S_CUSTLRG_SUB2:
                        alParameter.Add(new object[] { @"CD_BLD", @"CD_BLD", 120 });
                        alParameter.Add(new object[] { @"NM_BLD", @"NM_BLD", 200 });
                        break;

                    // Generic CODE and NAME columns, unlike the prefixed field names used by the
                    // other IDs.
                    case HelpID.P_CG_FI_MNGD_SUB:
                        alParameter.Add(new object[] { @"CODE", @"CODE", 120 });
                        alParameter.Add(new object[] { @"NAME", @"NAME", 200 });
                        break;

                    // Both BM_ITEMD IDs fall through to one column set, and their titles also
                    // coincide because the "1" is stripped in InitializeBaseControl.
                    case HelpID.P_CG_BM_ITEMD_SUB:
                    case HelpID.P_CG_BM_ITEMD_SUB1:
                        alParameter.Add(new object[] { @"CD_ITEM", @"CD_ITEM", 120 });
                        alParameter.Add(new object[] { @"NM_ITEM", @"NM_ITEM", 200 });
                        break;
                }

                // Hands the finished list to the InitGrid overload that takes it. The second
                // switch expects these names to exist as grid columns once this call returns.
                InitGrid(alParameter);

                // Must follow the call above, since every case indexes _flex.Cols by a name from
                // the first switch.
                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_CG_F_FCLT_TYPE_SUB:
                        // RestrictCols merges equal neighbouring cells only in columns whose
                        // AllowMerging is true. Here that is the group and kind names, so
                        // consecutive rows with the same group show one cell.
                        _flex.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                        _flex.Cols[@"NM_GB_FCEQ"].AllowMerging = true;
                        _flex.Cols[@"NM_FCEQ_KIND"].AllowMerging = true;
                        _flex.Cols[@"ID_FCLT_TYPE"].TextAlign = TextAlignEnum.CenterCenter;
                        break;

                    // Only NM_INSP merges, so consecutive rows with the same inspection name share
                    // one cell while ID_INSP and ADDR stay per row.
                    case HelpID.P_CG_F_INSP_SUB2:
                        _flex.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                        _flex.Cols[@"NM_INSP"].AllowMerging = true;
                        break;

                    // Only the alignment of the narrow YN_USE column changes; merging stays off
                    // for this ID.
                    case HelpID.P_CG_F_FCEQ_MSTR_SUB1:
                        _flex.Cols[@"YN_USE"].TextAlign = TextAlignEnum.CenterCenter;
                        break;

                    // Both code columns are centred; SEQ_SORT, KD_INSP_ITEM and NM_INSP_ITEM keep
                    // the grid's default alignment.
                    case HelpID.P_CG_F_INSP_ITEM_SUB:
                        _flex.Cols[@"ID_INSP_TYPE"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[@"CD_INSP_ITEM"].TextAlign = TextAlignEnum.CenterCenter;
                        break;

                    // Merges the large and middle use names so the three levels read as groups,
                    // while the small use name stays one cell per row.
                    case HelpID.P_CG_Z_SUSE_SUB:
                        _flex.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
                        _flex.Cols[@"NM_L_USE"].AllowMerging = true;
                        _flex.Cols[@"NM_M_USE"].AllowMerging = true;
                        break;

                    // No extra formatting; this ID keeps the grid defaults.
                    case HelpID.P_CG_F_FRAG_SUB:

                        break;

                    // Likewise no extra formatting for this ID.
                    case HelpID.P_CG_F_SAFE_WORK_SUB:

                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from column setup propagate to the constructor, which wraps them in its
                // own message.
                throw ex;
            }
        }

        /// <summary>
        /// 도움창에 추가 필요한 컨트롤을 초기화 한다.
        /// </summary>
        private void SetBaseControl()
        {
            // Every case only breaks, so this call has no effect for any ID. Setup placed in a
            // case here would run in OnPaint after SetComboBox and before the first Search, which
            // is later than InitializeBaseControl.
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_CG_F_RSLT_TYPE_SUB:
                    break;                    
                case HelpID.P_CG_F_RSLT_ITEM_SUB:
                    break;                    
                case HelpID.P_CG_Z_DONG_SUB:
                    break;                    
                case HelpID.P_CG_Z_BLD_SUB:
                    break;                    
                case HelpID.P_CG_S_CNTR_SUB:
                    break;                    
                case HelpID.P_CG_B_USE_SUB:
                    break;                    
                case HelpID.P_CG_M_ITEM_SUB:
                    break;                    
                case HelpID.P_CG_Z_SUSE_SUB:
                    break;                    
                case HelpID.P_CG_DEPT_SUB:
                    break;                    
                case HelpID.P_CG_EMP_SUB:
                    break;                    
                case HelpID.P_CG_S_APP_SUB:
                    break;                    
                case HelpID.P_CG_S_SECT_SUB:
                    break;                    
                case HelpID.P_CG_S_MOSECT_SUB:
                    break;                    
                case HelpID.P_CG_S_DMDCUST_SUB:
                    break;                    
                case HelpID.P_CG_BIZAREA_SUB:
                    break;                    
                case HelpID.P_CG_S_MACHSALE_SUB:
                    break;                    
                case HelpID.P_CG_S_CUSTLRG_SUB:
                    break;                    
                case HelpID.P_CG_Z_BANK_SUB:
                    break;                    
                case HelpID.P_CG_F_COM_SUB:
                    break;                    
                case HelpID.P_CG_F_PIPE_LOAD_SUB:
                    break;                    
                case HelpID.P_CG_C_GM_SUB:
                    break;                    
                case HelpID.P_CG_B_SALECD_SUB:
                    break;                    
                case HelpID.P_CG_B_CHGUNIT_SUB:
                    break;                    
                case HelpID.P_CG_C_UNIFY_SUB:
                    break;                    
                case HelpID.P_CG_C_CHARG_SUB:
                    break;                    
                case HelpID.P_CG_M_INH_SUB:
                    break;                    
                case HelpID.P_CG_D_DESIGN_SUB:
                    break;                    
                case HelpID.P_CG_B_JRIN_SUB:
                    break;                    
                case HelpID.P_CG_M_OUTH_SUB:
                    break;                    
                case HelpID.P_CG_C_CIVILCD_SUB:
                    break;                    
                case HelpID.P_CG_D_DIGREW_SUB:
                    break;                    
                case HelpID.P_CG_D_CONST_SUB:
                    break;                    
                case HelpID.P_CG_CODEDTL_SUB:
                    break;                    
                case HelpID.P_CG_B_ATREQ_SUB:
                    break;                    
                case HelpID.P_CG_U_CREATECOM_SUB:
                    break;                    
                case HelpID.P_CG_U_MODEL_SUB:
                    break;                    
                case HelpID.P_CG_U_VCCREATE_SUB:
                    break;                    
                case HelpID.P_CG_U_ASCOMPANY_SUB:
                    break;                    
                case HelpID.P_CG_B_ATACC_SUB:
                    break;                    
                case HelpID.P_CG_U_GMRANK_SUB:
                    break;                    
                case HelpID.P_CG_B_ATCARD_SUB:
                    break;                    
                case HelpID.P_CG_F_FCEQ_MSTR_SUB:
                    break;                    
                case HelpID.P_CG_F_FCLT_TYPE_SUB:
                    break;                    
                case HelpID.P_CG_F_INSP_SUB2:
                    break;                    
                case HelpID.P_CG_F_SAFE_WORK_SUB:
                    break;                    
                case HelpID.P_CG_F_INSP_ITEM_SUB:
                    break;                    
                case HelpID.P_CG_F_RSLT_TYPE_SUB1:
                    break;                    
                case HelpID.P_CG_U_USER_SUB:
                    break;                    
                case HelpID.P_CG_C_GM_SUB1:
                    break;                    
                case HelpID.P_CG_C_GM_SUB2:
                    break;                    
                case HelpID.P_CG_C_GM_SUB3:
                    break;                    
                case HelpID.P_CG_C_GM_SUB4:
                    break;                    
                case HelpID.P_CG_F_ORG_SUB:
                    break;                    
                case HelpID.P_CG_F_FCEQ_MSTR_SUB2:
                    break;                    
                case HelpID.P_CG_F_PIPE_SUB:
                    break;                    
                case HelpID.P_CG_F_COM_SUB1:
                    break;                    
                case HelpID.P_CG_CODEDTL_SUB2:
                    break;                    
                case HelpID.P_CG_F_FCEQ_MSTR_SUB3:
                    break;                    
                case HelpID.P_CG_C_SUPP_ACC_SUB:
                    break;                    
                case HelpID.P_CG_S_CUSTLRG_SUB1:
                    break;                    
                case HelpID.P_CG_S_CUSTLRG_SUB2:
                    break;                    
                case HelpID.P_CG_FI_MNGD_SUB:
                    break;                    
                case HelpID.P_CG_BM_ITEMD_SUB:
                    break;                    
                case HelpID.P_CG_BM_ITEMD_SUB1:
                    break;                    
            }
        }


        /// <summary>
        /// 반환 데이터
        /// </summary>
        public DataRow[] ReturnValue
        {
            // Returns the stored _Return array itself, not a copy, so any change a caller makes to
            // its elements is visible to this form as well. This class never assigns it.
            get { return _Return; }
        }









	}

}
