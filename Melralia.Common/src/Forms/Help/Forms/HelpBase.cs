/*
 * Builds the shared lookup window state from a HelpParam. The data dictionary type comes from two
 * characters of the help ID and falls back to PR. The settings are registered with BpConfig, then
 * the search mode, components, events and button box are initialized in that order. The font and
 * title are applied last. Any exception is reported through the main frame rather than thrown to
 * the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Selneza.FlexGridLight;

using Melralia.BravoVex.Erpu.Forms;
using Melralia.BravoVex.Windows.Forms;
using Melralia.Common.BpControls;
using Melralia.Common.BpControls.Component;
using Melralia.Common.Forms.Help.Controls;
using Melralia.Common.Forms.Help.Data;
using Melralia.Common.Forms.Help.Properties;
using Melralia.Common.Repository;
using Melralia.Common.Util;

namespace Melralia.Common.Forms.Help.Forms
{
	public partial class HelpBase : CommonDialog
	{
		#region 전역 변수		

		protected HelpParam _HelpParam = null;

		/// <summary>
		/// Help 창 데이터 찾기 구분 ( 반환 값 DataRow )
		/// </summary>
		protected System.Data.DataRow[] _Return = null;

		public bool FailSlowMode = false;

		/// <summary>
		/// Flags combined with bitwise OR, so the default shows OK, SEARCH and CANCEL together.
		/// </summary>
		private Help_ButtonType _ButtonType = Help_ButtonType.OK | Help_ButtonType.SEARCH | Help_ButtonType.CANCEL;

		
		protected DataDictionaryTypes _DataDictionaryType;
		
		private Container _Container = null;
		protected ButtonBox _ButtonBox;

		private System.ComponentModel.IContainer components = null;

		private string _SearchCode = string.Empty;

		private bool _isExplanationView = false;
		private LabelRadioButton radioButton;
		protected HelpSearchMode _HelpSearchMode;
		private bool _F5KeyPressed;

		#endregion 

		#region 생성자

        /// <summary>
        /// Used without a HelpParam, so only the main frame font is applied; the dictionary type
        /// and buttons are left unset.
        /// </summary>
        public HelpBase()
        {
            if (Global.MainFrame != null && Global.MainFrame.GetFont != null)
                this.Font = Global.MainFrame.GetFont;
        }

		public HelpBase(HelpParam helpParam)
		{
			try
			{
				_HelpParam = helpParam;
				
				// Reads the characters at index 2 and 3. An ID shorter than four characters throws
				// here, and the outer catch skips all the remaining setup.
				string dataDictionary = _HelpParam.P00_HELP_ID.Substring(2, 2);
                _DataDictionaryType = DataDictionaryTypes.PR;

				try
				{
					// If the two characters name no enum member, the empty catch keeps PR as the
					// type.
					_DataDictionaryType = (DataDictionaryTypes)Enum.Parse(typeof(DataDictionaryTypes), dataDictionary);
				}
				catch 
				{
				}
				
                BpConfig.SetHelpInfo( _HelpParam );
				
				this.InitHelpSearchMode();
				this.InitializeComponent();
				this.InitializeEvent();

				AddButtonBox();
                
				if(ClientRepository.Font != null)
					this.Font = ClientRepository.Font;

                SetTitleText();
                // A blank or whitespace-only HelpTitle is ignored, so the title from SetTitleText
                // stays.
                if (Global.UserConfig.ContainsKey("HelpTitle") && Global.UserConfig["HelpTitle"].Trim() != string.Empty)
                    this.Text = Global.UserConfig["HelpTitle"];

			}
			catch(Exception ex)
			{
			    Global.MainFrame.MsgEnd( ex );		
			}
		}

		#endregion
        private System.Windows.Forms.Panel m_GridPanel;
        /// <summary>
        /// 대량조회용 그리드
        /// </summary>
        protected FlexGrid _flex;
		private BpRollOverButton btnView;  
	}
}
