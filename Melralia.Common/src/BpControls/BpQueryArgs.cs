namespace Melralia.Common.BpControls
{
	#region - namespace - using -
    using System;
    using System.Windows.Forms;
    using Melralia.Common.Forms.Help;
    #endregion

    /// <summary>
    /// - Class : 도움창 조회 전/후 이벤트 인자 (QueryBefore, QueryAfter)
    /// </summary>
    public class BpQueryArgs : EventArgs
    {
        #region - Members Variable(멤버 변수 선언) -

        private HelpParam _HelpParam;
        private HelpReturn _HelpReturn;
        private object _Sender;

        #endregion

        #region - Constructors and Destructor(생성자 및 파괴자) -

        /// <summary>
        /// 조회 전에는 ret 가 null 이다.
        /// </summary>
        public BpQueryArgs(HelpReturn ret, HelpParam param, object sender)
        {
            _HelpReturn = ret;
            _HelpParam = param;
            _Sender = sender;
        }

        #endregion

        #region - Properties - 속성

        /// <summary>
        /// 도움창 조회 조건 (조회 전 이벤트에서 바꿀 수 있다)
        /// </summary>
        public HelpParam HelpParam
        {
            get { return _HelpParam; }
        }

        /// <summary>
        /// 도움창 결과 (조회 전에는 None)
        /// </summary>
        public DialogResult DialogResult
        {
            get { return _HelpReturn == null ? DialogResult.None : _HelpReturn.DialogResult; }
        }

        public string CodeValue
        {
            get { return _HelpReturn == null ? null : _HelpReturn.CodeValue; }
        }

        public string CodeName
        {
            get { return _HelpReturn == null ? null : _HelpReturn.CodeName; }
        }

        #endregion
    }
}
