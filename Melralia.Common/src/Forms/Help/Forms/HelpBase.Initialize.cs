/*
 * Provides the shared behaviour of a lookup dialog that lists rows in a C1FlexGrid and hands the
 * chosen rows back to its caller. InitGrid builds the columns from a list of name, caption and
 * width entries, sizes the form and hides some columns for certain help IDs, with form and grid
 * caches loaded around that work and saved again in OnClosed. OnLayout stacks the search
 * containers, the button box and the grid panel from top to bottom, and leaves a 340-pixel strip
 * on the right while the explanation panel is open. Grid mouse and key handlers, the F1, F4 and F5
 * key preview, and the button handlers all lead to Search, RefreshSearch or the ReturnMessage
 * path. In multi-select mode, rows are chosen through a bool column named "S".
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selneza.FlexGridLight;
using Melralia.Common.BpControls.Component;
using Melralia.Common.Forms.Help.Controls;
using Melralia.Common.Forms.Help.Tip;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// [도움창] 도움창의 Base 폼입니다.<br/>
    /// 모든 헬프창에 공통적으로 필요한 컨트롤을 포함하게 되며<br/>
    /// 그외 공통된 기능들은 이 HelpBase에 구현된 기능들을 사용하도록 합니다.
    /// </summary>
    public partial class HelpBase : CommonDialog
    {
        #region ◆ 초기화 영역

        /// <summary>
        /// InitHelpSearchMode
        /// </summary>
        private void InitHelpSearchMode()
        {
            // 해당 도움창에 따라서 _HelpSearchMode 을 별도로 설정해야 한다.
            switch (_HelpParam.HelpID)
            {
                // Partner help IDs and any ID not listed here use BeforeNormal; only the four item
                // help IDs use AfterRealTime.
                case HelpID.P_MA_PARTNER_SUB:            //거래처도움창[기초코드]
                case HelpID.P_MA_PARTNER_SUB1:           //거래처도움창[기초코드]
                    _HelpSearchMode = HelpSearchMode.BeforeNormal;
                    break;
                case HelpID.P_MA_ITEM_SUB:               //품목도움창
                case HelpID.P_MA_ITEM_SUB1:              //품목도움창
                case HelpID.P_MA_PITEM_SUB:              //품목도움창
                case HelpID.P_MA_PITEM_SUB1:             //품목도움창
                    _HelpSearchMode = HelpSearchMode.AfterRealTime;
                    break;
                default:
                    _HelpSearchMode = HelpSearchMode.BeforeNormal;
                    break;
            }
        }


        #region -> InitializeEvent 함수

        /// <summary> 이벤트 등록</summary>
        private void InitializeEvent()
        {
            // Only the explanation-panel toggle is wired here; the grid events are subscribed in
            // InitGrid.
            btnView.Click += OnViewButton_Click;
        }
        #endregion

        #region -> InitializeGrid 함수

        /// <summary>
        /// 그리드를 초기화 합니다.
        /// </summary>
        /// <param name="columnlist">컬럼리스트</param>
        protected void InitGrid(System.Collections.ArrayList columnlist)
        {
            // Lets pending window messages run before grid painting is suspended.
            Application.DoEvents();
            // Painting stays off until the end of the method, so the many column changes below are
            // drawn only once.
            _flex.Redraw = false;

            _flex.AllowEditing = true;
            _flex.AllowSorting = AllowSortingEnum.SingleColumn;


            // 전체Row수 셋팅 : 헤더(1) + 데이터(0)
            _flex.Rows.Count = 1;

            // FixedRow수 셋팅 : 헤더(1)
            _flex.Rows.Fixed = 1;

            // 컬럼수 셋팅
            _flex.Cols.Count = (columnlist.Count) + 1;

            // FixedCol수 셋팅 : No&Check(1)
            _flex.Cols.Fixed = 1;

            // Each columnlist entry is an object array read as name at index 0, caption key at 1
            // and pixel width at 2; grid column idx is entry i plus one because column 0 is the
            // fixed row-header column.
            int idx = 0;
            // Sum of every entry's width, including the last entry whose width is never applied to
            // its column; it is used below to size the form.
            int tlwidth = 0;
            object[] _info = null;

            // 헤더 & 컬럼 셋팅하기
            for (int i = 0; i < columnlist.Count; i++)
            {
                //컬럼0번은 NO
                idx = i + 1;

                _info = (object[])columnlist[i];

                // An entry named "S" becomes the bool check column for multi-selection; its header
                // is the literal name, and it is read-only so that clicks and Space toggle it only
                // through SetCheckBox.
                if ((string)_info[0] == "S")
                {
                    _flex.Cols[idx].Name = (string)_info[0];
                    _flex.Cols[idx].DataType = typeof(bool);
                    _flex.Cols[idx].Width = (int)_info[2];
                    _flex.Cols[idx].AllowEditing = false;
                    _flex[0, idx] = (string)_info[0];
                }
                else if (i + 1 == columnlist.Count)
                {
                    // The last entry gets no fixed width; ExtendLastCol stretches it over whatever
                    // space the grid has left. Its header, like that of the ordinary columns, is
                    // what Global.MainFrame.DD returns for the caption key.
                    _flex.Cols[idx].Name = (string)_info[0];
                    _flex.Cols[idx].DataType = typeof(string);
                    _flex.Cols[idx].ImageAlign = ImageAlignEnum.Hide;
                    _flex.Cols[idx].AllowEditing = false;
                    _flex.ExtendLastCol = true;
                    _flex[0, idx] = (string)Global.MainFrame.DD((string)_info[1]);
                }
                else
                {
                    // Ordinary columns are read-only text with the given width and cell images
                    // hidden.
                    _flex.Cols[idx].Name = (string)_info[0];
                    _flex.Cols[idx].DataType = typeof(string);
                    _flex.Cols[idx].AllowEditing = false;
                    _flex.Cols[idx].Width = (int)_info[2];
                    _flex.Cols[idx].ImageAlign = ImageAlignEnum.Hide;
                    _flex[0, idx] = (string)Global.MainFrame.DD((string)_info[1]);
                }
                tlwidth += (int)_info[2];
            }

            _flex.GridStyle = GridStyleEnum.Green;
            // The fixed column 0 always gets 50 pixels, whatever the entries say.
            _flex.Cols[0].Width = 50;



            // 다중선택일 경우
            if (_HelpParam.MultiHelp)
                _flex.SelectionMode = SelectionModeEnum.RowRange;


            #region 이벤트 등록
            // These handlers are added on every call, so a second InitGrid call on the same form
            // would run each of them twice per event.
            _flex.StartEdit += OnFlex_StartEdit;					// 수정이 시작될때 hanlder 등록
            _flex.MouseDown += OnFlex_MouseDown;				// MouseDown 이벤트 등록
            _flex.KeyDown += OnFlex_KeyDown;					// KeyDown 이벤트 등록
            _flex.OwnerDrawCell += OnFlexOwnerDrawCell;			// 특정 조건에서 데이터를 특정형태로 변환해서 표시할때 호출되는 이벤트
            _flex.AfterRowColChange += OnFlexAfterRowColChange;	// 커서포커스 이동시 발생

            #endregion

            // The form is widened only when the columns need more than 400 pixels: 80 is added and
            // the result is capped at 800. Example: widths 120, 150 and 200 sum to 470, so Width
            // becomes 550; widths summing to 900 give 980, which is cut to 800; a sum of 350
            // leaves Width untouched.
            if (tlwidth > 400)
            {
                tlwidth += 80;

                if (tlwidth > 800)
                    tlwidth = 800;

                Width = tlwidth;
            }

            #region 메인 폼 그리드캐시 로드

            // The form cache is loaded before the column hiding below, and the grid cache after
            // it; OnClosed saves both caches again.
            LoadFormCache();

            bool visible;
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_MA_PARTNER_SUB:
                case HelpID.P_MA_PARTNER_SUB1:
                    // For the partner help IDs, seven columns are hidden: the two group-name
                    // columns, the two address columns, and CD_EMP_PARTNER, NO_TEL1 and NO_FAX1.
                    // Each is looked up by name among the columns built from columnlist, and the
                    // local visible only receives the chained false.
                    var NM_PARTNER = _flex.Cols["NM_PARTNER_GRP"];
                    NM_PARTNER.Visible = visible = _flex.Cols["NM_PARTNER_GRP_2"].Visible = false;

                    var DC_ADS = _flex.Cols["DC_ADS1_H"];
                    DC_ADS.Visible = visible = _flex.Cols["DC_ADS1_D"].Visible = false;

                    var EMAIL = _flex.Cols["CD_EMP_PARTNER"];
                    var NO_TEL = _flex.Cols["NO_TEL1"];
                    var NO_FAX = _flex.Cols["NO_FAX1"];
                    NO_FAX.Visible = visible = NO_TEL.Visible = EMAIL.Visible = false;
                    break;

                case HelpID.P_MA_PITEM_SUB:              //품목도움창
                case HelpID.P_MA_PITEM_SUB1:             //품목도움창
                    // For the two PITEM help IDs, the classification columns CLS_LN, CLS_MN and
                    // CLS_SN are hidden instead; other IDs keep every column visible at this
                    // point.
                    var CD_LN = _flex.Cols["CLS_LN"];
                    var CD_MN = _flex.Cols["CLS_MN"];
                    var CD_SN = _flex.Cols["CLS_SN"];
                    CD_SN.Visible = visible = CD_MN.Visible = CD_LN.Visible = false;
                    break;
            }

            //	헤더 & 바디 그리드캐시 로드
            if (_flex != null)
            {
                // The context menu is created before the grid cache is loaded into _flex.
                _flex.CreateContextMenu();
                LoadGridCache(_flex);
            }

            #endregion

            // Painting resumes only here, once the column layout and caches are in place.
            _flex.Redraw = true;
        }

        #endregion

        #endregion

        #region ◆ 윈도우메시지 처리 영역

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so its handlers finish before focus is
            // moved.
            base.OnLoad(e);

            // Focus moves to the control keyed "검색" only outside the designer, when the help
            // requires a search key and no search code was supplied; if a code was given, the
            // default focus is kept.
            if (!DesignMode && _HelpParam.IsRequireSearchKey && string.IsNullOrEmpty(_SearchCode))
                SetFocus("검색");
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            #region 메인 폼 그리드캐시 저장

            // Caches are saved after base.OnClosed has raised Closed, in the same order they were
            // loaded: the form cache first, then the grid cache.
            SaveFormCache();
            if (_flex != null)
                SaveGridCache(_flex);

            #endregion
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            #region 폼 사이즈에 따른 컨트롤 배치

            // Layout uses a running Y position that starts at 52. While the explanation panel is
            // open, the usable width excludes its 340 pixels, so a 940-pixel form is laid out as
            // if it were 600 wide.
            int iWidth = Width;
            int iHeight = Height;
            int iLayoutPosY = 52;

            if (_isExplanationView) iWidth = Width - 340;

            foreach (Control cont in Controls)
            {
                // Container and ContainerBox children are placed at x 10, made 25 pixels narrower
                // than the usable width and stacked in Controls order, each pushing the Y position
                // down by its own height.
                if (cont is Container)
                {
                    cont.Location = new Point(10, iLayoutPosY);
                    cont.Width = iWidth - 25;
                    iLayoutPosY += cont.Height;
                }
                else if (cont is ContainerBox)
                {
                    cont.Location = new Point(10, iLayoutPosY);
                    cont.Width = iWidth - 25;
                    iLayoutPosY += cont.Height;
                }

                // 도움창 제목 패널
                if (cont.Name.Equals("titlePanel"))
                {
                    // 테두리 라인에 맞추기 위해서 6 을 뺀다.
                    cont.Width = iWidth - 6;
                }
            }

            if (_ButtonBox != null)
            {
                // The button box sits under the containers at x 15 with a fixed height of 30.
                _ButtonBox.Location = new Point(15, iLayoutPosY);
                _ButtonBox.Size = new Size(iWidth - 25, 30);
                iLayoutPosY += _ButtonBox.Height;
            }

            if (m_GridPanel != null)
            {
                // The grid panel takes all remaining client height minus an 8-pixel bottom margin.
                // Example: containers 60 high after the starting 52, plus a 30-high button box,
                // leave Y at 142, so a 500-pixel client area gives the grid 350 pixels.
                m_GridPanel.Location = new Point(10, iLayoutPosY);
                m_GridPanel.Size = new Size(iWidth - 25, ClientSize.Height - (iLayoutPosY + 8));
            }

            if (btnView != null)
            {
                if (_isExplanationView)
                {
                    // With the panel open, the view button is kept just left of the 340-pixel
                    // strip, and the control named "view" is pinned to the right edge at 340 wide
                    // over the full client height, replacing the size it was created with. If no
                    // such control exists, the indexer yields null and the Contains check fails.
                    // With the panel closed, the button sits 4 pixels from the right edge.
                    btnView.Location = new Point(ClientRectangle.Width - 344 - btnView.Width, btnView.Location.Y);

                    if (Controls.Contains(Controls["view"]))
                    {
                        Controls["view"].Location = new Point(ClientRectangle.Right - 340, Controls["view"].Location.Y);
                        Controls["view"].Size = new Size(340, ClientSize.Height);
                    }
                }
                else
                    btnView.Location = new Point(ClientRectangle.Width - 4 - btnView.Width, btnView.Location.Y);
            }

            #endregion
        }

        #region -> ProcessKeyPreview 함수

        /// <summary>
        /// 폼 컨트롤에서 키 입력을 감지하도록 합니다.
        /// </summary>
        /// <param name="m">메시지</param>
        /// <returns>부모에서 받은 bool</returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The key code is OR-ed with the current modifier flags before matching, so only an
            // unmodified F1, F4 or F5 reaches a case; Ctrl+F4, for example, produces a value that
            // no case matches.
            int i = (int)m.WParam | (int)ModifierKeys;
            int tempModifierKeys = (int)ModifierKeys;
            bool control = (Control.ModifierKeys & Keys.Control) != 0;
            bool alt = (Control.ModifierKeys & Keys.Alt) != 0;
            bool shift = (Control.ModifierKeys & Keys.Shift) != 0;
            // Only message 0x100 is acted on, and the result of base.ProcessKeyPreview is always
            // returned, so handling a key here does not by itself mark it as consumed.
            if (m.Msg == 0x100)
            {
                switch (i)
                {
                    // Tips
                    case (int)Keys.F1:
                        // ReturnMessage2(false) runs before the info dialog is built, so the
                        // dialog receives _Return as it stands after that call, together with the
                        // current help parameters, and is shown modally.
                        ReturnMessage2(false);
                        ShowHelpInfo sHelpInfo = new ShowHelpInfo();
                        sHelpInfo.SetInformation(_HelpParam);
                        sHelpInfo.SetResultRows(_Return);
                        sHelpInfo.ShowDialog();

                        break;
                    // 검색
                    case (int)Keys.F4:
                        Search();
                        break;
                    // 새로고침
                    case (int)Keys.F5:
                        // _F5KeyPressed is true only for the duration of this RefreshSearch call;
                        // the refresh button path in OnRefresh_Click calls RefreshSearch with the
                        // flag false.
                        _F5KeyPressed = true;
                        RefreshSearch();
                        _F5KeyPressed = false;
                        break;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        /// <summary>
        /// 도움창에 Drag를 적용하지 못하도록 합니다.
        /// </summary>
        /// <param name="m">메시지</param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Message 0xA1 carrying WParam 0x2 or 0x8 is dropped here and never reaches base.WndProc;
                // every other message, including 0xA1 with another WParam, is handled normally.
                case 0xA1:
                    if (m.WParam == (IntPtr)0x2 || m.WParam == (IntPtr)0x8)
                        return;
                    break;
            }

            base.WndProc(ref m);
        }

        #region -> OnViewButton_Click 함수

        /// <summary>
        /// 소개 [>>] 버튼을 클릭할시 소개창을 오른쪽에 나타나게 합니다.
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void OnViewButton_Click(object sender, EventArgs e)
        {
            // Opening widens the form by 340 before the panel is added, and closing narrows it by
            // 340, so the area left of the panel keeps its width; OnLayout subtracts the same 340
            // while _isExplanationView is true.
            if (!_isExplanationView)
            {
                _isExplanationView = true;
                Width = Width + 340;

                // The panel is named "view", the name that OnLayout and both removal loops look it
                // up by; its initial size is replaced whenever OnLayout runs.
                ExplanationView view = new ExplanationView
                {
                    BackColor = Color.FromArgb(250, 250, 250),
                    Location = new Point(ClientRectangle.Right - 340, 0),
                    Name = "view",
                    Size = new Size(ClientRectangle.Right, ClientSize.Height)
                };
                // ExplanationView 닫기 버튼 이벤트
                view.OnCloseButtonClick += OnExplanationViewCloseButtonClick;
                Controls.Add(view);
            }
            else
            {
                _isExplanationView = false;
                Width = Width - 340;
                foreach (Control cont in Controls)
                {
                    if (cont.Name.Equals("view"))
                    {
                        Controls.Remove(cont);
                        cont.Dispose();
                    }
                }
            }

            // The form is re-centred on its parent after every width change.
            CenterToParent();
        }

        /// <summary>
        /// 도움창 오른쪽의 Explanation View 창의 닫기 버튼입니다.<br/>
        /// '&lt;&lt;'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExplanationViewCloseButtonClick(object sender, EventArgs e)
        {
            // Repeats the closing steps of OnViewButton_Click, except that the control to remove
            // is matched by the sender's name.
            _isExplanationView = false;
            Width = Width - 340;
            foreach (Control cont in Controls)
            {
                if (cont.Name.Equals(((Control)sender).Name))
                {
                    Controls.Remove(cont);
                    cont.Dispose();
                }
            }

            CenterToParent();
        }
        #endregion

        #region 그리드
        /// <summary>
        /// 그리드를 클릭시 상하 방향키에 따라서 포커스가 이동됐을 시에 호출됩니다.<br/>
        /// 선택된 행에 이미지가 있으면 이미지 버튼을 활성화합니다.
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void OnFlexAfterRowColChange(object sender, RangeEventArgs e)
        {
            // Acts only when the row changes, not on column moves within the same row, and ignores
            // fixed header rows.
            if (e.OldRange.r1 != e.NewRange.r1)
            {
                if (_flex.Row >= _flex.Rows.Fixed)
                {
                    // The image button is updated only when the button box has the IMAGE flag and
                    // the bound table has all six columns IMAGE1 to IMAGE6; otherwise the button
                    // keeps its last state.
                    if ((_ButtonType & Help_ButtonType.IMAGE) == Help_ButtonType.IMAGE)
                    {
                        DataView dv = _flex.DataView;
                        // DataIndex converts the grid row into the index used on the DataView to
                        // reach the underlying DataRow.
                        DataRow dr = dv[_flex.DataIndex(_flex.Row)].Row;
                        DataTable dt = dr.Table;

                        if (dt.Columns.Contains("IMAGE1") && dt.Columns.Contains("IMAGE2") && dt.Columns.Contains("IMAGE3") &&
                            dt.Columns.Contains("IMAGE4") && dt.Columns.Contains("IMAGE5") && dt.Columns.Contains("IMAGE6"))
                        {
                            // ToString turns DBNull into an empty string, so a row whose six image
                            // values are all null or empty disables the button, and any single
                            // non-empty value enables it.
                            string image1 = dr["IMAGE1"].ToString();
                            string image2 = dr["IMAGE2"].ToString();
                            string image3 = dr["IMAGE3"].ToString();
                            string image4 = dr["IMAGE4"].ToString();
                            string image5 = dr["IMAGE5"].ToString();
                            string image6 = dr["IMAGE6"].ToString();

                            if (!string.IsNullOrEmpty(image1) || !string.IsNullOrEmpty(image2) || !string.IsNullOrEmpty(image3) || !string.IsNullOrEmpty(image4) || !string.IsNullOrEmpty(image5) || !string.IsNullOrEmpty(image6))
                                _ButtonBox.SetButtonState(Help_ButtonType.IMAGE, true);
                            else
                                _ButtonBox.SetButtonState(Help_ButtonType.IMAGE, false);
                        }
                    }
                }
            }
        }
        #endregion

        #region -> OnFlex_StartEdit 함수

        /// <summary>
        /// 수정모드 진입 Event
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        protected virtual void OnFlex_StartEdit(object sender, RowColEventArgs e)
        {
        }

        #endregion

        #region -> OnFlexOwnerDrawCell 함수

        /// <summary>
        /// 거래처 도움창의 주민번호 마스킹 처리
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 object</param>
        /// <param name="e">이벤트 처리하는 파라미터</param>
        private void OnFlexOwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Applies only to the partner help IDs and the column named NO_RES, and changes only
            // the drawn text, never the cell value.
            if ((_HelpParam.HelpID == HelpID.P_MA_PARTNER_SUB || _HelpParam.HelpID == HelpID.P_MA_PARTNER_SUB1) && _flex.Cols[e.Col].Name == "NO_RES")
            {
                // The pattern needs six digits immediately followed by seven more, so
                // "1234561234567" is drawn as "123456-*******". A value already split by a hyphen,
                // or shorter than 13 digits, does not match and is drawn unchanged.
                var regex = new Regex(@"(?<F1>\d{6})(?<F2>\d{7})(?x)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

                Match match = regex.Match(e.Text);
                if (match.Success)
                {
                    // Only the first six digits survive; the next seven are replaced by a fixed
                    // run of seven asterisks, and any text around the match is dropped.
                    e.Text = match.Groups["F1"].Value + "-" + "*******";
                }
            }
        }
        #endregion

        #region -> 케쉬의 이벤트 로직

        #region -> CodeTextBox_CodeChanged 함수

        /// <summary>
        /// 계정과목 From To 설정
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void CodeTextBox_CodeChanged(object sender, EventArgs e)
        {
            // Copies the code value and code name of the control keyed "계정From" into the control
            // keyed "계정To", so the range end equals the start.
            LabelBpCodeTextBox txtTo = new LabelBpCodeTextBox();
            txtTo = (LabelBpCodeTextBox)GetControl("계정To");
            txtTo.CodeValue = ((LabelBpCodeTextBox)GetControl("계정From")).CodeValue.ToString();
            txtTo.CodeName = ((LabelBpCodeTextBox)GetControl("계정From")).CodeName.ToString();
        }
        #endregion

        #region -> CodeTextBox_CodeChanged1 함수

        /// <summary>
        /// 계정과목 필터 설정
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void CodeTextBox_CodeChanged1(object sender, EventArgs e)
        {
            // A code change re-applies SearchFilter.
            SearchFilter();
        }
        #endregion

        #region -> labelComboBox_OnValChanged 함수

        /// <summary>
        /// 양식명 콤보박스 필터 설정
        /// </summary>
        /// <param name="val">필터 변경 값(양식)</param>
        private void labelComboBox_OnValChanged(string val)
        {
            LabelComboBox cboVal = new LabelComboBox();
            cboVal = (LabelComboBox)GetControl("양식명");
            // The value is wrapped in single quotes with inner quotes doubled, so val "A'B" yields
            // the filter TP_FSFORM = 'A''B'; null is treated as empty.
            cboVal.SetFilter("TP_FSFORM = '" + (val ?? string.Empty).Replace("'", "''") + "'");
        }

        private void labelComboBox_OnValChanged1(string val)
        {
            // Re-applies SearchFilter; the value passed in is not read.
            SearchFilter();
        }

        #endregion

        #region -> CodeTextBox_QueryBefore 함수

        /// <summary>
        /// 도움창의 조회조건 공장 셋팅
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">BpQueryArgs</param>
        private void CodeTextBox_QueryBefore(object sender, Melralia.Common.BpControls.BpQueryArgs e)
        {
            // Before the code box runs its query, the value selected in the combo keyed CD_PLANT
            // is written into P09_CD_PLANT of the query's help parameters.
            e.HelpParam.P09_CD_PLANT = ((LabelComboBox)GetControl("CD_PLANT")).SelectedValue.ToString();
        }
        #endregion

        #region -> radioButton_OnValChanged 함수

        /// <summary>
        /// 도움창 검색 라디오버튼
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="val">라디오 버튼 변경 값</param>
        private void radioButton_OnValChanged(object sender, string val)
        {
            // Stores the radio control that raised the change in radioButton before filtering; a
            // sender of any other type stores null.
            radioButton = sender as LabelRadioButton;
            SearchFilter();
        }
        #endregion

        #endregion

        #region -> 버튼Box의 이벤트 로직

        /// <summary>
        /// 도움창의 [OnRefreshButton Event]<br/>[휴먼 클릭]
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        protected virtual void OnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh button path; unlike F5, it leaves _F5KeyPressed false.
            RefreshSearch();
        }

        /// <summary>
        /// 도움창의 [OnSearchButton Event]<br/>[휴먼 클릭]
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        protected virtual void OnSearch_Click(object sender, EventArgs e)
        {
            // Makes the same Search call as F4 and Enter in the search box.
            Search();
        }

        /// <summary>
        /// 도움창의 [OnOKButton 클릭]
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        protected virtual void OnOK_Click(object sender, EventArgs e)
        {
            // OK goes straight to ReturnMessage, whereas double-click and Enter in the grid go
            // through ReturnMessageCheck first.
            ReturnMessage();
        }
        /// <summary>
        /// 도움창의 [OnCancelButton 클릭] <br/>
        /// DialogResult.Cancel을 반환 후 강제종료.
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void OnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is set before closing, so the caller sees a cancelled result.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 도움창ImageViewer의 [OnImageClick 클릭]<br/>
        /// 품목 도움창인 P_MA_PITEM_SUB인 경우 
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void OnImageClick(object sender, EventArgs e)
        {
            // Only the two PITEM help IDs open the viewer; for any other ID the click does
            // nothing.
            switch (_HelpParam.HelpID)
            {
                case HelpID.P_MA_PITEM_SUB:
                case HelpID.P_MA_PITEM_SUB1:
                    if (_flex.DataView == null)
                        return;

                    DataView dv = _flex.DataView;
                    // The DataRow behind the current grid row is passed whole to the viewer, which
                    // is shown modally with this form as owner.
                    DataRow dr = dv[_flex.DataIndex(_flex.Row)].Row;

                    using (var viewer = new ImageViewer(dr))
                        viewer.ShowDialog(this);
                    break;
            }
        }

        #endregion

        #region -> OnSearch_KeyDown 함수

        /// <summary>
        /// 도움창 TextBox 에서 KeyDown 이벤트.<br/>
        /// ※ Search Control에 포커스가 있을 경우에 한해서 Enter, Down 및 Escape 키를 설정해 둔 것입니다.
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        protected void OnSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must match exactly, so keys pressed with a modifier, such as Shift+Enter,
            // match no case.
            switch (e.KeyData)
            {
                case Keys.Return:
                    Search();
                    break;
                case Keys.Down:
                    // Down moves focus into the grid only when it has at least one normal,
                    // non-fixed row.
                    if (_flex.HasNormalRow)
                        _flex.Focus();
                    break;
                case Keys.Escape:
                    // Escape cancels and closes the dialog, then DoEvents processes pending
                    // messages.
                    DialogResult = DialogResult.Cancel;
                    Close();
                    Application.DoEvents();
                    break;
            }
        }
        #endregion

        #region -> OnCommonControl_KeyDown 함수

        /// <summary>
        /// 도움창 ComboBox, MaskTextBox Control에서 KeyDow 이벤트
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        protected void OnCommonControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Escape:
                    // Escape in these controls cancels and closes, as it does in the search box.
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
            }
        }
        #endregion

        #region -> OnFlex_MouseDown 함수

        /// <summary>
        /// 도움창 Flex 가 MouseDown 될때 다중<br/>선택인 경우 CheckBox 클릭이벤트 그리고 더블 클릭으로 리턴.
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void OnFlex_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on fixed rows, or outside any row, are ignored.
            if (_flex.MouseRow >= _flex.Rows.Fixed)
            {
                #region 그리드 로우 클릭시

                // 좌측버튼
                if (e.Button == MouseButtons.Left)
                {
                    // 두번 클릭일때
                    if (e.Clicks == 2)
                    {
                        // A double-click confirms through ReturnMessageCheck, which in multi mode
                        // may check the current row first.
                        ReturnMessageCheck();
                    }
                    // 한번 클릭일때
                    else if (e.Clicks == 1)
                    {
                        // 멀티 휴먼일때
                        if (_HelpParam.MultiHelp)
                        {
                            // 체크박스 클릭
                            if (_flex.Cols[_flex.MouseCol].Name == "S")
                            {
                                // A single click on the S column toggles the check through
                                // SetCheckBox, because the column itself is not editable.
                                SetCheckBox(_flex.MouseRow);
                            }
                        }
                    }
                }

                #endregion
            }
        }

        #endregion

        #region -> OnFlex_KeyDown 함수

        /// <summary>
        /// Flex 가 Focus 되었을때 KeyDown 이벤트는<br/>
        /// [Enter]시 선택한 row 를 리턴하며<br/>
        /// 다중 선택일 경우 [Space bar]시 선택한 row에 대해서<br/>
        /// 체크박스 처리를 한다.
        /// </summary>
        /// <param name="sender">추상 클래스 Control에서 파생된 자식 인스턴스</param>
        /// <param name="e">이벤트 인자</param>
        private void OnFlex_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                // Enter 시에는 Grid Select 확정 처리(리턴 메시지)
                case Keys.Return:
                    // Enter confirms through ReturnMessageCheck, as a double-click does.
                    ReturnMessageCheck();
                    break;
                case Keys.Escape:
                    // Only DialogResult is set here; for a modal dialog, WinForms closes the form
                    // once DialogResult is set.
                    DialogResult = DialogResult.Cancel;
                    break;
                // 커서가 첫번째 행에서 위로 있을 경우 검색으로 포커스변경
                case Keys.Up:
                    if (_flex.DataView != null)
                    {
                        // Up on the first data row moves focus back to the search control, but
                        // only when the grid has a bound DataView.
                        if (_flex.Rows.Fixed == _flex.Row)
                        {
                            SetFocus("검색");
                        }
                    }
                    break;
                case Keys.Space:
                    // Handled stops the grid's own Space handling; SetCheckBox does nothing
                    // outside multi mode.
                    e.Handled = true;

                    SetCheckBox(_flex.Row);
                    break;
            }
        }
        #endregion

        #region -> SetCheckBox , ReturnMessageCheck 함수
        private void SetCheckBox(int baseRow)
        {
            // In single-select mode, no check is toggled.
            if (!_HelpParam.MultiHelp)
                return;

            // The new check value is the inverse of the current S value in baseRow.
            bool bChecked = !(bool)_flex[baseRow, "S"];

            _flex[_flex.Row, "S"] = bChecked;

            // When the selection spans several rows, every row between its ends gets the same
            // value, whichever direction the range was dragged. Example: a selection from row 7 up
            // to row 3 gives r1 3 and r2 7, so rows 3 to 7 are set. Painting is suspended while
            // the loop runs.
            if (_flex.Selection.r1 != _flex.Selection.r2)
            {
                _flex.Redraw = false;
                int r1 = (_flex.Selection.r1 < _flex.Selection.r2) ? _flex.Selection.r1 : _flex.Selection.r2;
                int r2 = (_flex.Selection.r1 < _flex.Selection.r2) ? _flex.Selection.r2 : _flex.Selection.r1;

                for (int i = r1; i <= r2; i++)
                {
                    _flex[i, "S"] = bChecked;
                }

                _flex.Redraw = true;
            }
        }

        private void ReturnMessageCheck()
        {
            // In single-select mode, ReturnMessage is called directly.
            if (_HelpParam.MultiHelp)
            {
                // FindRow looks for true in S from the first data row. When nothing is checked,
                // the current data row is checked and returned; when any row is already checked,
                // or the current row is a header, the method returns without calling
                // ReturnMessage.
                if (_flex.FindRow(true, _flex.Rows.Fixed, _flex.Cols["S"].Index, false) == -1)
                {
                    if (_flex.Row < _flex.Rows.Fixed)
                        return;

                    _flex[_flex.Row, "S"] = true;
                    ReturnMessage();
                }
                else
                {
                    return;
                }
            }
            else
                ReturnMessage();
        }

        #endregion

        #endregion
    }
}
