/*
 * Builds a code-lookup popup whose filter controls, grid columns, column formats and default
 * filter values all depend on the HelpID carried in the HelpParam given to the constructor. The
 * constructor runs designer setup, then InitializeBaseControl to add labelled filter rows, then
 * InitGrid to define and format the columns, and hooks Paint last. Load hands the window to
 * Global.MainFrame and shows it. The first Paint runs OnPaint once: it fills filter defaults
 * through SetBaseControl, runs Search unless a required search key is blank, and enables the
 * button box. Controls are looked up later by their label text, so the labels used in
 * InitializeBaseControl must match those in SetBaseControl and OnPaint.
 */
namespace Melralia.Common.Forms.Help.Forms
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;

	using C1.Win.C1FlexGrid;

	using Melralia.Common.Forms.Help;
	using Melralia.Common.Forms.Help.Controls;
	using Melralia.BravoVex.Erpu.Security;
	using Melralia.Common.BpControls;

	/// <summary>
	/// Summary description for HelpAccount.
	/// </summary>
	//////////////////////////////////////////////////////////////////////////////////////////////////////////
	//////////////////             주의 : 반드시 원본과 동일하게 수정할 것                ////////
	//////////////////////////////////////////////////////////////////////////////////////////////////////////
	public class HelpAccount : HelpBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The parameter goes to HelpBase, and every later step reads the request back through
		/// _HelpParam, mainly its HelpID and its P-numbered values.
		/// </summary>
		public HelpAccount(HelpParam param)
			: base(param)
		{
			// The order matters: InitializeComponent prepares the inherited grid and button box
			// and hooks Load, InitializeBaseControl creates the filter rows, and InitGrid then
			// defines the columns. Paint is hooked last, so OnPaint can only run once all of these
			// exist.
			try
			{
				InitializeComponent();
				this.InitializeBaseControl();
				this.InitGrid();

				this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			}
			catch (Exception ex)
			{
				// Any setup failure is rethrown as a new Exception with a fixed two-line user
				// message, and the caught exception is kept as InnerException so the real cause is
				// not lost.
				System.Text.StringBuilder message = new System.Text.StringBuilder();
				message.AppendLine("도움창 생성중 오류가 발생했습니다.");
				message.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(message.ToString(), ex);
			}
		}

		/// <summary>
		/// Hooked to Load in InitializeComponent. The window is passed to
		/// Global.MainFrame.SetUserControl and shown. DoEvents then lets pending window messages,
		/// such as the first paint that triggers OnPaint, be processed before the handler returns.
		/// </summary>
		private void HelpAccount_Load(object sender, System.EventArgs e)
		{
			try
			{
				Global.MainFrame.SetUserControl(this);
				this.Show();
				System.Windows.Forms.Application.DoEvents();
			}
			catch (Exception ex)
			{
				// Same wrapping as in the constructor: fixed user message, original exception as
				// InnerException.
				System.Text.StringBuilder message = new System.Text.StringBuilder();
				message.AppendLine("도움창 생성중 오류가 발생했습니다.");
				message.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(message.ToString(), ex);
			}

		}

		/// <summary>
		/// Runs deferred setup once, on the first paint, when the filter controls and grid built in
		/// the constructor already exist.
		/// </summary>
		private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// The handler removes itself first, so later repaints do not reset the user's
				// filter values or search again. Removal works with a new delegate instance
				// because delegates compare equal by target and method.
				this.Paint -= new System.Windows.Forms.PaintEventHandler(this.OnPaint);

				// SetComboBox runs before SetBaseControl, so the selected values that
				// SetBaseControl assigns to combo boxes are set after that call has finished.
				this.SetComboBox();
				this.SetBaseControl();

				// Searching is skipped only when the request demands a search key and the 검색 text,
				// after trimming, is empty. A value of three spaces counts as empty, for example.
				// In that case the empty branch leaves the grid unsearched.
				if (this._HelpParam.IsRequireSearchKey && base.GetTextName("검색").ToString().Trim().Equals(""))
				{
				}
				else
				{
					this.Search();
				}
				// The button box is enabled whether or not the search ran.
				this._ButtonBox.Enabled = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Adds labelled filter rows for the current HelpID. The single form of AddControl takes a
		/// type, a label and a key. The array forms put several controls into one call, and some
		/// also pass a bool per control. Keys such as "S;MA_B000057" or "CD_DEPT" are passed
		/// through unchanged. An unlisted HelpID adds no rows.
		/// </summary>
		private void InitializeBaseControl()
		{
			switch (this._HelpParam.HelpID)
			{
				// Every ID in this group gets only the 검색 text box keyed "Search".
				case HelpID.P_FI_ACCTCODE_BUNIT_SUB:	// 계정별 회계단위 설정
				case HelpID.P_FI_ACCTCODE_BAN_SUB:	// 은행계정 검수
				case HelpID.P_FI_ASSET_SUB:	// 자산코드설정 - 소분류
				case HelpID.P_FI_CFLOW_SUB:	// 현금흐름코드
				case HelpID.P_FI_DPWORK_SUB:	// 상각업종
				case HelpID.P_FI_EPNOTE_SUB:	// 지출코드
				case HelpID.P_FI_LOAN_SUB:	// 차입금관리코드
				case HelpID.P_FI_MNG_SUB:	// 관리항목
				case HelpID.P_FI_MNG_SUB_ATYPE:	// 관리항목(계정분류관리에서 N/A)
				case HelpID.P_FI_STNOTE_SUB:	// 자주사용적요
				case HelpID.P_FI_STOCK_SUB:	// 유가증권 거래처코드
				case HelpID.P_FI_TPASSET_SUB:	// 자산유형코드 - 대분류
				case HelpID.P_FI_TPASSET_SUB1:	// 자산유형코드 - 대분류(검수)
				case HelpID.P_FI_TAXACCTCODE_SUB:	// 계정코드(세무조정계산서)
				case HelpID.P_FI_BIZPLAN_SUB:	// 사업계획
				case HelpID.P_FI_BIZPLAN_SUB1:	// 사업계획(검수)
				case HelpID.P_FI_MNGLOCA_SUB:	// 관리위치등록
				case HelpID.P_FI_MNGLOCA_SUB1:	// 관리위치등록
				case HelpID.P_FI_CLOSERPT_SUB:	// 결산부속명세서
				case HelpID.P_FI_BANK_SENDACCT_SUB:	// 계정코드(이체 승인파일생성 계정코드)
				case HelpID.P_FI_BANK_SENDACCT_SUB1:	// 계정코드(이체 승인파일생성 계정코드)
				case HelpID.P_FI_DW_COMPANY_SUB:	// 회사코드
				case HelpID.P_FI_LGBGT_SUB:	// 자금계획 비목코드
				case HelpID.P_FI_LGBGT_SUB1:	// 자금계획 비목코드
				case HelpID.P_FI_LOANS_SUB:	// 차입
				case HelpID.P_FI_ALLOCAUNIT_SUB: // 배부단위등록
				case HelpID.P_FI_ALLOCAUNIT_SUB1: // 배부단위등록
				case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:	// 비목코드집계2(II) - 예산계정
				case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT:	// 비목코드집계2(II) - 예산계정
				case HelpID.P_FI_BIZCODEJO2_SUB_BIZPLAN:	// 비목코드집계2(II) - 사업계획
				case HelpID.P_FI_BIZCODEJO2_SUB1_BIZPLAN:	// 비목코드집계2(II) - 사업계획
				case HelpID.P_FI_ACCTCODE_BAN_SUB1: // 계정코드(관리)
				case HelpID.P_FI_LEAD_SUB: // 대여금코드 설정
					// 검색 Label 만 있음.
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// Two combo boxes, 신용카드구분 and 사용여부, sit above the search box. SetBaseControl later
				// defaults 사용여부 to "Y".
				case HelpID.P_FI_CARD_SUB:	// 신용카드
				case HelpID.P_FI_CARD_SUB1:	// 신용카드
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox},
						new string[]{"신용카드구분", "사용여부"},
						new string[] { "S;FI_B000016", "S;MA_B000057" });
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// A single 사용여부 combo box, which SetBaseControl defaults to "Y".
				case HelpID.P_FI_FUND_SUB:	// 자금과목
				case HelpID.P_FI_MNGD_SUB:	// 관리내역
				case HelpID.P_FI_MNGD_SUB1:	// 관리내역
					this.AddControl(ControlBoxType.LabelComboBox, "사용여부", "S;MA_B000057");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// Three paired rows give six filters. 부서 and 지급은행 are code boxes that
				// SetBaseControl points at department and bank lookups, and it also fills their
				// combo and date defaults.
				case HelpID.P_FI_BILLDEBT_SUB:	// 지급어음관리
				case HelpID.P_FI_BILLDEBT_SUB1:	// 지급어음관리 배서
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelComboBox},
						new string[]{"부서", "지급어음상태"},
						new string[] { "CD_DEPT", "S;FI_F000007" });
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelComboBox},
						new string[]{"지급은행", "어음종류"},
						new string[] { "CD_PAYBANK", "S;FI_F000004" });
					// This row also passes a bool array, {true, false}: one value per control, in
					// the same order as the types.
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelComboBox, ControlBoxType.LabelDateBox},
						new string[]{"어음조회구분", "발행일자"},
						new string[] { "S;FI_F000008", "DT_ISSUE" },
						new bool[]{true, false});
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// All four filters are created in one call, with the bool array {true, true,
				// false, true} matched by position to the four controls.
				case HelpID.P_FI_BILLREC_SUB:	// 받을어음관리 배서
				case HelpID.P_FI_BILLREC_SUB1:	// 받을어음관리 배서
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelComboBox, ControlBoxType.LabelDateBox,  ControlBoxType.LabelComboBox},
						new string[]{"회계단위", "받을어음조회구분", "만기일자", "받을어음상태"},
						new string[] { "CD_PC", "S;FI_F000015", "DT_DUE", "S;FI_F000006" },
						new bool[]{true, true, false, true});
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// The 종료년월 month box is created for all four IDs, but SetBaseControl only
				// pre-fills it for P_FI_BGCODE_SUB and P_FI_BGCODE_SUB1.
				case HelpID.P_FI_BGCODE_SUB:	// 예산단위
				case HelpID.P_FI_BGCODE_DEPT_SUB:	// 예산단위
				case HelpID.P_FI_BGCODE_SUB1:	// 예산단위 - 검수
				case HelpID.P_FI_BGCODE_DEPT_SUB1:	// 예산단위 - 검수
					this.AddControl(ControlBoxType.LabelSingleDateMonthBox, "종료년월", "YM_END2");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// A 공장 code-name box keyed "PLANT" sits above the search box.
				case HelpID.P_FI_SBUSINESS_SUB:	// 사업장
					this.AddControl(ControlBoxType.LabelCodeNameBox, "공장", "PLANT");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// The 계정레벨 radio and the 계정From/계정To range are created here. SetBaseControl binds
				// both range boxes to account-code lookups, and it sets a level default only for
				// the two ACCTCODE IDs.
				case HelpID.P_FI_ACCTCODE_SUB:	// 계정코드
				case HelpID.P_FI_ACCTCODE_SUB1:	// 계정코드
				case HelpID.P_FI_BANK_FUND_SUB:	// 계정코드(은행)
				case HelpID.P_FI_BANK_FUND_SUB1:	// 계정코드(은행)
					this.AddControl(ControlBoxType.LabelRadioButton, "계정레벨", "TP_ACLEVEL");
					// Both ends of the range are LabelBpCodeTextBox, which the as-casts in
					// SetBaseControl rely on.
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelBpCodeTextBox, ControlBoxType.LabelBpCodeTextBox},
						new string[]{"계정From", "계정To"},
						new string[] { "CD_ACCT_FROM", "CD_ACCT_TO" });
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// A single 예산코드 radio group sits above the search box.
				case HelpID.P_FI_BIZPLAN2_SUB:	// 사업계획 코드도움 팝업
				case HelpID.P_FI_BIZPLAN2_SUB1:	// 사업계획 코드도움 팝업 2
					this.AddControl(ControlBoxType.LabelRadioButton, "예산코드", "CD_BUDGET");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// A single 계정구분 radio group sits above the search box.
				case HelpID.P_FI_ACCTCODE_NB_SUB:	// 계정코드(입력체크)
					this.AddControl(ControlBoxType.LabelRadioButton, "계정구분", "CD_ACTYPE");
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// A 예적금조회구분 radio and a 사용여부 combo come first. SetBaseControl defaults the combo
				// from P61_CODE1, or to "Y".
				case HelpID.P_FI_DEPOSIT_SUB:	// 예적금
				case HelpID.P_FI_DEPOSIT_SUB1:	// 예적금
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelRadioButton, ControlBoxType.LabelComboBox},
						new string[]{"예적금조회구분", "사용여부"},
						new string[] { "TP_RETRIEVE", "S;MA_B000057" });
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// Two combo boxes come first. SetBaseControl sets 거래처상태구분 to "1".
				case HelpID.P_FI_PARTNO_SUB:	// 거래처
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox},
						new string[]{"거래처상태구분", "휴폐업구분"},
						new string[] { "S;FI_B000022", "S;MA_B000073" });	// 휴폐업구분
					this.AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
				// There is no separate search call here. 검색 shares one row with the 예산연도 single
				// date box, which SetBaseControl turns into a four-digit year field.
				case HelpID.P_FI_BGACCT_SUB:	// 예산계정
				case HelpID.P_FI_BGACCT_SUB1:	// 예산계정
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelTextBox, ControlBoxType.LabelSingleDateBox},
						new string[]{"검색", "예산연도"},
						new string[] { "Search", "YY_BUDGET" });
					break;
				// Two radio groups, 결의구분 and 연결계정, sit above the shared search and 예산연도 row.
				case HelpID.P_FI_BGACCT_NB_SUB:	// 예산계정(결의입력체크)
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelRadioButton, ControlBoxType.LabelRadioButton},
						new string[]{"결의구분", "연결계정"},
						new string[]{"TP_EPNOTE", "TP_RACCT"});
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelTextBox, ControlBoxType.LabelSingleDateBox},
						new string[]{"검색", "예산연도"},
						new string[] { "Search", "YY_BUDGET" });
					break;
				// A 조회구분 radio sits above the shared search and 예산연도 row.
				case HelpID.P_FI_BGACCT_NB2_SUB:	// 예산계정(통합계산서입력체크)
					this.AddControl(ControlBoxType.LabelRadioButton, "조회구분", "TP_EPNOTE2");
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelTextBox, ControlBoxType.LabelSingleDateBox},
						new string[]{"검색", "예산연도"},
						new string[] { "Search", "YY_BUDGET" });
					break;
				// Two combo boxes, 양식구분 and 양식명, sit above the search box.
				case HelpID.P_FI_ACGRP_SUB:			// 그룹
				case HelpID.P_FI_ACGRP_SUB1:		// 그룹(검수)
					this.AddControl(new ControlBoxType[]{ControlBoxType.LabelComboBox, ControlBoxType.LabelComboBox},
						new string[]{"양식구분", "양식명"},
						new string[] { "S;FI_B000023", "S;FI_FSFORM" });
					AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
					break;
			}

			// This runs after the switch for every HelpID, listed or not, so it sees whatever
			// controls were just added.
			base.SetButtonDictionary();
		}

		/// <summary>
		/// Builds the column list for the current HelpID, hands it to the base grid setup, and then
		/// applies display formats to a few HelpIDs' columns.
		/// </summary>
		private void InitGrid()
		{
			try
			{
				// Each entry is an object[] of {field name, caption, width in pixels}, and list
				// order becomes column order.
				ArrayList rtnList = new ArrayList();

				// In multi-select mode an "S" column 20 pixels wide is placed first, which shifts
				// every later column one position to the right.
				if (this._HelpParam.MultiHelp)
				{
					rtnList.Add(new object[] { "S", "S", 20 });
				}

				// An unlisted HelpID contributes no data columns, so the list holds at most the
				// "S" column.
				switch (this._HelpParam.HelpID)
				{
					// Same four fields as the general account-code group below, but with different
					// captions for the last two.
					case HelpID.P_FI_ACCTCODE_NB_SUB:	// 계정코드(입력체크)
						rtnList.Add(new object[] { "CD_ACCT", "계정코드", 120 });
						rtnList.Add(new object[] { "NM_ACCT", "계정명", 150 });
						rtnList.Add(new object[] { "NM_ACITEM", "과목명", 150 });
						rtnList.Add(new object[] { "NM_ACHTEM", "항목명", 150 });
						break;
					// These IDs share four columns. The last two show NM_ fields under 코드
					// captions.
					case HelpID.P_FI_ACCTCODE_SUB:	// 계정코드
					case HelpID.P_FI_ACCTCODE_SUB1:	// 계정코드
					case HelpID.P_FI_BANK_FUND_SUB:	// 계정코드(은행)
					case HelpID.P_FI_BANK_FUND_SUB1:	// 계정코드(은행)
						rtnList.Add(new object[] { "CD_ACCT", "계정코드", 120});
						rtnList.Add(new object[] { "NM_ACCT", "계정명", 150});
						rtnList.Add(new object[] { "NM_ACITEM", "과목코드", 150});
						rtnList.Add(new object[] { "NM_ACHTEM", "항목코드", 150});
						break;
					case HelpID.P_FI_ACCTCODE_BUNIT_SUB:	// 계정별 회계단위 설정
						rtnList.Add(new object[] { "CD_ACCT", "계정코드", 120});
						rtnList.Add(new object[] { "NM_ACCT", "계정명", 200});
						break;
					case HelpID.P_FI_ACCTCODE_BAN_SUB:	// 은행계정 검수
					case HelpID.P_FI_ACCTCODE_BAN_SUB1:	// 은행계정
						rtnList.Add(new object[] { "CD_ACCT", "계정코드", 120});
						rtnList.Add(new object[] { "NM_ACCT", "계정명", 200});
						break;
					case HelpID.P_FI_ASSET_SUB:	// 자산코드설정 - 소분류
						rtnList.Add(new object[] { "CD_ASSET", "자산코드", 120});
						rtnList.Add(new object[] { "NM_ASSET", "자산명", 200});
						break;
					// All four budget-account IDs share six columns: code, name, three
					// hierarchy-level names, and the linked account code.
					case HelpID.P_FI_BGACCT_SUB:	// 예산계정
					case HelpID.P_FI_BGACCT_SUB1:	// 예산계정
					case HelpID.P_FI_BGACCT_NB_SUB:	// 예산계정(결의입력체크)
					case HelpID.P_FI_BGACCT_NB2_SUB: // 예산계정(통합계산서입력체크)
						rtnList.Add(new object[] { "CD_BGACCT", "예산계정코드", 100});
						rtnList.Add(new object[] { "NM_BGACCT", "예산계정명", 160});
						rtnList.Add(new object[] { "NM_LEVEL", "상위", 160});
						rtnList.Add(new object[] { "NM_LEVEL2", "차상위", 160});
						rtnList.Add(new object[] { "NM_LEVEL3", "최상위", 160});
						rtnList.Add(new object[] { "CD_ACCT", "계정코드", 100});
						break;
					case HelpID.P_FI_BGCODE_DEPT_SUB: 	// 예산단위
					case HelpID.P_FI_BGCODE_DEPT_SUB1:	// 예산단위부서등록
						rtnList.Add(new object[] { "CD_BUDGET", "예산단위코드", 120});
						rtnList.Add(new object[] { "NM_BUDGET", "예산단위명", 200});
						break;
					case HelpID.P_FI_BGCODE_SUB:		// 예산단위
						rtnList.Add(new object[] { "CD_BUDGET", "예산단위코드", 120});
						rtnList.Add(new object[] { "NM_BUDGET", "예산단위명", 200});
						break;
					case HelpID.P_FI_BGCODE_SUB1:		// 예산단위
						rtnList.Add(new object[] { "CD_BUDGET", "예산단위코드", 120});
						rtnList.Add(new object[] { "NM_BUDGET", "예산단위명", 200});
						break;
					case HelpID.P_FI_BILLDEBT_SUB:	// 지급어음관리
					case HelpID.P_FI_BILLDEBT_SUB1:	// 지급어음관리 배서
						rtnList.Add(new object[] { "NO_BILLDEBT", "어음번호", 120});
						rtnList.Add(new object[] { "ST_BILLDEBT", "어음정리상태", 100});
						rtnList.Add(new object[] { "LN_PARTNER", "거래처명", 200});
						rtnList.Add(new object[] { "LN_PAYBANK", "지급은행명", 200});
						rtnList.Add(new object[] { "DT_ISSUE", "발행일자", 120});
						rtnList.Add(new object[] { "DT_DUE", "만기일자", 120});
						break;
					// AM_BILLREC is given an amount format after base.InitGrid.
					case HelpID.P_FI_BILLREC_SUB:	// 받을어음조회
					case HelpID.P_FI_BILLREC_SUB1:	// 받을어음조회 - 배서
						rtnList.Add(new object[] { "NO_BILLREC", "어음번호", 120});
						rtnList.Add(new object[] { "LN_PARTNER", "거래처명", 160});
						rtnList.Add(new object[] { "DT_ISSUE", "발행일자", 120});
						rtnList.Add(new object[] { "DT_DUE", "만기일자", 120});
						rtnList.Add(new object[] { "AM_BILLREC", "금액", 120});
						rtnList.Add(new object[] { "NM_BILL", "어음종류", 120});
						rtnList.Add(new object[] { "NM_BILLREC", "상태", 120});
						break;
					case HelpID.P_FI_CARD_SUB:	// 신용카드
					case HelpID.P_FI_CARD_SUB1:	// 신용카드
						rtnList.Add(new object[] { "NM_ST_CARD", "신용카드구분", 100});
						rtnList.Add(new object[] { "NO_CARD", "신용카드번호", 140});
						rtnList.Add(new object[] { "NM_CARD", "카드사명", 180});
						rtnList.Add(new object[] { "NM_OWNER", "소유자", 180});
						break;
					case HelpID.P_FI_CFLOW_SUB:	// 현금흐름코드
						rtnList.Add(new object[] { "CD_CFLOW", "현금흐름코드", 120});
						rtnList.Add(new object[] { "NM_CFLOW", "항목명", 200});
						break;
					case HelpID.P_FI_DEPOSIT_SUB:	// 예적금
					case HelpID.P_FI_DEPOSIT_SUB1:	// 예적금
						rtnList.Add(new object[] { "CD_DEPOSIT", "예적금코드", 120});
						rtnList.Add(new object[] { "NO_DEPOSIT", "계좌번호", 180});
						rtnList.Add(new object[] { "NM_DEPOSIT", "예적금명", 180});
						rtnList.Add(new object[] { "NM_BANK", "은행", 180});
						break;
					case HelpID.P_FI_DPWORK_SUB:	// 상각업종
						rtnList.Add(new object[] { "CD_DPWORK", "상각업종코드", 120});
						rtnList.Add(new object[] { "NM_DPWORK", "상각업종명", 200});
						rtnList.Add(new object[] { "DY_YEAR", "내용년수", 100});
						break;
					case HelpID.P_FI_EPNOTE_SUB:	// 지출코드
						rtnList.Add(new object[] { "CD_EPNOTE", "지출코드", 120});
						rtnList.Add(new object[] { "NM_EPNOTE", "지출내역", 160});
						rtnList.Add(new object[] { "CD_ACCT", "계정코드", 120});
						rtnList.Add(new object[] { "NM_ACCT", "계정명", 160});
						break;
					case HelpID.P_FI_FUND_SUB:	// 자금과목
						rtnList.Add(new object[] { "CD_FUND", "자금코드", 120});
						rtnList.Add(new object[] { "NM_FUND", "자금과목명", 200});
						break;
					case HelpID.P_FI_LOAN_SUB:	// 차입금관리코드
						rtnList.Add(new object[] { "NO_LOAN", "차입금관리번호", 120});
						rtnList.Add(new object[] { "NM_LOAN", "차입금명", 200});
						rtnList.Add(new object[] { "NO_DEPOSIT", "계좌번호", 180});
						rtnList.Add(new object[] { "NM_DEPOSIT", "예적금명", 180});
						break;
					case HelpID.P_FI_LOANS_SUB:	// 차입
						rtnList.Add(new object[] { "NO_LOAN", "차입번호", 120});
						rtnList.Add(new object[] { "NM_LOAN", "차입금명", 200});
						break;
					case HelpID.P_FI_MNG_SUB:	// 관리항목
					case HelpID.P_FI_MNG_SUB_ATYPE:	// 관리항목 - 계정분류
						rtnList.Add(new object[] { "CD_MNG", "관리항목코드", 120});
						rtnList.Add(new object[] { "NM_MNG", "관리항목명", 200});
						break;
					case HelpID.P_FI_MNGD_SUB:	// 관리내역 - 자금과목
					case HelpID.P_FI_MNGD_SUB1:	// 관리내역 - 자금과목
						rtnList.Add(new object[] { "CD_MNGD", "관리내역", 100});
						rtnList.Add(new object[] { "NM_MNGD", "관리내역명", 150});
						rtnList.Add(new object[] { "YN_USE", "사용여부", 80});
						rtnList.Add(new object[] { "MNGD_ETC", "비고", 200});
						break;
					case HelpID.P_FI_ALLOCAUNIT_SUB:	// 배부단위
					case HelpID.P_FI_ALLOCAUNIT_SUB1:	// 배부단위
						rtnList.Add(new object[] { "CD_ALLOCAUNIT", "배부단위", 120});
						rtnList.Add(new object[] { "NM_ALLOCAUNIT", "배부단위명", 200});
						break;
					// This list has thirteen columns. NO_COMPANY, NO_RES and DT_STANDARD are
					// formatted after base.InitGrid.
					case HelpID.P_FI_PARTNO_SUB:	// 거래처
						rtnList.Add(new object[] { "CD_PARTNER", "거래처코드", 100});
						rtnList.Add(new object[] { "NM_PARTNER", "거래처명", 160});
						rtnList.Add(new object[] { "NO_COMPANY", "사업자번호", 100});
						rtnList.Add(new object[] { "NO_RES", "주민등록번호", 100});
						rtnList.Add(new object[] { "NM_MASTER", "대표자명", 80});
						rtnList.Add(new object[] { "DT_STANDARD", "적용기준일", 100});
						rtnList.Add(new object[] { "TP_JOB", "업태", 90});
						rtnList.Add(new object[] { "CLS_JOB", "업종", 90});
						rtnList.Add(new object[] { "ADS_HD", "주소", 100});
						rtnList.Add(new object[] { "NM_CON", "휴폐업구분", 80});
						rtnList.Add(new object[] { "NM_JEONJA", "전자세금계산서발행여부", 150});
						rtnList.Add(new object[] { "NM_BIZTAX", "사업자단위과세여부", 120});
						rtnList.Add(new object[] { "NO_BIZTAX", "종사업장번호", 100});
						break;
					case HelpID.P_FI_STNOTE_SUB:	// 적요
						rtnList.Add(new object[] { "CD_NOTE", "적요코드", 120});
						rtnList.Add(new object[] { "NM_NOTE", "적요", 200});
						break;
					case HelpID.P_FI_STOCK_SUB:	// 유가증권
						rtnList.Add(new object[] { "NO_STOCK", "유가증권코드", 150});
						rtnList.Add(new object[] { "NM_STOCK", "유가증권명", 200});
						rtnList.Add(new object[] { "NM_SYSDEF",  "유가증권유형",  200});
						break;
					case HelpID.P_FI_TPASSET_SUB:	// 자산유형코드 - 대분류
					case HelpID.P_FI_TPASSET_SUB1:	// 자산유형코드 - 대분류(검수)
						rtnList.Add(new object[] { "TP_ASSET", "자산유형코드", 120});
						rtnList.Add(new object[] { "NM_UASSET", "자산유형명", 200});
						break;
					case HelpID.P_FI_TAXACCTCODE_SUB:	// 계정코드(세무조정계산서)
						rtnList.Add(new object[] { "ACCT_CODE", "계정코드", 120});
						rtnList.Add(new object[] { "PLUS_ACCT_NAME", "계정명", 200});

						break;
					case HelpID.P_FI_BIZPLAN_SUB:	// 사업계획
					case HelpID.P_FI_BIZPLAN_SUB1:	// 사업계획(검수)
					case HelpID.P_FI_BIZPLAN2_SUB:	// 사업계획 코드도움 팝업
					case HelpID.P_FI_BIZPLAN2_SUB1:	// 사업계획 코드도움 팝업 2
						rtnList.Add(new object[] { "CD_BIZPLAN", "사업계획코드", 120});
						rtnList.Add(new object[] { "NM_BIZPLAN", "사업계획명", 200});
						rtnList.Add(new object[] { "NM_BIZ_LEVEL", "상위", 160});
						rtnList.Add(new object[] { "NM_BIZ_LEVEL2", "차상위", 160});
						rtnList.Add(new object[] { "NM_BIZ_LEVEL3", "최상위", 160});
						break;
					case HelpID.P_FI_MNGLOCA_SUB:	// 관리위치등록
					case HelpID.P_FI_MNGLOCA_SUB1:	// 관리위치등록
						rtnList.Add(new object[] { "CD_MNGLOCA", "관리위치", 120 });
						rtnList.Add(new object[] { "NM_MNGLOCA", "관리위치명", 200 });
						break;
					case HelpID.P_FI_CLOSERPT_SUB:	// 결산부속명세서
						rtnList.Add(new object[] { "CD_CLOSERPT", "결산부속명세코드", 120 });
						rtnList.Add(new object[] { "NM_CLOSERPT", "결산부속명세명", 200 });
						break;
					case HelpID.P_FI_BANK_SENDACCT_SUB:	// 계정코드(이체 승인파일생성 계정코드)
					case HelpID.P_FI_BANK_SENDACCT_SUB1:	// 계정코드(이체 승인파일생성 계정코드)
						rtnList.Add(new object[] { "CD_ACCT", "계정", 120 });
						rtnList.Add(new object[] { "NM_ACCT", "계정명", 200 });
						break;
					case HelpID.P_FI_ACGRP_SUB:		// 그룹
					case HelpID.P_FI_ACGRP_SUB1:		// 그룹
						rtnList.Add(new object[] { "CD_ACGRP", "그룹", 120 });
						rtnList.Add(new object[] { "TP_GRPLV", "그룹구분", 100 });
						rtnList.Add(new object[] { "NM_ACGRP", "그룹명", 200 });
						break;
					case HelpID.P_FI_DW_COMPANY_SUB:	// 회사코드
						rtnList.Add(new object[] { "CD_COMPANY", "회사", 120 });
						rtnList.Add(new object[] { "NM_COMPANY", "회사명", 200 });
						break;
					case HelpID.P_FI_LGBGT_SUB:	// 자금계획 비목코드
					case HelpID.P_FI_LGBGT_SUB1:	// 자금계획 비목코드
						rtnList.Add(new object[] { "CD_BGT", "비목코드", 60 });
						rtnList.Add(new object[] { "NM_BGT", "비목명", 100 });
						rtnList.Add(new object[] { "CD_BIMOK", "비목사업코드", 60 });
						rtnList.Add(new object[] { "NM_BIMOK", "비목사업명", 100 });
						break;
					case HelpID.P_FI_SBUSINESS_SUB:	// 사업장
						rtnList.Add(new object[] { "BUSINESS_CD", "코드", 80 });
						rtnList.Add(new object[] { "BUSINESS_NM4", "업태", 100 });
						rtnList.Add(new object[] { "BUSINESS_NM1", "종목1", 150 });
						rtnList.Add(new object[] { "BUSINESS_NM2", "종목2", 150 });
						rtnList.Add(new object[] { "BUSINESS_NM3", "종목3", 150 });
						break;
					case HelpID.P_FI_BIZCODEJO2_SUB_BGACCT:	// 비목코드집계2(II) - 예산계정
					case HelpID.P_FI_BIZCODEJO2_SUB1_BGACCT:	// 비목코드집계2(II) - 예산계정
						rtnList.Add(new object[] { "CD_BGACCT", "예산계정코드", 80 });
						rtnList.Add(new object[] { "NM_BGACCT", "예산계정명", 100 });
						rtnList.Add(new object[] { "NM_BGACCT1", "상위계정명", 150 });
						rtnList.Add(new object[] { "NM_BGACCT2", "차상위계정명", 150 });
						rtnList.Add(new object[] { "NM_BGACCT3", "차차상위계정명", 150 });
						break;
					case HelpID.P_FI_BIZCODEJO2_SUB_BIZPLAN:	// 비목코드집계2(II) - 사업계획
					case HelpID.P_FI_BIZCODEJO2_SUB1_BIZPLAN:	// 비목코드집계2(II) - 사업계획
						rtnList.Add(new object[] { "CD_BIZPLAN", "사업계획코드", 80 });
						rtnList.Add(new object[] { "NM_BIZPLAN", "사업계획명", 100 });
						rtnList.Add(new object[] { "NM_BIZPLAN1", "상위사업계획명", 150 });
						rtnList.Add(new object[] { "NM_BIZPLAN2", "차상위사업계획명", 150 });
						rtnList.Add(new object[] { "NM_BIZPLAN3", "차차상위사업계획명", 150 });
						break;
					case HelpID.P_FI_LEAD_SUB:	// 대여금코드 설정
						rtnList.Add(new object[] { "NO_LEAD", "대여금관리번호", 120 });
						rtnList.Add(new object[] { "NM_LEAD", "대여금명", 200 });
						rtnList.Add(new object[] { "NO_DEPOSIT", "계좌번호", 180 });
						rtnList.Add(new object[] { "NM_DEPOSIT", "예적금명", 180 });
						break;

				}

				// The base builds the grid from rtnList. Column formatting must follow this call
				// because it addresses columns that exist only after it.
				base.InitGrid(rtnList);

				// Only the partner and bill IDs need formats beyond what the base applies.
				switch (this._HelpParam.HelpID)
				{
					case HelpID.P_FI_PARTNO_SUB: // 거래처
						// These columns are addressed by position (3, 4, 5), unlike the name-based
						// calls beside them. Adding, removing or reordering entries above, or the
						// optional leading "S" column, changes which fields these indices hit.
						this._flex.Cols[3].DataType = typeof(System.String);
						this._flex.Cols[3].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						// The pattern groups digits 3-2-5.
						this._flex.Cols[3].Format = "###-##-#####";		// 사업자 등록 번호
						this._flex.SetStringFormatCol("NO_COMPANY");

						this._flex.Cols[4].DataType = typeof(System.String);
						this._flex.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						// The pattern groups digits 6-7.
						this._flex.Cols[4].Format = "######-#######";
						this._flex.SetStringFormatCol("NO_RES");
						this._flex.Cols[5].DataType = typeof(System.String);
						this._flex.Cols[5].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						// The edit mask is the main frame's MA day format in year-month-day order.
						// The next line reuses it as Format, so display and editing match.
						this._flex.Cols[5].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.MA, FormatTpType.DAY, FormatFgType.YEAR_MONTH_DAY);
						this._flex.Cols[5].Format = this._flex.Cols[5].EditMask;
						this._flex.SetStringFormatCol("DT_STANDARD");
						this._flex.SetNoMaskSaveCol("DT_STANDARD");
						break;
					// Both date columns are centred and given the main frame's year-month-day mask
					// through chained assignments.
					case HelpID.P_FI_BILLDEBT_SUB:	// 지급어음관리
					case HelpID.P_FI_BILLDEBT_SUB1:	// 지급어음관리 배서
						this._flex.Cols["ST_BILLDEBT"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						this._flex.Cols["DT_ISSUE"].TextAlign = this._flex.Cols["DT_DUE"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						this._flex.Cols["DT_ISSUE"].EditMask = this._flex.Cols["DT_DUE"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.MA, FormatTpType.DAY, FormatFgType.YEAR_MONTH_DAY);
						// Format is copied from DT_ISSUE's mask, which the line above set to the
						// same string as DT_DUE's, so both columns end up identical.
						this._flex.Cols["DT_ISSUE"].Format = this._flex.Cols["DT_DUE"].Format = this._flex.Cols["DT_ISSUE"].EditMask;
						this._flex.SetStringFormatCol("DT_ISSUE", "DT_DUE");
						this._flex.SetNoMaskSaveCol("DT_ISSUE");
						this._flex.SetNoMaskSaveCol("DT_DUE");
						break;
					// Same date setup as the payable bills above, plus an amount column.
					case HelpID.P_FI_BILLREC_SUB:	// 받을어음조회
					case HelpID.P_FI_BILLREC_SUB1:	// 받을어음조회 - 배서
						this._flex.Cols["DT_ISSUE"].TextAlign =this._flex.Cols["DT_DUE"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						this._flex.Cols["DT_ISSUE"].EditMask = this._flex.Cols["DT_DUE"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.MA, FormatTpType.DAY, FormatFgType.YEAR_MONTH_DAY);
						this._flex.Cols["DT_ISSUE"].Format = this._flex.Cols["DT_DUE"].Format = this._flex.Cols["DT_ISSUE"].EditMask;
						this._flex.SetStringFormatCol("DT_ISSUE", "DT_DUE");
						this._flex.SetNoMaskSaveCol("DT_ISSUE");
						this._flex.SetNoMaskSaveCol("DT_DUE");
						// The amount is right-aligned and uses the main frame's default AMT format
						// as both mask and display format.
						this._flex.Cols["AM_BILLREC"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						this._flex.Cols["AM_BILLREC"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.MA, FormatTpType.AMT, FormatFgType.DEFAULT);
						this._flex.Cols["AM_BILLREC"].Format = this._flex.Cols["AM_BILLREC"].EditMask;
						this._flex.SetStringFormatCol("AM_BILLREC");
						this._flex.SetNoMaskSaveCol("AM_BILLREC");
						break;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Sets the lookup targets and default values of the filter controls for the current
		/// HelpID. Controls are found with GetControl by the label text they were created with, so
		/// this must run after InitializeBaseControl. Each cast assumes the control type that
		/// InitializeBaseControl chose for that label. It is called once, from OnPaint.
		/// </summary>
		private void SetBaseControl()
		{
			switch (this._HelpParam.HelpID)
			{
				// For these two IDs, both range ends become account-code lookups in FastMode, and
				// the 계정레벨 radio gets a default value.
				case HelpID.P_FI_ACCTCODE_SUB:	// 계정코드
				case HelpID.P_FI_ACCTCODE_SUB1:	// 계정코드
						// 계정레벨 디폴트값은 4, 계정From 로 details 설정
					{
						// The as-cast yields null if 계정From is not a LabelBpCodeTextBox, so the
						// next line depends on InitializeBaseControl having created it as one.
						System.Windows.Forms.Control control = GetControl("계정From");
						LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
						bpControl.CodeTextBox.HelpID = HelpID.P_FI_ACCTCODE_SUB;
						bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
					}

					{
						System.Windows.Forms.Control control = GetControl("계정To");
						LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
						bpControl.CodeTextBox.HelpID = HelpID.P_FI_ACCTCODE_SUB;
						bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
					}

						// 계정레벨 is a LabelRadioButton, created for the same HelpIDs in
						// InitializeBaseControl.
						LabelRadioButton rdoLevel = (LabelRadioButton)GetControl("계정레벨");

						// P08_ID_USER selects the level, with "4" used when it is null or empty.
						// For example, null gives "4", while "3" stays "3".
						rdoLevel.CodeValue  = (_HelpParam.P08_ID_USER == null || _HelpParam.P08_ID_USER == "") ? "4" : _HelpParam.P08_ID_USER;

						break;
				// Same range binding as above, but no 계정레벨 default is set for the bank variants.
				case HelpID.P_FI_BANK_FUND_SUB:	// 계정코드(은행)
				case HelpID.P_FI_BANK_FUND_SUB1: // 계정코드(은행)
				{
					System.Windows.Forms.Control control = GetControl("계정From");
					LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
					bpControl.CodeTextBox.HelpID = HelpID.P_FI_ACCTCODE_SUB;
					bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
				}

				{
					System.Windows.Forms.Control control = GetControl("계정To");
					LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
					bpControl.CodeTextBox.HelpID = HelpID.P_FI_ACCTCODE_SUB;
					bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
				}
					break;

				// After the two code boxes are bound, 발행일자 takes its start and end from
				// P22_DATE_START and P23_DATE_END. 지급어음상태 is set to "" when
				// Global.MainFrame.ServerKey equals "SELTABEX", otherwise to "0". 어음종류 comes from
				// P41_CD_FIELD1, and 어음조회구분 from P63_CODE3.
				case HelpID.P_FI_BILLDEBT_SUB:	// 지급어음관리
				case HelpID.P_FI_BILLDEBT_SUB1:	// 지급어음관리 - 배서
					{
						//부서, 지급은행 BP Code 설정
						System.Windows.Forms.Control control = GetControl("부서");
						// 부서 is bound to the P_MA_DEPT_SUB lookup in FastMode.
						LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
						bpControl.CodeTextBox.HelpID = HelpID.P_MA_DEPT_SUB;
						bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
					}

					{
						// 지급은행 is bound to the P_MA_BANK_SUB lookup in FastMode.
						System.Windows.Forms.Control control = GetControl("지급은행");
						LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
						bpControl.CodeTextBox.HelpID = HelpID.P_MA_BANK_SUB;
						bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
					}

					// 발행일자 - _HelpParam.P22_DATE_START, _HelpParam.P23_DATE_END
					((LabelDateBox)GetControl("발행일자")).DateStartStr = _HelpParam.P22_DATE_START;
					((LabelDateBox)GetControl("발행일자")).DateEndStr = _HelpParam.P23_DATE_END;

					// 지급어음상태
					if(Global.MainFrame.ServerKey == "SELTABEX") ((LabelComboBox)GetControl("지급어음상태")).SelectedValue = "";
					else ((LabelComboBox)GetControl("지급어음상태")).SelectedValue = "0";

					// 어음종류
					((LabelComboBox)GetControl("어음종류")).SelectedValue = _HelpParam.P41_CD_FIELD1;

					// 어음조회구분
					((LabelComboBox)GetControl("어음조회구분")).SelectedValue = _HelpParam.P63_CODE3;
					break;
				// 회계단위 is bound to a lookup. The 만기일자 range and the inquiry type come from the
				// request when given, and the status combo is fixed to "1".
				case HelpID.P_FI_BILLREC_SUB:		// 받을어음 조회
				case HelpID.P_FI_BILLREC_SUB1:	// 받을어음 조회
					{
						//회계단위 BP Code 설정
						System.Windows.Forms.Control control = GetControl("회계단위");
						// 회계단위 is bound to the P_MA_PC_SUB lookup in FastMode.
						LabelBpCodeTextBox bpControl = control as LabelBpCodeTextBox;
						bpControl.CodeTextBox.HelpID = HelpID.P_MA_PC_SUB;
						bpControl.CodeTextBox.ResultMode = ResultMode.FastMode;
					}

					// Each date is copied only when it differs from string.Empty, so an empty
					// value leaves the box's own start or end date in place.
					if (this._HelpParam.P22_DATE_START != string.Empty) ((LabelDateBox)GetControl("만기일자")).DateStartStr = _HelpParam.P22_DATE_START;
					if (this._HelpParam.P23_DATE_END != string.Empty) ((LabelDateBox)GetControl("만기일자")).DateEndStr = _HelpParam.P23_DATE_END;

					// P63_CODE3 chooses the inquiry type, with "2" used when it is empty. 받을어음상태
					// is then set to "1" either way.
					if (this._HelpParam.P63_CODE3 != string.Empty)
						((LabelComboBox)GetControl("받을어음조회구분")).SelectedValue = _HelpParam.P63_CODE3;
					else
						((LabelComboBox)GetControl("받을어음조회구분")).SelectedValue = "2";

					((LabelComboBox)GetControl("받을어음상태")).SelectedValue = "1";
					break;
				// Every ID here created a 사용여부 combo in InitializeBaseControl, so the same label
				// lookup is valid for all five.
				case HelpID.P_FI_CARD_SUB:	// 신용카드
				case HelpID.P_FI_CARD_SUB1:
				case HelpID.P_FI_FUND_SUB:	// 자금과목
				case HelpID.P_FI_MNGD_SUB:	// 관리내역
				case HelpID.P_FI_MNGD_SUB1:
					//사용여부 Default Value - Y	
					((LabelComboBox)GetControl("사용여부")).SelectedValue = "Y";
					break;

				// For deposits the caller can choose the 사용여부 value.
				case HelpID.P_FI_DEPOSIT_SUB:	// 예적금
				case HelpID.P_FI_DEPOSIT_SUB1:
					// A null or empty P61_CODE1 gives "Y". Any other value is passed to the combo
					// as it is.
					if (string.IsNullOrEmpty(_HelpParam.P61_CODE1)) ((LabelComboBox)GetControl("사용여부")).SelectedValue = "Y";
					else ((LabelComboBox)GetControl("사용여부")).SelectedValue = _HelpParam.P61_CODE1;
					break;

				// 거래처상태구분 is created only for P_FI_PARTNO_SUB, so this is the only case that sets
				// it.
				case HelpID.P_FI_PARTNO_SUB:	// 거래처
					//거래처상태 - 사용
					((LabelComboBox)GetControl("거래처상태구분")).SelectedValue = "1";
					break;

				// Only these two IDs get a pre-filled month. The DEPT variants keep the box's own
				// value.
				case HelpID.P_FI_BGCODE_SUB:	// 예산단위
				case HelpID.P_FI_BGCODE_SUB1:
					{
						LabelSingleDateMonthBox monthBox = (LabelSingleDateMonthBox)GetControl("종료년월");
						// P23_DATE_END overwrites the month text only when it is non-empty.
						if (!string.IsNullOrEmpty(_HelpParam.P23_DATE_END))
						{
							monthBox.StartPicker.Text = _HelpParam.P23_DATE_END;
						}
					}
					break;
				// 예산연도 becomes a four-digit year spinner showing the current year. A non-empty
				// P41_CD_FIELD1 then replaces that year.
				case HelpID.P_FI_BGACCT_SUB:	// 예산계정
				case HelpID.P_FI_BGACCT_SUB1:
				case HelpID.P_FI_BGACCT_NB2_SUB:	// 예산계정(통합계산서입력체크)
					{
						LabelSingleDateBox dateBox = (LabelSingleDateBox)GetControl("예산연도");
						// The mask is four digits, the width is 60, and up-down buttons replace
						// the calendar drop-down.
						dateBox.StartPicker.Mask = "####";
						dateBox.StartPicker.Width = 60;
						// The custom format "####" writes a four-digit year as its four digits.
						dateBox.StartPicker.Text = System.DateTime.Now.Year.ToString("####");
						dateBox.StartPicker.ShowUpDown = true;
						// The caller's year is applied after the current-year text, so it takes
						// precedence.
						if (!string.IsNullOrEmpty(_HelpParam.P41_CD_FIELD1))
						{
							dateBox.StartPicker.Text = _HelpParam.P41_CD_FIELD1;
						}
					}
					break;
				// Same year field as above, but the caller cannot override the year here. Instead,
				// the 결의구분 radio gets a default.
				case HelpID.P_FI_BGACCT_NB_SUB:	// 예산계정(결의입력체크)
					{
						LabelSingleDateBox dateBox = (LabelSingleDateBox)GetControl("예산연도");
						dateBox.StartPicker.Mask = "####";
						dateBox.StartPicker.Width = 60;
						dateBox.StartPicker.Text = System.DateTime.Now.Year.ToString("####");
						dateBox.StartPicker.ShowUpDown = true;
					}
					{
						// 결의구분 is "2" when P63_CODE3 is null or empty, and "1" for any other
						// value, whatever that value is.
						LabelRadioButton rdo = (LabelRadioButton)GetControl("결의구분");

						// 결의구분 비용 2, 수익 1
						if (string.IsNullOrEmpty(_HelpParam.P63_CODE3)) rdo.CodeValue = "2";
						else rdo.CodeValue = "1";
					}
					break;
			}
		}
		#region IHelpWindow 멤버
		/// <summary>
		/// Read-only access to the inherited _Return rows. Nothing in this class assigns them.
		/// </summary>
		public DataRow[] ReturnValue
		{
			get
			{
				return this._Return;
			}
		}


		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, not during
			// finalisation.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base always gets its own Dispose call, whichever path was taken.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//////////////////////////////////////////////////////////////////////////////////////////////////////
		//////////////////             주의 : 반드시 원본과 동일하게 수정할 것                ////////
		//////////////////////////////////////////////////////////////////////////////////////////////////////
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
			// HelpAccount
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(394, 504);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._ButtonBox});
			this.Name = "HelpAccount";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HelpAccount_Load);
			((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
