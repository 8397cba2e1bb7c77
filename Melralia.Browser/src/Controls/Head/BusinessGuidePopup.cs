/*
 * Shows a borderless popup that paints its own skinned background. It offers nine fixed guide
 * buttons that start processes, open help pages or show services, and below them a grid of extra
 * buttons built from a business-guide DataTable. The constructor sets paint styles, creates the
 * designer controls, wires events, adds the data-driven buttons and grows the form, and only then
 * clips the window to a rounded region, so the region matches the final size. OnLayout loads the
 * images and the close-button rectangle that OnPaint and the mouse handlers read. A data-driven
 * button finds its row in the shared _dt by ID and, based on OP_EXECUTE, navigates the browser,
 * searches a menu, or loads an assembly and runs its IWorkHelp implementation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;

using Melralia.BravoVex.Erpu.PageBase;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.BravoVex.Erpu.WorkHelp;
using Melralia.Common.Forms;
using Melralia.Browser.Helpers;
using Melralia.Browser.Resources;
using Melralia.Browser.Updating;

namespace Melralia.Browser.Controls.Head
{
    internal class BusinessGuidePopup : Form
    {
        #region ◇ 필드 및 속성

        // 리소스 리스트
        private List<string> _toolBarTypeList;

        // 이미지
        private Image _imageTop, _imagePattern, _imageBottom, _imageTitle, _imageHelpCall, _imageLine, _imageCloseN, _imageCloseO;

        // 닫기 버튼 영역.
        private Rectangle _RectClose;

        private URollOverButton btnNeoRS;
        private URollOverButton btnNotice;
        private URollOverButton btnOutlook;
        private URollOverButton btnFAQ;
        private URollOverButton btnQNA;
        private URollOverButton btnMovie;
        private URollOverButton btnManual;
        private URollOverButton btnInstall;
        private URollOverButton btnEdu;
        private ToolTip toolTip;

        // 유저 툴바 액션.
        private UserToolbarActionBase _userToolbarAction = null;

        /// <summary>
        /// Keyed on ID_ITEM; each data-driven button's Name holds that ID, which is how
        /// Button_Click gets back to its row.
        /// </summary>
        private DataTable _dt = null;   // 비지니스 가이드 버튼 정보 테이블

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ◇ 생성자

        public BusinessGuidePopup()
        {
            // Together with double buffering, these styles let the fully custom OnPaint draw
            // without flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            // Must run first: InitializeEvent subscribes to the designer buttons, and
            // InitializeControls reads their Left positions to align the extra columns.
            InitializeComponent();

            InitializeEvent();
            InitializeControls();
            // Runs after InitializeControls has enlarged ClientSize, so the rounded region covers
            // the added button rows.
            InitializeRoundingEdge();
        }

        #endregion

        #region ◇ 초기화안
        /// <summary>
        /// 이벤트 바인딩
        /// </summary>
        private void InitializeEvent()
        {
            KeyDown += new KeyEventHandler(GuideForm_KeyDown);
            Leave += new EventHandler(GuideForm_Leave);

            btnNeoRS.Click += new EventHandler(BtnNeoRS_Click);
            btnNotice.Click += new EventHandler(BtnNotice_Click);
            btnOutlook.Click += new EventHandler(BtnOutlook_Click);
            btnFAQ.Click += new EventHandler(BtnFAQ_Click);
            btnQNA.Click += new EventHandler(BtnQNA_Click);
            btnMovie.Click += new EventHandler(BtnMovie_Click);
            btnManual.Click += new EventHandler(BtnManual_Click);
            btnInstall.Click += new EventHandler(BtnInstall_Click);
            btnEdu.Click += new EventHandler(BtnEdu_Click);
        }

        /// <summary>
        /// 컨트롤 초기화
        /// </summary>
        private void InitializeControls()
        {
            _toolBarTypeList = new List<string>(Enum.GetNames(typeof(ToolBarType)));

            toolTip.AutomaticDelay = 500;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // Tooltip texts come from the shared toolbar tooltip table, indexed by the matching
            // ToolBarType value.
            toolTip.SetToolTip(btnNeoRS, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Neors]);
            toolTip.SetToolTip(btnOutlook, MainToolBarGenerator.ToolbarTooltip[ToolBarType.MailService]);
            toolTip.SetToolTip(btnNotice, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Notice]);
            toolTip.SetToolTip(btnFAQ, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Faq]);
            toolTip.SetToolTip(btnQNA, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Qna]);
            toolTip.SetToolTip(btnMovie, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Movie]);
            toolTip.SetToolTip(btnManual, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Manual]);
            toolTip.SetToolTip(btnInstall, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Install]);
            toolTip.SetToolTip(btnEdu, MainToolBarGenerator.ToolbarTooltip[ToolBarType.Edu]);

            // A null or empty table returns early, which leaves the form at its designer size of
            // 182x282 with only the fixed buttons.
            _dt = Browser.Connect.BrowserDataHelper.GetBusinessGuide();

            if (_dt == null || _dt.Rows.Count == 0) return;

            // Setting the primary key is what allows Rows.Find in Button_Click.
            _dt.PrimaryKey = new DataColumn[] { _dt.Columns["ID_ITEM"] };

            BusinessGuideButton button;
            Point btnPoint = new Point();
            int i = 1;          // i는 chRow가 아니다. why? chRow는 0 base, i는 1 base

            int btnHeight = 73; // 비지니스 가이드 버튼 마다 기본으로 일단 세로로 73(버튼높이65 + 세로마진6 *2 )만큼 증가한다.

            foreach (DataRow dr in _dt.Rows)
            {
                button = new BusinessGuideButton();

                // Places the buttons three per row, in the columns of the first fixed row. Trace:
                // i=1 gives x of btnNeoRS and y 215; i=2 gives x of btnNotice and y 215; i=3 takes
                // case 0, giving x of btnOutlook and y 215+73*(1-1)=215; i=4 wraps to btnNeoRS's x
                // and y 288.
                switch (i % 3)
                {
                    case 0:
                        btnPoint = new Point(btnOutlook.Left, 215 + btnHeight * (i / 3 - 1));
                        break;
                    case 1:
                        btnPoint = new Point(btnNeoRS.Left, 215 + btnHeight * (i / 3));
                        break;
                    case 2:
                        btnPoint = new Point(btnNotice.Left, 215 + btnHeight * (i / 3));
                        break;
                    default:
                        break;
                }

                Image imgButton = null;

                // A DBNull value turns into an empty string through ToString, so rows without
                // image data get no icon; otherwise the column is read as a byte array.
                if (!string.IsNullOrEmpty(dr["ITEM_IMAGE"].ToString()))
                {
                    byte[] byteImage = (byte[])dr["ITEM_IMAGE"];

                    // GetUpperBound(0) is Length-1, so the stream covers the whole array.
                    int arrSize = byteImage.GetUpperBound(0);
                    MemoryStream output = new MemoryStream(byteImage, 0, arrSize + 1);
                    imgButton = Image.FromStream(output);
                }

                button.CacheImages = true;
                button.DialogResult = DialogResult.None;
                button.DisplayOption = dr["OP_DISPLAY"].ToString();
                button.Icon = imgButton;
                // The item name has its spaces removed, while the tooltip below still shows the
                // name as stored.
                button.ItemName = dr["NM_ITEM"].ToString().Replace(" ", "");
                button.ImageType = dr["IMAGE_TYPE"].ToString();
                button.Location = btnPoint;
                button.Name = dr["ID_ITEM"].ToString();
                button.Size = new Size(51, 65);
                // Only the exact value "Y" marks a user item; any other value, including empty,
                // gives false.
                button.YnUserItem = dr["YN_USERITEM"].ToString() == "Y" ? true : false;
                // Every data-driven button shares Button_Click, which tells them apart by Name.
                button.Click += new EventHandler(Button_Click);

                Controls.Add(button);
                toolTip.SetToolTip(button, dr["NM_ITEM"].ToString());

                i++;
            }

            // 버튼수 에 비례한 다이얼로그 세로 길이 셋팅
            int logHeight = 0;

            // After the loop, i-1 is the number of buttons, and this rounds up to whole rows.
            // Example: 4 buttons give i=5, 4%3=1, so 1+1=2 rows, and the height grows by
            // 2*73+8=154, from 282 to 436.
            if (((i - 1) % 3) == 0)
                logHeight = ((i - 1) / 3);
            else
                logHeight = ((i - 1) / 3) + 1;

            ClientSize = new Size(ClientSize.Width, ClientSize.Height + btnHeight * logHeight + 8);
        }

        /// <summary>
        /// 경계면 둥글게.
        /// </summary>
        private void InitializeRoundingEdge()
        {
            // Create Round Form.
            // 경계면을 둥그스름한 모양으로 변경합니다.
            Rectangle rect = this.DisplayRectangle;
            float radius = 5.0F;

            // The width is shortened by 1.9 and the height by 7 before rounding, so the region
            // trims slightly inside the display rectangle.
            GraphicsPath gp = GetRoundRect((float)rect.X, (float)rect.Y, (float)(rect.Width - 1.9), rect.Height - 7, radius);       
            this.Region = new Region(gp);
        }

        #endregion

        #region ◇ 메시지 처리

        /// <summary>
        /// 이벤트 : Layout
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The resource manager is switched to the current language first, so the title and
            // help-call images read from MultiLangResource follow that language.
            MultiLangResource.SetResourceManager(Global.CurLanguage);

            _imageTop = MainResource.GMT_SUBBOX_TOP;
            _imagePattern = MainResource.GMT_SUBBOX_PATTERN;
            _imageBottom = MainResource.GMT_SUBBOX_BOTTOM;
            _imageTitle = MultiLangResource.GMT_BG_TITLE;
            _imageHelpCall = MultiLangResource.BG_HELPCALL;
            _imageLine = MainResource.GMT_SUBBOX_HLINE;
            _imageCloseN = MainResource.TS_CLOSE_N;
            _imageCloseO = MainResource.TS_CLOSE_O;

            // 닫기 버튼 영역.
            _RectClose = new Rectangle(this.Width - 9 - _imageCloseN.Width, 9, _imageCloseN.Width, _imageCloseN.Height);

            // 이미지를 변경한후에 Invalidate()를 호출하여 다시 그리도록 한다.
            // 변경된 이미지로 다시 그림.
            this.Invalidate();

            base.OnLayout(levent);
        }

        /// <summary>
        /// 이벤트 : OnPaint
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The Tile wrap mode repeats the pattern image down the full client height, at the
            // image's own width, as the background.
            ImageAttributes att = new ImageAttributes();
            att.SetWrapMode(WrapMode.Tile);
            g.DrawImage(_imagePattern, new Rectangle(0, 0, _imagePattern.Width, this.ClientSize.Height), 0, 0, _imagePattern.Width, _imagePattern.Height, GraphicsUnit.Pixel, att);
            att.Dispose();

            // The top, title, close and bottom images are then drawn over the tiled pattern, so
            // this drawing order decides what ends up visible.
            g.DrawImage(_imageTop, new Rectangle(0, 0, _imageTop.Width, _imageTop.Height));
            g.DrawImage(_imageTitle, new Rectangle(7, 7, _imageTitle.Width, _imageTitle.Height));
            g.DrawImage(_imageCloseN, _RectClose);
            g.DrawImage(_imageBottom, new Rectangle(0, this.ClientSize.Height - _imageBottom.Height - 6, _imageBottom.Width, _imageBottom.Height));
            // The separator sits 5 pixels below the last fixed row, between the fixed buttons and
            // the data-driven grid that starts at y 215.
            g.DrawImage(_imageLine, new Rectangle(8, btnInstall.Bottom + 5, _imageLine.Width, _imageLine.Height));
            // 콜비용무료
            g.DrawImage(_imageHelpCall, new Rectangle(4, this.ClientSize.Height - _imageHelpCall.Height - 12, _imageHelpCall.Width, _imageHelpCall.Height));

            base.OnPaint(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // Losing activation hides the form instead of closing it, so clicking elsewhere
            // dismisses it and the same instance can be shown again.
            this.Hide();
        }

        /// <summary>
        /// 이벤트 : OnMouseClick
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // 닫기 버튼 클릭시 닫는다.
            Point ptClick = new Point(e.X, e.Y);

            if (_RectClose.Contains(ptClick))
                this.Hide();
				
            base.OnMouseClick(e);
        }

        /// <summary>
        /// 이벤트 : OnMouseMove
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The cursor only changes while the mouse is not captured, becoming a hand over the
            // close area and the default cursor elsewhere.
            if (this.Capture == false)
            {
                Point ptClick = new Point(e.X, e.Y);

                if (_RectClose.Contains(ptClick))
                    this.Cursor = Cursors.Hand;
                else
                    this.Cursor = Cursors.Default;
            }

            base.OnMouseMove(e);
        }

        #endregion

        #region ◇ 이벤트 핸들러

        private void GuideForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void GuideForm_Leave(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void BtnNeoRS_Click(object sender, EventArgs e)
        {
            try
            {
                // UserDefine selects a configured process and arguments over the default
                // executable path; any failure shows one fixed message.
                if (MainToolBarGenerator.NeoRSButtonInfo.UserDefine)
                    UProcess.ProcessStart(MainToolBarGenerator.NeoRSButtonInfo.ProcessName, MainToolBarGenerator.NeoRSButtonInfo.Arguments);
                else
                    UProcess.ProcessStart(U.Files.NeoRS, string.Empty);
            }
            catch
            {
                MsgHandler.ShowCommon(StringResource.GetString("Neo RS 실행파일이 존재하지 않습니다."));
            }
        }

        private void BtnNotice_Click(object sender, EventArgs e)
        {
            if (_userToolbarAction != null)
            {
                // The selected tab's PageID is passed on, except that it becomes null when no
                // UTabPage is selected or the selected page is Home.
                UTabPage oldTabPage = MainBrowser.Manager.UMain.TabControl.SelectedTab as UTabPage;
                string pageID = oldTabPage != null && oldTabPage.PageID != "Home" ? oldTabPage.PageID : null;

                ToolbarEventArgs eventArgs = new ToolbarEventArgs(false, pageID);
                _userToolbarAction.OnNoticeButtonClick(eventArgs);
                // A handler that sets Cancel stops the default notice action below.
                if (eventArgs.Cancel) return;
            }

            if (MainToolBarGenerator.NoticeButtonInfo.UserDefine)
                UProcess.ProcessStart(MainToolBarGenerator.NoticeButtonInfo.ProcessName, MainToolBarGenerator.NoticeButtonInfo.Arguments);
            else
            {
                try   // 공지사항 모듈로 변경
                {
                    // The default notice path opens the notice service with the main frame's
                    // server key, and any exception is reported as a connection message.
                    Notice.NoticeService.ShowNotice(Global.MainFrame.ServerKey, false);
                }
                catch
                {
                    MsgHandler.ShowMessage(StringResource.GetString("공지사항 서버에 연결할 수 없습니다. 담당자에게 문의 하십시오."), Common.Repository.ClientRepository.Font);
                }
            }
        }

        private void BtnOutlook_Click(object sender, EventArgs e)
        {
            if (_userToolbarAction != null)
            {
                UTabPage oldTabPage = MainBrowser.Manager.UMain.TabControl.SelectedTab as UTabPage;
                string pageID = oldTabPage != null && oldTabPage.PageID != "Home" ? oldTabPage.PageID : null;

                ToolbarEventArgs eventArgs = new ToolbarEventArgs(false, pageID);
                // Works like the notice hook: the action can cancel before the configured or
                // default mail program is started.
                _userToolbarAction.OnOutlookButtonClick(eventArgs);
                if (eventArgs.Cancel) return;
            }

            try
            {
                if (MainToolBarGenerator.OutlookButtonInfo.UserDefine)
                    UProcess.ProcessStart(MainToolBarGenerator.OutlookButtonInfo.ProcessName, MainToolBarGenerator.OutlookButtonInfo.Arguments);
                else
                    UProcess.ProcessStart("msimn.exe", string.Empty);
            }
            catch
            {
                MsgHandler.ShowCommon(StringResource.GetString("Outlook 프로그램이 설치되어 있지 않습니다."));
            }
        }

        private void BtnFAQ_Click(object sender, EventArgs e)
        {
            try
            {
                // The FAQ, movie, Q&A, install and education buttons each hand a fixed help
                // address to ProcessStart and show any exception through MsgHandler.
                UProcess.ProcessStart("https://help.vendor.example/faq/faq_01.asp?cd_type=txt&cd_board=0001&cd_service=0011", string.Empty);
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void BtnMovie_Click(object sender, EventArgs e)
        {
            try
            {
                UProcess.ProcessStart("https://help.vendor.example/mov/sol_02.asp?cd_type=manual", string.Empty);
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void BtnQNA_Click(object sender, EventArgs e)
        {
            try
            {
                UProcess.ProcessStart("https://help.vendor.example/qna/qna_01.asp?cd_board=0002&cd_service=0011", string.Empty);
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void BtnManual_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual button only shows a fixed message.
                MsgHandler.ShowCommon(StringResource.GetString("서비스 준비 중입니다."));
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void BtnInstall_Click(object sender, EventArgs e)
        {
            try
            {
                UProcess.ProcessStart("http://update.vendor.example/Install/index.html", string.Empty);
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void BtnEdu_Click(object sender, EventArgs e)
        {
            try
            {
                UProcess.ProcessStart("https://help.vendor.example/edu3/edu_04_a.asp?cd_center=0016", string.Empty);
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                // Only buttons created in InitializeControls are handled, and any other sender
                // returns quietly.
                BusinessGuideButton btn = sender as BusinessGuideButton;

                if (btn == null) return;

                string id = btn.Name; // 버튼의 ID

                // Reloads and re-keys the table when it was empty at construction time, since Find
                // needs the primary key set.
                if (_dt == null || _dt.Rows.Count == 0)
                {
                    _dt = Browser.Connect.BrowserDataHelper.GetBusinessGuide();
                    _dt.PrimaryKey = new DataColumn[] { _dt.Columns["ID_ITEM"] };
                }

                // Looks up the row by the ID_ITEM value stored in the button's Name.
                DataRow dr = _dt.Rows.Find(id);

                string optExecute = dr["OP_EXECUTE"].ToString();

                // Codes outside the three cases do nothing, but the form is still closed below.
                switch (optExecute)
                {
                    // Internet
                    case "001":
                        ExecuteUrl(dr["LINK_URL"].ToString());
                        break;
                    // Menu
                    case "002":
                        ExecuteMenu(dr["ID_MENU"].ToString());
                        break;
                    // Assembly
                    case "003":
                        ExecuteLibrary(dr["ID_ITEM"].ToString(), dr["LINK_URL"].ToString());
                        break;
                    default:
                        break;
                }

                // Unlike the other dismissal paths, which only hide the form, this closes it.
                this.Close();   // 비지니스 가이드 폼을 닫는다.

            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the dispatch, apart from those ExecuteLibrary
                // handles itself, is shown through MsgHandler.
                MsgHandler.ShowError(ex);
            }
        }

        #endregion
        
        #region ◇ 함수

        /// <summary>
        /// Builds a clockwise closed path from straight edges and quarter arcs, each arc drawn in a
        /// square whose side is twice the radius. With radius 5 the arcs use 10x10 boxes starting
        /// at 270 (top right), 0 (bottom right), 90 (bottom left) and 180 (top left) degrees, each
        /// sweeping 90.
        /// </summary>
        private GraphicsPath GetRoundRect(float X, float Y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);                                                 // TOP Line.
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);                                // Right TOP
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));                                // RIGHT Line.
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);          // Right Bottom
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);                               // Bottom Line.
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);                                // Left Bottom.
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);                                                // Left Line.
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);                                                       // Left Top.
            gp.CloseFigure();

            return gp;
        }

        private void ExecuteUrl(string url)
        {
            // Hands the row's link to the main browser manager for navigation.
            MainBrowser.Manager.NavigateWeb(url);
        }

        private void ExecuteMenu(string menuID)
        {
            // Passes the row's menu ID to the side bar's page search.
            MainBrowser.Manager.UMain.SideBar.OutlookBar.PageSearch(menuID);
        }

        /// <summary>
        /// Resolves the library name against the application startup folder, loads that assembly,
        /// creates the first type that implements IWorkHelp, and runs it with the item ID and the
        /// current login info. A missing file, no implementing type, or a failed result each end in
        /// a message rather than an exception.
        /// </summary>
        private void ExecuteLibrary(string id, string library)
        {
            string sMessage = string.Empty;
            string path = string.Empty;

            try
            {
                // The library value is joined to the startup path with a backslash, so it is
                // treated as a path relative to the application folder.
                path = Application.StartupPath + "\\" + library;

                if (!File.Exists(path))
                {
                    sMessage = StringResource.GetString("어셈블리 파일이 존재하지 않습니다.\r\n파일 경로 : ") + path;
                    MsgHandler.ShowCommon(sMessage);
                    return;
                }

                IWorkHelp InitWorkHelp = null;

                Assembly AssemblyInfo = Assembly.LoadFrom(path);

                TypeFilter typeFilter = new TypeFilter(InterfaceFilter);

                // GetTypes can throw ReflectionTypeLoadException when some types cannot load,
                // which is handled by the first catch below.
                Type[] typs = AssemblyInfo.GetTypes();

                for (int i = 0; i < typs.Length; i++)
                {
                    // InterfaceFilter compares each implemented interface's name with IWorkHelp's
                    // full name, so a match does not require the same Type object.
                    Type[] AinterfaceObjs = typs[i].FindInterfaces(typeFilter, typeof(IWorkHelp).FullName);
                    if (AinterfaceObjs.Length > 0)
                    {
                        // The true argument allows a non-public parameterless constructor. The
                        // loop stops at the first instance that casts to IWorkHelp and moves on
                        // otherwise.
                        object intObj = Activator.CreateInstance(typs[i], true);
                        if (intObj == null)
                            continue;
                        else
                        {
                            InitWorkHelp = intObj as IWorkHelp;
                            if (InitWorkHelp != null)
                                break;
                        }
                        continue;
                    }
                }
                if (InitWorkHelp == null)
                {
                    sMessage = StringResource.GetString("Melralia.BizOn.Erpu.WorkHelp.IWorkHelp 인터페이스를 구현한 클래스가 존재하지 않습니다.");
                    MsgHandler.ShowCommon(sMessage);
                    return;
                }

                WorkHelpParameter param = new WorkHelpParameter();
                param.ID = id;
                param.LoginInfo = Global.MainFrame.LoginInfo;
                // The parameter carries the guide item's ID and the main frame's login info; only
                // a result with Success false shows its Message.
                WorkHelpResult result = InitWorkHelp.Execute(param);

                if (!result.Success)
                {
                    MsgHandler.ShowCommon(result.Message);
                }
            }
            catch (ReflectionTypeLoadException rtle)
            {
                // Builds a single framed message that lists each loader exception with its index,
                // so that every load failure is visible at once.
                sMessage = "\n==========================================================";
                sMessage += "\n[ReflectionTypeLoadException]";
                sMessage += "\n==========================================================";
                for (int i = 0; i < rtle.LoaderExceptions.Length; ++i)
                {
                    sMessage += string.Format("\n[LoaderException : {0}]\n", i) + rtle.LoaderExceptions[i].ToString();
                }
                sMessage += "\n==========================================================\n";

                MsgHandler.ShowCommon(sMessage);
            }
            catch (Exception ex)
            {
                // Every other exception is reduced to its Message text.
                sMessage = ex.Message;
                MsgHandler.ShowCommon(sMessage);
            }
        }

        /// <summary>
        /// Type.ToString returns the namespace-qualified name, so this returns true when that name
        /// equals the criteria string.
        /// </summary>
        public static bool InterfaceFilter(Type typeObj, Object criteriaObj)
        {
            if (typeObj.ToString() == criteriaObj.ToString())
                return true;
            else
                return false;
        }

        #endregion

        #region ◇ 디자이너

        /// <summary>
        /// Disposing the components container also disposes the ToolTip created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the nine fixed buttons, each 51x54, in a 3x3 grid with columns at x 9, 65 and
        /// 121 and rows at y 33, 92 and 151. The 182x282 client size leaves room below for the
        /// separator and the data-driven rows that start at y 215.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnNeoRS = new URollOverButton();
            this.btnNotice = new URollOverButton();
            this.btnOutlook = new URollOverButton();
            this.btnFAQ = new URollOverButton();
            this.btnQNA = new URollOverButton();
            this.btnMovie = new URollOverButton();
            this.btnManual = new URollOverButton();
            this.btnInstall = new URollOverButton();
            this.btnEdu = new URollOverButton();
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnNeoRS
            // 
            this.btnNeoRS.BackColor = Color.Transparent;
            this.btnNeoRS.CacheImages = true;
            this.btnNeoRS.DialogResult = DialogResult.None;
            this.btnNeoRS.DisabledImage = null;
            this.btnNeoRS.Location = new Point(9, 33);
            this.btnNeoRS.Margin = new Padding(0);
            this.btnNeoRS.MouseOverImage = MultiLangResource.BG_NEORS_O;
            this.btnNeoRS.Name = "btnNeoRS";
            this.btnNeoRS.NormalImage = MultiLangResource.BG_NEORS_N;
            this.btnNeoRS.PushedImage = MultiLangResource.BG_NEORS_O;
            this.btnNeoRS.Size = new Size(51, 54);
            this.btnNeoRS.TabIndex = 0;
            // 
            // btnNotice
            // 
            this.btnNotice.BackColor = Color.Transparent;
            this.btnNotice.CacheImages = true;
            this.btnNotice.DialogResult = DialogResult.None;
            this.btnNotice.DisabledImage = null;
            this.btnNotice.Location = new Point(65, 33);
            this.btnNotice.Margin = new Padding(0);
            this.btnNotice.MouseOverImage = MultiLangResource.BG_NOTICE_O;
            this.btnNotice.Name = "btnNotice";
            this.btnNotice.NormalImage = MultiLangResource.BG_NOTICE_N;
            this.btnNotice.PushedImage = MultiLangResource.BG_NOTICE_O;
            this.btnNotice.Size = new Size(51, 54);
            this.btnNotice.TabIndex = 1;
            // 
            // btnOutlook
            // 
            this.btnOutlook.BackColor = Color.Transparent;
            this.btnOutlook.CacheImages = true;
            this.btnOutlook.DialogResult = DialogResult.None;
            this.btnOutlook.DisabledImage = null;
            this.btnOutlook.Location = new Point(121, 33);
            this.btnOutlook.Margin = new Padding(0);
            this.btnOutlook.MouseOverImage = MultiLangResource.BG_OUTLOOK_O;
            this.btnOutlook.Name = "btnOutlook";
            this.btnOutlook.NormalImage = MultiLangResource.BG_OUTLOOK_N;
            this.btnOutlook.PushedImage = MultiLangResource.BG_OUTLOOK_O;
            this.btnOutlook.Size = new Size(51, 54);
            this.btnOutlook.TabIndex = 2;
            // 
            // btnFAQ
            // 
            this.btnFAQ.BackColor = Color.Transparent;
            this.btnFAQ.CacheImages = true;
            this.btnFAQ.DialogResult = DialogResult.None;
            this.btnFAQ.DisabledImage = null;
            this.btnFAQ.Location = new Point(9, 92);
            this.btnFAQ.Margin = new Padding(0);
            this.btnFAQ.MouseOverImage = MultiLangResource.BG_FAQ_O;
            this.btnFAQ.Name = "btnFAQ";
            this.btnFAQ.NormalImage = MultiLangResource.BG_FAQ_N;
            this.btnFAQ.PushedImage = MultiLangResource.BG_FAQ_O;
            this.btnFAQ.Size = new Size(51, 54);
            this.btnFAQ.TabIndex = 3;
            // 
            // btnQNA
            // 
            this.btnQNA.BackColor = Color.Transparent;
            this.btnQNA.CacheImages = true;
            this.btnQNA.DialogResult = DialogResult.None;
            this.btnQNA.DisabledImage = null;
            this.btnQNA.Location = new Point(65, 92);
            this.btnQNA.Margin = new Padding(0);
            this.btnQNA.MouseOverImage = MultiLangResource.BG_QNA_O;
            this.btnQNA.Name = "btnQNA";
            this.btnQNA.NormalImage = MultiLangResource.BG_QNA_N;
            this.btnQNA.PushedImage = MultiLangResource.BG_QNA_O;
            this.btnQNA.Size = new Size(51, 54);
            this.btnQNA.TabIndex = 4;
            // 
            // btnMovie
            // 
            this.btnMovie.BackColor = Color.Transparent;
            this.btnMovie.CacheImages = true;
            this.btnMovie.DialogResult = DialogResult.None;
            this.btnMovie.DisabledImage = null;
            this.btnMovie.Location = new Point(121, 92);
            this.btnMovie.Margin = new Padding(0);
            this.btnMovie.MouseOverImage = MultiLangResource.BG_MOVIE_O;
            this.btnMovie.Name = "btnMovie";
            this.btnMovie.NormalImage = MultiLangResource.BG_MOVIE_N;
            this.btnMovie.PushedImage = MultiLangResource.BG_MOVIE_O;
            this.btnMovie.Size = new Size(51, 54);
            this.btnMovie.TabIndex = 5;
            // 
            // btnManual
            // 
            this.btnManual.BackColor = Color.Transparent;
            this.btnManual.CacheImages = true;
            this.btnManual.DialogResult = DialogResult.None;
            this.btnManual.DisabledImage = null;
            this.btnManual.Location = new Point(9, 151);
            this.btnManual.Margin = new Padding(0);
            this.btnManual.MouseOverImage = MultiLangResource.BG_MANUAL_O;
            this.btnManual.Name = "btnManual";
            this.btnManual.NormalImage = MultiLangResource.BG_MANUAL_N;
            this.btnManual.PushedImage = MultiLangResource.BG_MANUAL_O;
            this.btnManual.Size = new Size(51, 54);
            this.btnManual.TabIndex = 6;
            // 
            // btnInstall
            // 
            this.btnInstall.BackColor = Color.Transparent;
            this.btnInstall.CacheImages = true;
            this.btnInstall.DialogResult = DialogResult.None;
            this.btnInstall.DisabledImage = null;
            this.btnInstall.Location = new Point(65, 151);
            this.btnInstall.Margin = new Padding(0);
            this.btnInstall.MouseOverImage = MultiLangResource.BG_INSTALL_O;
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.NormalImage = MultiLangResource.BG_INSTALL_N;
            this.btnInstall.PushedImage = MultiLangResource.BG_INSTALL_O;
            this.btnInstall.Size = new Size(51, 54);
            this.btnInstall.TabIndex = 7;
            // 
            // btnEdu
            // 
            this.btnEdu.BackColor = Color.Transparent;
            this.btnEdu.CacheImages = true;
            this.btnEdu.DialogResult = DialogResult.None;
            this.btnEdu.DisabledImage = null;
            this.btnEdu.Location = new Point(121, 151);
            this.btnEdu.Margin = new Padding(0);
            this.btnEdu.MouseOverImage = MultiLangResource.BG_EDU_O;
            this.btnEdu.Name = "btnEdu";
            this.btnEdu.NormalImage = MultiLangResource.BG_EDU_N;
            this.btnEdu.PushedImage = MultiLangResource.BG_EDU_O;
            this.btnEdu.Size = new Size(51, 54);
            this.btnEdu.TabIndex = 8;
            // 
            // BusinessGuidePopup
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(182, 282);
            this.Controls.Add(this.btnEdu);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.btnManual);
            this.Controls.Add(this.btnMovie);
            this.Controls.Add(this.btnQNA);
            this.Controls.Add(this.btnFAQ);
            this.Controls.Add(this.btnOutlook);
            this.Controls.Add(this.btnNotice);
            this.Controls.Add(this.btnNeoRS);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BusinessGuidePopup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
