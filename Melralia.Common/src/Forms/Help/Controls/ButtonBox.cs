/*
 * Builds the button strip along the bottom of a help window and relays its clicks.
 * InitializeComponent creates the tooltip first, then InitializeButton creates a refresh button
 * and one button for each flag set in _ButtonType, each with four state images from
 * HelpMultiLangResource. OnLayout puts refresh at the left edge and the other buttons in fixed
 * slots counted from the right edge. Each button's Click is forwarded to a public event of the
 * same name. Setting ButtonType disposes every child and rebuilds them from the new flags, so
 * text, enabled and visibility settings made earlier are lost.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Melralia.Common.BpControls;
using Melralia.Common.BpControls.Component;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.BravoVex.Erpu.Resource.TempClasses;

namespace Melralia.Common.Forms.Help.Controls
{
    /// <summary>
    /// 도움창 하단 버튼 패널
    /// </summary>
    [ToolboxItem(false)]
    public class ButtonBox : Panel
    {
        public ButtonBox()
            : base()
        {
            // InitializeComponent must run before InitializeButton, because InitializeButton
            // registers tooltips on _toolTip. The default flags give OK and Cancel buttons, plus
            // the refresh button that is always added.
            InitializeComponent();
            _ButtonType = Help_ButtonType.OK | Help_ButtonType.CANCEL;
            InitializeButton();
        }

        /// <summary>
        /// Sets a default size of 375 by 32; OnLayout positions the buttons from whatever size the
        /// panel ends up with.
        /// </summary>
        private void InitializeComponent()
        {
            this.Size = new Size(375, 32);
            this.TabStop = false;
            _toolTip = new ToolTip();
        }

        /// <summary>
        /// Called from the constructor and again from the ButtonType setter after the old children
        /// are disposed. It reads _ButtonType and adds one button per set flag, so the flags must
        /// be stored before calling it.
        /// </summary>
        private void InitializeButton()
        {
            // Selects the resource set for the current language before any image is read, so the
            // images below follow Global.CurLanguage.
            HelpMultiLangResource.SetResourceManager(Global.CurLanguage);

            // The refresh button is created whatever the flags are. VisibleRefresh relies on this
            // and does not check for null.
            _Refresh = new BpRollOverButton();
            _Refresh.CacheImages = true;
            _Refresh.DialogResult = DialogResult.None;
            _Refresh.DisabledImage = HelpMultiLangResource.POP_REFRESH_D;
            _Refresh.Margin = new Padding(0);
            _Refresh.MouseOverImage = HelpMultiLangResource.POP_REFRESH_O;
            _Refresh.Name = "_Refresh";
            _Refresh.NormalImage = HelpMultiLangResource.POP_REFRESH_N;
            _Refresh.PushedImage = HelpMultiLangResource.POP_REFRESH_C;
            _Refresh.Size = new Size(64, 22);
            _Refresh.TabStop = false;
            _Refresh.Click += new EventHandler(OnRefresh_Click);
            this.Controls.Add(_Refresh);
            _toolTip.SetToolTip(_Refresh, "새로고침(F5)");

            // Each flag test requires every bit of that flag, so a combined value such as IMAGE |
            // SEARCH yields both buttons. The image button is the only one given no tooltip.
            if ((_ButtonType & Help_ButtonType.IMAGE) == Help_ButtonType.IMAGE)
            {
                _ButtonImage = new BpRollOverButton();
                _ButtonImage.CacheImages = true;
                _ButtonImage.DialogResult = DialogResult.None;
                _ButtonImage.DisabledImage = HelpMultiLangResource.POP_IMAGE_D;
                _ButtonImage.Margin = new Padding(0);
                _ButtonImage.MouseOverImage = HelpMultiLangResource.POP_IMAGE_O;
                _ButtonImage.Name = "_ButtonImage";
                _ButtonImage.NormalImage = HelpMultiLangResource.POP_IMAGE_N;
                _ButtonImage.PushedImage = HelpMultiLangResource.POP_IMAGE_C;
                _ButtonImage.Size = new Size(64, 22);
                _ButtonImage.TabStop = false;
                _ButtonImage.Click += new EventHandler(OnImageClick);
                this.Controls.Add(_ButtonImage);
            }

            if ((_ButtonType & Help_ButtonType.OK) == Help_ButtonType.OK)
            {
                _ButtonOK = new BpRollOverButton();
                _ButtonOK.CacheImages = true;
                _ButtonOK.DialogResult = DialogResult.None;
                _ButtonOK.DisabledImage = HelpMultiLangResource.POP_CONFIRM_D;
                _ButtonOK.Margin = new Padding(0);
                _ButtonOK.MouseOverImage = HelpMultiLangResource.POP_CONFIRM_O;
                _ButtonOK.Name = "_ButtonOK";
                _ButtonOK.NormalImage = HelpMultiLangResource.POP_CONFIRM_N;
                _ButtonOK.PushedImage = HelpMultiLangResource.POP_CONFIRM_C;
                _ButtonOK.Size = new Size(64, 22);
                _ButtonOK.TabStop = false;
                _ButtonOK.Click += new EventHandler(OnOK_Click);
                this.Controls.Add(_ButtonOK);
                _toolTip.SetToolTip(_ButtonOK, "확인(Enter)");
            }

            if ((_ButtonType & Help_ButtonType.SEARCH) == Help_ButtonType.SEARCH)
            {
                _ButtonSearch = new BpRollOverButton();
                _ButtonSearch.CacheImages = true;
                _ButtonSearch.DialogResult = DialogResult.None;
                _ButtonSearch.DisabledImage = HelpMultiLangResource.POP_SEARCH_D;
                _ButtonSearch.Margin = new Padding(0);
                _ButtonSearch.MouseOverImage = HelpMultiLangResource.POP_SEARCH_O;
                _ButtonSearch.Name = "_ButtonSearch";
                _ButtonSearch.NormalImage = HelpMultiLangResource.POP_SEARCH_N;
                _ButtonSearch.PushedImage = HelpMultiLangResource.POP_SEARCH_C;
                _ButtonSearch.Size = new Size(64, 22);
                _ButtonSearch.TabStop = false;
                _ButtonSearch.Click += new EventHandler(OnSearch_Click);
                this.Controls.Add(_ButtonSearch);
                _toolTip.SetToolTip(_ButtonSearch, "검색(F4)");
            }

            if ((_ButtonType & Help_ButtonType.CANCEL) == Help_ButtonType.CANCEL)
            {
                _ButtonCancel = new BpRollOverButton();
                _ButtonCancel.CacheImages = true;
                _ButtonCancel.DialogResult = DialogResult.None;
                _ButtonCancel.DisabledImage = HelpMultiLangResource.POP_CANCEL_D;
                _ButtonCancel.Margin = new Padding(0);
                _ButtonCancel.MouseOverImage = HelpMultiLangResource.POP_CANCEL_O;
                _ButtonCancel.Name = "_ButtonCancel";
                _ButtonCancel.NormalImage = HelpMultiLangResource.POP_CANCEL_N;
                _ButtonCancel.PushedImage = HelpMultiLangResource.POP_CANCEL_C;
                _ButtonCancel.Size = new Size(64, 22);
                _ButtonCancel.TabStop = false;
                _ButtonCancel.Click += new EventHandler(OnCancel_Click);
                this.Controls.Add(_ButtonCancel);
                _toolTip.SetToolTip(_ButtonCancel, "취소(Esc)");
            }
        }

        /// <summary>
        /// Buttons are placed in fixed 69-pixel slots from the right: 64 for the button plus a
        /// 5-pixel gap. For the default 375 by 32 panel with 22-pixel buttons, every button gets y
        /// = (32 - 22) / 2 = 5, and Cancel, OK, Search and Image get x = 306, 237, 168 and 99. A
        /// slot stays empty when its button is absent; the others do not shift.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs first, so the positions set below are the ones that remain.
            base.OnLayout(e);

            int width = this.Width;
            int height = this.Height;

            if (_Refresh != null) _Refresh.Location = new Point(0, ((height - _Refresh.Height) / 2));
            if (_ButtonCancel != null) _ButtonCancel.Location = new Point(width - 69, (height - _ButtonCancel.Height) / 2);
            if (_ButtonOK != null) _ButtonOK.Location = new Point(width - 138, (height - _ButtonOK.Height) / 2);
            if (_ButtonSearch != null) _ButtonSearch.Location = new Point(width - 207, (height - _ButtonSearch.Height) / 2);
            if (_ButtonImage != null) _ButtonImage.Location = new Point(width - 276, (height - _ButtonImage.Height) / 2);
        }

        #region ClickEvent

        /// <summary>
        /// Each of these events is raised with the inner button as sender, not the ButtonBox.
        /// </summary>
        public event EventHandler RefreshClick;

        public event EventHandler OKClick;

        public event EventHandler CancelClick;

        public event EventHandler SearchClick;

        public event EventHandler ImageClick;

        private void OnImageClick(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached. The same holds for the other forwarding
            // methods below.
            if (this.ImageClick != null) this.ImageClick(sender, e);
        }

        private void OnRefresh_Click(object sender, EventArgs e)
        {
            if (this.RefreshClick != null) this.RefreshClick(sender, e);
        }

        private void OnOK_Click(object sender, EventArgs e)
        {
            if (this.OKClick != null) this.OKClick(sender, e);
        }

        private void OnSearch_Click(object sender, EventArgs e)
        {
            if (this.SearchClick != null) this.SearchClick(sender, e);
        }

        private void OnCancel_Click(object sender, EventArgs e)
        {
            if (this.CancelClick != null) this.CancelClick(sender, e);
        } 
        #endregion

        #region Properties

        /// <summary>
        /// These text properties are write-only. They change nothing when the matching button was
        /// not created. A later ButtonType change rebuilds the buttons without any text, so set
        /// text after the final ButtonType.
        /// </summary>
        [Browsable(true)]
        [Description("이미지 버튼 텍스트를 설정합니다.")]
        public string TextImage
        {
            set
            {
                if (_ButtonImage != null)
                {
                    _ButtonImage.Text = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("확인 버튼 텍스트를 설정합니다.")]
        public string TextOK
        {
            set
            {
                if (_ButtonOK != null)
                {
                    _ButtonOK.Text = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("취소 버튼 텍스트를 설정합니다.")]
        public string TextCancel
        {
            set
            {
                if (_ButtonCancel != null)
                {
                    _ButtonCancel.Text = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("검색 버튼 텍스트를 설정합니다.")]
        public string TextSearch
        {
            set
            {
                if (_ButtonSearch != null)
                {
                    _ButtonSearch.Text = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("새로고침 버튼 텍스트를 설정합니다.")]
        public string Textrefresh
        {
            set
            {
                if (_Refresh != null)
                {
                    _Refresh.Text = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("버튼 타입을 설정하거나 가져옵니다.")]
        public Help_ButtonType ButtonType
        {
            // Disposing a child removes it from Controls, which is why the loop keeps taking index
            // 0 until the collection is empty. The rebuild creates fresh buttons with default
            // state, so text, Enabled and VisibleRefresh must be applied again afterwards.
            set
            {
                _ButtonType = value;
                while (this.Controls.Count > 0) this.Controls[0].Dispose();
                this.Controls.Clear();
                InitializeButton();
                this.Invalidate();
            }
            get { return _ButtonType; }
        }

        [Browsable(true)]
        [Description("true 이면 새로고침 버튼이 보이고, false 이면 보이지 않습니다.")]
        public bool VisibleRefresh
        {
            // _Refresh is always created, so it exists both after construction and after any
            // ButtonType change. A rebuild sets it visible again.
            set
            {
                _Refresh.Visible = value;
                this.Invalidate();
            }
            get { return _Refresh.Visible; }
        } 
        #endregion

        /// <summary>
        /// 버튼 활성화 상태를 변경합니다.
        /// </summary>
        public void SetButtonState(Help_ButtonType buttonType, bool enabled)
        {
            // Several flags can be combined to change several buttons in one call. The null checks
            // skip buttons that were never created. The refresh button has no flag here, so this
            // method cannot enable or disable it.
            if ((buttonType & Help_ButtonType.IMAGE) == Help_ButtonType.IMAGE && _ButtonImage != null)
                _ButtonImage.Enabled = enabled;
            if ((buttonType & Help_ButtonType.OK) == Help_ButtonType.OK && _ButtonOK != null)
                _ButtonOK.Enabled = enabled;
            if ((buttonType & Help_ButtonType.CANCEL) == Help_ButtonType.CANCEL && _ButtonCancel != null)
                _ButtonCancel.Enabled = enabled;
            if ((buttonType & Help_ButtonType.SEARCH) == Help_ButtonType.SEARCH && _ButtonSearch != null)
                _ButtonSearch.Enabled = enabled;
        }

        /// <summary>
        /// These fields are assigned in InitializeButton and read by OnLayout, the text properties
        /// and SetButtonState. All except _Refresh are set only when their flag is present.
        /// </summary>
        private BpRollOverButton _Refresh;

        private BpRollOverButton _ButtonOK;

        private BpRollOverButton _ButtonCancel;

        private BpRollOverButton _ButtonSearch;

        private BpRollOverButton _ButtonImage;

        /// <summary>
        /// Holds the flags that decide which buttons InitializeButton creates. It defaults to OK |
        /// CANCEL in the constructor.
        /// </summary>
        private Help_ButtonType _ButtonType;

        /// <summary>
        /// Created once in InitializeComponent and reused across rebuilds; InitializeButton
        /// registers each new button with it.
        /// </summary>
        private ToolTip _toolTip;

    }
}
