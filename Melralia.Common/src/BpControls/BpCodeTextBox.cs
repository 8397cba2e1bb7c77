/*
 * Combines a code text box, a read-only name box and a search button into one lookup control built
 * on BpControlBase's shared help state. Leaving the code box after editing it runs a code search
 * with the typed text, and the button opens the help dialog. Both paths go through Query, which
 * prepares _HelpParam, raises QueryBefore, runs the lookup, writes the result and raises
 * QueryAfter. CodeValue keeps the accepted code in a field, mirrors it into the code box, and
 * raises CodeChanged only on a real change.
 */
namespace Melralia.Common.BpControls
{
	#region - namespace - using -
    using System;
    using System.Windows.Forms;
    using Melralia.Common.Forms;
    using Melralia.Common.Forms.Help;
    #endregion

    /// <summary>
    /// - Class : 코드/코드명 도움창 컨트롤 (코드를 입력하면 코드 검색, 단추를 누르면 도움창)
    /// </summary>
    public class BpCodeTextBox : BpControlBase, IBpControl
    {
        #region - Members Variable(멤버 변수 선언) -

        private TextBox _CodeBox = null;
        private TextBox _NameBox = null;
        private Melralia.Common.BpControls.Component.BpRollOverButton _Button = null;
        /// <summary>
        /// Holds the last accepted code; Validated compares the box text with it to tell whether
        /// the user changed anything.
        /// </summary>
        private string _CodeValue = string.Empty;

        #endregion

        #region - Delegate, Event - 이벤트 핸들러 선언부

        /// <summary>
        /// 도움창 조회 후 들어 오는 이벤트
        /// </summary>
        public event BpQueryHandler QueryAfter;
        /// <summary>
        /// 도움창 조회 전 들어 오는 이벤트
        /// </summary>
        public event BpQueryHandler QueryBefore;
        /// <summary>
        /// 코드 값이 바뀌었을 때
        /// </summary>
        public event EventHandler CodeChanged;

        #endregion

        #region - Constructors and Destructor(생성자 및 파괴자) -

        public BpCodeTextBox() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lays the parts side by side: the code box covers 0 to 80, the name box runs 140 pixels
        /// from 81 to 221, and the button runs 20 pixels from 222, giving the control's width of
        /// 242.
        /// </summary>
        private void InitializeComponent()
        {
            this._CodeBox = new TextBox();
            this._CodeBox.Location = new System.Drawing.Point(0, 0);
            this._CodeBox.Size = new System.Drawing.Size(80, 20);
            this._CodeBox.Validated += new EventHandler(this.OnCodeBox_Validated);
            this.Controls.Add(this._CodeBox);

            this._NameBox = new TextBox();
            this._NameBox.Location = new System.Drawing.Point(81, 0);
            this._NameBox.Size = new System.Drawing.Size(140, 20);
            this._NameBox.ReadOnly = true;
            this._NameBox.TabStop = false;
            this.Controls.Add(this._NameBox);

            this._Button = new Melralia.Common.BpControls.Component.BpRollOverButton();
            this._Button.Location = new System.Drawing.Point(222, 0);
            this._Button.Size = new System.Drawing.Size(20, 20);
            this._Button.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_N;
            this._Button.MouseOverImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_O;
            this._Button.PushedImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_C;
            this._Button.DisabledImage = Melralia.BravoVex.Erpu.Resource.HelpFormResource.BP_SEARCH_D;
            this._Button.TabStop = false;
            this._Button.Click += new EventHandler(this.OnButton_Click);
            this.Controls.Add(this._Button);

            this.Size = new System.Drawing.Size(242, 20);
        }

        #endregion

        #region - Method - 전형적 기능 메서드 선언부

        public override bool IsEmpty()
        {
            return CodeValue == string.Empty;
        }

        public void SetCodeValue(string codeValue)
        {
            CodeValue = codeValue;
        }

        public void SetCodeName(string codeName)
        {
            CodeName = codeName;
        }

        public string GetCodeValue()
        {
            return CodeValue;
        }

        public string GetCodeName()
        {
            return CodeName;
        }

        /// <summary>
        /// This hides Control.Focus rather than overriding it, so only calls made through a
        /// BpCodeTextBox reference move focus to the code box.
        /// </summary>
        public new bool Focus()
        {
            return _CodeBox.Focus();
        }

        /// <summary>
        /// 도움창(코드 입력 시 코드 검색)을 열고 결과를 넣는다
        /// </summary>
        private void Query(bool codeSearch)
        {
            InitializeHelpParam();
            // _HelpParam is reused between calls, so the button path clears any search text left
            // from an earlier code search.
            _HelpParam.P92_DETAIL_SEARCH_CODE = codeSearch ? _CodeBox.Text : string.Empty;

            if (QueryBefore != null)
                QueryBefore(this, new BpQueryArgs(null, _HelpParam, this));

            DialogResult result;
            if (codeSearch)
            {
                // The mode switches to code search only after QueryBefore has run, so QueryBefore
                // handlers always see the show-help mode set by InitializeHelpParam.
                _HelpParam.HelpParamMode = HelpParamMode.BpControlCodeSearch;
                _HelpReturn = HelpGenerator.CodeSearch(_HelpParam);
                result = _HelpReturn.DialogResult;
            }
            else
                result = ShowHelp();

            if (result == DialogResult.OK)
            {
                // The name is written first so that CodeChanged handlers, raised by the CodeValue
                // setter, already see the new name.
                CodeName = _HelpReturn.CodeName;
                CodeValue = _HelpReturn.CodeValue;
            }
            else if (codeSearch)
            {
                // A code search that ends without OK clears both values, so an unmatched typed
                // code does not stay in the box; a dismissed button dialog keeps the old values.
                CodeName = string.Empty;
                CodeValue = string.Empty;
            }

            if (QueryAfter != null)
                QueryAfter(this, new BpQueryArgs(_HelpReturn, _HelpParam, this));
        }

        #endregion

        #region - Control Event - 컨트롤 이벤트 핸들러

        private void OnButton_Click(object sender, EventArgs e)
        {
            try
            {
                // In Normal mode, a click is ignored while HelpGenerator reports an active help.
                // The finally block still runs on that return and sets the flag to false.
                if (_BpControlMode == BpControlMode.Normal && HelpGenerator.IsActivatedHelp)
                    return;

                Query(false);
            }
            catch (Exception ex)
            {
                Global.MainFrame.ShowDetailMessage(ex.Message, ex.ToString());
            }
            finally
            {
                if (_BpControlMode == BpControlMode.Normal)
                    HelpGenerator.IsActivatedHelp = false;
            }
        }

        // 입력한 코드가 지금 값과 다르면 코드 검색
        private void OnCodeBox_Validated(object sender, EventArgs e)
        {
            try
            {
                // Setting CodeValue also writes the box text, so after a programmatic set or a
                // completed lookup this check prevents a repeat search.
                if (_CodeBox.Text == _CodeValue)
                    return;

                if (_CodeBox.Text == string.Empty)
                {
                    CodeName = string.Empty;
                    CodeValue = string.Empty;
                }
                else
                    Query(true);
            }
            catch (Exception ex)
            {
                Global.MainFrame.ShowDetailMessage(ex.Message, ex.ToString());
            }
        }

        #endregion

        #region - Properties - 컨트롤 속성 선언

        /// <summary>
        /// 코드 (바뀌면 CodeChanged)
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CodeValue
        {
            get { return _CodeValue; }
            set
            {
                // Null becomes empty, so IsEmpty and the Validated comparison never see null. The
                // change is measured before the assignment, and the box text is rewritten even
                // when the code is unchanged.
                string code = value ?? string.Empty;
                bool changed = code != _CodeValue;
                _CodeValue = code;
                _CodeBox.Text = code;
                if (changed && CodeChanged != null)
                    CodeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 코드명
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CodeName
        {
            get { return _NameBox.Text; }
            set { _NameBox.Text = value ?? string.Empty; }
        }

        #endregion
    }
}
