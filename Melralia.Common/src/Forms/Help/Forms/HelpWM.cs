/*
 * Builds a lookup window for partner firms, work sites or materials whose search fields, buttons,
 * title and grid columns are chosen by _HelpParam.HelpID. The constructor lays out the controls
 * and grid, the Load handler registers the form with Global.MainFrame and shows it modeless, and
 * the first Paint fills combo boxes, applies the NM_SORT code and runs the first search before
 * enabling the buttons. Each SUB1 variant shares its SUB partner's search fields and title but
 * uses grid column indices one higher. Picked rows are read back through ReturnValue.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Text;
using C1.Win.C1FlexGrid;
using Melralia.Common.Forms.Help.Controls;

namespace Melralia.Common.Forms.Help.Forms
{
	/// <summary>
	/// 한도창을 구성하고 Show() 메서드로 모달리스 형태로 띄우기위한 폼입니다.
	/// 한도창 컨트롤들(Search, Grid등)을 조합해서 구성됩니다.
	/// </summary>
	internal class HelpWM : HelpBase
    {
        #region ♣ 폼 변수 선언 ♣
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Order matters here: the designer layout must exist before search controls and buttons
        /// are added, and the grid is configured last; the Paint handler attached at the end does
        /// the data work. Any failure is rethrown with a fixed message, keeping the original as the
        /// inner exception.
        /// </summary>
        public HelpWM(HelpParam param)
            : base(param)
        {
            try
            {
                InitializeComponent();
                InitializeBaseControl();
                InitGrid();
                this.Paint += new PaintEventHandler(OnPaint);
            }
            catch (Exception ex)
            {
                StringBuilder message = new StringBuilder();
                message.AppendLine("도움창 생성중 오류가 발생했습니다.");
                message.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(message.ToString(), ex);
            }
        }

        #region ▦ 폼로드 이벤트 ▦
        /// <summary>
        /// 폼 로드시 폼 통합 관리클래스에 폼을 추가합니다.
        /// 이통합관리 객체는 Show 메서드를 호출해서 모달리스 형태로 폼을 보여줍니다.
        /// </summary>
        /// <param name="e">이벤트 인수</param>
        private void HelpWM_Load(object sender, System.EventArgs e)
        {
            try
            {
                // 통합관리 객체에 등록
                Global.MainFrame.SetUserControl( this );
                // Show followed by Application.DoEvents lets pending window messages, including
                // the first Paint where binding and searching happen, be processed right away.
                this.Show();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                StringBuilder message = new StringBuilder();
                message.AppendLine("도움창 생성중 오류가 발생했습니다.");
                message.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");

                throw new Exception(message.ToString(), ex);
            }
        }
        #endregion

        #region ▦ OnPaint 이벤트 ▦
        /// <summary>
		/// OnPaint 이벤트가 발생할 때, 콤보컨트롤, 그리드등을 DataBinding을 합니다.
		/// OnPaint(Paint) 이벤트에서 DataBinding을 해주는 이유는 폼이 처음 그려질때 이페인트 이벤트가
		/// 발생하면서 폼을 서서히 보여주면서 그린다.  이것 때문에 버튼이 클릭되는 순간 외부에서 폼을 호출하고느린 모습을
		/// 그대로 느껴지기 때문에.  폼의 OnLoad 보다는... OnPaint 이벤트에서 데이타바인딩을 해준다.
		/// </summary>
		/// <param name="e">이벤트 인수</param>
		private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// The handler detaches itself first so binding and the first search run once, on
				// the first paint only, not on every redraw.
				this.Paint -= new PaintEventHandler(OnPaint);

                // Combo boxes and the NM_SORT code are set before Search runs, so the first search
                // starts with those values in place.
                SetComboBox();
                SetBaseControl();

                // 검색조건: EmptyText 등록한 값과 같으면 검색을 수행하지 않습니다.
                if (_HelpParam.IsRequireSearchKey && this.GetTextName("검색").ToString().Trim().Equals(String.Empty))
                {
                    // NOP
                }
                else
                    Search();

                // The button box is enabled only at this point, after the first search has run or
                // been skipped.
                _ButtonBox.Enabled = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region ◎ Control 초기화 ◎
        private void InitializeBaseControl()
        {
            // Controls are added in the order listed, so for materials the NM_SORT box comes
            // first, then the CCD_MAT and TAG_IMPOR combos in one call, then the 검색 box.
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_WM_C_COOPER_MAIN_SUB:             // 협력사조회(안전수칙)
                case HelpID.P_WM_C_COOPER_MAIN_SUB1:            // 협력사 도움창 main1
                case HelpID.P_WM_C_COOPER_EXECUTE_SUB:          // 투입협력사 참조
                    AddControl(ControlBoxType.LabelTextBox,		"검색",	"Search" );
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    break;
                case HelpID.P_WM_E_SITE_SUB:                     // 사업장(집/본사) 도움창
                case HelpID.P_WM_E_SITE_SUB1:                    // 사업장(자사/원청) 도움창
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search" );
                    ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
                    break;
                // ButtonType is not assigned for the material IDs, so they keep whatever value it
                // held before.
                case HelpID.P_WM_S_MATERIAL_SUB:
                case HelpID.P_WM_S_MATERIAL_SUB1:
                    AddControl(ControlBoxType.LabelTextBox,		"NM_SORT", "NM_SORT");
                    // Each entry in the third array goes with the combo name at the same position
                    // and is passed on as given.
                    AddControl(new ControlBoxType[] { ControlBoxType.LabelComboBox,	ControlBoxType.LabelComboBox },		new string[] { "CCD_MAT", "TAG_IMPOR" },		new string[] { "S;WM_CM00001","SC;WC_CM00000" });
                    AddControl(ControlBoxType.LabelTextBox,		"검색", "Search");
                    break;
            }

			// 버튼을 설정한다.
			SetButtonDictionary();

			// Title, 검색조건의 Label, Grid의 Column을 결정하는 HelpID를 받아와서 TitleText로 지정
            this.TitleText = Global.MainFrame.DD(this._HelpParam.HelpID.ToString().Replace("1",""));
        }
        #endregion

        private void InitGrid()
        {
            try
            {
                #region 그리드 헤더 지정
                // Each entry holds two column names and a width; width 0 is given to DESC_RECO,
                // CD_COMPANY and LVL_SORT, the same columns hidden again below by index.
                ArrayList headerList = new ArrayList();

                // With MultiHelp an S column of width 20 goes in front of all others, shifting
                // every later column one place to the right.
                if (_HelpParam.MultiHelp)
                    headerList.Add(new object[] { "S", "S", 20 });

                switch (_HelpParam.HelpID)
                {
                    case HelpID.P_WM_C_COOPER_MAIN_SUB:         // 협력사조회(안전수칙)
                    case HelpID.P_WM_C_COOPER_MAIN_SUB1:        // 협력사 도움창 main1
                        headerList.Add( new object[] {  "CD_COOP", "CD_COOP",    100 });
                        headerList.Add( new object[] {  "NM_COOP",   "NM_COOP",    100 });
                        headerList.Add( new object[] { "NO_COMPANY", "NO_COMPANY", 100 });
                        headerList.Add( new object[] { "NM_CHARGE", "NM_CHARGE",  80 });
                        headerList.Add( new object[] {   "NO_TEL",      "NO_TEL", 100 });
                        headerList.Add( new object[] {   "NO_FAX",      "NO_FAX", 100 });
                        headerList.Add( new object[] {  "DESC_RECO",  "DESC_RECO",  0 });
                        break;
                    case HelpID.P_WM_C_COOPER_EXECUTE_SUB:      // 투입협력사 참조
                        headerList.Add(new object[] { "CD_COOP",    "CD_COOP",    100 });
					    headerList.Add(new object[] { "NM_COOP",    "NM_COOP",    100 });       
					    break;
                    case HelpID.P_WM_E_SITE_SUB:                // 사업장(집/본사) 도움창
                    case HelpID.P_WM_E_SITE_SUB1:               // 사업장(자사/원청) 도움창
                        headerList.Add(new object[] { "NM_COMPANY",     "NM_COMPANY",    100 });
                        headerList.Add(new object[] { "CD_SITE",        "CD_SITE",       100 });
					    headerList.Add(new object[] { "NM_SITE",        "NM_SITE",    80 });
                        headerList.Add(new object[] { "CD_COMPANY",     "CD_COMPANY",  0 });
                        break;
                    case HelpID.P_WM_S_MATERIAL_SUB:
                    case HelpID.P_WM_S_MATERIAL_SUB1:
                        headerList.Add(new object[] { "NM_MAT",		  "NM_MAT",	      300 });
					    headerList.Add(new object[] { "SIZE_MAT",	  "SIZE_MAT",     150 });
					    headerList.Add(new object[] { "UNIT_MAT",	  "UNIT_MAT",	  100 });
                        headerList.Add(new object[] { "LVL_SORT" ,    "LVL_SORT" ,      0 });
                        break;
                }
                #endregion

                InitGrid(headerList);

                // The indices match headerList order offset by one: without the S entry, Cols[3]
                // lines up with NO_COMPANY and Cols[7] with DESC_RECO, while each SUB1 case uses
                // indices one higher, which lines up when the S entry is first. Adding or
                // reordering header entries means updating these numbers.
                switch (this._HelpParam.HelpID)
                {
                    case HelpID.P_WM_C_COOPER_MAIN_SUB:     // 협력사조회(안전수칙)
                        _flex.Cols[7]			 .Visible = false;
                        _flex.Cols[3]			.DataType = typeof(System.String);
                        _flex.Cols[3]		  .TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[3]				.Format = "###-##-#####";
                        _flex.SetStringFormatCol("NO_COMPANY");
                        break;
                    case HelpID.P_WM_C_COOPER_MAIN_SUB1:    // 협력사 도움창 main1
                        _flex.Cols[8]			 .Visible = false;
                        _flex.Cols[4]			.DataType = typeof(System.String);
                        _flex.Cols[4]		  .TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[4]				.Format = "###-##-#####";
                        _flex.SetStringFormatCol("NO_COMPANY");
                        break;
                    case HelpID.P_WM_E_SITE_SUB:			// 사업장(집/본사) 도움창
                        _flex.Cols[4].Visible = false;
                        break;
                    case HelpID.P_WM_E_SITE_SUB1:			// 사업장(자사/원청) 도움창
                        _flex.Cols[5].Visible = false;
                        break;
                    case HelpID.P_WM_S_MATERIAL_SUB:
                        // Cols[0] is hidden only for the two material IDs.
                        _flex.Cols[0].Visible = false;
					    _flex.Cols[4].Visible = false;
					    break;
                    case HelpID.P_WM_S_MATERIAL_SUB1:
                        _flex.Cols[0].Visible = false;
					    _flex.Cols[5].Visible = false;
					    break;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #region ◎ 변경/저장 이벤트 발생시 처리되는 메서드 ◎
        private void SetBaseControl()
        {
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_WM_S_MATERIAL_SUB:
                case HelpID.P_WM_S_MATERIAL_SUB1:
                    // The cast relies on the NM_SORT control added in InitializeBaseControl being
                    // a LabelTextBox, which holds for the material IDs handled here.
                    LabelTextBox lt0			= (LabelTextBox)this.GetControl("NM_SORT");
                    lt0.CodeName				= _HelpParam.P61_CODE1;
                    break;
            }
        }
		#endregion

		#region 속성들(Properties)
		/// <summary>
		/// Returns the base form's _Return array as is; this class never assigns it.
		/// </summary>
		public DataRow[] ReturnValue
		{
			get 
			{
				return _Return;
			}
		}
		#endregion

		#region ♣ 폼 요소가 사용하는 리소스 정리 ♣
		/// <summary>
		/// 사용되고 있는 모든 자원을 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpWM));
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
            // HelpWM
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._ButtonBox});
            this.Name = "HelpWM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpWM_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
	}
}
