/*
 * Supplies named control bitmaps (combo box parts, calendar buttons and backgrounds, progress
 * frames, search box edges, title strip pieces and window buttons) and two panel colors. Every
 * bitmap property goes through BitmapImage, which passes the name and the one ResourceManager held
 * in the static field to ReflectionAssembly.GetBitmap. The static constructor builds that manager
 * on first use of the class, and nothing here reassigns it afterwards, so it does not follow the
 * user's language. The two colors skip the manager and call ReflectionAssembly.GetColor with their
 * key, the class name and Color.Empty.
 */
using System.Drawing;
using System.Resources;
using System.Reflection;
using Melralia.Common.Forms;
using Melralia.BravoVex.Erpu.Resource.ControlLib;

namespace Melralia.BravoVex.Erpu.Resource
{
    /// <summary>
    /// ControlResource에 대한 요약 설명입니다.
    /// </summary>
    public class ControlResource
    {
        /// <summary>
        /// Runs once, before the first access to any property, so the shared manager is set before
        /// BitmapImage can read it. If the call inside throws, the type stays uninitialized and
        /// every later member access throws TypeInitializationException, so no control image or
        /// panel color can be read from this class after that.
        /// </summary>
        static ControlResource()
        {
            // Unlike MultiLangResource, which passes a Language, this call passes a resource base
            // name and the assembly that contains Resources_ControlLib. It follows the same
            // pattern MenuResource uses with "ControlLib.Resources_Menu" and Resources_Menu. The
            // base name string and the type must stay consistent with each other when either is
            // renamed or moved, because both are given together in this single call.
            _resource = ReflectionAssembly.SetResourceManager("ControlLib.Resources_ControlLib", typeof(Resources_ControlLib).Assembly);
        }

        /// <summary>
        /// Written only by the static constructor and read only by BitmapImage, so all bitmap
        /// properties here share one manager that never changes after initialization.
        /// Global.CurLanguage and MultiLangResource.SetResourceManager have no effect on it, and
        /// neither does the Language.KO fallback in MultiLangResource.GetBitmap, which writes only
        /// that class's own field. The color properties do not read it.
        /// </summary>
        private static ResourceManager _resource;

        /// <summary>
        /// The single path from every bitmap property to ReflectionAssembly.GetBitmap, so all
        /// properties share the same lookup and the same behavior for a missing name. Unlike
        /// MultiLangResource.GetBitmap, nothing here switches to another manager when a name is not
        /// found.
        /// </summary>
        private static Bitmap BitmapImage(string imageName)
        {
            // The result of ReflectionAssembly.GetBitmap is returned as it is, with no null check
            // or cast here. Example: reading progress_3 calls GetBitmap with "progress_3" and the
            // shared manager, and hands back whatever that call returns.
            return ReflectionAssembly.GetBitmap(imageName, _resource);
        }

        /// <summary>
        /// [콤보박스]왼쪽 클릭
        /// </summary>
        public static Bitmap BT_POP_LEFT_C { get { return BitmapImage("btn_pop_left_click"); } }
        /// <summary>
        /// [콤보박스]왼쪽 비활성화
        /// </summary>
        public static Bitmap BT_POP_LEFT_D { get { return BitmapImage("btn_pop_left_disable"); } }
        /// <summary>
        /// [콤보박스]왼쪽 포커스
        /// </summary>
        public static Bitmap BT_POP_LEFT_F { get { return BitmapImage("btn_pop_left_focus"); } }
        /// <summary>
        /// [콤보박스]왼쪽 일반
        /// </summary>
        public static Bitmap BT_POP_LEFT_N { get { return BitmapImage("btn_pop_left_normal"); } }
        /// <summary>
        /// [콤보박스]왼쪽 마우스오버
        /// </summary>
        public static Bitmap BT_POP_LEFT_O { get { return BitmapImage("btn_pop_left_over"); } }
        /// <summary>
        /// [콤보박스]중간 클릭
        /// </summary>
        public static Bitmap BT_POP_PATTERN_C { get { return BitmapImage("btn_pop_patt_click"); } }
        /// <summary>
        /// [콤보박스]중간 비활성화
        /// </summary>
        public static Bitmap BT_POP_PATTERN_D { get { return BitmapImage("btn_pop_patt_disable"); } }
        /// <summary>
        /// [콤보박스]중간 포커스
        /// </summary>
        public static Bitmap BT_POP_PATTERN_F { get { return BitmapImage("btn_pop_patt_focus"); } }
        /// <summary>
        /// [콤보박스]중간 일반
        /// </summary>
        public static Bitmap BT_POP_PATTERN_N { get { return BitmapImage("btn_pop_patt_normal"); } }
        /// <summary>
        /// [콤보박스]중간 마우스오버
        /// </summary>
        public static Bitmap BT_POP_PATTERN_O { get { return BitmapImage("btn_pop_patt_over"); } }
        /// <summary>
        /// [콤보박스]오른쪽(화살표) 클릭
        /// </summary>
        public static Bitmap BT_POP_RIGHT_C { get { return BitmapImage("btn_pop_right_click"); } }
        /// <summary>
        /// [콤보박스]오른쪽(화살표) 비활성화
        /// </summary>
        public static Bitmap BT_POP_RIGHT_D { get { return BitmapImage("btn_pop_right_disable"); } }
        /// <summary>
        /// [콤보박스]오른쪽(화살표) 포커스
        /// </summary>
        public static Bitmap BT_POP_RIGHT_F { get { return BitmapImage("btn_pop_right_focus"); } }
        /// <summary>
        /// [콤보박스]오른쪽(화살표) 일반
        /// </summary>
        public static Bitmap BT_POP_RIGHT_N { get { return BitmapImage("btn_pop_right_normal"); } }
        /// <summary>
        /// [콤보박스]오른쪽(화살표) 마우스오버
        /// </summary>
        public static Bitmap BT_POP_RIGHT_O { get { return BitmapImage("btn_pop_right_over"); } }
        /// <summary>
        /// [GROUPBOX]테두리색
        /// </summary>
        public static Color PanelBorderColor { get { return ReflectionAssembly.GetColor("PanelBorderColor", typeof(ControlResource).Name, Color.Empty); } }
        /// <summary>
        /// [GROUPBOX]배경색
        /// </summary>
        public static Color PanelBackColor { get { return ReflectionAssembly.GetColor("PanelBackColor", typeof(ControlResource).Name, Color.Empty); } }
        /// <summary>
        /// 감추어진 경우의 버튼
        /// </summary>
        public static Bitmap HelpButton { get { return BitmapImage("HelpButton"); } }
        /// <summary>
        /// 시스템 버튼
        /// </summary>
        public static Bitmap SystemButtons { get { return BitmapImage("SystemButtons"); } }
        /// <summary>
        /// 아이콘. 타이틀 바 왼쪽에 나타나며 마우스클릭하면 시스템 메뉴가 나타난다.
        /// </summary>
        public static Bitmap TitleIcon { get { return BitmapImage("title_icon"); } }

        /// <summary>
        /// [폼 달력]클릭
        /// </summary>
        public static Bitmap CT_CALENDAR_C { get { return BitmapImage("btn_form_calendar_click"); } }
        /// <summary>
        /// [폼 달력]비활성
        /// </summary>
        public static Bitmap CT_CALENDAR_D { get { return BitmapImage("btn_form_calendar_disable"); } }
        /// <summary>
        /// [폼 달력]일반
        /// </summary>
        public static Bitmap CT_CALENDAR_N { get { return BitmapImage("btn_form_calendar_normal"); } }
        /// <summary>
        /// [폼 달력]마우스오버
        /// </summary>
        public static Bitmap CT_CALENDAR_O { get { return BitmapImage("btn_form_calendar_over"); } }

        /// <summary>
        /// [달력]달력 월 배경
        /// </summary>
        public static Bitmap CT_CALENDAR_BG_FOOT { get { return BitmapImage("cal_bg_foot"); } }
        /// <summary>
        /// [달력]달력 주 배경
        /// </summary>
        public static Bitmap CT_CALENDAR_BG_WEEK { get { return BitmapImage("cal_bg_week"); } }
        /// <summary>
        /// [달력]달력이동 오른쪽 클릭
        /// </summary>
        public static Bitmap CT_CALENDAR_NEXT_C { get { return BitmapImage("cal_next_click"); } }
        /// <summary>
        /// [달력]달력이동 오른쪽 비활성화
        /// </summary>
        public static Bitmap CT_CALENDAR_NEXT_D { get { return BitmapImage("cal_next_disable"); } }
        /// <summary>
        /// [달력]달력이동 오른쪽 일반
        /// </summary>
        public static Bitmap CT_CALENDAR_NEXT_N { get { return BitmapImage("cal_next_normal"); } }
        /// <summary>
        /// [달력]달력이동 오른쪽 마우스오버
        /// </summary>
        public static Bitmap CT_CALENDAR_NEXT_O { get { return BitmapImage("cal_next_over"); } }
        /// <summary>
        /// [달력]달력이동 왼쪽 클릭
        /// </summary>
        public static Bitmap CT_CALENDAR_PREV_C { get { return BitmapImage("cal_prev_click"); } }
        /// <summary>
        /// [달력]달력이동 왼쪽 비활성화
        /// </summary>
        public static Bitmap CT_CALENDAR_PREV_D { get { return BitmapImage("cal_prev_disable"); } }
        /// <summary>
        /// [달력]달력이동 왼쪽 일반
        /// </summary>
        public static Bitmap CT_CALENDAR_PREV_N { get { return BitmapImage("cal_prev_normal"); } }
        /// <summary>
        /// [달력]달력이동 왼쪽 마우스오버
        /// </summary>
        public static Bitmap CT_CALENDAR_PREV_O { get { return BitmapImage("cal_prev_over"); } }
        /// <summary>
        /// [달력]달력 TODAY BUTTON
        /// </summary>
        public static Bitmap CT_CALENDAR_TODAY { get { return BitmapImage("cal_text_today"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_1 { get { return BitmapImage("progress_1"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_2 { get { return BitmapImage("progress_2"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_3 { get { return BitmapImage("progress_3"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_4 { get { return BitmapImage("progress_4"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_5 { get { return BitmapImage("progress_5"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_6 { get { return BitmapImage("progress_6"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_7 { get { return BitmapImage("progress_7"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_8 { get { return BitmapImage("progress_8"); } }
        /// <summary>
        /// [progressbar]
        /// </summary>
        public static Bitmap progress_bg { get { return BitmapImage("progress_bg"); } }

        /// <summary>
        /// [정보창]배경이미지
        /// </summary>
        public static Bitmap BG_INFO { get { return BitmapImage("bg_infocom"); } }
        /// <summary>
        /// [검색 폼]SearchBox 아래 왼쪽
        /// </summary>
        public static Bitmap SBOX_BOTTOM_LEFT { get { return BitmapImage("box_sch_bleft"); } }
        /// <summary>
        /// [검색 폼]SearchBox 아래 패턴
        /// </summary>
        public static Bitmap SBOX_BOTTOM_PATTERN { get { return BitmapImage("box_sch_bpatt"); } }
        /// <summary>
        /// [검색 폼]SearchBox 아래 오른쪽
        /// </summary>
        public static Bitmap SBOX_BOTTOM_RIGHT { get { return BitmapImage("box_sch_bright"); } }
        /// <summary>
        /// [검색 폼]SearchBox 왼쪽 패턴
        /// </summary>
        public static Bitmap SBOX_LEFT_PATTERN { get { return BitmapImage("box_sch_lpatt"); } }
        /// <summary>
        /// [검색 폼]SearchBox 오른쪽 패턴
        /// </summary>
        public static Bitmap SBOX_RIGHT_PATTERN { get { return BitmapImage("box_sch_rpatt"); } }
        /// <summary>
        /// [검색 폼]SearchBox 위쪽 왼쪽 타이틀
        /// </summary>
        public static Bitmap SBOX_TOP_LEFT_TITLE { get { return BitmapImage("box_sch_tleft_ttl"); } }
        /// <summary>
        /// [검색 폼]SearchBox 위쪽 왼쪽
        /// </summary>
        public static Bitmap SBOX_TOP_LEFT { get { return BitmapImage("box_sch_tleft"); } }
        /// <summary>
        /// [검색 폼]SearchBox 위쪽 패턴
        /// </summary>
        public static Bitmap SBOX_TOP_PATTERN { get { return BitmapImage("box_sch_tpatt"); } }
        /// <summary>
        /// [검색 폼]SearchBox 위쪽 오른쪽
        /// </summary>
        public static Bitmap SBOX_TOP_RIGHT { get { return BitmapImage("box_sch_tright"); } }
        /// <summary>
        /// [fpUltraDateTime]타이틀 왼쪽
        /// </summary>
        public static Bitmap SBOX_TITLE_LEFT { get { return BitmapImage("sttl_left"); } }
        /// <summary>
        /// [fpUltraDateTime]타이틀 중간패턴
        /// </summary>
        public static Bitmap SBOX_TITLE_PATTERN { get { return BitmapImage("sttl_patt"); } }
        /// <summary>
        /// [fpUltraDateTime]타이틀 오른쪽
        /// </summary>
        public static Bitmap SBOX_TITLE_RIGHT { get { return BitmapImage("sttl_right"); } }
    }
}
