/*
 * Floating toolbar control with search, add, delete, save, print, close and help rollover buttons.
 * The five command buttons start disabled. A host binds callbacks from an IToolBarEventHandler
 * with SetToolBarButtonEventHandler and enables buttons with SetToolBarButtonState; clicks and the
 * public Invoke methods run a stored callback only while its button is enabled. Close and help
 * clicks raise CloseClick and HelpClick directly. On load, if the user configuration in
 * MainToolBarGenerator applies, its ToolBarList decides which buttons show and in what order they
 * are laid out, and an add-on assembly in the startup folder may supply a UserToolbarActionBase.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;

using Melralia.Common.Forms;
using Melralia.Common.Util;

using Melralia.BravoVex.Erpu.Resource;

using Melralia.Browser.Controls;

#endregion

namespace Melralia.Browser.Floating
{
    /// <summary>
    /// Implements IApplyLang so that button images can be reloaded through ApplyLang.
    /// </summary>
    internal class FloatingButtonToolBar : UserControl, IApplyLang
    {
        /// <summary>
        /// Raised by the close button with the original sender and args; unlike the command
        /// buttons, it is not gated by an Enabled check.
        /// </summary>
        public event System.EventHandler CloseClick;

        public event System.EventHandler HelpClick;

        /// <summary>
        /// These callbacks are not attached to the buttons' Click events.
        /// SetToolBarButtonEventHandler sets them, ReleaseTooBarButtonEventHandler clears them, and
        /// the Invoke methods call them with a null sender and null args.
        /// </summary>
        System.EventHandler _SearchClickEventHandler;
        System.EventHandler _AddClickEventHandler;
        System.EventHandler _DeleteClickEventHandler;
        System.EventHandler _SaveClickEventHandler;
        System.EventHandler _PrintClickEventHandler;

        /// <summary>
        /// Used only by ShowWarning; InitPaint creates it inside components, so Dispose releases
        /// it.
        /// </summary>
        DevExpress.Utils.ToolTipController _toolTipController;

        /// <summary>
        /// LoadAddon sets this to an instance of the first add-on type found.
        /// </summary>
        private UserToolbarActionBase _userToolbarAction = null;

        #region 생성자 및 초기화


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first, because the Init methods use the buttons, toolTip
        /// and components that it creates.
        /// </summary>
        public FloatingButtonToolBar()
        {
            InitializeComponent();

            InitToolTip();
            InitEvent();
            InitPaint();
        }
        /// <summary>
        /// Holds the names of every ToolBarType member; OnLoad checks it for "HELP" before parsing
        /// that name.
        /// </summary>
        private List<string> _toolBarTypeList = null;
        private void InitToolTip()
        {
            _toolBarTypeList = new List<string>(Enum.GetNames(typeof(ToolBarType)));
            // Each tooltip delay is 500 ms; ShowAlways shows tips even when the parent form is not
            // active.
            this.toolTip.AutomaticDelay = 500;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 500;
            this.toolTip.ShowAlways = true;

            // Tooltip texts come from the shared MainToolBarGenerator.ToolbarTooltip table,
            // indexed by ToolBarType.
            toolTip.SetToolTip(this.BtnSearch, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Query]);
            toolTip.SetToolTip(this.BtnAdd, MainToolBarGenerator.ToolbarTooltip[ToolBarType.NEW]);
            toolTip.SetToolTip(this.BtnDel, MainToolBarGenerator.ToolbarTooltip[ToolBarType.DEL]);
            toolTip.SetToolTip(this.BtnSave, MainToolBarGenerator.ToolbarTooltip[ToolBarType.SAVE]);
            toolTip.SetToolTip(this.BtnPrint, MainToolBarGenerator.ToolbarTooltip[ToolBarType.PRINT]);
            toolTip.SetToolTip(this.BtnClose, MainToolBarGenerator.ToolbarTooltip[ToolBarType.EXIT]);
            toolTip.SetToolTip(this.BtnHelp, MainToolBarGenerator.ToolbarTooltip[ToolBarType.HELP]);
        }

        void InitEvent()
        {
            this.BtnSearch.Click += BtnSearch_Click;
            this.BtnAdd.Click += BtnAdd_Click;
            this.BtnDel.Click += BtnDel_Click;
            this.BtnSave.Click += BtnSave_Click;
            this.BtnPrint.Click += BtnPrint_Click;
            this.BtnClose.Click += BtnClose_Click;
            this.BtnHelp.Click += new EventHandler(BtnHelp_Click);
        }

        void InitPaint()
        {
            // Only the five command buttons start disabled; close and help stay enabled from the
            // start.
            this.BtnSearch.Enabled = false;
            this.BtnAdd.Enabled = false;
            this.BtnDel.Enabled = false;
            this.BtnSave.Enabled = false;
            this.BtnPrint.Enabled = false;

            _toolTipController = new DevExpress.Utils.ToolTipController(components);
        }
        #endregion

        #region 주의사항 툴팁
        /// <param name="message"></param>
        public void ShowWarning(string message)
        {
            // Any hint already showing is hidden first, so only one warning is visible at a time.
            _toolTipController.HideHint();
            _toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            _toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            _toolTipController.ShowBeak = true;
            // 600000 ms keeps the hint up for ten minutes unless it is clicked, because
            // CloseOnClick is on.
            _toolTipController.AutoPopDelay = 600000;
            _toolTipController.Rounded = true;
            _toolTipController.AllowHtmlText = true;
            // AllowHtmlText makes the size and color tags take effect: the message is red at size
            // 11 and the title is bold blue at size 13, anchored to the right of the close button.
            _toolTipController.ShowHint("<size=11><Color=Red>" + message,
                "<size=13><Color=Blue><b>" + MainResource.MainTitle,
                this.BtnClose, DevExpress.Utils.ToolTipLocation.RightCenter);
        }
        #endregion

        #region 버튼 처리

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Without the user configuration or a list, the buttons keep the designer positions
            // from InitializeComponent, at 80-pixel steps.
            if (MainToolBarGenerator.UserConfig && MainToolBarGenerator.ToolBarList != null)
            {
                // Maps each toolbar type to its button, so the layout loop below can look up every
                // listed key.
                Dictionary<ToolBarType, URollOverButton> tool_buttons = new Dictionary<ToolBarType, URollOverButton>();
                // 기본 버튼 우선 등록
                tool_buttons[ToolBarType.Query] = this.BtnSearch;
                tool_buttons[ToolBarType.NEW] = this.BtnAdd;
                tool_buttons[ToolBarType.DEL] = this.BtnDel;
                tool_buttons[ToolBarType.SAVE] = this.BtnSave;
                tool_buttons[ToolBarType.PRINT] = this.BtnPrint;
                tool_buttons[ToolBarType.EXIT] = this.BtnClose;

                ToolBarType tool_button;

                // HELP is mapped, and its button's visibility set, only when ToolBarType has a
                // member named HELP.
                if (_toolBarTypeList.Contains("HELP"))
                {
                    tool_button = (ToolBarType)Enum.Parse(typeof(ToolBarType), "HELP");
                    tool_buttons[tool_button] = this.BtnHelp;
                    BtnHelp.Visible = MainToolBarGenerator.ToolBarList.Contains(tool_button);
                }

                // 환경설정으로 보여주어야 하는 버튼 체크
                this.BtnSearch.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.Query);
                // A button is visible only if its type appears in ToolBarList.
                this.BtnAdd.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.NEW);
                this.BtnDel.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.DEL);
                this.BtnSave.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.SAVE);
                this.BtnPrint.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.PRINT);
                this.BtnClose.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.EXIT);

                // 보여지는 버튼 위치 조정
                int location = 184; // 고정
                URollOverButton button;
                // Listed buttons go left to right in list order, starting at x=184, each one
                // shifted by the previous button's width; with 80-pixel buttons, Query, SAVE, EXIT
                // land at 184, 264 and 344. Unlisted buttons keep their old location, and a listed
                // key that has no entry in the dictionary throws KeyNotFoundException.
                foreach (ToolBarType key in MainToolBarGenerator.ToolBarList)
                {
                    button = tool_buttons[key];
                    button.Location = new Point(location, 0);
                    location += button.Width;
                }
            }

            // The add-on is looked for only when Global.MainFrame is set.
            if (Global.MainFrame != null)
                LoadAddon();
        }

        private void LoadAddon()
        {
            // If the add-on file is absent from the startup folder, the toolbar loads without an
            // add-on.
            string addonSurpport = Application.StartupPath + "\\ToolbarAction.dll";
            if (!File.Exists(addonSurpport))
                return;

            Assembly dll = Assembly.LoadFile(addonSurpport);

            Type[] types = dll.GetTypes();
            foreach (var type in types)
            {
                // Only types whose direct base type is UserToolbarActionBase match, so a type
                // deriving through an intermediate class is skipped. The break keeps the first
                // match, and Activator.CreateInstance needs a public parameterless constructor.
                if (type.BaseType != typeof(UserToolbarActionBase))
                    continue;

                UserToolbarActionBase action = Activator.CreateInstance(type) as UserToolbarActionBase;
                _userToolbarAction = action;

                break;
            }
        }

        /// <summary>
        /// Clicks go through the public Invoke methods, so they pass the same enabled and bound
        /// checks as outside callers.
        /// </summary>
        private void BtnSearch_Click(object sender, System.EventArgs e)
        {
            InvokeSearch();
        }

        private void BtnAdd_Click(object sender, System.EventArgs e)
        {
            InvokeAdd();
        }

        private void BtnDel_Click(object sender, System.EventArgs e)
        {
            InvokeDelete();
        }

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            InvokeSave();
        }

        private void BtnPrint_Click(object sender, System.EventArgs e)
        {
            InvokePrint();
        }

        private void BtnClose_Click(object sender, System.EventArgs e)
        {
            // The null check avoids a NullReferenceException when nothing has subscribed.
            if (CloseClick != null)
                CloseClick(sender, e);
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            if (HelpClick != null)
                HelpClick(sender, e);
        }

        /// <summary>
        /// Clears only the five stored command callbacks; subscribers to CloseClick and HelpClick
        /// are left as they are.
        /// </summary>
        public void ReleaseTooBarButtonEventHandler()
        {
            this._SearchClickEventHandler = null;
            this._AddClickEventHandler = null;
            this._DeleteClickEventHandler = null;
            this._SaveClickEventHandler = null;
            this._PrintClickEventHandler = null;
        }

        /// <summary>
        /// Close and help are left enabled.
        /// </summary>
        public void DisableToolBarButtons()
        {
            this.BtnAdd.Enabled = false;
            this.BtnSearch.Enabled = false;
            this.BtnDel.Enabled = false;
            this.BtnSave.Enabled = false;
            this.BtnPrint.Enabled = false;
        }

        /// <summary>
        /// IDs are matched case-sensitively against SEARCH, ADD, DEL, SAVE, PRINT and EXIT, which
        /// differ from the ToolBarType names Query and NEW. Any other ID, including HELP, is
        /// ignored.
        /// </summary>
        public void SetToolBarButtonState(string toolBarID, bool enabled)
        {
            switch (toolBarID)
            {
                case "SEARCH":
                    this.BtnSearch.Enabled = enabled; break;
                case "ADD":
                    this.BtnAdd.Enabled = enabled; break;
                case "DEL":
                    this.BtnDel.Enabled = enabled; break;
                case "SAVE":
                    this.BtnSave.Enabled = enabled; break;
                case "PRINT":
                    this.BtnPrint.Enabled = enabled; break;
                case "EXIT":
                    this.BtnClose.Enabled = enabled; break;
            }
        }

        public void SetToolBarButtonEventHandler(IToolBarEventHandler toolBarEventHandler)
        {
            // Clearing first means a new handler fully replaces the old one and never runs
            // alongside it.
            this.ReleaseTooBarButtonEventHandler();
            this._SearchClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarSearchButtonClicked);
            this._AddClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarAddButtonClicked);
            this._DeleteClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarDeleteButtonClicked);
            this._SaveClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarSaveButtonClicked);
            this._PrintClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarPrintButtonClicked);
        }


        /// <summary>
        /// Runs the search callback only if the button is enabled and a handler is bound; it passes
        /// null for both sender and args, so a handler must not rely on them.
        /// </summary>
        public void InvokeSearch()
        {
            if (this.BtnSearch.Enabled)
            {
                if (this._SearchClickEventHandler != null)
                {
                    this._SearchClickEventHandler(null, null);
                }
            }
        }

        public void InvokeAdd()
        {
            if (this.BtnAdd.Enabled)
            {
                if (this._AddClickEventHandler != null)
                {
                    this._AddClickEventHandler(null, null);
                }
            }
        }

        public void InvokeDelete()
        {
            if (this.BtnDel.Enabled)
            {
                if (this._DeleteClickEventHandler != null)
                {
                    this._DeleteClickEventHandler(null, null);
                }
            }
        }

        public void InvokeSave()
        {
            if (this.BtnSave.Enabled)
            {
                if (this._SaveClickEventHandler != null)
                {
                    this._SaveClickEventHandler(null, null);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the other Invoke methods: the print callback runs only when
        /// BtnPrint is enabled and a handler is bound.
        /// </summary>
        public void InvokePrint()
        {
            if (this.BtnPrint.Enabled)
            {
                if (this._PrintClickEventHandler != null)
                {
                    this._PrintClickEventHandler(null, null);
                }
            }
        }
        #endregion

        #region IApplyLang 멤버

        /// <summary>
        /// Assigns all four state images (disabled, mouse-over, normal, pushed) of all seven
        /// buttons again from MultiLangResource, the same properties InitializeComponent set, so
        /// the buttons pick up whatever images the resource class returns at the time of the call.
        /// </summary>
        public void ApplyLang()
        {
            this.BtnSearch.DisabledImage
                = MultiLangResource.GC_SEARCH_D;
            this.BtnSearch.MouseOverImage
            = MultiLangResource.GC_SEARCH_O;
            this.BtnSearch.NormalImage
            = MultiLangResource.GC_SEARCH_N;
            this.BtnSearch.PushedImage
            = MultiLangResource.GC_SEARCH_C;

            this.BtnAdd.DisabledImage
            = MultiLangResource.GC_ADD_D;
            this.BtnAdd.MouseOverImage
            = MultiLangResource.GC_ADD_O;
            this.BtnAdd.NormalImage
            = MultiLangResource.GC_ADD_N;
            this.BtnAdd.PushedImage
            = MultiLangResource.GC_ADD_C;

            this.BtnDel.DisabledImage
            = MultiLangResource.GC_DEL_D;
            this.BtnDel.MouseOverImage
            = MultiLangResource.GC_DEL_O;
            this.BtnDel.NormalImage
            = MultiLangResource.GC_DEL_N;
            this.BtnDel.PushedImage
            = MultiLangResource.GC_DEL_C;

            this.BtnSave.DisabledImage
            = MultiLangResource.GC_SAVE_D;
            this.BtnSave.MouseOverImage
            = MultiLangResource.GC_SAVE_O;
            this.BtnSave.NormalImage
            = MultiLangResource.GC_SAVE_N;
            this.BtnSave.PushedImage
            = MultiLangResource.GC_SAVE_C;

            this.BtnPrint.DisabledImage
            = MultiLangResource.GC_PRINT_D;
            this.BtnPrint.MouseOverImage
            = MultiLangResource.GC_PRINT_O;
            this.BtnPrint.NormalImage
            = MultiLangResource.GC_PRINT_N;
            this.BtnPrint.PushedImage
            = MultiLangResource.GC_PRINT_C;

            this.BtnClose.DisabledImage
            = MultiLangResource.GC_CLOSE_D;
            this.BtnClose.MouseOverImage
            = MultiLangResource.GC_CLOSE_O;
            this.BtnClose.NormalImage
            = MultiLangResource.GC_CLOSE_N;
            this.BtnClose.PushedImage
            = MultiLangResource.GC_CLOSE_C;

            this.BtnHelp.DisabledImage
            = MultiLangResource.GC_HELP_D;
            this.BtnHelp.MouseOverImage
            = MultiLangResource.GC_HELP_O;
            this.BtnHelp.NormalImage
            = MultiLangResource.GC_HELP_N;
            this.BtnHelp.PushedImage
            = MultiLangResource.GC_HELP_C;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing components also releases the toolTip and the DevExpress controller,
                // since both were created inside it.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// These controls are created and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private Melralia.Browser.Controls.URollOverButton BtnSearch;
        private Melralia.Browser.Controls.URollOverButton BtnAdd;
        private Melralia.Browser.Controls.URollOverButton BtnDel;
        private Melralia.Browser.Controls.URollOverButton BtnSave;
        private Melralia.Browser.Controls.URollOverButton BtnPrint;
        private Melralia.Browser.Controls.URollOverButton BtnClose;
        private Melralia.Browser.Controls.URollOverButton BtnHelp;

        /// <summary>
        /// Places seven 80x47 buttons at x = 0, 80 … 480, inside a transparent control 560 pixels
        /// wide (7 × 80), and adds them to Controls in reverse order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Melralia.Browser.Floating.FloatingButtonToolBar));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BtnSearch = new Melralia.Browser.Controls.URollOverButton();
            this.BtnAdd = new Melralia.Browser.Controls.URollOverButton();
            this.BtnDel = new Melralia.Browser.Controls.URollOverButton();
            this.BtnSave = new Melralia.Browser.Controls.URollOverButton();
            this.BtnPrint = new Melralia.Browser.Controls.URollOverButton();
            this.BtnClose = new Melralia.Browser.Controls.URollOverButton();
            this.BtnHelp = new Melralia.Browser.Controls.URollOverButton();
            this.SuspendLayout();
            // 
            // BtnSearch
            // 
            this.BtnSearch.CacheImages = true;
            this.BtnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSearch.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SEARCH_D;
            this.BtnSearch.Location = new System.Drawing.Point(0, 0);
            this.BtnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSearch.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SEARCH_O;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SEARCH_N;
            this.BtnSearch.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SEARCH_C;
            this.BtnSearch.Size = new System.Drawing.Size(80, 47);
            this.BtnSearch.TabIndex = 0;
            // 
            // BtnAdd
            // 
            this.BtnAdd.CacheImages = true;
            this.BtnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnAdd.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_ADD_D;
            this.BtnAdd.Location = new System.Drawing.Point(80, 0);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.BtnAdd.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_ADD_O;
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_ADD_N;
            this.BtnAdd.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_ADD_C;
            this.BtnAdd.Size = new System.Drawing.Size(80, 47);
            this.BtnAdd.TabIndex = 1;
            // 
            // BtnDel
            // 
            this.BtnDel.CacheImages = true;
            this.BtnDel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnDel.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_DEL_D;
            this.BtnDel.Location = new System.Drawing.Point(160, 0);
            this.BtnDel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnDel.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_DEL_O;
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_DEL_N;
            this.BtnDel.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_DEL_C;
            this.BtnDel.Size = new System.Drawing.Size(80, 47);
            this.BtnDel.TabIndex = 2;
            // 
            // BtnSave
            // 
            this.BtnSave.CacheImages = true;
            this.BtnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSave.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SAVE_D;
            this.BtnSave.Location = new System.Drawing.Point(240, 0);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSave.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SAVE_O;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SAVE_N;
            this.BtnSave.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_SAVE_C;
            this.BtnSave.Size = new System.Drawing.Size(80, 47);
            this.BtnSave.TabIndex = 3;
            // 
            // BtnPrint
            // 
            this.BtnPrint.CacheImages = true;
            this.BtnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnPrint.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_PRINT_D;
            this.BtnPrint.Location = new System.Drawing.Point(320, 0);
            this.BtnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPrint.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_PRINT_O;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_PRINT_N;
            this.BtnPrint.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_PRINT_C;
            this.BtnPrint.Size = new System.Drawing.Size(80, 47);
            this.BtnPrint.TabIndex = 4;
            // 
            // BtnClose
            // 
            this.BtnClose.CacheImages = true;
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnClose.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_CLOSE_D;
            this.BtnClose.Location = new System.Drawing.Point(400, 0);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.BtnClose.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_CLOSE_O;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_CLOSE_N;
            this.BtnClose.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_CLOSE_C;
            this.BtnClose.Size = new System.Drawing.Size(80, 47);
            this.BtnClose.TabIndex = 5;
            // 
            // BtnHelp
            // 
            this.BtnHelp.CacheImages = true;
            this.BtnHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnHelp.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_HELP_D;
            this.BtnHelp.Location = new System.Drawing.Point(480, 0);
            this.BtnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.BtnHelp.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_HELP_O;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.NormalImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_HELP_N;
            this.BtnHelp.PushedImage = global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.GC_HELP_C;
            this.BtnHelp.Size = new System.Drawing.Size(80, 47);
            this.BtnHelp.TabIndex = 6;
            // 
            // SearchBar2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.BtnHelp);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnDel);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnSearch);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SearchBar2";
            this.Size = new System.Drawing.Size(560, 47);
            this.ResumeLayout(false);

        }
    }
}
