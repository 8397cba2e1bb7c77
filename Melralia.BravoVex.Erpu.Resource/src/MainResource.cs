/*
 * Serves the main window's appearance through static read-only properties, with no instances and
 * no setters. Every bitmap property passes a fixed resource key to BitmapImage, which reads it
 * through the one ResourceManager that the static constructor stores in _resource. The other
 * properties call ReflectionAssembly lookups for a string, colour, font or integer under the
 * section name "MainResource", each with a fallback value written inline. The class keeps no
 * cache, so each property read repeats its lookup, and code that paints often may want to keep
 * what it gets. Property names and image keys often differ, so the key literal decides which image
 * comes back, not the property name.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Text;

using Melralia.BravoVex.Erpu.Resource.Main;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// MainResource에 대한 요약 설명입니다.
	/// </summary>
	public class MainResource
	{
		/// <summary>
		/// Runs once, before the first access to any static member, so _resource is set before any
		/// image property reaches BitmapImage. If the call inside throws, the runtime keeps that
		/// failure, and every later use of MainResource throws TypeInitializationException instead
		/// of retrying.
		/// </summary>
		static MainResource()
		{
			// Passes the base name "Main.Resources_COM" and the assembly that defines
			// Resources_COM. That assembly is taken through typeof, so no assembly name is written
			// as a string.
			_resource = ReflectionAssembly.SetResourceManager("Main.Resources_COM", typeof(Resources_COM).Assembly);
		}

		/// <summary>
		/// Shared by every image property and assigned only in the static constructor. Only bitmaps
		/// go through it; strings, colours, fonts and integers are read by key and section name
		/// instead.
		/// </summary>
		private static System.Resources.ResourceManager _resource;
		/// <summary>
		/// The single path from a key to an image: every Bitmap property below calls this with its
		/// literal key. Each call goes back to ReflectionAssembly.GetBitmap with the shared
		/// manager, and this class keeps no copy of the result.
		/// </summary>
		private static System.Drawing.Bitmap BitmapImage(string imageName)
		{
            return ReflectionAssembly.GetBitmap(imageName, _resource);
		}

		#region 공통 @Default
        /// <summary>
        /// Here the property name and the key literal are the same text. In most of the properties
        /// below they differ, so search by key, not by property name, when matching a property to
        /// its image.
        /// </summary>
        public static System.Drawing.Bitmap SEPERATOR          { get { return BitmapImage("SEPERATOR"); } }
        #endregion

        #region 1.MAIN용 @Main-Default
        /// <summary>
        /// Looks up the key "MainTitle" in the "MainResource" section and passes the product title
        /// as the fallback. The string, colour, font and integer properties all follow this key,
        /// section and default pattern, each using its own property name as the key.
        /// </summary>
        public static string		MainTitle			{ get { return ReflectionAssembly.GetString("MainTitle", "MainResource", 				"Contoso ERP iU"); } }
		/// <summary>
		/// Reads a separate key from MainTitle even though both carry the same fallback, so a
		/// resource entry can give message boxes a title that differs from the main window's.
		/// </summary>
		public static string		MessageBoxTitle		{ get { return ReflectionAssembly.GetString("MessageBoxTitle", "MainResource", 			"Contoso ERP iU"); } }
		/// <summary>
		/// Color.FromArgb with three arguments makes an opaque colour: (127, 157, 185) becomes
		/// alpha 255, red 127, green 157, blue 185. SplitterPanel1BackColor falls back to the same
		/// value, but under its own key, so the two can be changed separately.
		/// </summary>
		public static System.Drawing.Color UMainBorder	{ get { return ReflectionAssembly.GetColor("UMainBorder", "MainResource", 				Color.FromArgb(127, 157, 185)); } }
        #endregion 
		
		#region 1-0.FLEXGRID용 @FLEXGRID
        /// <summary>
        /// Each button has four images chosen by suffix: _C reads the click image, _D reads the
        /// disable image, _N reads the normal image and _O reads the over image.
        /// </summary>
        public static System.Drawing.Bitmap TA_RESTORE_C       { get { return BitmapImage("btn_ta_restore_click"); } }
        public static System.Drawing.Bitmap TA_RESTORE_D       { get { return BitmapImage("btn_ta_restore_disable"); } }
        public static System.Drawing.Bitmap TA_RESTORE_N       { get { return BitmapImage("btn_ta_restore_normal"); } }
        public static System.Drawing.Bitmap TA_RESTORE_O       { get { return BitmapImage("btn_ta_restore_over"); } }
        /// <summary>
        /// Three pieces of one header background, read under keys with the split_head_bg prefix
        /// even though the properties carry the FL_ prefix.
        /// </summary>
        public static System.Drawing.Bitmap FL_BG_LEFT         { get { return BitmapImage("split_head_bg_left"); } }
        public static System.Drawing.Bitmap FL_BG_PATTERN      { get { return BitmapImage("split_head_bg_patt"); } }
        public static System.Drawing.Bitmap FL_BG_RIGHT        { get { return BitmapImage("split_head_bg_right"); } }
        #endregion

		#region 1-1.HOME용 @HOME
        /// <summary>
        /// Two banner images under separate keys. Nothing here chooses between them; the caller
        /// picks the one it needs.
        /// </summary>
        public static System.Drawing.Bitmap HOME_BANNER_ACTIVE { get { return BitmapImage("Banner_Active"); } }
        public static System.Drawing.Bitmap HOME_BANNER_DISABLE{ get { return BitmapImage("Banner_Disable"); } }
		/// <summary>
		/// FromArgb(255, 255, 255) is opaque white. UTabSelectForeColor uses the same fallback
		/// under a different key.
		/// </summary>
		public static System.Drawing.Color LoginMessageForeColor { get { return ReflectionAssembly.GetColor("LoginMessageForeColor", "MainResource", Color.FromArgb(255, 255, 255)); } }
        #endregion

		#region 1-2.GLOBALHEAD, GLOBALTAB용 @HEAD-Default
        /// <summary>
        /// Reads head_bg_win, a key separate from the five header background pieces that follow.
        /// </summary>
        public static System.Drawing.Bitmap HEAD_BG_WIN        { get { return BitmapImage("head_bg_win"); } }

        /// <summary>
        /// Five header background pieces, named from left to right. The two pattern properties read
        /// keys numbered 1 and 2 rather than named left and right, so renaming those images means
        /// editing the key literal, not the property name.
        /// </summary>
        public static System.Drawing.Bitmap HEAD_BG_LEFT       { get { return BitmapImage("head_bg_left"); } }
        public static System.Drawing.Bitmap HEAD_BG_LEFT_PATTERN { get { return BitmapImage("head_bg_patt1"); } }
        public static System.Drawing.Bitmap HEAD_BG_CENTER     { get { return BitmapImage("head_bg_center"); } }
        public static System.Drawing.Bitmap HEAD_BG_RIGHT_PATTERN{ get { return BitmapImage("head_bg_patt2"); } }
        public static System.Drawing.Bitmap HEAD_BG_RIGHT      { get { return BitmapImage("head_bg_right"); } }
        #endregion

        #region 2-1.타이틀속의 툴바(GMENU)용 @GM
        /// <summary>
        /// Left, pattern and right parts of the toolbar bar, all read under keys with the bar_gs
        /// prefix.
        /// </summary>
        public static System.Drawing.Bitmap GS_LEFT            { get { return BitmapImage("bar_gs_left"); } }
        public static System.Drawing.Bitmap GS_PATTERN         { get { return BitmapImage("bar_gs_patt"); } }
        public static System.Drawing.Bitmap GS_RIGHT           { get { return BitmapImage("bar_gs_right"); } }

        /// <summary>
        /// Follows the same four-state suffix rule as the buttons above. The LEFTMOVE and RIGHTMOVE
        /// properties below read keys shortened to ltmove and rtmove.
        /// </summary>
        public static System.Drawing.Bitmap GS_AUTO_C          { get { return BitmapImage("btn_gs_auto_click"); } }
        public static System.Drawing.Bitmap GS_AUTO_D          { get { return BitmapImage("btn_gs_auto_disable"); } }
        public static System.Drawing.Bitmap GS_AUTO_N          { get { return BitmapImage("btn_gs_auto_normal"); } }
        public static System.Drawing.Bitmap GS_AUTO_O          { get { return BitmapImage("btn_gs_auto_over"); } }
        public static System.Drawing.Bitmap GS_ESC_C           { get { return BitmapImage("btn_gs_esc_click"); } }
        public static System.Drawing.Bitmap GS_ESC_D           { get { return BitmapImage("btn_gs_esc_disable"); } }
        public static System.Drawing.Bitmap GS_ESC_N           { get { return BitmapImage("btn_gs_esc_normal"); } }
        public static System.Drawing.Bitmap GS_ESC_O           { get { return BitmapImage("btn_gs_esc_over"); } }
        public static System.Drawing.Bitmap GS_GO_C            { get { return BitmapImage("btn_gs_go_click"); } }
        public static System.Drawing.Bitmap GS_GO_D            { get { return BitmapImage("btn_gs_go_disable"); } }
        public static System.Drawing.Bitmap GS_GO_N            { get { return BitmapImage("btn_gs_go_normal"); } }
        public static System.Drawing.Bitmap GS_GO_O            { get { return BitmapImage("btn_gs_go_over"); } }
        public static System.Drawing.Bitmap GS_LEFTMOVE_C      { get { return BitmapImage("btn_gs_ltmove_click"); } }
        public static System.Drawing.Bitmap GS_LEFTMOVE_D      { get { return BitmapImage("btn_gs_ltmove_disable"); } }
        public static System.Drawing.Bitmap GS_LEFTMOVE_N      { get { return BitmapImage("btn_gs_ltmove_normal"); } }
        public static System.Drawing.Bitmap GS_LEFTMOVE_O      { get { return BitmapImage("btn_gs_ltmove_over"); } }
        public static System.Drawing.Bitmap GS_REFRESH_C       { get { return BitmapImage("btn_gs_refresh_click"); } }
        public static System.Drawing.Bitmap GS_REFRESH_D       { get { return BitmapImage("btn_gs_refresh_disable"); } }
        public static System.Drawing.Bitmap GS_REFRESH_N       { get { return BitmapImage("btn_gs_refresh_normal"); } }
        public static System.Drawing.Bitmap GS_REFRESH_O       { get { return BitmapImage("btn_gs_refresh_over"); } }
        public static System.Drawing.Bitmap GS_RIGHTMOVE_C     { get { return BitmapImage("btn_gs_rtmove_click"); } }
        public static System.Drawing.Bitmap GS_RIGHTMOVE_D     { get { return BitmapImage("btn_gs_rtmove_disable"); } }
        public static System.Drawing.Bitmap GS_RIGHTMOVE_N     { get { return BitmapImage("btn_gs_rtmove_normal"); } }
        public static System.Drawing.Bitmap GS_RIGHTMOVE_O     { get { return BitmapImage("btn_gs_rtmove_over"); } }
        /// <summary>
        /// The TA_ buttons grouped here read btn_ta keys, the same key family as the TA_RESTORE
        /// images in the grid region.
        /// </summary>
        public static System.Drawing.Bitmap TA_CAPTURE_C       { get { return BitmapImage("btn_ta_capture_click"); } }
        public static System.Drawing.Bitmap TA_CAPTURE_D       { get { return BitmapImage("btn_ta_capture_disable"); } }
        public static System.Drawing.Bitmap TA_CAPTURE_N       { get { return BitmapImage("btn_ta_capture_normal"); } }
        public static System.Drawing.Bitmap TA_CAPTURE_O       { get { return BitmapImage("btn_ta_capture_over"); } }
        public static System.Drawing.Bitmap TA_DEFAULT_C       { get { return BitmapImage("btn_ta_default_click"); } }
        public static System.Drawing.Bitmap TA_DEFAULT_D       { get { return BitmapImage("btn_ta_default_disable"); } }
        public static System.Drawing.Bitmap TA_DEFAULT_N       { get { return BitmapImage("btn_ta_default_normal"); } }
        public static System.Drawing.Bitmap TA_DEFAULT_O       { get { return BitmapImage("btn_ta_default_over"); } }
        public static System.Drawing.Bitmap TA_HALIGN_C        { get { return BitmapImage("btn_ta_halign_click"); } }
        public static System.Drawing.Bitmap TA_HALIGN_D        { get { return BitmapImage("btn_ta_halign_disable"); } }
        public static System.Drawing.Bitmap TA_HALIGN_N        { get { return BitmapImage("btn_ta_halign_normal"); } }
        public static System.Drawing.Bitmap TA_HALIGN_O        { get { return BitmapImage("btn_ta_halign_over"); } }
        public static System.Drawing.Bitmap TA_SPLIT_C         { get { return BitmapImage("btn_ta_split_click"); } }
        public static System.Drawing.Bitmap TA_SPLIT_D         { get { return BitmapImage("btn_ta_split_disable"); } }
        public static System.Drawing.Bitmap TA_SPLIT_N         { get { return BitmapImage("btn_ta_split_normal"); } }
        public static System.Drawing.Bitmap TA_SPLIT_O         { get { return BitmapImage("btn_ta_split_over"); } }
        public static System.Drawing.Bitmap TA_VALIGN_C        { get { return BitmapImage("btn_ta_valign_click"); } }
        public static System.Drawing.Bitmap TA_VALIGN_D        { get { return BitmapImage("btn_ta_valign_disable"); } }
        public static System.Drawing.Bitmap TA_VALIGN_N        { get { return BitmapImage("btn_ta_valign_normal"); } }
        public static System.Drawing.Bitmap TA_VALIGN_O        { get { return BitmapImage("btn_ta_valign_over"); } }
        #endregion 

		#region 2-2.창 제어 버튼용 @WinClient
        /// <summary>
        /// Window control buttons in the four-state scheme. Each key is written out in full for
        /// each state rather than built from a shared stem, so each one must be edited on its own
        /// when a resource entry is renamed.
        /// </summary>
        public static System.Drawing.Bitmap WC_CLOSE_C         { get { return BitmapImage("btn_wc_close_click"); } }
        public static System.Drawing.Bitmap WC_CLOSE_D         { get { return BitmapImage("btn_wc_close_disable"); } }
        public static System.Drawing.Bitmap WC_CLOSE_N         { get { return BitmapImage("btn_wc_close_normal"); } }
        public static System.Drawing.Bitmap WC_CLOSE_O         { get { return BitmapImage("btn_wc_close_over"); } }
        public static System.Drawing.Bitmap WC_MAX_C           { get { return BitmapImage("btn_wc_max_click"); } }
        public static System.Drawing.Bitmap WC_MAX_D           { get { return BitmapImage("btn_wc_max_disabl"); } }
        public static System.Drawing.Bitmap WC_MAX_N           { get { return BitmapImage("btn_wc_max_normal"); } }
        public static System.Drawing.Bitmap WC_MAX_O           { get { return BitmapImage("btn_wc_max_over"); } }
        public static System.Drawing.Bitmap WC_MINI_C          { get { return BitmapImage("btn_wc_mini_click"); } }
        public static System.Drawing.Bitmap WC_MINI_D          { get { return BitmapImage("btn_wc_mini_disabl"); } }
        public static System.Drawing.Bitmap WC_MINI_N          { get { return BitmapImage("btn_wc_mini_normal"); } }
        public static System.Drawing.Bitmap WC_MINI_O          { get { return BitmapImage("btn_wc_mini_over"); } }
        public static System.Drawing.Bitmap WC_ORG_C           { get { return BitmapImage("btn_wc_org_click"); } }
        public static System.Drawing.Bitmap WC_ORG_D           { get { return BitmapImage("btn_wc_org_disabl"); } }
        public static System.Drawing.Bitmap WC_ORG_N           { get { return BitmapImage("btn_wc_org_normal"); } }
        public static System.Drawing.Bitmap WC_ORG_O           { get { return BitmapImage("btn_wc_org_over"); } }
        #endregion

		#region 2-3.사용자 메뉴용 @GLOBAL-Common
        /// <summary>
        /// These menu images break the suffix pattern of the other regions: _C reads click and _O
        /// reads over, but _D reads the off image and _N reads the on image.
        /// </summary>
        public static System.Drawing.Bitmap GMT_CLOSEMENU_C    { get { return BitmapImage("gmt_closemenu_click"); } }        
        public static System.Drawing.Bitmap GMT_CLOSEMENU_D    { get { return BitmapImage("gmt_closemenu_off");   } }        
        public static System.Drawing.Bitmap GMT_CLOSEMENU_N    { get { return BitmapImage("gmt_closemenu_on"); } }
        public static System.Drawing.Bitmap GMT_CLOSEMENU_O    { get { return BitmapImage("gmt_closemenu_over"); } }
        public static System.Drawing.Bitmap GMT_OPENMENU_C     { get { return BitmapImage("gmt_openmenu_click"); } }    
        public static System.Drawing.Bitmap GMT_OPENMENU_D     { get { return BitmapImage("gmt_openmenu_off");   } }
        public static System.Drawing.Bitmap GMT_OPENMENU_N     { get { return BitmapImage("gmt_openmenu_on");    } }
        public static System.Drawing.Bitmap GMT_OPENMENU_O     { get { return BitmapImage("gmt_openmenu_over");  } }
        /// <summary>
        /// Pieces of the submenu box: top, horizontal line, hover background, repeating pattern and
        /// bottom, each under its own gmt_subbox key.
        /// </summary>
        public static System.Drawing.Bitmap GMT_SUBBOX_TOP     { get { return BitmapImage("gmt_subbox_top");     } }
        public static System.Drawing.Bitmap GMT_SUBBOX_HLINE   { get { return BitmapImage("gmt_subbox_hline");   } }
        public static System.Drawing.Bitmap GMT_SUBBOX_OVER_BG { get { return BitmapImage("gmt_subbox_overbg");  } }
        public static System.Drawing.Bitmap GMT_SUBBOX_PATTERN { get { return BitmapImage("gmt_subbox_patt");    } }
        public static System.Drawing.Bitmap GMT_SUBBOX_BOTTOM  { get { return BitmapImage("gmt_subbox_bot");     } }
        #endregion

		#region 2-4.공통 서브미뉴 버튼 @TASKSUB-서브
        /// <summary>
        /// Close and arrow have only normal and over images, while the menu button adds a click
        /// image. None of these has a disabled image here.
        /// </summary>
        public static System.Drawing.Bitmap TS_CLOSE_N         { get { return BitmapImage("sub_close_normal"); } }
        public static System.Drawing.Bitmap TS_CLOSE_O         { get { return BitmapImage("sub_close_over"); } }
        public static System.Drawing.Bitmap TS_MENU_C          { get { return BitmapImage("btn_sub_click"); } }
        public static System.Drawing.Bitmap TS_MENU_N          { get { return BitmapImage("btn_sub_normal"); } }
        public static System.Drawing.Bitmap TS_MENU_O          { get { return BitmapImage("btn_sub_over"); } }
        public static System.Drawing.Bitmap TS_ARROW_N         { get { return BitmapImage("btn_subarr_normal"); } }
        public static System.Drawing.Bitmap TS_ARROW_O         { get { return BitmapImage("btn_subarr_over"); } }
        #endregion

		#region 2-4.사용자 메뉴 버튼 @MENU-아이콘
        /// <summary>
        /// Menu icons whose property names and keys do not always match; for example, ICON_NEOC3
        /// reads icon_c3.
        /// </summary>
        public static System.Drawing.Bitmap ICON_ALLMENU       { get { return BitmapImage("icon_allmenu"); } }
        public static System.Drawing.Bitmap ICON_BUSINESS      { get { return BitmapImage("icon_business"); } }
        public static System.Drawing.Bitmap ICON_NEOC3         { get { return BitmapImage("icon_c3"); } }
        public static System.Drawing.Bitmap ICON_CUSTMER       { get { return BitmapImage("icon_custmer"); } }
        public static System.Drawing.Bitmap ICON_FAVOR         { get { return BitmapImage("icon_favor"); } }
        public static System.Drawing.Bitmap ICON_LINKTAX       { get { return BitmapImage("icon_linktax"); } }
        public static System.Drawing.Bitmap ICON_MYMENU        { get { return BitmapImage("icon_mymenu"); } }
        public static System.Drawing.Bitmap ICON_PROCESS       { get { return BitmapImage("icon_process"); } }
        public static System.Drawing.Bitmap ICON_RECENT        { get { return BitmapImage("icon_recent"); } }
        /// <summary>
        /// Background pairs for menu items: each _N property reads a normal key and each _O
        /// property reads an over key, one pair per item type from base menu to web.
        /// </summary>
        public static System.Drawing.Bitmap BG_BASEMENU_N      { get { return BitmapImage("sub_basemenu_normal"); } }
        public static System.Drawing.Bitmap BG_BASEMENU_O      { get { return BitmapImage("sub_basemenu_over"); } }
        public static System.Drawing.Bitmap BG_MENU_N          { get { return BitmapImage("sub_menu_normal"); } }
        public static System.Drawing.Bitmap BG_MENU_O          { get { return BitmapImage("sub_menu_over"); } }
        public static System.Drawing.Bitmap BG_TYPEA_N         { get { return BitmapImage("sub_typeA_normal"); } }
        public static System.Drawing.Bitmap BG_TYPEA_O         { get { return BitmapImage("sub_typeA_over"); } }
        public static System.Drawing.Bitmap BG_TYPEB_N         { get { return BitmapImage("sub_typeB_normal"); } }
        public static System.Drawing.Bitmap BG_TYPEB_O         { get { return BitmapImage("sub_typeB_over"); } }
        public static System.Drawing.Bitmap BG_TYPEC_N         { get { return BitmapImage("sub_typeC_normal"); } }
        public static System.Drawing.Bitmap BG_TYPEC_O         { get { return BitmapImage("sub_typeC_over"); } }
        public static System.Drawing.Bitmap BG_TYPED_N         { get { return BitmapImage("sub_typeD_normal"); } }
        public static System.Drawing.Bitmap BG_TYPED_O         { get { return BitmapImage("sub_typeD_over"); } }
        public static System.Drawing.Bitmap BG_WEB_N          { get { return BitmapImage("sub_web_normal"); } }
        public static System.Drawing.Bitmap BG_WEB_O          { get { return BitmapImage("sub_web_over"); } }
        #endregion

		#region 2-5.서브메뉴 타이틀 아이콘 @TITLEICON
        /// <summary>
        /// Icons read under ico_ keys; the SP segment in the property names does not appear in the
        /// keys.
        /// </summary>
        public static System.Drawing.Bitmap ICON_SP_PRINT      { get { return BitmapImage("ico_print"); } }
        public static System.Drawing.Bitmap ICON_SP_SAVE      { get { return BitmapImage("ico_save"); } }
        public static System.Drawing.Bitmap ICON_SP_SENDCONSULT      { get { return BitmapImage("ico_sendconsult"); } }
        public static System.Drawing.Bitmap ICON_SP_SENDMAIL      { get { return BitmapImage("ico_sendmail"); } }
        public static System.Drawing.Bitmap ICON_SP_SETTING      { get { return BitmapImage("ico_setting"); } }
        #endregion

        #region 2-6.검색창 @GM
        /// <summary>
        /// FromArgb(1, 1, 1) is an opaque colour one step above black on each channel, used as the
        /// fallback for the search header text.
        /// </summary>
        public static System.Drawing.Color UOutlookRebarHeadForeColor  { get { return ReflectionAssembly.GetColor("UOutlookRebarHeadForeColor", "MainResource", Color.FromArgb(1, 1, 1)); } }
        /// <summary>
        /// The fallback is a 9-point Font in the family named by the literal. C# evaluates
        /// arguments before the call, so this Font is built on every read, even when the resource
        /// supplies its own font.
        /// </summary>
        public static Font UOutlookRebarHeadFont { get { return ReflectionAssembly.GetFont("UOutlookRebarHeadFont", "MainResource", new Font("돋움", 9f)); } }
        /// <summary>
        /// 33 is passed as the integer fallback for this key.
        /// </summary>
        public static int UOutlookRebarHeadFontSpace { get { return ReflectionAssembly.GetInt("UOutlookRebarHeadFontSpace", "MainResource", 33); } }
        public static System.Drawing.Bitmap SH_TITLE_PATTERN   { get { return BitmapImage("gm_ttl_patt"); } }
        /// <summary>
        /// Two-state images with _OFF and _ON suffixes. SH_NEOC3 reads the btn_gm_account keys, not
        /// a key containing neoc3.
        /// </summary>
        public static System.Drawing.Bitmap SH_NEOC3_OFF       { get { return BitmapImage("btn_gm_account_off"); } }
        public static System.Drawing.Bitmap SH_NEOC3_ON        { get { return BitmapImage("btn_gm_account_on"); } }
        public static System.Drawing.Bitmap SH_FAVOR_OFF       { get { return BitmapImage("btn_gm_favor_off"); } }
        public static System.Drawing.Bitmap SH_FAVOR_ON        { get { return BitmapImage("btn_gm_favor_on"); } }
        public static System.Drawing.Bitmap SH_MENU_OFF        { get { return BitmapImage("btn_gm_menu_off"); } }
        public static System.Drawing.Bitmap SH_MENU_ON         { get { return BitmapImage("btn_gm_menu_on"); } }
        public static System.Drawing.Bitmap SH_MYMENU_OFF      { get { return BitmapImage("btn_gm_mymenu_off"); } }
        public static System.Drawing.Bitmap SH_MYMENU_ON       { get { return BitmapImage("btn_gm_mymenu_on"); } }
        /// <summary>
        /// Zero is passed as the fallback, so without a resource entry this padding is 0.
        /// </summary>
        public static int USideItemBasicPadding { get { return ReflectionAssembly.GetInt("USideItemBasicPadding", "MainResource", 0); } }
        /// <summary>
        /// The fallback (240, 243, 246) is an opaque light grey-blue for the menu tree background.
        /// </summary>
        public static System.Drawing.Color MenuTreeBackColor { get { return ReflectionAssembly.GetColor("MenuTreeBackColor", "MainResource", Color.FromArgb(240, 243, 246)); } }
        #endregion

		#region 2-7.사용자 메뉴의 화살표 아이콘 @MENU-화살표
        /// <summary>
        /// Menu icons read by gm_ keys that match their property names in lower case.
        /// </summary>
        public static System.Drawing.Bitmap GM_ACCOUNT         { get { return BitmapImage("gm_account"); } }
        public static System.Drawing.Bitmap GM_AS              { get { return BitmapImage("gm_as"); } }
        public static System.Drawing.Bitmap GM_BILLING         { get { return BitmapImage("gm_billing"); } }
        public static System.Drawing.Bitmap GM_BUSINESS        { get { return BitmapImage("gm_business"); } }
        public static System.Drawing.Bitmap GM_BUY             { get { return BitmapImage("gm_buy"); } }
        public static System.Drawing.Bitmap GM_CA              { get { return BitmapImage("gm_ca"); } }
        public static System.Drawing.Bitmap GM_COST            { get { return BitmapImage("gm_cost"); } }
        public static System.Drawing.Bitmap GM_COMMON          { get { return BitmapImage("gm_common"); } }
        public static System.Drawing.Bitmap GM_CZ              { get { return BitmapImage("gm_cz"); } }
        public static System.Drawing.Bitmap GM_DEFAULT         { get { return BitmapImage("gm_default"); } }
        public static System.Drawing.Bitmap GM_EC              { get { return BitmapImage("gm_ec"); } }
        public static System.Drawing.Bitmap GM_ELS             { get { return BitmapImage("gm_els"); } }
        public static System.Drawing.Bitmap GM_ES              { get { return BitmapImage("gm_es"); } }
        public static System.Drawing.Bitmap GM_MENU            { get { return BitmapImage("gm_menu"); } }
        public static System.Drawing.Bitmap GM_OUTSOURCING     { get { return BitmapImage("gm_outsourcing"); } }
        /// <summary>
        /// Three pattern images read under off, on and over keys, with no click or disable image.
        /// </summary>
        public static System.Drawing.Bitmap GM_PATT_OFF        { get { return BitmapImage("gm_patt_off"); } }
        public static System.Drawing.Bitmap GM_PATT_ON         { get { return BitmapImage("gm_patt_on"); } }
        public static System.Drawing.Bitmap GM_PATT_OVER       { get { return BitmapImage("gm_patt_over"); } }
        public static System.Drawing.Bitmap GM_PAY             { get { return BitmapImage("gm_pay"); } }
        public static System.Drawing.Bitmap GM_PMIS            { get { return BitmapImage("gm_pmis"); } }
        public static System.Drawing.Bitmap GM_PROCESS         { get { return BitmapImage("gm_process"); } }
        public static System.Drawing.Bitmap GM_PRODUCE         { get { return BitmapImage("gm_produce"); } }
        public static System.Drawing.Bitmap GM_QA              { get { return BitmapImage("gm_qa"); } }
        public static System.Drawing.Bitmap GM_SYSTEM          { get { return BitmapImage("gm_system"); } }
        public static System.Drawing.Bitmap GM_STANDARD        { get { return BitmapImage("gm_standard"); } }
        public static System.Drawing.Bitmap GM_TRADE           { get { return BitmapImage("gm_trade"); } }
        public static System.Drawing.Bitmap GM_WEBIU           { get { return BitmapImage("gm_webiu"); } }
        #endregion 

		#region 2-8.트리뷰 아이콘 @TREEVIEW
        /// <summary>
        /// Tree node icons: plain, dash and process variants of the dom and folder images, plus
        /// ICO_PROCESS on its own.
        /// </summary>
        public static System.Drawing.Bitmap ICO_DASHDOM        { get { return BitmapImage("ico_dashdom"); } }
        public static System.Drawing.Bitmap ICO_DASHFOLDER     { get { return BitmapImage("ico_dashfolder"); } }
        public static System.Drawing.Bitmap ICO_DOM            { get { return BitmapImage("ico_dom"); } }
        public static System.Drawing.Bitmap ICO_FOLDER         { get { return BitmapImage("ico_folder"); } }
        public static System.Drawing.Bitmap ICO_PROCESS        { get { return BitmapImage("ico_process"); } }
        public static System.Drawing.Bitmap ICO_PROCESSDOM     { get { return BitmapImage("ico_processdom"); } }
        public static System.Drawing.Bitmap ICO_PROCESSFOLDER  { get { return BitmapImage("ico_processfolder"); } }
        #endregion 

		#region 3.상태바(STATUS)용 @Status
        /// <summary>
        /// Status bar images. The progress left, pattern and right keys are read separately from
        /// status_progress_bar.
        /// </summary>
        public static System.Drawing.Bitmap STATUS_ICON_PROTECTION    { get { return BitmapImage("icon_protection"); } }
        public static System.Drawing.Bitmap STATUS_PATTERN            { get { return BitmapImage("status_patt"); } }
        public static System.Drawing.Bitmap STATUS_PROGRESS_BAR       { get { return BitmapImage("status_progress_bar"); } }
        public static System.Drawing.Bitmap STATUS_PROGRESS_LEFT      { get { return BitmapImage("status_progress_left"); } }
        public static System.Drawing.Bitmap STATUS_PROGRESS_PATTERN   { get { return BitmapImage("status_progress_patt"); } }        
        public static System.Drawing.Bitmap STATUS_PROGRESS_RIGHT     { get { return BitmapImage("status_progress_right"); } }

        /// <summary>
        /// This key starts with a capital S, unlike the other status keys, and the literal is
        /// looked up exactly as written.
        /// </summary>
        public static System.Drawing.Bitmap STATUS_RESIZING           { get { return BitmapImage("Status_resizing"); } }
        /// <summary>
        /// The fallback (68, 82, 120) is an opaque dark blue.
        /// </summary>
        public static System.Drawing.Color StatusbarForeColor { get { return ReflectionAssembly.GetColor("StatusbarForeColor", "MainResource", Color.FromArgb(68, 82, 120)); } }
        #endregion 

		#region 4.구분자(Splitter)용 @SPLITTER
        /// <summary>
        /// Begin and end share the fallback (171, 198, 224), so with no resource entry both ends
        /// are the same colour. A resource entry can set either key on its own.
        /// </summary>
        public static System.Drawing.Color SplitterBackColorBegin   { get { return ReflectionAssembly.GetColor("SplitterBackColorBegin", "MainResource", Color.FromArgb(171, 198, 224)); } }        
        public static System.Drawing.Color SplitterBackColorEnd     { get { return ReflectionAssembly.GetColor("SplitterBackColorEnd", "MainResource", Color.FromArgb(171, 198, 224)); } }
        /// <summary>
        /// The hot pair works the same way, with the fallback (148, 172, 229) at both ends.
        /// </summary>
        public static System.Drawing.Color HotSplitterBackColorBegin { get { return ReflectionAssembly.GetColor("HotSplitterBackColorBegin", "MainResource", Color.FromArgb(148, 172, 229)); } }
        public static System.Drawing.Color HotSplitterBackColorEnd { get { return ReflectionAssembly.GetColor("HotSplitterBackColorEnd", "MainResource", Color.FromArgb(148, 172, 229)); } }
        public static System.Drawing.Color SplitterPanel1BackColor { get { return ReflectionAssembly.GetColor("SplitterPanel1BackColor", "MainResource", Color.FromArgb(127, 157, 185)); } }
        #endregion

		#region 5.전역 탭 버튼들 색상 @USTANDARDTAB
        /// <summary>
        /// A regular 9-point fallback. Naming GraphicsUnit.Point matches the default unit of the
        /// two-argument Font constructor used for UOutlookRebarHeadFont, so both fallbacks have the
        /// same size.
        /// </summary>
        public static System.Drawing.Font UTabFont { get { return ReflectionAssembly.GetFont("UTabFont", "MainResource", new Font("돋움", 9f, GraphicsUnit.Point)); } }
        /// <summary>
        /// A bold fallback in the same family and size, with the last argument passed as the font's
        /// GDI character set. Like every font property here, it builds a new Font on each read.
        /// </summary>
        public static System.Drawing.Font UTabSelectFont { get { return ReflectionAssembly.GetFont("UTabSelectFont", "MainResource", new Font("돋움", 9f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(129)))); } }
        /// <summary>
        /// Unselected tab text falls back to (119, 148, 170), and UTabSelectForeColor falls back to
        /// opaque white.
        /// </summary>
        public static System.Drawing.Color UTabForeColor { get { return ReflectionAssembly.GetColor("UTabForeColor", "MainResource", Color.FromArgb(119, 148, 170)); } }
        public static System.Drawing.Color UTabSelectForeColor { get { return ReflectionAssembly.GetColor("UTabSelectForeColor", "MainResource", Color.FromArgb(255, 255, 255)); } }
        #endregion

		#region 6.TAB용 @TAB
        /// <summary>
        /// Tab pieces: the end caps exist only in the on state, while the centre pattern has a
        /// plain key plus off, on and over variants.
        /// </summary>
        public static System.Drawing.Bitmap GTAB_LEFT_ON           { get { return BitmapImage("gtab_left_on"); } }
        public static System.Drawing.Bitmap GTAB_PATTERN           { get { return BitmapImage("gtab_patt"); } }
        public static System.Drawing.Bitmap GTAB_PATTERN_OFF       { get { return BitmapImage("gtab_patt_off"); } }
        public static System.Drawing.Bitmap GTAB_PATTERN_ON        { get { return BitmapImage("gtab_patt_on"); } }
        public static System.Drawing.Bitmap GTAB_PATTERN_OVER      { get { return BitmapImage("gtab_patt_over"); } }
        public static System.Drawing.Bitmap GTAB_RIGHT_ON          { get { return BitmapImage("gtab_right_on"); } }
        /// <summary>
        /// Tab scroll buttons in the four-state scheme, read under btn_g keys that have no tab in
        /// the name.
        /// </summary>
        public static System.Drawing.Bitmap GTAB_LEFTMOVE_C        { get { return BitmapImage("btn_g_ltmove_click"); } }
        public static System.Drawing.Bitmap GTAB_LEFTMOVE_D        { get { return BitmapImage("btn_g_ltmove_disable"); } }
        public static System.Drawing.Bitmap GTAB_LEFTMOVE_N        { get { return BitmapImage("btn_g_ltmove_normal"); } }
        public static System.Drawing.Bitmap GTAB_LEFTMOVE_O        { get { return BitmapImage("btn_g_ltmove_over"); } }
        public static System.Drawing.Bitmap GTAB_RIGHTMOVE_C       { get { return BitmapImage("btn_g_rtmove_click"); } }
        public static System.Drawing.Bitmap GTAB_RIGHTMOVE_D       { get { return BitmapImage("btn_g_rtmove_disable"); } }
        public static System.Drawing.Bitmap GTAB_RIGHTMOVE_N       { get { return BitmapImage("btn_g_rtmove_normal"); } }
        public static System.Drawing.Bitmap GTAB_RIGHTMOVE_O       { get { return BitmapImage("btn_g_rtmove_over"); } }
        #endregion

		#region 7.GlobalHead(System버튼, Help버튼)용 @GH
        /// <summary>
        /// Each of these is one image under one key, with no per-state variants in this class.
        /// </summary>
        public static System.Drawing.Bitmap SystemButtons          { get { return BitmapImage("SystemButtons"); } }
        public static System.Drawing.Bitmap HelpButton             { get { return BitmapImage("HelpButton"); } }
        /// <summary>
        /// System button colours for two states, pressed and selected, each with a gradient begin,
        /// a gradient end and a border. Both borders fall back to (157, 194, 243), but under
        /// separate keys.
        /// </summary>
        public static System.Drawing.Color SystemButtonPressedGradientBegin { get { return ReflectionAssembly.GetColor("SystemButtonPressedGradientBegin", "MainResource", Color.FromArgb(124, 198, 225)); } }
        public static System.Drawing.Color SystemButtonPressedGradientEnd { get { return ReflectionAssembly.GetColor("SystemButtonPressedGradientEnd", "MainResource", Color.FromArgb(63, 161, 210)); } }
        public static System.Drawing.Color SystemButtonBorderPressed { get { return ReflectionAssembly.GetColor("SystemButtonBorderPressed", "MainResource", Color.FromArgb(157, 194, 243)); } }
        public static System.Drawing.Color SystemButtonSelectedGradientBegin { get { return ReflectionAssembly.GetColor("SystemButtonSelectedGradientBegin", "MainResource", Color.FromArgb(168, 204, 233)); } }
        public static System.Drawing.Color SystemButtonSelectedGradientEnd { get { return ReflectionAssembly.GetColor("SystemButtonSelectedGradientEnd", "MainResource", Color.FromArgb(140, 180, 222)); } }
        public static System.Drawing.Color SystemButtonBorderSelected { get { return ReflectionAssembly.GetColor("SystemButtonBorderSelected", "MainResource", Color.FromArgb(157, 194, 243)); } }
        #endregion

		#region 8.기타URL @URL
		/// <summary>
		/// The service address is read under ErrorLookUpURL with a built-in address as the
		/// fallback, so a resource entry under that key replaces it.
		/// </summary>
		public static string ErrorLookUpURL { get { return ReflectionAssembly.GetString("ErrorLookUpURL", "MainResource",						"http://erpuupdate.example/ErrorLookUpService/ErrorLookUpService.asmx"); } }
		#endregion 
	}
}
