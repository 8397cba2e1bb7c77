/*
 * Runs a header strip of seven rollover image buttons: search, add, delete, save, print, close and
 * help. Clicks on the first six go to MainBrowser.Manager.ExecuteToolBar, and clicks on help go to
 * the main frame. On load, when user configuration is on, it shows only the types in
 * MainToolBarGenerator.ToolBarList and places them left to right in that list's order. Callers
 * also bind an IToolBarEventHandler whose five methods the Invoke methods call, and only while the
 * matching button is enabled. SetMainToolBarButtonState switches that enabled state. The control
 * also shows a warning hint anchored to the close button, reloads button images on a language
 * change and loads an optional toolbar addon.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using Melralia.Common.Forms;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Helpers;

namespace Melralia.Browser.Controls.Head
{
    internal partial class GlobalButton : System.Windows.Forms.UserControl, IApplyLang
    {
        /// <summary>
        /// SetMainToolBarButtonEventHandler sets these five delegates, and
        /// ReleaseMainTooBarButtonEventHandler clears them. Only the Invoke methods call them,
        /// because button clicks go through ExecuteToolBar instead. Close and help have no
        /// delegate.
        /// </summary>
        private EventHandler _SearchClickEventHandler;
        private EventHandler _AddClickEventHandler;
        private EventHandler _DeleteClickEventHandler;
        private EventHandler _SaveClickEventHandler;
        private EventHandler _PrintClickEventHandler;

        /// <summary>
        /// Used by ShowWarning and HideWarning. It is created in InitPaint inside components, so
        /// Dispose releases it.
        /// </summary>
        private ToolTipController _toolTipController;
        /// <summary>
        /// LoadAddon assigns this field from the first matching addon type it finds.
        /// </summary>
        private UserToolbarActionBase _userToolbarAction;
        /// <summary>
        /// Names of the ToolBarType members. OnLoad needs this list already filled to decide
        /// whether a HELP member exists.
        /// </summary>
        private List<string> _toolBarTypeList;

        /// <summary>
        /// InitializeComponent must run first, because the later steps use the buttons, toolTip and
        /// components that it creates.
        /// </summary>
        public GlobalButton()
        {
            InitializeComponent();

            InitToolTip();

            InitEvent();
            InitPaint();
        }


        private void InitToolTip()
        {
            _toolBarTypeList = new List<string>(Enum.GetNames(typeof(ToolBarType)));

            // All three delays are 500 ms. ShowAlways lets the tips show even when the parent form
            // is not active.
            toolTip.AutomaticDelay = 500;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            toolTip.SetToolTip(this.BtnSearch, MainToolBarGenerator.ToolbarTooltip[ToolBarType.SEARCH]);
            toolTip.SetToolTip(this.BtnAdd, MainToolBarGenerator.ToolbarTooltip[ToolBarType.ADD]);
            toolTip.SetToolTip(this.BtnDel, MainToolBarGenerator.ToolbarTooltip[ToolBarType.DEL]);
            toolTip.SetToolTip(this.BtnSave, MainToolBarGenerator.ToolbarTooltip[ToolBarType.SAVE]);
            toolTip.SetToolTip(this.BtnPrint, MainToolBarGenerator.ToolbarTooltip[ToolBarType.PRINT]);
            toolTip.SetToolTip(this.BtnClose, MainToolBarGenerator.ToolbarTooltip[ToolBarType.EXIT]);
            toolTip.SetToolTip(this.BtnHelp, MainToolBarGenerator.ToolbarTooltip[ToolBarType.HELP]);
        }

        private void InitEvent()
        {
            this.BtnSearch.Click += new EventHandler(BtnSearch_Click);
            this.BtnAdd.Click += new EventHandler(BtnAdd_Click);
            this.BtnDel.Click += new EventHandler(BtnDel_Click);
            this.BtnSave.Click += new EventHandler(BtnSave_Click);
            this.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            this.BtnClose.Click += new EventHandler(BtnClose_Click);
            this.BtnHelp.Click += new EventHandler(BtnHelp_Click);
        }

        private void InitPaint()
        {
            // Close and help stay enabled. The other five start disabled until
            // SetMainToolBarButtonState enables them.
            this.BtnSearch.Enabled = false;
            this.BtnAdd.Enabled = false;
            this.BtnDel.Enabled = false;
            this.BtnSave.Enabled = false;
            this.BtnPrint.Enabled = false;

            // Passing components ties the controller's lifetime to this control's Dispose.
            _toolTipController = new ToolTipController(this.components);
        }

        #region GlobalButton Load Event
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // When this block is skipped, the designer layout stays as it is: all seven buttons
            // are visible at x = 0, 80, …, 480.
            if (MainToolBarGenerator.UserConfig && MainToolBarGenerator.ToolBarList != null)
            {
                // Maps each type to its button so the loop below can place buttons by type. Every
                // type in ToolBarList must have an entry here, or the indexer throws
                // KeyNotFoundException.
                Dictionary<ToolBarType, URollOverButton> alButton = new Dictionary<ToolBarType, URollOverButton>();
                alButton[ToolBarType.SEARCH] = this.BtnSearch;
                alButton[ToolBarType.ADD] = this.BtnAdd;
                alButton[ToolBarType.DEL] = this.BtnDel;
                alButton[ToolBarType.SAVE] = this.BtnSave;
                alButton[ToolBarType.PRINT] = this.BtnPrint;
                alButton[ToolBarType.EXIT] = this.BtnClose;

               // HELP is looked up by name, so its button is mapped and its visibility set only
               // when the enum has that member. Otherwise BtnHelp keeps its designer visibility.
               if (_toolBarTypeList.Contains("HELP"))
                {
                    ToolBarType tbType = (ToolBarType)Enum.Parse(typeof(ToolBarType), "HELP");
                    alButton[tbType] = this.BtnHelp;
                    this.BtnHelp.Visible = MainToolBarGenerator.ToolBarList.Contains(tbType);
                }

                this.BtnSearch.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.SEARCH);
                this.BtnAdd.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.ADD);
                this.BtnDel.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.DEL);
                this.BtnSave.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.SAVE);
                this.BtnPrint.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.PRINT);
                this.BtnClose.Visible = MainToolBarGenerator.ToolBarList.Contains(ToolBarType.EXIT);

                // Placement starts at x = 184 and each button shifts the next by its own width.
                // For example, the list [SEARCH, SAVE, EXIT] with 80-pixel buttons puts them at
                // 184, 264 and 344. Buttons not in the list keep their designer location but are
                // hidden.
                int local = 184;
                URollOverButton btn;
                foreach (ToolBarType tbType in MainToolBarGenerator.ToolBarList)
                {
                    btn = alButton[tbType];
                    btn.Location = new System.Drawing.Point(local, 0);
                    local = local + btn.Width;
                }
            }

            // The addon is loaded only once the main frame exists.
            if (Global.MainFrame != null) LoadAddon();
        }
        #endregion


        #region GlobalButton Events

        /// <summary>
        /// Routes the click through the browser manager's toolbar action, not through the stored
        /// delegates.
        /// </summary>
        void BtnSearch_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ExecuteToolBar(Browser.Forms.MainForm.ToolBarAction.Search);
        }

        void BtnAdd_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ExecuteToolBar(Browser.Forms.MainForm.ToolBarAction.Add);
        }

        void BtnDel_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ExecuteToolBar(Browser.Forms.MainForm.ToolBarAction.Delete);
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ExecuteToolBar(Browser.Forms.MainForm.ToolBarAction.Save);
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ExecuteToolBar(Browser.Forms.MainForm.ToolBarAction.Print);
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            MainBrowser.Manager.ExecuteToolBar(Browser.Forms.MainForm.ToolBarAction.Exit);
        }

        /// <summary>
        /// Help goes straight to the main frame and has no matching ExecuteToolBar action.
        /// </summary>
        void BtnHelp_Click(object sender, EventArgs e)
        {
            Global.MainFrame.ShowHelp();
        }

        #endregion


        #region GlobalButton Public Methods

        public void ShowWarning(string message)
        {
            // Closes any earlier hint first, so each call replaces the shown warning.
            _toolTipController.HideHint();

            _toolTipController.ToolTipType = ToolTipType.SuperTip;
            // The hint ignores clicks and stays for 600000 ms (ten minutes), or until HideWarning
            // or the next ShowWarning closes it.
            _toolTipController.CloseOnClick = DefaultBoolean.False;
            _toolTipController.ShowBeak = true;
            _toolTipController.AutoPopDelay = 600000;
            _toolTipController.Rounded = true;
            _toolTipController.AllowHtmlText = true;

            // With AllowHtmlText on, the message renders at size 11 and the MainResource.MainTitle
            // heading in bold at size 13. The hint points at the bottom right of BtnClose.
            _toolTipController.ShowHint("<size=11><Color=#546C9C>" + message,
                                        "<size=13><Color=#FA6F4F><b>"+MainResource.MainTitle,
                                        this.BtnClose, ToolTipLocation.BottomRight);
        }

        internal void HideWarning()
        {
            _toolTipController.HideHint();
        }

        #region IToolBar Members

        /// <summary>
        /// Looks for ToolbarAction.dll in Application.StartupPath and returns quietly when it is
        /// absent. Only types whose direct base class is UserToolbarActionBase count, and indirect
        /// descendants are skipped. The first match is created with Activator.CreateInstance, which
        /// needs a public parameterless constructor, and the loop stops there.
        /// </summary>
        private void LoadAddon()
        {
            string toolbarActionAssembly = System.IO.Path.Combine(Application.StartupPath,
                "ToolbarAction.dll");

            if (!File.Exists(toolbarActionAssembly)) return;

            Assembly assm = Assembly.LoadFile(toolbarActionAssembly);
            Type[] ta = assm.GetTypes();
            foreach (Type t in ta)
            {
                if (t.BaseType != typeof(UserToolbarActionBase))
                    continue;

                UserToolbarActionBase toolbaraction =
                    Activator.CreateInstance(t) as UserToolbarActionBase;
                _userToolbarAction = toolbaraction;
                break;
            }
        }

        /// <summary>
        /// After this call the Invoke methods do nothing until SetMainToolBarButtonEventHandler
        /// binds a handler again.
        /// </summary>
        public void ReleaseMainTooBarButtonEventHandler()
        {
            _SearchClickEventHandler = null;
            _AddClickEventHandler = null;
            _DeleteClickEventHandler = null;
            _SaveClickEventHandler = null;
            _PrintClickEventHandler = null;
        }

        /// <summary>
        /// Sets the same five buttons to disabled as InitPaint does, and close and help are left
        /// untouched. As a result the Invoke methods also stop calling their handlers.
        /// </summary>
        public void DisableMainToolBarButtons()
        {
            this.BtnSearch.Enabled = false;
            this.BtnAdd.Enabled = false;
            this.BtnDel.Enabled = false;
            this.BtnSave.Enabled = false;
            this.BtnPrint.Enabled = false;
        }

        /// <summary>
        /// Matches the ToolBarType names exactly and case-sensitively. Any other ID, "HELP"
        /// included, is ignored. "EXIT" is the only case that can disable the close button.
        /// </summary>
        public void SetMainToolBarButtonState(string toolBarID, bool enabled)
        {
            switch (toolBarID)
            {
            case "SEARCH":
                this.BtnSearch.Enabled = enabled;
                break;
            case "ADD":
                this.BtnAdd.Enabled = enabled;
                break;
            case "DEL":
                this.BtnDel.Enabled = enabled;
                break;
            case "SAVE":
                this.BtnSave.Enabled = enabled;
                break;
            case "PRINT":
                this.BtnPrint.Enabled = enabled;
                break;
            case "EXIT":
                this.BtnClose.Enabled = enabled;
                break;
            }
        }

        /// <summary>
        /// Calls the handler only when the button is enabled and a handler is bound. It passes null
        /// for both sender and args, so handlers must not rely on them. InvokeAdd, InvokeDelete,
        /// InvokeSave and InvokePrint follow the same rule for their buttons.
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

        /// <summary>
        /// Clears the old delegates before binding the five methods of the given object. A null
        /// argument therefore makes the first bind throw after the previous handlers are already
        /// gone.
        /// </summary>
        public void SetMainToolBarButtonEventHandler(IToolBarEventHandler toolBarEventHandler)
        {
            ReleaseMainTooBarButtonEventHandler();

            this._SearchClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarSearchButtonClicked);
            this._AddClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarAddButtonClicked);
            this._DeleteClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarDeleteButtonClicked);
            this._SaveClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarSaveButtonClicked);
            this._PrintClickEventHandler = new EventHandler(toolBarEventHandler.OnToolBarPrintButtonClicked);
        }

        #endregion

        #region IApplyLang Members

        /// <summary>
        /// Reloads all four state images of every button from MultiLangResource, the same resources
        /// the designer assigns, so the images follow the current language. Tooltip texts are not
        /// refreshed here.
        /// </summary>
        public void ApplyLang()
        {
            this.BtnSearch.DisabledImage = MultiLangResource.GC_SEARCH_D;
            this.BtnSearch.MouseOverImage = MultiLangResource.GC_SEARCH_O;
            this.BtnSearch.NormalImage = MultiLangResource.GC_SEARCH_N;
            this.BtnSearch.PushedImage = MultiLangResource.GC_SEARCH_C;

            this.BtnAdd.DisabledImage = MultiLangResource.GC_ADD_D;
            this.BtnAdd.MouseOverImage = MultiLangResource.GC_ADD_O;
            this.BtnAdd.NormalImage = MultiLangResource.GC_ADD_N;
            this.BtnAdd.PushedImage = MultiLangResource.GC_ADD_C;

            this.BtnDel.DisabledImage = MultiLangResource.GC_DEL_D;
            this.BtnDel.MouseOverImage = MultiLangResource.GC_DEL_O;
            this.BtnDel.NormalImage = MultiLangResource.GC_DEL_N;
            this.BtnDel.PushedImage = MultiLangResource.GC_DEL_C;

            this.BtnSave.DisabledImage = MultiLangResource.GC_SAVE_D;
            this.BtnSave.MouseOverImage = MultiLangResource.GC_SAVE_O;
            this.BtnSave.NormalImage = MultiLangResource.GC_SAVE_N;
            this.BtnSave.PushedImage = MultiLangResource.GC_SAVE_C;

            this.BtnPrint.DisabledImage = MultiLangResource.GC_PRINT_D;
            this.BtnPrint.MouseOverImage = MultiLangResource.GC_PRINT_O;
            this.BtnPrint.NormalImage = MultiLangResource.GC_PRINT_N;
            this.BtnPrint.PushedImage = MultiLangResource.GC_PRINT_C;

            this.BtnClose.DisabledImage = MultiLangResource.GC_CLOSE_D;
            this.BtnClose.MouseOverImage = MultiLangResource.GC_CLOSE_O;
            this.BtnClose.NormalImage = MultiLangResource.GC_CLOSE_N;
            this.BtnClose.PushedImage = MultiLangResource.GC_CLOSE_C;

            this.BtnHelp.DisabledImage = MultiLangResource.GC_HELP_D;
            this.BtnHelp.MouseOverImage = MultiLangResource.GC_HELP_O;
            this.BtnHelp.NormalImage = MultiLangResource.GC_HELP_N;
            this.BtnHelp.PushedImage = MultiLangResource.GC_HELP_C;
        }

        #endregion
        #endregion


        #region Dispose
        /// <summary>
        /// Disposing components also releases toolTip and _toolTipController, which were both
        /// created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
