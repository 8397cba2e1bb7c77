/*
 * Builds a pick-list window for personnel and payroll codes, in which the HelpID in the HelpParam
 * given to the constructor decides which search controls appear and which grid columns are built
 * and formatted. The constructor adds the search controls and the grid columns, then hooks a Paint
 * handler that runs once. On that first paint it fills the combo boxes, presets the
 * employment-status combo and runs the search, unless a search key is required and still empty.
 * The Load handler registers the window with the main frame and shows it. Callers read the chosen
 * rows back through ReturnValue.
 */
namespace Melralia.Common.Forms.Help.Forms
{
    #region USING

    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using Melralia.Common.Forms.Help.Controls;
    using System.Text;
    using Melralia.Common.Forms.Help;
    using Melralia.Windows.Print;
    using C1.Win.C1FlexGrid;

    #endregion
    /// <summary>
    /// Derives from HelpBase, which supplies the members used here but not declared: _HelpParam,
    /// _flex, _ButtonBox, _Return, AddControl, GetControl, GetTextName, Search, SetComboBox and the
    /// InitGrid(ArrayList) overload. Every HelpID-based choice in this class is a switch on
    /// this._HelpParam.HelpID. A HelpID with no case gets no search controls and no extra columns,
    /// but it still gets button captions and the grid call.
    /// </summary>
    class HelpHuman : HelpBase
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 생성자
        /// <summary>
        /// The parameter object goes to HelpBase first. The steps below read this._HelpParam.HelpID
        /// to pick controls and columns, so they run only after the base constructor has finished.
        /// </summary>
        public HelpHuman(HelpParam param)
            : base(param)
        {
            try
            {
                // The order is fixed: designer setup, then the search controls, then the grid
                // columns, and the Paint hook last. That way the first paint finds the controls
                // and the grid already in place.
                InitializeComponent();

                // 기본 Control 초기화
                InitializeBaseControl();

                // 그리드 필드 설정
                InitGrid();

                // Paint 이벤트를 연결시킨다.
                this.Paint += OnPaint;
            }
            catch (Exception ex)
            {
                // Any failure during construction is rethrown as a new Exception with a fixed
                // two-line Korean message telling the user to retry or contact the administrator.
                // The original exception is kept as InnerException, so the real cause is still
                // available to whoever catches it.
                StringBuilder enter = new StringBuilder();
                enter.AppendLine("도움창 생성중 오류가 발생했습니다.");
                enter.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(enter.ToString(), ex);
            }
        }
        #endregion

        #region HelpHuman_Load
        /// <summary>
        /// Wired to Load in InitializeComponent. The window is handed to
        /// Global.MainFrame.SetUserControl and then shown. Application.DoEvents then pumps the
        /// pending window messages, including paint, so OnPaint and its first search can run while
        /// this handler is still on the stack.
        /// </summary>
        void HelpHuman_Load(object sender, EventArgs e)
        {
            try
            {
                Global.MainFrame.SetUserControl(this);
                this.Show();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Same wrapping as in the constructor: one user-facing message, with the original
                // failure kept as InnerException.
                StringBuilder enter = new StringBuilder();
                enter.AppendLine("도움창 생성중 오류가 발생했습니다.");
                enter.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
                throw new Exception(enter.ToString(), ex);
            }
        }
        #endregion


        #region Event Handler

        #region OnPaint : Paint 이벤트 핸들러
        /// <summary>
        /// Does the deferred setup that needs a visible window. The handler unsubscribes itself
        /// before anything else, so it runs on the first paint only, even though Paint fires on
        /// every redraw. Because of that order, an exception here is not retried on later repaints.
        /// The search is skipped only when IsRequireSearchKey is true and the trimmed "검색" text is
        /// empty. For example, required with "  " skips it, required with "김" runs it, and not
        /// required always runs it. _ButtonBox is enabled only after that step, so if Search
        /// throws, the enable line is never reached.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // 도우미 창에 그리기 함수를 닫아준다.
                this.Paint -= OnPaint;

                // 콤보박스 셋팅
                SetComboBox();

                // 기본 컨트롤의 세팅
                SetBaseControl();

                // 검색조건키의 필요유무 검토
                if (!(this._HelpParam.IsRequireSearchKey && (GetTextName("검색").ToString().Trim().Equals(""))))
                {
                    // 데이터 조회
                    Search();
                }

                // 버튼박스를 Enabled 시킨다.
                this._ButtonBox.Enabled = true;
            }
            catch (Exception ex)
            {
                // Passes the failure on to the paint dispatch unchanged in type. Nothing is
                // wrapped here, unlike the constructor.
                throw ex;
            }
        }
        #endregion

        #endregion

        #region Private Function

        #region InitializeBaseControl : 컨트롤을 구성 및 캡션 설정
        /// <summary>
        /// Most HelpIDs get a single labelled text box keyed "검색" with the value "Search". OnPaint
        /// later reads that key through GetTextName, so the label text is part of the contract.
        /// </summary>
        private void InitializeBaseControl()
        {
            switch (this._HelpParam.HelpID)
            {
                case HelpID.P_HR_FAMILY_SUB:       //가족코드도움창 
                case HelpID.P_HR_HUEDUCODE_SUB:     //교육코드도움창 
                case HelpID.P_HR_HUMBASIC_SUB:      //고과코드도움창 
                case HelpID.P_HR_PCODE_SUB:         //지급공제코드
                case HelpID.P_HR_RCODE_SUB:         //지급공제코드다이얼로그
                case HelpID.P_HR_TBINTH_SUB:        //이자소득신고서 다이얼로그 
                case HelpID.P_HR_TBRESTH_SUB:       //기타소득신고 다이얼로그 
                case HelpID.P_HR_WCODE_SUB:         //근태코드도움창 
                case HelpID.P_HR_WTBIZ_SUB:         //사업소득자 도움창 
                case HelpID.P_HR_WTETC_SUB:         //기타소득자 도움창 
                case HelpID.P_HR_WTMCODE_SUB:       //시간코드도움창 
                case HelpID.P_HR_PCALCCODE_SUB:		//조건계산식 도움창 
                case HelpID.P_HR_HUEDUCODE_SUB1:		//교육코드 행추가 		   
                case HelpID.P_HR_HUANCODE_SUB:		//발령코드 도움창 
                case HelpID.P_HR_HUANCODE_SUB1:		//발령코드 행추가 		   
                case HelpID.P_HR_HUDCODE_SUB:		//징계 도움창 
                case HelpID.P_HR_HUDCODE_SUB1:		//징계 행추가 		   
                case HelpID.P_HR_HUPCODE_SUB:		//포상 도움창 
                case HelpID.P_HR_HUPCODE_SUB1:		//포상 행추가 		   
                case HelpID.P_HR_HUEDUCODE2_SUB:		//교육코드(G-ERP 사번별 교육관리)도움창 
                case HelpID.P_HR_HUEDUCODE2_SUB1:		//교육코드(G-ERP 사번별 교육관리)도움창 
                case HelpID.P_HR_PSACLASS_SUB:		//호봉,직급 도움창 
                case HelpID.P_HR_ICHART_SUB:		//건강보험 등급/보험료 도움창 
                case HelpID.P_HR_ICHSRT_SUB:		//국민연금 등급/보험료 도움창 
                case HelpID.P_HR_PCODE_SUB1:		//지급공제코드 행추가 
                case HelpID.P_HR_HUMQ_SUB:			//설문코드 
                case HelpID.P_HR_HUMVC_KIPI_SUB:	//KPI등록 
                case HelpID.P_HR_UST_SUB1:			//학력,전공,신분 도움창
                case HelpID.P_HR_HUVALU_SUB:		//평가점수 
                case HelpID.P_HR_PLENDCODE_SUB:		//융자코드 
                case HelpID.P_HR_WTETC_SUB1:		//기타소득자 도움창 
                case HelpID.P_HR_WBTP_DSEC_SUB:		//시간구분 도움창 
                case HelpID.P_HR_WBTP_DSEC_SUB1:		//시간구분 도움창  
                case HelpID.P_HR_HUDSE_SUB:		//채용차수 도움창 
                case HelpID.P_HR_HUDSE_SUB1:		//채용차수 도움창  
                case HelpID.P_HR_PLENDCODE_SUB1:		//융자코드 도움창  
                case HelpID.P_HR_WCODE_SUB1:			//근태도움창 
                case HelpID.P_HR_HLTAXCODE_SUB:		//행정동 도움창 
                case HelpID.P_HR_HLTAXCODE_SUB1:		//행정동 도움창  
                case HelpID.P_HR_WTBIZ_SUB1:			//사업소득자등록  
                    //텍스트박스만 1개를 사용한다.
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;

                // Employee lookups add an employment-status combo ahead of the search box, except
                // for three calling screens. SetBaseControl repeats this same three-way
                // P00_CHILD_MODE test and casts GetControl("재직구분") to LabelComboBox. If the two
                // tests ever differ, that cast would look up a control that was never added.
                case HelpID.P_HR_EMP_SUB:       //사원코드도움창
                case HelpID.P_HR_EMP_SUB1:      //사원 행추가 
                    // These are ordinal string comparisons. A null or differently cased
                    // P00_CHILD_MODE falls to the else branch and gets the combo.
                    if (this._HelpParam.P00_CHILD_MODE == "P_HR_RPAY"
                        || this._HelpParam.P00_CHILD_MODE == "P_HR_HUMSCORE"
                        || this._HelpParam.P00_CHILD_MODE == "P_HR_YTADJUST")
                    {
                        AddControl(ControlBoxType.LabelTextBox, "검색", "Search"); // 정산리스트관리, 인사평정 도움창, 연말정산 징수/납부금액조정등록인 경우
                    }
                    else
                    {
                        // "S;HR_H000014" is passed as is as the combo's source spec. The items
                        // come later, when OnPaint calls SetComboBox.
                        AddControl(ControlBoxType.LabelComboBox, "재직구분", "S;HR_H000014");
                        AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    }

                    break;
                // Has the same body as the large group above, but is listed as its own case.
                case HelpID.P_HR_DEPENDENT_SUB:
                    AddControl(ControlBoxType.LabelTextBox, "검색", "Search");
                    break;
            }
            // 버튼박스의 캡션을 설정한다.
            SetButtonDictionary();
        }
        #endregion

        #region InitGrid : 그리드의 열에 대한 설정
        /// <summary>
        /// Builds a list of {column key, caption, width} triples per HelpID and hands it to the
        /// HelpBase InitGrid(ArrayList) overload. A second switch then formats the columns that
        /// overload created. With MultiHelp on, a narrow "S" column (width 20) goes first, ahead of
        /// every HelpID-specific column.
        /// </summary>
        private void InitGrid()
        {
            try
            {
                ArrayList stcCol = new ArrayList();
                // This is the only column added for every HelpID, and only when MultiHelp is set.
                if (this._HelpParam.MultiHelp) stcCol.Add(new Object[] { "S", "S", 20 });

                switch (this._HelpParam.HelpID)
                {
                    case HelpID.P_HR_FAMILY_SUB:    //가족코드도움창 
                        stcCol.Add(new Object[] { "CD_RELANM", "관계", 150 });
                        stcCol.Add(new Object[] { "NM_KOR", "성명(한글)", 200 });
                        break;

                    case HelpID.P_HR_EMP_SUB:       //사원검색도움창 
                    case HelpID.P_HR_EMP_SUB1:      //사원 행추가 
                        stcCol.Add(new Object[] { "NM_BIZAREA", "사업장", 150 });
                        stcCol.Add(new Object[] { "NM_DEPT", "부서명", 150 });
                        stcCol.Add(new Object[] { "NO_EMP", "사번", 120 });
                        stcCol.Add(new Object[] { "NM_KOR", "성명(한글)", 160 });
                        // CD_DUTY_RANK gets width 0. The column exists in the grid next to its
                        // visible name column NM_DUTY_RANK but takes no visible width.
                        stcCol.Add(new Object[] { "CD_DUTY_RANK", "직위", 0 });
                        stcCol.Add(new Object[] { "NM_DUTY_RANK", "직위명", 160 });
                        stcCol.Add(new Object[] { "DT_ENTER", "입사일자", 80 });
                        stcCol.Add(new Object[] { "DT_RETIRE", "퇴직일자", 80 });
                        break;

                    case HelpID.P_HR_HUANCODE_SUB:   //발령코드도움창 
                    case HelpID.P_HR_HUANCODE_SUB1:  //발령코드도움창 
                        stcCol.Add(new Object[] { "CD_ANCODE", "발령코드", 120 });
                        stcCol.Add(new Object[] { "NM_ANCODE", "발령명", 200 });
                        break;

                    case HelpID.P_HR_HUDCODE_SUB:   //징계코드도움창 
                    case HelpID.P_HR_HUDCODE_SUB1:  //징계코드 행추가 
                        stcCol.Add(new Object[] { "CD_DISCIP", "징계코드", 120 });
                        stcCol.Add(new Object[] { "NM_DISCIP", "징계명", 200 });
                        break;

                    case HelpID.P_HR_HUEDUCODE_SUB:   //교육코드도움창 
                    case HelpID.P_HR_HUEDUCODE_SUB1:  //교육코드 행추가 
                        stcCol.Add(new Object[] { "YY_EDU", "교육년월", 80 });
                        stcCol.Add(new Object[] { "CD_EDU", "교육코드", 120 });
                        stcCol.Add(new Object[] { "NM_EDU", "교육명", 150 });
                        stcCol.Add(new Object[] { "DT_FROM", "시작일자", 120 });
                        stcCol.Add(new Object[] { "DT_TO", "종료일자", 120 });
                        break;

                    case HelpID.P_HR_HUEDUCODE2_SUB:   //교육코드도움창 
                    case HelpID.P_HR_HUEDUCODE2_SUB1:  //교육코드 행추가 
                        stcCol.Add(new Object[] { "CD_EDU", "교육코드", 120 });
                        stcCol.Add(new Object[] { "NM_EDU", "교육명", 150 });
                        break;

                    case HelpID.P_HR_HUMBASIC_SUB:      //고과코드도움창 
                        stcCol.Add(new Object[] { "CD_MERIT", "고과코드", 120 });
                        stcCol.Add(new Object[] { "NM_MERIT", "고과명", 200 });
                        break;

                    case HelpID.P_HR_HUPCODE_SUB:   //포상코드도움창 
                    case HelpID.P_HR_HUPCODE_SUB1:  //포상코드도움창 
                        stcCol.Add(new Object[] { "CD_PRIZE", "포상코드", 120 });
                        stcCol.Add(new Object[] { "NM_PRIZE", "포상명", 200 });
                        break;

                    // For pay/deduction codes the leading columns depend on P63_CODE3. "A" gives
                    // TYPE and CD_PAYDEDUCT, "P" gives TYPE and CODE, and any other value, null
                    // included, gives CD_PAYDEDUCT only. NM_PAYDEDUCT is always appended last. For
                    // example, "P" gives TYPE, CODE, NM_PAYDEDUCT.
                    case HelpID.P_HR_PCODE_SUB:     //지급공제코드
                    case HelpID.P_HR_PCODE_SUB1:    //지급공제코드행추가 
                        if (this._HelpParam.P63_CODE3 == "A")
                        {
                            stcCol.Add(new Object[] { "TYPE", "구분", 60 });
                            stcCol.Add(new Object[] { "CD_PAYDEDUCT", "지급공제항목", 120 });
                        }
                        else if (this._HelpParam.P63_CODE3 == "P")
                        {
                            stcCol.Add(new Object[] { "TYPE", "구분", 60 });
                            stcCol.Add(new Object[] { "CODE", "코드", 120 });
                        }
                        else
                        {
                            stcCol.Add(new Object[] { "CD_PAYDEDUCT", "지급공제항목", 120 });
                        }
                        stcCol.Add(new Object[] { "NM_PAYDEDUCT", "지급공제명", 200 });
                        break;

                    // Reuses the CD_PAYDEDUCT key but shows it under the caption "CODE".
                    case HelpID.P_HR_RCODE_SUB:     //지급공제코드
                        stcCol.Add(new Object[] { "CD_PAYDEDUCT", "CODE", 120 });
                        stcCol.Add(new Object[] { "NM_PAYDEDUCT", "지급공제명", 200 });
                        break;

                    case HelpID.P_HR_WCODE_SUB:     //근태코드도움창 
                    case HelpID.P_HR_WCODE_SUB1:    // 행추가 
                        stcCol.Add(new Object[] { "CD_WCODE", "근태코드", 120 });
                        stcCol.Add(new Object[] { "NM_WCODE", "근태명", 200 });
                        break;

                    case HelpID.P_HR_WTMCODE_SUB:   //시간코드도움창 
                        stcCol.Add(new Object[] { "CD_TMCODE", "시간코드", 100 });
                        stcCol.Add(new Object[] { "NM_TMCODE", "시간코드명", 150 });
                        stcCol.Add(new Object[] { "TM_START", "출근시간", 120 });
                        stcCol.Add(new Object[] { "TM_CLOSE", "퇴근시간", 120 });
                        break;

                    case HelpID.P_HR_WTETC_SUB:     //기타소득자도움창 
                    case HelpID.P_HR_WTETC_SUB1:     //기타소득자 행추가 
                        stcCol.Add(new Object[] { "CD_ETC", "기타소득자코드", 70 });
                        stcCol.Add(new Object[] { "NM_ETC", "기타소득자명", 160 });
                        stcCol.Add(new Object[] { "NO_RES", "주민등록번호", 120 });
                        break;

                    case HelpID.P_HR_WTBIZ_SUB:     //사업소득자도움창 
                    case HelpID.P_HR_WTBIZ_SUB1:    //사업소득자도움창 
                        stcCol.Add(new Object[] { "CD_BIZ", "사업소득자코드", 70 });
                        stcCol.Add(new Object[] { "NM_BIZ", "사업소득자명", 160 });
                        stcCol.Add(new Object[] { "NO_RES", "주민등록번호", 120 });
                        break;


                    case HelpID.P_HR_TBINTH_SUB:        //이자소득신고서 다이얼로그 
                        stcCol.Add(new Object[] { "NO_SERIAL", "일련번호", 120 });
                        stcCol.Add(new Object[] { "TP_REPNM", "신고구분명", 160 });
                        stcCol.Add(new Object[] { "DT_REP", "신고일자", 160 });
                        break;

                    case HelpID.P_HR_TBRESTH_SUB:
                        stcCol.Add(new Object[] { "NO_SERIAL", "일련번호", 120 });
                        stcCol.Add(new Object[] { "DT_PAY", "지급일자", 160 });
                        stcCol.Add(new Object[] { "DT_WRITE", "작성일자", 160 });
                        break;

                    case HelpID.P_HR_PCALCCODE_SUB:		//조건계산식 도움창 
                        stcCol.Add(new Object[] { "TYPE", "구분", 70 });
                        stcCol.Add(new Object[] { "CD_CALCCODE", "조건계산식코드", 100 });
                        stcCol.Add(new Object[] { "NM_CALCCODE", "조건계산식명칭", 150 });
                        break;

                    case HelpID.P_HR_PSACLASS_SUB:      //호봉,직급 도움창 
                        stcCol.Add(new Object[] { "NM_DUTY_STEP", "직급", 150 });
                        stcCol.Add(new Object[] { "CD_CLASS", "호봉", 150 });
                        break;

                    case HelpID.P_HR_ICHART_SUB:    //건강보험 등급/보험료 도움창 
                        stcCol.Add(new Object[] { "GRD_INS", "건강보험등급", 150 });
                        stcCol.Add(new Object[] { "AM_INS", "건강보험료", 150 });
                        break;

                    case HelpID.P_HR_ICHSRT_SUB:    //국민연금 등급/보험료 도움창 
                        stcCol.Add(new Object[] { "GRD_ANNU", "국민연금등급", 150 });
                        stcCol.Add(new Object[] { "AM_ANNU", "국민연금료", 150 });
                        break;

                    case HelpID.P_HR_HUMQ_SUB:  //설문코드 
                        stcCol.Add(new Object[] { "CD_QUEST", "설문코드", 150 });
                        stcCol.Add(new Object[] { "NM_QUEST", "설문제목", 200 });
                        break;

                    // P61_CODE1 "001" gives four columns: NM_POOL, NM_PV, DC_KPI and DC_VMA. Any
                    // other value gives five columns keyed by CD_POOL, NM_PV, DC_KPI, DC_KEY and
                    // DC_CON.
                    case HelpID.P_HR_HUMVC_KIPI_SUB:  //KPI등록	
                        if (this._HelpParam.P61_CODE1 == "001")    //BSC인경우
                        {
                            stcCol.Add(new Object[] { "NM_POOL", "그룹", 80 });
                            stcCol.Add(new Object[] { "NM_PV", "BSC관점", 100 });
                            // In this branch only the caption of DC_KPI changes. P63_CODE3 equal
                            // to "001" shows "KPI", and anything else, null included, shows "Key
                            // Word". The column key stays DC_KPI either way.
                            if (this._HelpParam.P63_CODE3 != "001")  //역량인경우 
                            {
                                stcCol.Add(new Object[] { "DC_KPI", "Key Word", 120 });
                            }
                            else      //BSC인경우 
                            {
                                stcCol.Add(new Object[] { "DC_KPI", "KPI", 120 });
                            }
                            stcCol.Add(new Object[] { "DC_VMA", "평가주체", 120 });
                        }
                        else  //역량인경우 
                        {
                            stcCol.Add(new Object[] { "CD_POOL", "POOL코드", 80 });
                            stcCol.Add(new Object[] { "NM_PV", "관점", 80 });
                            stcCol.Add(new Object[] { "DC_KPI", "역량정의", 120 });
                            stcCol.Add(new Object[] { "DC_KEY", "Key Word", 120 });
                            stcCol.Add(new Object[] { "DC_CON", "행동지표", 120 });
                        }

                        break;

                    // Besides the two generic CODE/NAME columns, this case retitles the window
                    // from P61_CODE1. "1" to "4" map to four titles, and any other value leaves
                    // the title as it was.
                    case HelpID.P_HR_UST_SUB1:    //학력,전공,신분 도움창 
                        stcCol.Add(new Object[] { "CODE", "코드", 150 });
                        stcCol.Add(new Object[] { "NAME", "명칭", 200 });
                        if (this._HelpParam.P61_CODE1 == "1")
                            this.TitleText = "기관도움창";
                        else if (this._HelpParam.P61_CODE1 == "2")
                            this.TitleText = "전공도움창";
                        else if (this._HelpParam.P61_CODE1 == "3")
                            this.TitleText = "신분도움창";
                        else if (this._HelpParam.P61_CODE1 == "4")
                            this.TitleText = "직급도움창";
                        break;

                    case HelpID.P_HR_HUVALU_SUB:    //평가점수 도움창 
                        stcCol.Add(new Object[] { "NM_VALU", "항목평가", 200 });
                        stcCol.Add(new Object[] { "PT_VALU", "평가점수", 100 });
                        break;

                    case HelpID.P_HR_PLENDCODE_SUB:     //융자코드도움창 
                    case HelpID.P_HR_PLENDCODE_SUB1:     //융자코드도움창 
                        stcCol.Add(new Object[] { "CD_LEND", "대출코드", 150 });
                        stcCol.Add(new Object[] { "NM_LEND", "대출명", 200 });
                        break;

                    case HelpID.P_HR_WBTP_DSEC_SUB: //시간구분 도움창 
                    case HelpID.P_HR_WBTP_DSEC_SUB1: //시간구분 도움창 
                        stcCol.Add(new Object[] { "CD_TIME", "시간구분", 150 });
                        stcCol.Add(new Object[] { "NM_TIME", "시간구분명", 200 });
                        break;

                    case HelpID.P_HR_HUDSE_SUB: //채용차수 도움창 
                    case HelpID.P_HR_HUDSE_SUB1: //채용차수 도움창 
                        stcCol.Add(new Object[] { "NO_SEQ", "회차", 60 });
                        stcCol.Add(new Object[] { "NM_EMP", "채용명", 150 });
                        stcCol.Add(new Object[] { "DT_FROM", "기간FROM", 100 });
                        stcCol.Add(new Object[] { "DT_TO", "기간TO", 100 });
                        break;

                    case HelpID.P_HR_HLTAXCODE_SUB:     //행정동도움창 
                    case HelpID.P_HR_HLTAXCODE_SUB1:     //행정동도움창 
                        stcCol.Add(new Object[] { "CODE", "행정코드", 60 });
                        stcCol.Add(new Object[] { "NM_HLTAX", "행정동", 150 });
                        break;
                    case HelpID.P_HR_DEPENDENT_SUB:
                        stcCol.Add(new Object[] { "CTD_NM", "관계", 150 });
                        stcCol.Add(new Object[] { "FMLY_NM", "성명", 100 });
                        stcCol.Add(new Object[] { "RSRG_NO", "주민등록번호", 150 });
                        break;
                }
                // The collected triples become real grid columns here. Every _flex.Cols lookup in
                // the next switch depends on this call having created those keys first.
                InitGrid(stcCol);

                // Column formatting by HelpID. Date, serial and resident-number columns share one
                // pattern: DataType is set to string so the grid formats text rather than a typed
                // value, the text is centred, an EditMask is set and copied into Format, and the
                // column is then registered with SetStringFormatCol and SetNoMaskSaveCol.
                switch (this._HelpParam.HelpID)
                {
                    case HelpID.P_HR_EMP_SUB:      //사원코드도움창
                    case HelpID.P_HR_EMP_SUB1:     //사원 행추가 
                        _flex.Cols["DT_ENTER"].DataType = typeof(string);
                        _flex.Cols["DT_ENTER"].TextAlign = TextAlignEnum.CenterCenter;
                        // The date mask comes from the main frame's format dictionary (ER, DATE,
                        // YW) rather than a literal, so every date column here follows the shared
                        // setting.
                        _flex.Cols["DT_ENTER"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols["DT_ENTER"].Format = _flex.Cols["DT_ENTER"].EditMask;

                        _flex.Cols["DT_RETIRE"].DataType = typeof(string);
                        _flex.Cols["DT_RETIRE"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols["DT_RETIRE"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols["DT_RETIRE"].Format = _flex.Cols["DT_RETIRE"].EditMask;

                        // One SetStringFormatCol call with both column names here. Other cases
                        // pass a single name per call.
                        _flex.SetStringFormatCol("DT_ENTER", "DT_RETIRE");
                        _flex.SetNoMaskSaveCol("DT_ENTER");
                        _flex.SetNoMaskSaveCol("DT_RETIRE");
                        break;

                    case HelpID.P_HR_HUDSE_SUB: //채용차수 도움창 
                    case HelpID.P_HR_HUDSE_SUB1: //채용차수 도움창 
                        _flex.Cols["NO_SEQ"].TextAlign = TextAlignEnum.CenterCenter;

                        _flex.Cols["DT_FROM"].DataType = typeof(string);
                        _flex.Cols["DT_FROM"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols["DT_FROM"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols["DT_FROM"].Format = _flex.Cols["DT_FROM"].EditMask;

                        _flex.Cols["DT_TO"].DataType = typeof(string);
                        _flex.Cols["DT_TO"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols["DT_TO"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols["DT_TO"].Format = _flex.Cols["DT_TO"].EditMask;

                        _flex.SetStringFormatCol("DT_FROM", "DT_TO");
                        _flex.SetNoMaskSaveCol("DT_FROM");
                        _flex.SetNoMaskSaveCol("DT_TO");
                        break;

                    case HelpID.P_HR_HUEDUCODE_SUB:   //교육코드도움창 
                    case HelpID.P_HR_HUEDUCODE_SUB1:  //교육코드 행추가 
                        _flex.Cols["DT_FROM"].DataType = typeof(string);
                        _flex.Cols["DT_FROM"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols["DT_FROM"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols["DT_FROM"].Format = _flex.Cols["DT_FROM"].EditMask;
                        _flex.SetStringFormatCol("DT_FROM");
                        _flex.SetNoMaskSaveCol("DT_FROM");

                        _flex.Cols["DT_TO"].DataType = typeof(string);
                        _flex.Cols["DT_TO"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols["DT_TO"].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols["DT_TO"].Format = _flex.Cols["DT_TO"].EditMask;
                        _flex.SetStringFormatCol("DT_TO");
                        _flex.SetNoMaskSaveCol("DT_TO");
                        break;

                    case HelpID.P_HR_WTMCODE_SUB:   //시간코드도움창 
                        // This case addresses columns by position, not by key. Cols[3] and Cols[4]
                        // are paired with TM_START and TM_CLOSE by the names on the following
                        // lines. Adding or reordering columns in the first switch, or the leading
                        // "S" column from MultiHelp, shifts which columns these indexes reach.
                        _flex.Cols[3].DataType = typeof(string);
                        _flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
                        // Both time columns get the same literal mask. The Format of column 4 is
                        // copied from column 3's mask, which holds the identical string.
                        _flex.Cols[3].EditMask = "##:##.";
                        _flex.Cols[3].Format = _flex.Cols[3].EditMask;
                        _flex.SetStringFormatCol("TM_START");
                        _flex.SetNoMaskSaveCol("TM_START");

                        _flex.Cols[4].DataType = typeof(string);
                        _flex.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[4].EditMask = "##:##.";
                        _flex.Cols[4].Format = _flex.Cols[3].EditMask;
                        _flex.SetStringFormatCol("TM_CLOSE");
                        _flex.SetNoMaskSaveCol("TM_CLOSE");
                        break;

                    case HelpID.P_HR_TBINTH_SUB:        //이자소득신고서 다이얼로그 
                        // Position-based again: Cols[1] is paired with NO_SERIAL and Cols[3] with
                        // DT_REP, so the index rule noted for the time-code case applies here too.
                        _flex.Cols[1].DataType = typeof(string);
                        _flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        // The serial is shown as two groups of four digits, so 12345678 appears as
                        // 1234-5678.
                        _flex.Cols[1].EditMask = "####-####";
                        _flex.Cols[1].Format = _flex.Cols[1].EditMask;
                        _flex.SetStringFormatCol("NO_SERIAL");
                        _flex.SetNoMaskSaveCol("NO_SERIAL");

                        _flex.Cols[3].DataType = typeof(string);
                        _flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[3].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols[3].Format = _flex.Cols[3].EditMask;
                        _flex.SetStringFormatCol("DT_REP");
                        _flex.SetNoMaskSaveCol("DT_REP");
                        break;

                    case HelpID.P_HR_TBRESTH_SUB:
                        // Cols[1], Cols[2] and Cols[3] are paired with NO_SERIAL, DT_PAY and
                        // DT_WRITE. The serial mask matches the interest-income case above.
                        _flex.Cols[1].DataType = typeof(string);
                        _flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[1].EditMask = "####-####";
                        _flex.Cols[1].Format = _flex.Cols[1].EditMask;
                        _flex.SetStringFormatCol("NO_SERIAL");
                        _flex.SetNoMaskSaveCol("NO_SERIAL");

                        _flex.Cols[2].DataType = typeof(string);
                        _flex.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[2].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols[2].Format = _flex.Cols[2].EditMask;
                        _flex.SetStringFormatCol("DT_PAY");
                        _flex.SetNoMaskSaveCol("DT_PAY");

                        _flex.Cols[3].DataType = typeof(string);
                        _flex.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[3].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.DATE, FormatFgType.YW);
                        _flex.Cols[3].Format = _flex.Cols[3].EditMask;
                        _flex.SetStringFormatCol("DT_WRITE");
                        _flex.SetNoMaskSaveCol("DT_WRITE");
                        break;

                    case HelpID.P_HR_PSACLASS_SUB: //호봉,직급 도움창
                        // Centres the two visible data columns, the step and the class, by
                        // position. Nothing else is formatted for this HelpID.
                        _flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
                        break;

                    case HelpID.P_HR_ICHART_SUB:    //건강보험 등급/보험료 도움창 
                        _flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        // The premium column is right-aligned like a number. It is still typed as
                        // string and formatted with the shared amount mask (ER, AMT, YW).
                        _flex.Cols[2].DataType = typeof(string);
                        _flex.Cols[2].TextAlign = TextAlignEnum.RightCenter;
                        _flex.Cols[2].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.AMT, FormatFgType.YW);
                        _flex.Cols[2].Format = _flex.Cols[2].EditMask;
                        _flex.SetStringFormatCol("AM_INS");
                        _flex.SetNoMaskSaveCol("AM_INS");
                        break;

                    case HelpID.P_HR_ICHSRT_SUB:    //국민연금 등급/보험료 도움창 
                        _flex.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
                        // Same treatment as the health-insurance case, applied to the pension
                        // amount column AM_ANNU.
                        _flex.Cols[2].DataType = typeof(string);
                        _flex.Cols[2].TextAlign = TextAlignEnum.RightCenter;
                        _flex.Cols[2].EditMask = Global.MainFrame.GetFormatDescription(DataDictionaryTypes.ER, FormatTpType.AMT, FormatFgType.YW);
                        _flex.Cols[2].Format = _flex.Cols[2].EditMask;
                        _flex.SetStringFormatCol("AM_ANNU");
                        _flex.SetNoMaskSaveCol("AM_ANNU");
                        break;

                    case HelpID.P_HR_WTETC_SUB:     //기타소득자도움창
                    case HelpID.P_HR_WTETC_SUB1:     //기타소득자도움창
                    case HelpID.P_HR_WTBIZ_SUB:     //사업소득자도움창
                    case HelpID.P_HR_WTBIZ_SUB1:     //사업소득자도움창
                        // Addressed by key, so the index shift noted above does not affect this
                        // case. The mask shows 13 digits as 6 and 7 split by a hyphen:
                        // 1234567890123 appears as 123456-7890123.
                        _flex.Cols["NO_RES"].DataType = typeof(string);
                        _flex.Cols["NO_RES"].TextAlign = TextAlignEnum.CenterCenter;
                        _flex.Cols["NO_RES"].EditMask = "######-#######";
                        _flex.Cols["NO_RES"].Format = _flex.Cols["NO_RES"].EditMask;
                        _flex.SetStringFormatCol("NO_RES");
                        _flex.SetNoMaskSaveCol("NO_RES");
                        break;

                    case HelpID.P_HR_DEPENDENT_SUB:
                        _flex.Cols["RSRG_NO"].DataType = typeof(string);
                        _flex.Cols["RSRG_NO"].TextAlign = TextAlignEnum.CenterCenter;
                        // Format is set first and then copied into EditMask, the reverse of the
                        // other cases. Either way both properties end up holding the same literal.
                        _flex.Cols["RSRG_NO"].Format = "######-#######";
                        _flex.Cols["RSRG_NO"].EditMask = _flex.Cols["RSRG_NO"].Format;
                        _flex.SetStringFormatCol("RSRG_NO");
                        _flex.SetNoMaskSaveCol("RSRG_NO");
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region OnFlex_StartEdit : Start Edit시 호출
        /// <summary>
        /// Delegates straight to the HelpBase edit hook, so editing in this window behaves exactly
        /// as the base defines.
        /// </summary>
        protected override void OnFlex_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {

            base.OnFlex_StartEdit(sender, e);


        }
        #endregion

        #region SetBaseControl : 기본 컨트롤의 세팅
        /// <summary>
        /// Presets the employment-status combo for employee lookups. It runs in OnPaint after
        /// SetComboBox, so the items exist before a value is selected.
        /// </summary>
        private void SetBaseControl()
        {
            switch (this._HelpParam.HelpID)
            {
                case HelpID.P_HR_EMP_SUB:      //사원코드도움창 
                case HelpID.P_HR_EMP_SUB1: //사원 행추가
                    // This branch is empty on purpose to match InitializeBaseControl. For these
                    // three calling screens no combo was added, so there is nothing to preset.
                    if (this._HelpParam.P00_CHILD_MODE == "P_HR_RPAY"
                        || this._HelpParam.P00_CHILD_MODE == "P_HR_HUMSCORE"
                        || this._HelpParam.P00_CHILD_MODE == "P_HR_YTADJUST")
                    {
                        
                    }
                    else
                    {
                        // A null or empty P63_CODE3 selects "001". Any other value is passed
                        // straight in as the SelectedValue.
                        if (string.IsNullOrEmpty(this._HelpParam.P63_CODE3))
                            ((LabelComboBox)this.GetControl("재직구분")).SelectedValue = "001";
                        else
                            ((LabelComboBox)this.GetControl("재직구분")).SelectedValue = this._HelpParam.P63_CODE3;
                    }
                    break;
            }
        }
        #endregion

        #endregion

        #region Public Property
        /// <summary>
        /// Returns the base's _Return array reference itself. A caller that changes elements
        /// changes the array this window holds, and the result is null whenever _Return is.
        /// </summary>
        public DataRow[] ReturnValue
        {
            get
            {
                return this._Return;
            }
        }
        #endregion

        #region Windows Forms Destroy
        /// <summary>
        /// Releases the designer container only when disposing and it exists, then always lets
        /// HelpBase dispose its own resources.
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

        #region Windows Forms Designer generated code

        /// <summary>
        /// Designer setup. The grid is wrapped in BeginInit/EndInit so its property changes apply
        /// as one batch. Rows.Count = 1 starts the grid with a single row before any search fills
        /// it. Only _ButtonBox is added to Controls here, and the Load handler that drives the
        /// first search is wired in this method, so the window's startup depends on it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpHuman));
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
            // HelpHuman
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this._ButtonBox });
            this.Name = "HelpHuman";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HelpHuman_Load);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
