using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

using C1.Win.C1FlexGrid;

using Melralia.Common.BpControls;
using Melralia.Common.Controls;
using Melralia.Common.Forms.Help.Controls;
using Melralia.Common.Forms.Help.Forms.Query;

namespace Melralia.Common.Forms.Help.Forms
{
	/// <summary>
	/// HelpCa에 대한 요약 설명입니다.
	/// </summary>
	internal class HelpCa : HelpBase
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
			
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="param">HelpParam</param>
		public HelpCa(HelpParam param) : base(param)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			try
			{
				InitializeComponent();
				InitializeBaseControl();
				InitGrid();
			}
			catch (Exception ex)
			{
				StringBuilder strMsg = new StringBuilder();
				strMsg.AppendLine("도움창 생성중 오류가 발생했습니다.");
				strMsg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(strMsg.ToString(), ex);
			}
		}

		#region Dispose
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpAccount));
			((System.ComponentModel.ISupportInitialize)this._flex).BeginInit();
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
			// HelpCa
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(394, 504);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._ButtonBox});
			this.Name = "HelpCa";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HelpCa_Load);
			((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void HelpCa_Load(object sender, System.EventArgs e)
		{
			try
			{
				Global.MainFrame.SetUserControl(this);
				this.Show();
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				StringBuilder strMsg = new StringBuilder();
				strMsg.AppendLine("도움창 생성중 오류가 발생했습니다.");
				strMsg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(strMsg.ToString(), ex);
			}
		}

		/// <summary>
		/// 도움창이 Showm될 때 SetComboBox, SetBaseControl
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown (e);
			try
			{
                this.SetComboBox();
				SetBaseControl();
				if( _HelpParam.IsRequireSearchKey == true && this.GetTextName("검색").ToString().Trim().Equals(""))
				{
				}
				else
				{
					Search( );
				}
				this._ButtonBox.Enabled = true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 코드도움창에서 사용되는 Base Control Setup
		/// - LabelTextBox, LaelComboBox, LabelRadioBox
		/// </summary>
		private void InitializeBaseControl()
		{
			switch(_HelpParam.HelpID)
			{
				case HelpID.P_CA_MNG_SUB:				//관리항목코드도움창
				case HelpID.P_CA_MNG_SUB1:				//관리항목코드도움창
				case HelpID.P_CA_ACTYPE_SUB:			//계정분류코드도움창
				case HelpID.P_CA_ACTYPE_SUB1:			//계정분류코드도움창
				case HelpID.P_CA_ACCTCOMP_SUB:			//법인별계정입력
				case HelpID.P_CA_ACCTCOMP_SUB1:			//법인별계정입력
				case HelpID.P_CA_PC_SUB:				//운영법인
				case HelpID.P_CA_PC_SUB1:				//운영법인
				case HelpID.P_CA_FILE_SUB:				//다중파일등록 도움창
				case HelpID.P_CA_FILE_SUB1:				//다중파일 등록 도움창
				case HelpID.P_CA_NOTES_FILE_SUB:		//컬랙션 파일 도움창
				case HelpID.P_CA_NOTES_FILE_SUB1:		//컬랙션 파일 도움창
				case HelpID.P_CA_INTR_TP_SUB:			//법인간 거래유형설정 코드도움창
				case HelpID.P_CA_INTR_TP_SUB1:			//법인간 거래유형설정 코드도움창
				case HelpID.P_CA_CODE_MASTER_SUB1:		//***코드 도움창
				case HelpID.P_CA_FWC_COMP_UNION_SUB:	//계정과목 연결 코드도움창
				case HelpID.P_CA_FWC_BIZ_NO_SUB:		//사업자번호 코드도움창
				case HelpID.P_CA_FWC_CURRENCY_SUB:		//통화 코드도움창
				case HelpID.P_CA_FWC_COMP_PROD_SUB:		//연결조정회사제품 코드도움창
				case HelpID.P_CA_FWC_INCREMENT_SUB:		//증감조정 코드도움창 
				case HelpID.P_CA_FWC_PARTNER_SUB:		//거래처 도움창 
				case HelpID.P_CA_PC_GROUP_SUB:			//법인그룹우너 도움창
				case HelpID.P_CA_PC_GROUP_SUB1:			//법인그룹우너 도움창
				case HelpID.P_CA_COMPANY_SUB:			//회사 도움창
				case HelpID.P_CA_COMPANY_SUB1:			//회사 도움창
				case HelpID.P_CA_TRANS_FILE_SUB:		//송수신 서류 도움창
				case HelpID.P_CA_TRANS_FILE_SUB1:		//송수신 서류 도움창
				case HelpID.P_CA_DIV_SUB:				//사업부분 도움창
				case HelpID.P_CA_DIV_SUB1:				//사업부분 도움창
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_CA_MNG_D_SUB:				//관리항목상세코드도움창
				case HelpID.P_CA_MNG_D_SUB1:			//관리항목상세코드도움창
					AddControl(ControlBoxType.LabelRadioButton, "사용여부", "YN_USE");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_CA_ACCTCODE_SUB:			//계정과목코드도움창
				case HelpID.P_CA_ACCTCODE_SUB1:			//계정과목코드도움창
					AddControl(new ControlBoxType[]{ControlBoxType.LabelComboBox, ControlBoxType.LabelTextBox}, new string[]{"계정구분", "검색"}, new string[]{"S;CA_ACCTTYPE", "Search"});
					break;
				case HelpID.P_CA_EXCHANGE_SUB:			//***코드도움창
				case HelpID.P_CA_EXCHANGE_SUB1:				//***코드도움창
					AddControl(ControlBoxType.LabelRadioButton, "사용여부", "YN_USE");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				case HelpID.P_CA_ACGRP_SUB:				//계정과목분류코드도움창
				case HelpID.P_CA_ACGRP_SUB1:			//계정과목분류코드도움창
					AddControl(new ControlBoxType[]{ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox}, new string[]{"양식구분","양식명"}, new string[]{"S;FI_B000023","S;CA_FSFORM"});
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
			}
			SetButtonDictionary();
		}

		/// <summary>
		/// 도움창 Grid Setting
		/// </summary>
		private void InitGrid()
		{
			try
			{
				ArrayList list = new ArrayList();
				if(_HelpParam.MultiHelp == true)
				{
					list.Add(new object[] {"S","S",20});
				}
				switch(_HelpParam.HelpID)
				{
					case HelpID.P_CA_MNG_SUB:		//관리항목코드도움창
					case HelpID.P_CA_MNG_SUB1:		//관리항목코드도움창
                        /*
						 * 항목코드(CD_MNG) , 항목명(NM_MNG)
						 * 검색조건 : 검색 
						 */
						list.Add(new object[] {"CD_MNG","항목코드",120}); 
						list.Add(new object[] {"NM_MNG","항목명",150});
						break;
					case HelpID.P_CA_MNG_D_SUB:		//관리항목상세코드도움창
					case HelpID.P_CA_MNG_D_SUB1:	//관리항목코드도움창
                        /*
						 * 항목코드(CD_MNGD) , 항목명(NM_MNGD) ,	 사용여부(YN_USE) , 비고(DC_RMK)
						 * 검색조건 : 사용여부, 검색 
						 */
						list.Add(new object[] {"CD_MNGD","항목코드",100}); 
						list.Add(new object[] {"NM_MNGD","항목명",150});
						list.Add(new object[] {"YN_USE","사용여부",80});
						list.Add(new object[] {"DC_RMK","비고",150});
						break;
					case HelpID.P_CA_ACTYPE_SUB:	//계정분류코드도움창
					case HelpID.P_CA_ACTYPE_SUB1:	//계정분류코드도움창
						/*
						 * 계정코드(CD_ACCT) , 계정명(NM_ACCT) , 분류(NM_ACTYPE) , 차대(DRCR)
						 * 검색조건 : 검색
						 */
						list.Add(new object[] {"CD_ACCT","계정코드",100});
						list.Add(new object[] {"NM_ACCT","계정명",150});
						list.Add(new object[] {"NM_ACTYPE","분류",100});
						list.Add(new object[] {"DRCR","차대",100});
						break;
					case HelpID.P_CA_ACCTCOMP_SUB:	//법인별계정입력
					case HelpID.P_CA_ACCTCOMP_SUB1:	//법인별계정입력2
						/*
						 * 법인코드(CD_PC) , 법인명(NM_PC) , 법인계정코드(COMP_ACCT) , 법인계정명(COMP_NMACCT) , 분류(NM_ACTYPE) , 차대(NM_DRCR) , 비고(DC_RMK)
						 * 검색조건 : 검색
						 */
						list.Add(new object[] {"CD_PC","법인코드",60});
						list.Add(new object[] {"NM_PC","법인명",100});
						list.Add(new object[] {"COMP_ACCT","법인계정코드",100});
						list.Add(new object[] {"COMP_NMACCT","법인계정명",150});
						list.Add(new object[] {"NM_ACTYPE","분류",80});
						list.Add(new object[] {"NM_DRCR","차대",80});
						list.Add(new object[] {"DC_RMK","비고",150});
						break;
					case HelpID.P_CA_CODE_MASTER_SUB1:
						/*
						 * 구분코드(CD_SYSDEF) , 구분코드명(NM_SYSDEF) 
						 * 검색조건 : 검색
						 */
						list.Add(new object[] {"CD_SYSDEF","구분코드",60});
						list.Add(new object[] {"NM_SYSDEF","구분코드명",400});
						break;
					case HelpID.P_CA_ACCTCODE_SUB:	//계정과목도움창
					case HelpID.P_CA_ACCTCODE_SUB1:	//계정과목도움창
						/*
						 * 계정레벨(TP_ACLEVEL) , 계정코드(CD_ACCT) , 계정명(NM_ACCT) ,루트계정코드(CD_RACCT) , 루트계정명((1레벨))(NM_RACCT) , 상위계정코드(CD_HACCT) , 상위계정명(NM_HACCT)
						 * 검색조건 : 계정구분, 검색
						 * 
						 * 넘기는 데이터 : 계정레벨(TP_ACLEVEL), 계정코드(CD_ACCT), 계정명(NM_ACCT),차대(DRCR), 회계항목일련번호(SEQ_ACACCTITEM), 회계항목코드(CD_ACACCTITEM), 회계항목명(NM_ACACCTITEM), 사용여부 (YN_USE)
						 */
						list.Add(new object[] {"TP_ACLEVEL","계정레벨",60});
						list.Add(new object[] {"CD_ACCT","계정코드",120});
						list.Add(new object[] {"NM_ACCT","계정명",150});
						list.Add(new object[] {"CD_RACCT","루트계정코드",150});
						list.Add(new object[] {"NM_RACCT","루트계정명(1레벨)",150});
						list.Add(new object[] {"CD_HACCT","상위계정코드",150});
						list.Add(new object[] {"NM_HACCT","상위계정명",150});
						break;
					case HelpID.P_CA_PC_SUB:		//운영법인도움창
					case HelpID.P_CA_PC_SUB1:		//운영법인도움창
						/*
						검색조건 : 검색
						법인코드(CD_PC) , 법인명(NM_PC) , 법인구분(NM_ADS_D) 	
						*/
						list.Add(new object[] {"CD_PC","법인코드",100});
						list.Add(new object[] {"NM_PC","법인명",250});
						list.Add(new object[] {"NM_ADS_D","법인구분",100});
						break;
					case HelpID.P_CA_PC_GROUP_SUB:	//법인그룹운영 도움창
					case HelpID.P_CA_PC_GROUP_SUB1:	//법인그룹운영 도움창
						list.Add(new object[] {"CD_PC","법인단위코드",80});
						list.Add(new object[] {"NM_PC","법인단위명",200});
						break;
					case HelpID.P_CA_FILE_SUB:						//다중파일등록 도움창
					case HelpID.P_CA_FILE_SUB1:						//다중파일등록 도움창
					case HelpID.P_CA_NOTES_FILE_SUB:				//컬랙션 파일 도움창
					case HelpID.P_CA_NOTES_FILE_SUB1:			//컬랙션 파일 도움창
					case HelpID.P_CA_TRANS_FILE_SUB:		//송수신 서류 도움창
					case HelpID.P_CA_TRANS_FILE_SUB1:	//송수신 서류 도움창
						list.Add(new object[] {"FILE_ID","파일코드",120});
						list.Add(new object[] {"FILE_KR_NAME","파일명",200});
						break;
					case HelpID.P_CA_INTR_TP_SUB:	//법인간 거래 번호체계코드도움창
					case HelpID.P_CA_INTR_TP_SUB1:	//법인간 거래 번호체계코드도움창
						/*
						거래유형(FG_DOCU) , 법인코드(CD_PC) , 법인명(NM_PC) , 법인계정(COMP_ACCT) , 법인계정명(NM_ACCT) 	
						검색조건 : 검색
						생성법인(1:2법인) 기능에서 넘어온 데이터 : 1법인코드, 1법인명, 1법인계정코드, 1법인계정명, 2법인코드, 2법인명, 2법인계정코드, 2법인계정명, 사용여부
						C-MASTER(법인간 거래유형설정) 에서 넘어온 데이터 : 법인코드, 법인명, 거래유형, 법인계정코드, 법인계정명, 사용여부
						*/
						list.Add(new object[] {"FG_DOCU","거래유형",100});
						list.Add(new object[] {"CD_PC","법인코드",60});
						list.Add(new object[] {"NM_PC","법인명",120});
						list.Add(new object[] {"COMP_ACCT","법인계정",60});
						list.Add(new object[] {"NM_ACCT","법인계정명",180});
						break;
					case HelpID.P_CA_FWC_COMP_UNION_SUB:	//계정과목 연결 도움창
						/*
						법인계정코드 , 법인계정명 , 연결계정코드 
						*/
						list.Add(new object[] {"COMP_ACCT_CODE","계정코드",80});
						list.Add(new object[] {"COMP_ACCT_NAME","계정명",250});
						list.Add(new object[] {"CONS_ACCT_CODE","연결계정코드",100});
						break;
					case HelpID.P_CA_FWC_BIZ_NO_SUB:	//사업자번호 도움창
						/*
						법인 , 법인명 , 사업자번호 , 사업자명
						*/					
						list.Add(new object[] {"COMP_CODE","법인",80});
						list.Add(new object[] {"COMP_KR_SNAME","법인명",200});
						list.Add(new object[] {"BIZ_NUM","사업자번호",100});
						list.Add(new object[] {"BIZ_NAME","사업자명",200});
						break;
					case HelpID.P_CA_FWC_CURRENCY_SUB:	//통화 도움창
						/*
						통화코드 , 통화코드명
						*/
						list.Add(new object[] {"CURRENCY_CODE","통화코드",100});
						list.Add(new object[] {"CURRENCY_KR_NAME","통화코드명",60});
						break;
					case HelpID.P_CA_FWC_COMP_PROD_SUB:	//연결조정회사제품 도움창
						/*
						제품코드 , 제품명
						*/
						list.Add(new object[] {"COMP_PROD_CODE","제품코드",100});
						list.Add(new object[] {"COMP_PROD_NAME","제품명",60});
						break;
					case HelpID.P_CA_FWC_INCREMENT_SUB:	//증감조정 코드 도움창
						/*
						증감코드 , 증감코드명
						*/
						list.Add(new object[] {"INCREMENT_CODE","증감코드",100});
						list.Add(new object[] {"INCREMENT_NAME","증감코드명",60});
						break;
					case HelpID.P_CA_FWC_PARTNER_SUB:	//거래처 도움창
						/*
						법인코드 , 법인명 , 사업자번호 , 사업자명
						*/
						list.Add(new object[] {"COMP_CODE","법인코드",60});
						list.Add(new object[] {"COMP_KR_SNAME","법인명",150});
						list.Add(new object[] {"BIZ_NUM","사업자번호",100});
						list.Add(new object[] {"BIZ_NAME","사업자명",150});
						break;
					case HelpID.P_CA_EXCHANGE_SUB:		//***코드도움창
					case HelpID.P_CA_EXCHANGE_SUB1:		//***코드도움창
						/*
						 * 사용여부(USE_YN) , 코드(CD_SYSDEF) , 코드명(NM_SYSDEF) , 설명(CD_FLAG2) 
						 * 검색조건 : 사용여부, 검색
						 */
						list.Add(new object[] {"CD_SYSDEF","코드",40});
						list.Add(new object[] {"NM_SYSDEF","코드명",50});
						list.Add(new object[] {"CD_FLAG2","설명",170});
						list.Add(new object[] {"USE_YN","사용여부",0});
						break;
					case HelpID.P_CA_COMPANY_SUB:	//회사 도움창
					case HelpID.P_CA_COMPANY_SUB1:	//회사 도움창
						/*
						뎡샤코드(CD_COMPANY) , 회사명(NM_COMPANY) 
						*/
						list.Add(new object[] {"CD_COMPANY","회사코드",100});
						list.Add(new object[] {"NM_COMPANY","회사명",250});
						break;
					case HelpID.P_CA_ACGRP_SUB:		//계정과목분류코드도움창
					case HelpID.P_CA_ACGRP_SUB1:		//계정과목분류코드도움창
					/*
					그룹(CD_ACGRP) , 그룹구분(TP_GRPLV) , 그룹명(NM_ACGRP) 
                        
					넘기는 데이터 : 그룹(CD_ACGRP), 그룹명(NM_ACGRP), 그룹구분(TP_GRPLV)
					*/
						list.Add(new object[] {"CD_ACGRP","그룹",120});
						list.Add(new object[] {"TP_GRPLV","그룹구분",100});
						list.Add(new object[] {"NM_ACGRP","그룹명",200});
						break;

					case HelpID.P_CA_DIV_SUB:				//사업부분 도움창
					case HelpID.P_CA_DIV_SUB1:				//사업부분 도움창
        /*
        CD_DIV(사업부분코드), NM_DIV(사업부분명)
        검색조건 : 검색
        */
		   					list.Add(new object[] {"CD_DIV","사업부분 코드",100});
							list.Add(new object[] {"NM_DIV","사업부분 명",250});
						break;
				}
				InitGrid(list);
		
				switch(_HelpParam.HelpID)
				{
					case HelpID.P_CA_PC_SUB:	//운영법인도움창
					case HelpID.P_CA_PC_SUB1:	//운영법인도움창
					case HelpID.P_CA_PC_GROUP_SUB:	//법인그룹운영 도움창
					case HelpID.P_CA_PC_GROUP_SUB1:	//법인그룹운영 도움창
						_flex.Cols["CD_PC"].TextAlign = TextAlignEnum.CenterCenter;
						break;
					case HelpID.P_CA_FWC_BIZ_NO_SUB:	//사업자번호 도움창
					case HelpID.P_CA_FWC_PARTNER_SUB:	//거래처 도움창
						_flex.Cols["BIZ_NUM"].DataType = typeof(string);
						_flex.Cols["BIZ_NUM"].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols["BIZ_NUM"].EditMask = "###-##-#####";
						_flex.Cols["BIZ_NUM"].Format = _flex.Cols["BIZ_NUM"].EditMask;
						_flex.SetStringFormatCol("BIZ_NUM");
						_flex.SetNoMaskSaveCol("BIZ_NUM");
						break;
					case HelpID.P_CA_EXCHANGE_SUB:		//***코드도움창
					case HelpID.P_CA_EXCHANGE_SUB1:		//***코드도움창
						_flex.Cols["CD_SYSDEF"].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols["NM_SYSDEF"].TextAlign = TextAlignEnum.CenterCenter;
						_flex.Cols["USE_YN"].Width = 60;
						_flex.Cols["USE_YN"].TextAlign = TextAlignEnum.CenterCenter;
						break;
					case HelpID.P_CA_COMPANY_SUB:	//회사 도움창
					case HelpID.P_CA_COMPANY_SUB1:	//회사 도움창
						_flex.Cols["CD_COMPANY"].TextAlign = TextAlignEnum.CenterCenter;
						break;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// BaseControl data setup
		/// 달라지는 도움창의 Control Data Setting
		/// </summary>
		private void SetBaseControl()
		{
			switch(_HelpParam.HelpID)
			{
				case HelpID.P_CA_ACCTCODE_SUB:			//계정과목코드도움창
				case HelpID.P_CA_ACCTCODE_SUB1:			//계정과목코드도움창
					((LabelComboBox)GetControl("계정구분")).SelectedValue = _HelpParam.P32_TP_ACLEVEL;
					break;
			}
		}

		#region Property
		/// <summary>
		/// 리턴할 값을 DataRow로 받는 속성(get Only)
		/// </summary>
		public DataRow[] ReturnValue
		{
			get {return _Return;}
		}
		#endregion
	}
}
