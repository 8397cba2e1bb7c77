namespace Melralia.Common.BpControls
{
	#region - namespace - using -
    using System;
    using System.Windows.Forms;
    using Melralia.Common.Forms;
    using Melralia.Common.Forms.Help;
    using Melralia.Common.Forms.Help.Grant;
    #endregion

    /// <summary>
    /// - Class : 도움창을 여는 컨트롤의 바탕 (HelpID, 결과 모드, 권한)
    /// </summary>
    public abstract class BpControlBase : UserControl
    {
        #region - Members Variable(멤버 변수 선언) -

        protected HelpParam _HelpParam = null;
        protected HelpReturn _HelpReturn = null;
        protected HelpID _HelpID = HelpID.NONE;
        protected bool _MultiHelp = false;
        protected BpControlMode _BpControlMode = BpControlMode.Normal;

        private ResultMode _ResultMode = ResultMode.FastMode;

        #endregion

        #region - Method - 전형적 기능 메서드 선언부

        /// <summary>
        /// 도움창 조회 조건을 만든다 (처음 한 번 HelpParam 을 만들고, 매번 모드를 다시 넣는다)
        /// </summary>
        protected void InitializeHelpParam()
        {
            if (_HelpParam == null)
                _HelpParam = new HelpParam(_HelpID, Global.MainFrame);

            _HelpParam.HelpParamMode = HelpParamMode.BpControlShowHelp;
            _HelpParam.ResultMode = _ResultMode;
            _HelpParam.MultiHelp = _MultiHelp;
            if (_HelpID == HelpID.P_USER)
            {
                _HelpParam.UserCodeValue = UserCodeValue;
                _HelpParam.UserCodeName = UserCodeName;
            }
        }

        /// <summary>
        /// 도움창을 열고 결과를 _HelpReturn 에 둔다
        /// </summary>
        protected DialogResult ShowHelp()
        {
            _HelpReturn = HelpGenerator.ShowHelp(_HelpParam);
            return _HelpReturn.DialogResult;
        }

        /// <summary>
        /// 현재 메뉴 권한으로 이 도움창을 쓸 수 있는지
        /// </summary>
        protected bool CheckBpControl()
        {
            return GrantChecker.CheckAccessGrant(_HelpParam);
        }

        /// <summary>
        /// true 이면 로그인 사용자의 값(부서, 사원 등)을 기본값으로 넣는다
        /// </summary>
        protected bool SetDefaultValue
        {
            set
            {
                if (value)
                    SetDefaultInformation();
            }
        }

        /// <summary>
        /// 메뉴 권한 검사를 하는지 (권한이 없으면 컨트롤을 막는다)
        /// </summary>
        protected bool AccessGrant
        {
            get { return _HelpParam != null && _HelpParam.UseAccessGrant; }
        }

        public abstract bool IsEmpty();

        /// <summary>
        /// 권한 체크
        /// </summary>
        protected virtual void GrantCheck()
        {
        }

        /// <summary>
        /// 고유한 기본값 설정
        /// </summary>
        protected virtual void SetDefaultInformation()
        {
        }

        /// <summary>
        /// 화면에 만들어질 때 권한을 검사한다
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignMode && Global.MainFrame != null && _HelpID != HelpID.NONE)
            {
                InitializeHelpParam();
                GrantCheck();
            }
        }

        #endregion

        #region - Properties - 컨트롤 속성 선언

        /// <summary>
        /// 도움창 타입
        /// </summary>
        public virtual HelpID HelpID
        {
            get { return _HelpID; }
            set { _HelpID = value; }
        }

        /// <summary>
        /// 도움창 결과 모드
        /// </summary>
        public ResultMode ResultMode
        {
            get { return _ResultMode; }
            set { _ResultMode = value; }
        }

        /// <summary>
        /// 도움창 사용 모드
        /// </summary>
        public BpControlMode BpControlMode
        {
            get { return _BpControlMode; }
            set { _BpControlMode = value; }
        }

        /// <summary>
        /// 사용자 정의 도움창(P_USER)의 코드 컬럼
        /// </summary>
        public string UserCodeValue { get; set; }

        /// <summary>
        /// 사용자 정의 도움창(P_USER)의 코드명 컬럼
        /// </summary>
        public string UserCodeName { get; set; }

        #endregion
    }
}
