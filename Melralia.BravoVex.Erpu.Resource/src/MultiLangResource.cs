/*
 * Hands out the images of the home screen, login form, header, help center, screen lock, toolbar
 * buttons and sidebar as static properties, each reading one named bitmap through the private
 * GetBitmap helper from a single ResourceManager kept in a static field. The static constructor
 * fills that field from Global.CurLanguage on first use of the class. SetResourceManager replaces
 * it, and GetBitmap reads a missing name from the Language.KO manager without storing it, so
 * two places write the same shared state. The two home-screen colors never touch the manager:
 * they call ReflectionAssembly.GetColor with their key, the class name and a Color built in place.
 */
using System.Drawing;
using System.Resources;
using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.Resource
{
    /// <summary>
    /// MultiLangResource에 대한 요약 설명입니다.
    /// </summary>
    public class MultiLangResource
    {
        /// <summary>
        /// Runs once, before the first read of any property and before the first call to
        /// SetResourceManager, so Global.CurLanguage is read at that moment only. A later change to
        /// Global.CurLanguage has no effect on images until SetResourceManager is called. When the
        /// very first use of the class is a call to SetResourceManager, this constructor still runs
        /// first, so the manager built here is replaced at once. If the call here throws, the type
        /// stays uninitialized and every later access to any member of the class throws
        /// TypeInitializationException.
        /// </summary>
        static MultiLangResource()
        {
            // Whatever ReflectionAssembly.SetResourceManager returns is stored as it is, and
            // GetBitmap calls GetObject on the field with no null check. The value returned for
            // Global.CurLanguage must therefore be a usable manager, or the first bitmap property
            // read fails with a NullReferenceException inside GetBitmap. The colors read through
            // ReflectionAssembly.GetColor do not depend on this value.
            _resource = ReflectionAssembly.SetResourceManager(Global.CurLanguage);
        }

        /// <summary>
        /// Looks a bitmap up by resource name in the current manager. When that manager returns
        /// null for the name, it looks the same name up in the Language.KO manager without changing
        /// the shared field. Example: the field holds another language's manager that lacks
        /// "bg_home". Reading HOME_BG gets null from the first lookup, and the bitmap comes from
        /// the Language.KO manager. A later LOGIN_BG read still tries the first manager first.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            // The one-argument ResourceManager.GetObject searches with the thread's current UI
            // culture and returns null for a name it cannot find. That null is the only signal the
            // fallback below tests. The result is held as object first so a miss can be told apart
            // before any cast to Bitmap is tried. A manager with no usable resources at all makes
            // GetObject throw MissingManifestResourceException instead, and that exception is not
            // caught here.
            object image = _resource.GetObject(name);
            // Only a null result triggers the fallback. A value of another type stored under the
            // name takes the else branch and fails at the Bitmap cast there with
            // InvalidCastException, without trying the Language.KO manager.
            if (image == null)
            {
                // The Language.KO manager is held in a local, so it serves this lookup only and the
                // shared field keeps the chosen language's manager for later property reads.
                ResourceManager fallback = ReflectionAssembly.SetResourceManager(Language.KO);
                // If the Language.KO manager lacks the name too, GetObject returns null, and
                // casting null to Bitmap yields null. The property then returns null with no
                // exception, so a caller gets null for a name found in neither manager and must
                // handle it before drawing.
                return (Bitmap)fallback.GetObject(name);
            }
            else return (Bitmap)image;
        }

        /// <summary>
        /// Shared by every bitmap property of the class. It is written by the static constructor
        /// and by SetResourceManager, and read only by GetBitmap.
        /// Because it has no initializer, declaring it after the static constructor changes
        /// nothing: the constructor's assignment is the first value it holds. The two color
        /// properties never read it.
        /// </summary>
        private static ResourceManager _resource;

        /// <summary>
        /// 리소스 매니저 인스턴스를 설정합니다.
        /// </summary>
        /// <param name="language">국적</param>
        public static void SetResourceManager(Language language)
        {
            // Replaces the shared manager for all later property reads. Bitmaps
            // already handed out keep the references they were given, so controls show the new
            // language only after they read the properties again.
            _resource = ReflectionAssembly.SetResourceManager(language);
        }

        /// <summary>
        /// [홈화면]베너보기
        /// </summary>
        public static Bitmap HOME_BANNER_ACADEMY { get { return GetBitmap("Banner_Academy"); } }
        /// <summary>
        /// [홈화면]베너보기
        /// </summary>
        public static Bitmap HOME_BANNER_HRP { get { return GetBitmap("Banner_Hrp"); } }
        /// <summary>
        /// [홈화면]베너보기
        /// </summary>
        public static Bitmap HOME_BANNER_TAX { get { return GetBitmap("Banner_Tax"); } }
        /// <summary>
        /// [홈화면]홈화면 배경
        /// </summary>
        public static Bitmap HOME_BG { get { return GetBitmap("bg_home"); } }
        /// <summary>
        /// [홈화면]FAQ(현재 보여짐)
        /// </summary>
        public static Bitmap HOME_FAQ_N { get { return GetBitmap("m_faq_normal"); } }
        /// <summary>
        /// [홈화면]FAQ(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap HOME_FAQ_O { get { return GetBitmap("m_faq_over"); } }
        /// <summary>
        /// [홈화면]ERP설치안내(현재 보여짐)
        /// </summary>
        public static Bitmap HOME_INSTALL_N { get { return GetBitmap("m_install_normal"); } }
        /// <summary>
        /// [홈화면]ERP설치안내(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap HOME_INSTALL_O { get { return GetBitmap("m_install_over"); } }
        /// <summary>
        /// [홈화면]Notice(현재 보여짐)
        /// </summary>
        public static Bitmap HOME_NOTICE_N { get { return GetBitmap("m_notice_normal"); } }
        /// <summary>
        /// [홈화면]Notice(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap HOME_NOTICE_O { get { return GetBitmap("m_notice_over"); } }
        /// <summary>
        /// [홈화면]Q&A(현재 보여짐)
        /// </summary>
        public static Bitmap HOME_QNA_N { get { return GetBitmap("m_qna_normal"); } }
        /// <summary>
        /// [홈화면]Q&A(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap HOME_QNA_O { get { return GetBitmap("m_qna_over"); } }
        /// <summary>
        /// [홈화면]약관보기 버튼(클릭시 보여짐)
        /// </summary>
        public static Bitmap HOME_TERMVIEW_C { get { return GetBitmap("termview_click"); } }
        /// <summary>
        /// [홈화면]약관보기 버튼(현재 보여짐)
        /// </summary>
        public static Bitmap HOME_TERMVIEW_N { get { return GetBitmap("termview_normal"); } }
        /// <summary>
        /// [홈화면]약관보기 버튼(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap HOME_TERMVIEW_O { get { return GetBitmap("termview_over"); } }
        /// <summary>
        /// [홈화면]서비스일자시작
        /// </summary>
        public static Color HomeExpirationForeColor { get { return ReflectionAssembly.GetColor("HomeExpirationForeColor", typeof(MultiLangResource).Name, Color.FromArgb(92, 103, 120)); } }
        /// <summary>
        /// [홈화면]사업자등록번호
        /// </summary>
        public static Color HomeBRNForeColor { get { return ReflectionAssembly.GetColor("HomeBRNForeColor", typeof(MultiLangResource).Name, Color.FromArgb(45, 49, 54)); } }
        /// <summary>
        /// [로그인폼]배경이미지
        /// </summary>
        public static Bitmap LOGIN_BG { get { return GetBitmap("LOGIN_BG"); } }
        /// <summary>
        /// [로그인폼]취소버튼(클릭시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_CANCEL_C { get { return GetBitmap("LOGINFORM_CANCEL_C"); } }
        /// <summary>
        /// [로그인폼]취소버튼(비활성화시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_CANCEL_D { get { return GetBitmap("LOGINFORM_CANCEL_D"); } }
        /// <summary>
        /// [로그인폼]취소버튼(현재 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_CANCEL_N { get { return GetBitmap("LOGINFORM_CANCEL_N"); } }
        /// <summary>
        /// [로그인폼]취소버튼(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_CANCEL_O { get { return GetBitmap("LOGINFORM_CANCEL_O"); } }
        /// <summary>
        /// [로그인폼]로그인버튼(클릭시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_LOGIN_C { get { return GetBitmap("LOGINFORM_LOGIN_C"); } }
        /// <summary>
        /// [로그인폼]로그인버튼(비활성화시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_LOGIN_D { get { return GetBitmap("LOGINFORM_LOGIN_D"); } }
        /// <summary>
        /// [로그인폼]로그인버튼(현재 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_LOGIN_N { get { return GetBitmap("LOGINFORM_LOGIN_N"); } }
        /// <summary>
        /// [로그인폼]로그인버튼(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_LOGIN_O { get { return GetBitmap("LOGINFORM_LOGIN_O"); } }
        /// <summary>
        /// [로그인폼]Neoi-Link회원전환 로그인 버튼(클릭시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_NEORS_C { get { return GetBitmap("LOGINFORM_NEORS_C"); } }
        /// <summary>
        /// [로그인폼]Neoi-Link회원전환 로그인 버튼(비활성화시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_NEORS_D { get { return GetBitmap("LOGINFORM_NEORS_D"); } }
        /// <summary>
        /// [로그인폼]Neoi-Link회원전환 로그인 버튼(현재 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_NEORS_N { get { return GetBitmap("LOGINFORM_NEORS_N"); } }
        /// <summary>
        /// [로그인폼]Neoi-Link회원전환 로그인 버튼(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_NEORS_O { get { return GetBitmap("LOGINFORM_NEORS_O"); } }
        /// <summary>
        /// [로그인폼]비밀번호 변경버튼(클릭시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_PWD_C { get { return GetBitmap("LOGINFORM_PWD_C"); } }
        /// <summary>
        /// [로그인폼]비밀번호 변경버튼(비활성화시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_PWD_D { get { return GetBitmap("LOGINFORM_PWD_D"); } }
        /// <summary>
        /// [로그인폼]비밀번호 변경버튼(현재 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_PWD_N { get { return GetBitmap("LOGINFORM_PWD_N"); } }
        /// <summary>
        /// [로그인폼]비밀번호 변경버튼(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_PWD_O { get { return GetBitmap("LOGINFORM_PWD_O"); } }
        /// <summary>
        /// [로그인폼]로그인 환경설정 버튼(클릭시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_SET_C { get { return GetBitmap("LOGINFORM_SET_C"); } }
        /// <summary>
        /// [로그인폼]로그인 환경설정 버튼(비활성화시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_SET_D { get { return GetBitmap("LOGINFORM_SET_D"); } }
        /// <summary>
        /// [로그인폼]로그인 환경설정 버튼(현재 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_SET_N { get { return GetBitmap("LOGINFORM_SET_N"); } }
        /// <summary>
        /// [로그인폼]로그인 환경설정 버튼(마우스오버시 보여짐)
        /// </summary>
        public static Bitmap LOGINFORM_SET_O { get { return GetBitmap("LOGINFORM_SET_O"); } }
        /// <summary>
        /// [헤더]Neoi-ERP 로고 이미지
        /// </summary>
        public static Bitmap BI { get { return GetBitmap("erpiu_logo"); } }
        /// <summary>
        /// [헤더]로그인 클릭
        /// </summary>
        public static Bitmap LOGIN_C { get { return GetBitmap("btn_login_click"); } }
        /// <summary>
        /// [헤더]로그인 비활성화
        /// </summary>
        public static Bitmap LOGIN_D { get { return GetBitmap("btn_login_disable"); } }
        /// <summary>
        /// [헤더]로그인 일반
        /// </summary>
        public static Bitmap LOGIN_N { get { return GetBitmap("btn_login_normal"); } }
        /// <summary>
        /// [헤더]로그인 마우스오버
        /// </summary>
        public static Bitmap LOGIN_O { get { return GetBitmap("btn_login_over"); } }
        /// <summary>
        /// [헤더]로그아웃 클릭
        /// </summary>
        public static Bitmap LOGOUT_C { get { return GetBitmap("btn_logout_click"); } }
        /// <summary>
        /// [헤더]로그아웃 비활성화
        /// </summary>
        public static Bitmap LOGOUT_D { get { return GetBitmap("btn_logout_disable"); } }
        /// <summary>
        /// [헤더]로그아웃 일반
        /// </summary>
        public static Bitmap LOGOUT_N { get { return GetBitmap("btn_logout_normal"); } }
        /// <summary>
        /// [헤더]로그아웃 마우스오버
        /// </summary>
        public static Bitmap LOGOUT_O { get { return GetBitmap("btn_logout_over"); } }
        /// <summary>
        /// [헤더]ERP Helper 클릭
        /// </summary>
        public static Bitmap GMT_HELPER_C { get { return GetBitmap("gmt_helper_click"); } }
        /// <summary>
        /// [헤더]ERP Helper 비활성화
        /// </summary>
        public static Bitmap GMT_HELPER_D { get { return GetBitmap("gmt_helper_off"); } }
        /// <summary>
        /// [헤더]ERP Helper 일반
        /// </summary>
        public static Bitmap GMT_HELPER_N { get { return GetBitmap("gmt_helper_on"); } }
        /// <summary>
        /// [헤더]ERP Helper 마우스오버
        /// </summary>
        public static Bitmap GMT_HELPER_O { get { return GetBitmap("gmt_helper_over"); } }
        /// <summary>
        /// [헤더]메뉴검색 클릭
        /// </summary>
        public static Bitmap GMT_MENU_C { get { return GetBitmap("gmt_menu_click"); } }
        /// <summary>
        /// [헤더]메뉴검색 비활성화
        /// </summary>
        public static Bitmap GMT_MENU_D { get { return GetBitmap("gmt_menu_off"); } }
        /// <summary>
        /// [헤더]메뉴검색 일반
        /// </summary>
        public static Bitmap GMT_MENU_N { get { return GetBitmap("gmt_menu_on"); } }
        /// <summary>
        /// [헤더]메뉴검색 마우스오버
        /// </summary>
        public static Bitmap GMT_MENU_O { get { return GetBitmap("gmt_menu_over"); } }
        /// <summary>
        /// [헤더]메뉴명 표시
        /// </summary>
        public static Bitmap GMT_MENU_TITLE { get { return GetBitmap("gmt_menu_ttl"); } }
        /// <summary>
        /// [헤더]메뉴명 배경
        /// </summary>
        public static Bitmap GMT_BG_TITLE { get { return GetBitmap("gmt_help_ttl"); } }
        /// <summary>
        /// [헤더]도움센터아이콘
        /// </summary>
        public static Bitmap BG_HELPCALL { get { return GetBitmap("HelpCall"); } }
        /// <summary>
        /// [헤더]도움센터-보안강화메세지 일반
        /// </summary>
        public static Bitmap BG_CMS_N { get { return GetBitmap("sub_cms_normal"); } }
        /// <summary>
        /// [헤더]도움센터-보안강화메세지 마우스오버
        /// </summary>
        public static Bitmap BG_CMS_O { get { return GetBitmap("sub_cms_over"); } }
        /// <summary>
        /// [헤더]도움센터-e-edu 일반
        /// </summary>
        public static Bitmap BG_EDU_N { get { return GetBitmap("sub_edu_normal"); } }
        /// <summary>
        /// [헤더]도움센터-e-edu 마우스오버
        /// </summary>
        public static Bitmap BG_EDU_O { get { return GetBitmap("sub_edu_over"); } }
        /// <summary>
        /// [헤더]도움센터-FAQ 일반
        /// </summary>
        public static Bitmap BG_FAQ_N { get { return GetBitmap("sub_faq_normal"); } }
        /// <summary>
        /// [헤더]도움센터-FAQ 마우스오버
        /// </summary>
        public static Bitmap BG_FAQ_O { get { return GetBitmap("sub_faq_over"); } }
        /// <summary>
        /// [헤더]도움센터-메일 일반
        /// </summary>
        public static Bitmap BG_GROUPWARE_N { get { return GetBitmap("sub_groupware_normal"); } }
        /// <summary>
        /// [헤더]도움센터-메일 마우스오버
        /// </summary>
        public static Bitmap BG_GROUPWARE_O { get { return GetBitmap("sub_groupware_over"); } }
        /// <summary>
        /// [헤더]도움센터-Neoi-Link 일반
        /// </summary>
        public static Bitmap BG_HAPPY_N { get { return GetBitmap("sub_happy_normal"); } }
        /// <summary>
        /// [헤더]도움센터-Neoi-Link 마우스오버
        /// </summary>
        public static Bitmap BG_HAPPY_O { get { return GetBitmap("sub_happy_over"); } }
        /// <summary>
        /// [헤더]도움센터-ERP설치 일반
        /// </summary>
        public static Bitmap BG_INSTALL_N { get { return GetBitmap("sub_install_normal"); } }
        /// <summary>
        /// [헤더]도움센터-ERP설치 마우스오버
        /// </summary>
        public static Bitmap BG_INSTALL_O { get { return GetBitmap("sub_install_over"); } }
        /// <summary>
        /// [헤더]도움센터-지식검색 일반
        /// </summary>
        public static Bitmap BG_KMS_N { get { return GetBitmap("sub_kms_normal"); } }
        /// <summary>
        /// [헤더]도움센터-지식검색 마우스오버
        /// </summary>
        public static Bitmap BG_KMS_O { get { return GetBitmap("sub_kms_over"); } }
        /// <summary>
        /// [헤더]도움센터-매뉴얼 일반
        /// </summary>
        public static Bitmap BG_MANUAL_N { get { return GetBitmap("sub_manual_normal"); } }
        /// <summary>
        /// [헤더]도움센터-매뉴얼 마우스오버
        /// </summary>
        public static Bitmap BG_MANUAL_O { get { return GetBitmap("sub_manual_over"); } }
        /// <summary>
        /// [헤더]도움센터-메신저란? 일반
        /// </summary>
        public static Bitmap BG_MESSENGER_N { get { return GetBitmap("sub_messenger_normal"); } }
        /// <summary>
        /// [헤더]도움센터-메신저란? 마우스오버
        /// </summary>
        public static Bitmap BG_MESSENGER_O { get { return GetBitmap("sub_messenger_over"); } }
        /// <summary>
        /// [헤더]도움센터-동영상교육 일반
        /// </summary>
        public static Bitmap BG_MOVIE_N { get { return GetBitmap("sub_movie_normal"); } }
        /// <summary>
        /// [헤더]도움센터-동영상교육 마우스오버
        /// </summary>
        public static Bitmap BG_MOVIE_O { get { return GetBitmap("sub_movie_over"); } }
        /// <summary>
        /// [헤더]도움센터-다운로드 일반
        /// </summary>
        public static Bitmap BG_NEORS_N { get { return GetBitmap("sub_neors_normal"); } }
        /// <summary>
        /// [헤더]도움센터-다운로드 마우스오버
        /// </summary>
        public static Bitmap BG_NEORS_O { get { return GetBitmap("sub_neors_over"); } }
        /// <summary>
        /// [헤더]도움센터-공지사항 일반
        /// </summary>
        public static Bitmap BG_NOTICE_N { get { return GetBitmap("sub_notice_normal"); } }
        /// <summary>
        /// [헤더]도움센터-공지사항 마우스오버
        /// </summary>
        public static Bitmap BG_NOTICE_O { get { return GetBitmap("sub_notice_over"); } }
        /// <summary>
        /// [헤더]도움센터-캘린더 일반
        /// </summary>
        public static Bitmap BG_OUTLOOK_N { get { return GetBitmap("sub_outlook_normal"); } }
        /// <summary>
        /// [헤더]도움센터-캘린더 마우스오버
        /// </summary>
        public static Bitmap BG_OUTLOOK_O { get { return GetBitmap("sub_outlook_over"); } }
        /// <summary>
        /// [헤더]도움센터-QNA 일반
        /// </summary>
        public static Bitmap BG_QNA_N { get { return GetBitmap("sub_qna_normal"); } }
        /// <summary>
        /// [헤더]도움센터-QNA 마우스오버
        /// </summary>
        public static Bitmap BG_QNA_O { get { return GetBitmap("sub_qna_over"); } }
        /// <summary>
        /// [헤더]닫기버튼
        /// </summary>
        public static Bitmap NT_CLOSE_N { get { return GetBitmap("bt_close_n"); } }
        /// <summary>
        /// [화면잠금]배경이미지
        /// </summary>
        public static Bitmap SCREENLOCK_BG { get { return GetBitmap("bg_lock"); } }
        /// <summary>
        /// [기능버튼]추가 클릭
        /// </summary>
        public static Bitmap GC_ADD_C { get { return GetBitmap("btn_gc_add_click"); } }
        /// <summary>
        /// [기능버튼]추가 비활성화
        /// </summary>
        public static Bitmap GC_ADD_D { get { return GetBitmap("btn_gc_add_disable"); } }
        /// <summary>
        /// [기능버튼]추가 일반
        /// </summary>
        public static Bitmap GC_ADD_N { get { return GetBitmap("btn_gc_add_normal"); } }
        /// <summary>
        /// [기능버튼]추가 마우스오버
        /// </summary>
        public static Bitmap GC_ADD_O { get { return GetBitmap("btn_gc_add_over"); } }
        /// <summary>
        /// [기능버튼]닫기 클릭
        /// </summary>
        public static Bitmap GC_CLOSE_C { get { return GetBitmap("btn_gc_close_click"); } }
        /// <summary>
        /// [기능버튼]닫기 비활성화
        /// </summary>
        public static Bitmap GC_CLOSE_D { get { return GetBitmap("btn_gc_close_disable"); } }
        /// <summary>
        /// [기능버튼]닫기 일반
        /// </summary>
        public static Bitmap GC_CLOSE_N { get { return GetBitmap("btn_gc_close_normal"); } }
        /// <summary>
        /// [기능버튼]닫기 마우스오버
        /// </summary>
        public static Bitmap GC_CLOSE_O { get { return GetBitmap("btn_gc_close_over"); } }
        /// <summary>
        /// [기능버튼]삭제 클릭
        /// </summary>
        public static Bitmap GC_DEL_C { get { return GetBitmap("btn_gc_del_click"); } }
        /// <summary>
        /// [기능버튼]삭제 비활성화
        /// </summary>
        public static Bitmap GC_DEL_D { get { return GetBitmap("btn_gc_del_disable"); } }
        /// <summary>
        /// [기능버튼]삭제 일반
        /// </summary>
        public static Bitmap GC_DEL_N { get { return GetBitmap("btn_gc_del_normal"); } }
        /// <summary>
        /// [기능버튼]삭제 마우스오버
        /// </summary>
        public static Bitmap GC_DEL_O { get { return GetBitmap("btn_gc_del_over"); } }
        /// <summary>
        /// [기능버튼]도움말 클릭
        /// </summary>
        public static Bitmap GC_HELP_C { get { return GetBitmap("btn_gc_info_click"); } }
        /// <summary>
        /// [기능버튼]도움말 비활성화
        /// </summary>
        public static Bitmap GC_HELP_D { get { return GetBitmap("btn_gc_info_disable"); } }
        /// <summary>
        /// [기능버튼]도움말 일반
        /// </summary>
        public static Bitmap GC_HELP_N { get { return GetBitmap("btn_gc_info_normal"); } }
        /// <summary>
        /// [기능버튼]도움말 마우스오버
        /// </summary>
        public static Bitmap GC_HELP_O { get { return GetBitmap("btn_gc_info_over"); } }
        /// <summary>
        /// [기능버튼]프린트 클릭
        /// </summary>
        public static Bitmap GC_PRINT_C { get { return GetBitmap("btn_gc_print_click"); } }
        /// <summary>
        /// [기능버튼]프린트 비활성화
        /// </summary>
        public static Bitmap GC_PRINT_D { get { return GetBitmap("btn_gc_print_disable"); } }
        /// <summary>
        /// [기능버튼]프린트 일반
        /// </summary>
        public static Bitmap GC_PRINT_N { get { return GetBitmap("btn_gc_print_normal"); } }
        /// <summary>
        /// [기능버튼]프린트 마우스오버
        /// </summary>
        public static Bitmap GC_PRINT_O { get { return GetBitmap("btn_gc_print_over"); } }
        /// <summary>
        /// [기능버튼]저장 클릭
        /// </summary>
        public static Bitmap GC_SAVE_C { get { return GetBitmap("btn_gc_save_click"); } }
        /// <summary>
        /// [기능버튼]저장 비활성화
        /// </summary>
        public static Bitmap GC_SAVE_D { get { return GetBitmap("btn_gc_save_disable"); } }
        /// <summary>
        /// [기능버튼]저장 일반
        /// </summary>
        public static Bitmap GC_SAVE_N { get { return GetBitmap("btn_gc_save_normal"); } }
        /// <summary>
        /// [기능버튼]저장 마우스오버
        /// </summary>
        public static Bitmap GC_SAVE_O { get { return GetBitmap("btn_gc_save_over"); } }
        /// <summary>
        /// [기능버튼]조회 클릭
        /// </summary>
        public static Bitmap GC_SEARCH_C { get { return GetBitmap("btn_gc_search_click"); } }
        /// <summary>
        /// [기능버튼]조회 비활성화
        /// </summary>
        public static Bitmap GC_SEARCH_D { get { return GetBitmap("btn_gc_search_disable"); } }
        /// <summary>
        /// [기능버튼]조회 일반
        /// </summary>
        public static Bitmap GC_SEARCH_N { get { return GetBitmap("btn_gc_search_normal"); } }
        /// <summary>
        /// [기능버튼]조회 마우스오버
        /// </summary>
        public static Bitmap GC_SEARCH_O { get { return GetBitmap("btn_gc_search_over"); } }
        /// <summary>
        /// [사이드바]사이드바-타이틀(neoi+ account)
        /// </summary>
        public static Bitmap SH_TITLE_NEOC3 { get { return GetBitmap("gm_ttl_account"); } }
        /// <summary>
        /// [사이드바]사이드바-타이틀(모바일+ account)
        /// </summary>
        public static Bitmap SH_TITLE_FAVOR { get { return GetBitmap("gm_ttl_favor"); } }
        /// <summary>
        /// [사이드바]사이드바-타이틀(메뉴)
        /// </summary>
        public static Bitmap SH_TITLE_MENU { get { return GetBitmap("gm_ttl_menu"); } }
        /// <summary>
        /// [사이드바]사이드바-타이틀(마이메뉴)
        /// </summary>
        public static Bitmap SH_TITLE_MYMENU { get { return GetBitmap("gm_ttl_mymenu"); } }
        /// <summary>
        /// [사이드바]사이드바-푸터(메세지아이콘)
        /// </summary>
        public static Bitmap STATUS_ICO_MSG { get { return GetBitmap("status_ico_msg"); } }
    }
}
