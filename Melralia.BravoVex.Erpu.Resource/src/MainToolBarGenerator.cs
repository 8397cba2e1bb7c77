/*
 * Static tables for the main toolbar: tooltip text per button, the seven standard buttons, and
 * three shared ToolButtonInfo objects, with UserConfig fixed at false. Each getter hands out the
 * same instance, so a caller that changes the list, the dictionary or an info object changes it
 * for every other reader.
 */
using System.Collections.Generic;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 메인 도구 모음의 단추 목록, 풍선 도움말, 사용자 정의 단추. 사용자 도구 모음 설정은 없다 (UserConfig false).
	/// </summary>
	public static class MainToolBarGenerator
	{
		/// <summary>
		/// Keyed by enum value, so ToolbarTooltip[ToolBarType.Query] finds the SEARCH text because
		/// Query equals SEARCH. Adding a separate Query key would throw a duplicate-key error when
		/// the type initializes.
		/// </summary>
		private static readonly Dictionary<ToolBarType, string> _toolbarTooltip = new Dictionary<ToolBarType, string>
		{
			{ ToolBarType.SEARCH, "조회 (F4)" }, { ToolBarType.ADD, "추가 (F2)" }, { ToolBarType.DEL, "삭제 (F6)" },
			{ ToolBarType.SAVE, "저장 (F7)" }, { ToolBarType.PRINT, "인쇄 (F8)" }, { ToolBarType.EXIT, "닫기 (F10)" },
			{ ToolBarType.HELP, "도움말 (F1)" }, { ToolBarType.Neors, "원격 지원" }, { ToolBarType.MailService, "메일" },
			{ ToolBarType.Notice, "공지사항" }, { ToolBarType.Faq, "FAQ" }, { ToolBarType.Qna, "Q&A" },
			{ ToolBarType.Movie, "동영상 교육" }, { ToolBarType.Manual, "매뉴얼" }, { ToolBarType.Install, "설치" },
			{ ToolBarType.Edu, "교육" }
		};

		/// <summary>
		/// Holds SEARCH through HELP; Neors and the buttons after it have tooltips but are not in
		/// this list.
		/// </summary>
		private static readonly List<ToolBarType> _toolBarList = new List<ToolBarType>
		{
			ToolBarType.SEARCH, ToolBarType.ADD, ToolBarType.DEL, ToolBarType.SAVE, ToolBarType.PRINT, ToolBarType.EXIT, ToolBarType.HELP
		};

		/// <summary>
		/// These start with UserDefine false and null process name and arguments, and nothing in
		/// this class sets them.
		/// </summary>
		private static readonly ToolButtonInfo _neoRSButtonInfo = new ToolButtonInfo();
		private static readonly ToolButtonInfo _noticeButtonInfo = new ToolButtonInfo();
		private static readonly ToolButtonInfo _outlookButtonInfo = new ToolButtonInfo();

		public static IDictionary<ToolBarType, string> ToolbarTooltip
		{
			get { return _toolbarTooltip; }
		}

		public static bool UserConfig
		{
			get { return false; }
		}

		public static List<ToolBarType> ToolBarList
		{
			get { return _toolBarList; }
		}

		public static ToolButtonInfo NeoRSButtonInfo
		{
			get { return _neoRSButtonInfo; }
		}

		public static ToolButtonInfo NoticeButtonInfo
		{
			get { return _noticeButtonInfo; }
		}

		public static ToolButtonInfo OutlookButtonInfo
		{
			get { return _outlookButtonInfo; }
		}
	}
}
