/*
 * Persists per-user layout for the help dialog between openings and holds the dialog's designer
 * layout and a minutes-to-HHMM converter. Grid layout and form size are serialized with
 * BinaryFormatter to files under the application's UserConfig\Help folder. The subfolder is
 * characters 2–3 of the HelpID name and the file is named by the HelpID. Each load method reads
 * its file and applies what it finds; each save method builds a new dictionary and overwrites the
 * file. All four read _HelpParam.HelpID, so it must be set before any of them runs.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Selneza.FlexGridLight;

using Melralia.IO;
using Melralia.Windows.Forms;
using Melralia.Windows.Forms.Printing;
using Melralia.Common.BpControls;
using Melralia.Common.BpControls.Component;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.ERPU;
using Melralia.ERPU.MF.CommonForm;
using Melralia.ERPU.MF.CommonForm.Util;
using Melralia.Common.Forms.Help.Cache;
using Melralia.Common.Forms.Help.HelpManager;

namespace Melralia.Common.Forms.Help.Forms
{
	/// <summary>
	/// 도움 폼 기본 폼입니다.
	/// </summary>
	public partial class HelpBase : CommonDialog
	{
        #region 공통함수(사용자정의)
        /// <summary>
        /// 분 단위 문자열을 시간 포맷(HHMM)으로 Return한다.
        /// EX) '350' -> 05시간/50분 => '0550'
        /// </summary>
        /// <param name="m_DataTime">분 단위의 숫자 문자열('350')</param>
        /// <returns></returns>
        public string ConvertHour(string m_DataTime)
        {
            int iH = 0;			//시간 - Hour를 나타낸다.
            int iM = 0;			//분   - Min을 나타낸다.
            int iTime = 0;		//숫자형 시간
            string strConvertTime = string.Empty;

            try
            {
                // Null, empty, "0" and "0000" all return the one-character "0", not a four-digit
                // string.
                if (string.IsNullOrEmpty(m_DataTime) || m_DataTime == "0" || m_DataTime == "0000") return "0";

                // A non-numeric string makes Convert.ToInt32 throw here, and the catch below
                // passes that exception on to the caller.
                iTime = Convert.ToInt32(m_DataTime);
                // Small values keep their minutes and are only left-padded to four characters, so
                // "7" gives "0007" and "45" gives "0045".
                if (iTime < 59)
                {
                    if (iTime.ToString().Length == 1)
                        strConvertTime = "000" + m_DataTime;
                    else
                        strConvertTime = "00" + m_DataTime;

                    return strConvertTime;
                }

                // The hour is the whole number of sixty-minute blocks and the minute is the
                // remainder, so "350" gives 5 and 50, and "65" gives 1 and 5.
                iH = Convert.ToInt32(m_DataTime) / 60;		//분으로 환산하여 시간 구함.
                iM = Convert.ToInt32(m_DataTime) % 60;		//분으로 환산하여 분 구함.

                if (iH.ToString().Trim().Length == 0)
                {
                    if (iM.ToString().Trim().Length == 0)
                        strConvertTime = "0000";
                    else
                    {
                        if (iM.ToString().Length == 1)
                            strConvertTime = "000" + iM.ToString();
                        else
                            strConvertTime = "00" + iM.ToString();
                    }
                }
                else
                {
                    // A one-digit hour gets a leading zero and a one-digit minute gets one too, so
                    // 1 hour 5 minutes becomes "0105" and 5 hours 50 minutes becomes "0550".
                    if (iH.ToString().Length == 1)
                    {
                        if (iM.ToString().Trim().Length == 0)
                            strConvertTime = "0" + iH.ToString() + "00";
                        else
                        {
                            if (iM.ToString().Length == 1)
                                strConvertTime = "0" + iH.ToString() + "0" + iM.ToString();
                            else
                                strConvertTime = "0" + iH.ToString() + iM.ToString();
                        }
                    }
                    else
                    {
                        // Hours of two or more digits are written without padding, so "750" (12
                        // hours 30 minutes) becomes "1230".
                        if (iM.ToString().Trim().Length == 0)
                            strConvertTime = iH.ToString() + "00";
                        else
                        {
                            if (iM.ToString().Length == 1)
                                strConvertTime = iH.ToString() + "0" + iM.ToString();
                            else
                                strConvertTime = iH.ToString() + iM.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return strConvertTime;
        }

        /// <summary>
        /// Restores one grid's saved layout from its file. Any failure is swallowed and leaves the
        /// grid as it was, including a missing file, a HelpID name shorter than four characters, or
        /// content that is not the expected dictionary.
        /// </summary>
        private void LoadGridCache(FlexGrid grid)
        {
            try
            {
                // 저장된 File Name 결정 (2단위 Group + HelpId)
                string sGroup = this._HelpParam.HelpID.ToString().Substring(2, 2);
                // For HelpID P_MA_BANK_SUB the group is "MA", so the file is
                // UserConfig\Help\Grid\MA\P_MA_BANK_SUB.dzw under the startup folder.
                string filePath = string.Format(@"{0}\UserConfig\Help\Grid\{1}\{2}.dzw"
                                               , Application.StartupPath
                                               , sGroup
                                               , this._HelpParam.HelpID);
                if (!File.Exists(filePath)) return;

                using (FileStream fsRead = new FileStream(filePath, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new AllowedTypesBinder(typeof(CacheUnit).Assembly);
                    // If the file holds some other type, the as-cast gives null and the
                    // ContainsKey call below throws into the empty catch.
                    Dictionary<string, CacheUnitList<CacheUnit>> dicHelpGrid = bf.Deserialize(fsRead)
                                                                            as Dictionary<string, CacheUnitList<CacheUnit>>;
                    // Entries are keyed by grid name, so a grid whose Name differs from the one
                    // saved gets nothing.
                    if (!dicHelpGrid.ContainsKey(grid.Name)) return;
                    grid.LoadCache(dicHelpGrid[grid.Name]);

                    // [Flat V6.0-40758] 도움창 재검색시 선택 항목 표시 오류
                    if (this._HelpParam.MultiHelp && grid.Cols.Contains("S")) grid.Cols["S"].Move(grid.Cols.Fixed);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the layout of one grid to the same per-HelpID file that LoadGridCache reads.
        /// </summary>
        private void SaveGridCache(FlexGrid grid)
        {
            try
            {
                // A new dictionary is built on every save, and FileMode.Create below replaces the
                // file. Saving a second grid under the same HelpID therefore drops the first
                // grid's entry.
                Dictionary<string, CacheUnitList<CacheUnit>> dicHelpGrid = new Dictionary<string, CacheUnitList<CacheUnit>>();                

                //Grid Style
                CacheUnitList<CacheUnit> helpCacheStyle = grid.CreateCache();
                // A grid with a blank name is not stored, yet the empty dictionary is still
                // written, so any earlier layout in the file is lost.
                if (helpCacheStyle != null && grid.Name.Trim() != string.Empty) dicHelpGrid[grid.Name] = helpCacheStyle;

                // 저장할 File Name 결정 (2단위 Group + HelpId)
                string sGroup = this._HelpParam.HelpID.ToString().Substring(2, 2);
                string sDir = string.Format(@"{0}\UserConfig\Help\Grid\{1}\", Application.StartupPath, sGroup);
                // The group folder is created on first save; the path ends with a backslash, so
                // the file name is appended directly.
                if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);
                string sFile = string.Format("{0}{1}.dzw", sDir, this._HelpParam.HelpID);

                using (FileStream fsWrite = new FileStream(sFile, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fsWrite, dicHelpGrid);
                }
            }
            catch { }
        }

        // [flat V6.0-38089] 도움에서 Form의 Size를 SerializeBinary를 이용해 Cache에 저장..(그리드는 이미 내부적으로 구현중)
        // [ VM41에서 생성된 VO] Width, Height Setting
        private void LoadFormCache()
        {
            // 저장된 File Name 결정
            string sGroup = this._HelpParam.HelpID.ToString().Substring(2, 2);
            string filePath = string.Format(@"{0}\UserConfig\Help\Form\{1}\{2}.dzv"
                                            , Application.StartupPath
                                            , sGroup
                                            , this._HelpParam.HelpID);
            // The path is built outside the try, so a HelpID name shorter than four characters
            // throws to the caller here instead of being swallowed.
            try
            {
                if (!File.Exists(filePath)) return;

                using (FileStream fsRead = new FileStream(filePath, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new AllowedTypesBinder(typeof(HelpCacheUnit).Assembly);
                    Dictionary<string, HelpCacheUnit> dicSizeCache = bf.Deserialize(fsRead)
                                                                   as Dictionary<string, HelpCacheUnit>;
                    // The dictionary is keyed by the HelpID name, the same key SaveFormCache
                    // writes.
                    if (!dicSizeCache.ContainsKey(this._HelpParam.HelpID.ToString())) return;

                    int iW = dicSizeCache[this._HelpParam.HelpID.ToString()].FormWidth;
                    int iH = dicSizeCache[this._HelpParam.HelpID.ToString()].FormHeight;
                    // A stored width or height of zero or less is ignored and the form keeps its
                    // current size.
                    if (iW <= 0 || iH <= 0) return;

                    this.Width = iW;
                    this.Height = iH;
                }
            }
            catch // [flat V6.0-54011] 도움에서 사이즈 정보 관련해서 문제가 발생할 경우 Cache파일을 삭제 처리... Exception 처리 Logic 이상으로 Cache 파일 Error가 있음
            {
                // Any read or cast failure deletes the cache file, so the next opening starts from
                // the default size and the next save writes a fresh file.
                try { if (File.Exists(filePath)) File.Delete(filePath); }
                catch { }
            }
        }

        // [flat V6.0-38089] 도움에서 Form의 Size를 SerializeBinary를 이용해 Cache에 저장..(그리드는 이미 내부적으로 구현중)
        // [ VM41에서 생성된 VO] Width, Height Setting
        private void SaveFormCache()
        {
            try
            {
                Dictionary<string, HelpCacheUnit> dicSizeCache = new Dictionary<string, HelpCacheUnit>();

                // 2015.07.27 (기한; 2015.07.31) Help Form Width 사이징
                // _isExplanationView True이면 this.Width-340을 dicSizeCache[this._HelpParam.HelpID.ToString()]에 넣어준다.
                int iWidth = this.Width;
                // While the explanation view is shown, the 340 it adds is left out. A 900-wide
                // form is stored as 560, and LoadFormCache applies that stored width as it is.
                if (this._isExplanationView) iWidth = this.Width - 340;
  
                HelpCacheUnit sizeCache = new HelpCacheUnit(this._HelpParam.HelpID.ToString()
                                                            , iWidth
                                                            , this.Height);
                if (sizeCache != null) dicSizeCache[this._HelpParam.HelpID.ToString()] = sizeCache;

                // 저장할 File Name 결정
                string sGroup = this._HelpParam.HelpID.ToString().Substring(2, 2);
                string sDir = string.Format(@"{0}\UserConfig\Help\Form\{1}", Application.StartupPath, sGroup);
                if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);
                // Unlike the grid path, sDir has no trailing backslash, so one is added before the
                // file name.
                string sFile = string.Format("{0}\\{1}.dzv", sDir, this._HelpParam.HelpID);

                using (FileStream fsWrite = new FileStream(sFile, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fsWrite, dicSizeCache);
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 버튼박스 항목타입
        /// </summary>
        protected Help_ButtonType ButtonType
        {
            get
            {
                return this._ButtonType;
            }
            set
            {
                this._ButtonType = value;
                // Every assignment rebuilds the button box through AddButtonBox, even when the
                // value does not change.
                this.AddButtonBox();
            }
        }

        /// <summary>
        /// 도움창의 타이틀
        /// </summary>
        public new string TitleText 
        {
            get 
            {
                return base.TitleText;
            }
            set
            {
                base.TitleText = value;
            }
        }
        #region Dispose
        /// <summary>
        /// Disposes the designer's component container, which owns _flex, and then lets the base
        /// dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpBase));
            this.m_GridPanel = new System.Windows.Forms.Panel();
            this._flex = new Selneza.FlexGridLight.FlexGrid(this.components);
            this.btnView = new Melralia.Common.BpControls.Component.BpRollOverButton();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.m_GridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GridPanel
            // 
            this.m_GridPanel.Controls.Add(this._flex);
            this.m_GridPanel.Location = new System.Drawing.Point(10, 55);
            this.m_GridPanel.Name = "m_GridPanel";
            this.m_GridPanel.Size = new System.Drawing.Size(375, 457);
            this.m_GridPanel.TabIndex = 2;
            // 
            // _flex
            // 
            this._flex.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this._flex.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this._flex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._flex.AutoResize = false;
            this._flex.ColumnInfo = "1,1,0,0,0,90,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this._flex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this._flex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this._flex.Location = new System.Drawing.Point(0, 0);
            this._flex.Name = "_flex";
            this._flex.Rows.Count = 1;
            this._flex.Rows.DefaultSize = 18;
            this._flex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._flex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this._flex.ShowSort = false;
            this._flex.Size = new System.Drawing.Size(375, 457);
            this._flex.StyleInfo = resources.GetString("_flex.StyleInfo");
            this._flex.TabIndex = 0;
            // 
            // btnView
            // 
            this.btnView.CacheImages = true;
            this.btnView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnView.DisabledImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_VIEWHELP_D;
            this.btnView.Location = new System.Drawing.Point(325, 14);
            this.btnView.Margin = new System.Windows.Forms.Padding(0);
            this.btnView.MouseOverImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_VIEWHELP_O;
            this.btnView.Name = "btnView";
            this.btnView.NormalImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_VIEWHELP_N;
            this.btnView.PushedImage = global::Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_VIEWHELP_C;
            this.btnView.Size = new System.Drawing.Size(65, 20);
            this.btnView.TabIndex = 1;
            // 
            // HelpBase
            // 
            this.CaptionPaint = true;
            this.ClientSize = new System.Drawing.Size(394, 519);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.m_GridPanel);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MinimizeBox = false;
            this.Name = "HelpBase";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.m_GridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
