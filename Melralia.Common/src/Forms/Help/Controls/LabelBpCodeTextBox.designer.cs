using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Common.Forms.Help.Controls
{
    /// <summary>
    /// BpCodeTextBox의 Label Control
    /// </summary>
    partial class LabelBpCodeTextBox
    {
        #region Private Variable

        private Melralia.Common.BpControls.BpCodeTextBox _CodeTextBox;

        #endregion

        #region Public Constructor
        /// <summary>
        /// 생성자
        /// </summary>
        public LabelBpCodeTextBox()
        {
            // 디자이너 지원을 위한 메서드입니다.
            this.InitializeComponent();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="action">BpCodeTextBox의 QueryAction</param>
        public LabelBpCodeTextBox(QueryAction action) : base(action)
        {
            // 디자이너 지원을 위한 메서드입니다.
            this.InitializeComponent();
        }
        #endregion

        #region Public Property

        /// <summary>
        /// 코드
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string CodeValue
        {
            get
            {
                return _CodeTextBox.CodeValue;
            }
            set
            {
                _CodeTextBox.CodeValue = value;
            }
        }

        /// <summary>
        /// 코드명
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string CodeName
        {
            get
            {
                return _CodeTextBox.CodeName;
            }
            set
            {
                _CodeTextBox.CodeName = value;
            }
        }

        /// <summary>
        /// 텍스트박스
        /// </summary>
        public Melralia.Common.BpControls.BpCodeTextBox CodeTextBox
        {
            get { return _CodeTextBox; }
        }

        /// <summary>
        /// Control에 Focus를 설정한다 (단!! TabStop:True, Enabled:True, Visible:True 일때만 성공)
        /// </summary>
        /// <returns>설정여부</returns>
        public new bool Focus()
        {
            return _CodeTextBox.Focus();
        }
        #endregion

        #region Protected Method

        /// <summary>
        /// 사용하는 모든 자원을 해제합니다.
        /// </summary>
        /// <param name="disposing">관리되는 자원이 삭제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_CodeTextBox != null) _CodeTextBox.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this._CodeTextBox = new Melralia.Common.BpControls.BpCodeTextBox();
            this._CodeTextBox.Location = new System.Drawing.Point(125, 2);
            this._CodeTextBox.Size = new System.Drawing.Size(245, 20);
            this._CodeTextBox.BpControlMode = BpControlMode.Inner;
            this.Controls.Add(this._CodeTextBox);
        }
        #endregion

        /// <summary>
        /// <see cref="System.Windows.Forms.Control.OnLayout">Control.OnLayout</see> 이벤트를 발생시킵니다.
        /// </summary>
        /// <param name="e"><see cref="System.Windows.Forms.LayoutEventArgs"/>입니다.</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int width = this.Width;
            int height = this.Height;

            if (this._CodeTextBox != null)
            {
                this._CodeTextBox.Location = new Point(this.WidthSubject + 5, (height - this._CodeTextBox.Height) / 2);
                this._CodeTextBox.Width = width - (this.WidthSubject + 10);
            }
        }

    }
}
