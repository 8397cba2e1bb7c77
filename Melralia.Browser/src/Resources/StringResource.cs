/*
 * Translates interface and message text from Korean into the display language chosen for the
 * program. The Korean sentence itself is the lookup key. For Korean it is returned unchanged,
 * while English, Japanese and Chinese each read from their own static dictionary. Each dictionary
 * is filled the first time that language is asked for and then kept for the life of the process.
 * Both GetString overloads pick a language, either from the global current-language setting or
 * from an integer code, and hand the key to a per-language helper. That helper returns the
 * translation, or the key itself when the table has no entry, so an unknown text comes back
 * exactly as given rather than raising a lookup error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace Melralia.Browser.Resources
{
    /// <summary>
    /// <para>String resource manage class. It provide string in current language</para>
    /// </summary>
    public class StringResource
    {
        /// <summary>
        /// Fills the English table that GetStringEng reads. It runs only while _dicEng is still
        /// null, so normally once, on the first English lookup. Every key must be byte-for-byte
        /// identical to the Korean text passed by callers, including spaces, punctuation and escape
        /// characters, because the dictionary is created without a custom comparer and matches
        /// strings exactly and case-sensitively.
        /// </summary>
        private static void InitDictionaryEnglish()
        {
            // Entries go into a local dictionary first and are published to _dicEng only at the
            // end, so the field stays null until the table is complete. The null check in
            // GetStringEng relies on that: if an exception interrupted filling, the field would
            // still be null and the next lookup would try to build the table again.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // The indexer assignment adds the key or replaces an existing value, so a key that
            // appears twice never throws the way Add would. The value written last is the one
            // lookups see.
            dic["회사"] = "Company";
            dic["환경 설정"] = "Configuration Settings";
            dic["확인"] = "Confirm";
            dic["그룹"] = "Group";
            dic["취소"] = "Cancel";
            dic["사용자"] = "User";
            dic["비밀번호"] = "Password";
            dic["USB인증"] = "USB Authentication";
            dic["암호변경"] = "Change Password";
            dic["설정"] = "Settings";
            dic["로그인"] = "Log-in";


            // These display-setting labels are assigned again further down with identical values.
            // Because the indexer replaces existing entries, the repeat leaves the table
            // unchanged.
            dic["화면 설정"] = "Display Settings";
            dic["언어"] = "Language";
            dic["언어 선택"] = "Select Language";
            dic["폰트 설정"] = "Font Settings";
            dic["전체 적용"] = "Apply To All";

            // This key has no final period. The same sentence with a period is a separate entry
            // further down, and both are needed because a caller passing either form gets a match
            // only for its exact spelling.
            dic["서버로 부터 인증을 받는 중입니다"] = "Being authenticated by the server.";
            dic["버전 체크 및 구성 요소를 구성하는 중입니다"] = "Checking version and organizing components.";
            dic["로그인 성공"] = "Log-in Successful.";
            dic["환경설정 파일이 존재하지 않습니다"] = "Configuration settings file does not exist.";
            dic["직접 입력하시거나 관리자에게 문의하시기 바랍니다"] = "Please manually enter or contact the administrator.";
            dic["접속 설정"] = "Access Settings";
            dic["비밀번호가 잘못 되었습니다"] = "Password is incorrect";
            dic["로그인 아이디가 존재하지 않습니다"] = "Log-in ID does not exist";
            dic["서버 정보"] = "Server Information";
            dic["로그인 에러"] = "Log-in Error";
            // The key includes the parenthesised example text, and the value repeats that example
            // unchanged. A caller must therefore pass the whole label, example included, to get
            // the translation.
            dic["웹 서버 주소 (예 : http//www.yahoo.co.kr)"] = "Web Server Address (Ex : http//www.yahoo.co.kr)";
            dic["어플리케이션 서버 주소 웹 서버 주소 (예 : http//www.yahoo.co.kr)"] = "Application Server Address Web Server Address (Ex : http//www.yahoo.co.kr)";
            dic["접속자 수를 초과하였습니다"] = "The number of accessed users has exceeded the limit.";
            dic["어플리케이션 이름"] = "Application Name";
            dic["다른 사용자가 작업을 종료하실 때까지 대기하시기 바랍니다"] = "Please stand by until other users finish their task";
            dic["클라이언트 접속 위치"] = "Client Access Location";
            dic["다시 시도해 보시거나 관리자에게 문의하시기 바랍니다"] = "Please try again or contact the administrator";
            dic["버전 체크 에러"] = "Version Check Error";
            dic["사내 연결(인트라넷)"] = "Internal Connection (Intranet)";
            dic["구성 요소 다운로드 에러"] = "Components Download Error";
            dic["사외 연결(인터넷)"] = "External Connection (Internet)";
            dic["자동업그레이드 컴포넌트 다운로드 에러"] = "Automatic Upgrade Component Download Error";
            dic["비밀 번호가 일치하지 않습니다"] = "Password is incorrect ";
            dic["사용자의 기본정보를 얻을수 없습니다"] = "Cannot acquire basic information of user";
            dic["사용자의 E-메뉴가 없습니다"] = "E-menu of user does not exist.";
            dic["사용자의 G-메뉴가 없습니다"] = "G-menu of user does not exist.";
            dic["사용자 권한정보 세팅 중 에러발생"] = "Error occurred while setting user rights information";
            dic["E-메뉴 세팅 중 에러발생"] = "Error occurred while setting E-menu";
            dic["G-메뉴 세팅 중 에러발생"] = "Error occurred while setting G-menu";
            dic["사용자 기본정보 세팅 중 에러발생"] = "Error occurred while setting basic user information";
            dic["인사 상세권한 세팅 중 에러발생"] = "Error occurred while setting detailed personnel rights";
            dic["날짜 세팅 중 에러발생"] = "Error occurred while setting date";
            dic["메뉴 세팅 중 에러발생"] = "Error occurred while setting menu";
            dic["그룹 ID 입력 오류"] = "Group ID Input Error";
            dic["소속된 그룹이 없습니다"] = "It does not belong to any group.";
            // This line and the next differ only by the final period. With exact matching, each
            // punctuation variant needs its own entry to be translated, and both map to the same
            // English sentence.
            dic["입력하신 사용자 ID가 없습니다"] = "The user ID that you have entered does not exist.";
            dic["입력하신 사용자 ID가 없습니다."] = "The user ID that you have entered does not exist.";
            dic["예기치 못한 시스템 에러입니다"] = "An unexpected system error occurred.";
            dic["서버 키 입력 오류"] = "Server Key Input Error";
            dic["서버 키를 입력하세요"] = "Please enter the server key.";
            dic["암호를 입력하세요"] = "Please enter the password.";
            dic["암호가 변경 되었습니다"] = "The password has been changed.";
            dic["이전 비밀 번호가 일치하지 않습니다"] = "The original password is incorrect.";
            dic["새로운 암호가 일치하지 않습니다"] = "The new password is incorrect.";
            dic["프로그램을 로그아웃 하시겠습니까?"] = "Do you wish to log-out from the program?";
            dic["프로그램을 종료하시겠습니까?"] = "Do you wish to close the program?";
            dic["회사 코드를 입력하세요."] = "Please enter the company code.";
            dic["그룹 코드를 입력하세요."] = "Please enter the group code.";
            dic["아이디를 입력하세요."] = "Please enter the ID.";
            dic["비밀 번호를 입력하세요."] = "Please enter the password.";
            dic["이전 비밀번호가 틀립니다."] = "The original password is incorrect.";
            dic["새로운 비밀번호와 비밀번호 확인이 다릅니다."] = "The new password and the confirm password section are inconsistent.";
            dic["통제환경 정보를 업데이트 중입니다."] = "Updating the control environment information.";
            dic["비밀번호 변경에 실패 했습니다."] = "Failed to change the password.";
            dic["서버로 부터 통제환경 정보를 가져오지 못하였습니다."] = "Failed to retrieve the control environment information from server.";
            dic["시스템 코드 업데이트 중입니다."] = "Updating the system code.";
            dic["서버로 부터 시스템 코드를 가져오지 못하였습니다."] = "Failed to retrieve the system code from the server.";
            dic["메세지 코드 업데이트 중입니다."] = "Updating the message code.";
            dic["서버로 부터 메세지 코드를 가져오지 못하였습니다."] = "Failed to retrieve the message code from the server.";
            dic["도움창 환경 설정을 업데이트 중입니다."] = "Updating the help window configuration settings.";
            dic["서버로 부터 도움창 환경 정보를 가져오지 못하였습니다."] = "Failed to retrieve the information on help window environment.";
            // This key and the next differ only in whether a space or a line feed separates the
            // two sentences. Each variant is matched separately, and the value keeps the same
            // separator as its key.
            dic["SSO 로그인에 실패하여 프로그램을 종료합니다. 담당자에게 문의하시기 바랍니다."] = "Closing the program due to SSO log-in failure. Please contact the administrator.";
            dic["SSO 로그인에 실패하여 프로그램을 종료합니다.\n담당자에게 문의하시기 바랍니다."] = "Closing the program due to SSO log-in failure.\nPlease contact the administrator.";
            dic["로그인 정보를 바르게 입력하세요."] = "Please enter the log-in information correctly.";
            dic["접근 권한이 없습니다."] = "You do not have the access rights.";
            dic["새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."] = "To open a new page, the task in the previous page must be completed.";
            // The \n escape in these literals becomes a single line-feed character, so a lookup
            // matches only if the caller's string has that same character at that spot, not a
            // space or \r\n.
            dic["Business Host Server 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"] = "You have entered the incorrect Business Host Server.\n(Ex) http://192.168.1.251/ERP-U";
            dic["Assembly Host Server 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"] = "You have entered the incorrect Assembly Host Server.\n(Ex) http://192.168.1.251/ERP-U";
            dic["서버키를 입력하셔야 합니다."] = "You must enter the server key.";
            dic["NEO C3(내부회계) 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"] = "You have entered the incorrect NEO C3 (Internal Accounting).\n(Ex) http://192.168.1.251/ERP-U";
            dic["DB Server IP를 입력하셔야 합니다."] = "You must enter the DB Server IP.";
            dic["서버키가 일치하지 않습니다. 환경설정에서 서버키를 다시 입력하시기 바랍니다."] = "The server key is incorrect. Please enter the server key again from the configuration settings.";
            dic["모드가 전환되면 내부회계메뉴는 자동으로 로그아웃됩니다. 계속 진행하시겠습니까?"] = "Internal accounting menu will be logged-out automatically if you change the mode. Do you wish to proceed?";
            dic["NEOC3 데이타베이스에 접근할 수 있는 권한이 있는지 확인하세요."] = "Please check whether you have the right to access NEO-C3 database or not.";
            dic["NEOC3가 설치되어 있는지 확인하세요"] = "Please check whether NEO-C3 is installed or not.";
            dic["자식 노드에는 부모가 들어갈 수 없습니다."] = "A parent node cannot be included in a child node.";
            dic["사용자 메뉴 데이터를 가져오지 못하였습니다."] = "Failed to retrieve user menu data.";
            dic["통제환경 데이터를 세팅 중 오류가 발생하였습니다."] = "An error occurred while setting control environment data.";
            dic["시스템코드 세팅 중 오류가 발생 하였습니다."] = "An error occurred while setting system code.";
            dic["메세지코드 세팅 중 오류가 발생 하였습니다."] = "An error occurred while setting message code.";
            dic["도움창 설정 정보 세팅 중 오류가 발생하였습니다."] = "An error occurred while setting help window setting information.";
            dic["Company 를 입력하세요."] = "Please enter the Company.";
            dic["User 를 입력하세요."] = "Please enter the User.";
            dic["사용자 ID 또는 그룹을 잘못 입력하였습니다."] = "You have entered the incorrect user ID or group.";
            dic["패스워드가 일치하지 않습니다."] = "Password is incorrect.";
            dic["성공적으로 전송하였습니다."] = "Sent Successfully.";
            dic["전송에 실패하였습니다."] = "Failed to send.";
            // This key and the next differ only by a space inside one word group. They map to the
            // same English text, so either spelling used by a caller is translated.
            dic["공지사항 서버에 연결 할 수 없습니다. 담당자에 문의 하십시오."] = "Cannot connect to the announcements server. Please contact the manger.";
            dic["공지사항 서버에 연결할 수 없습니다. 담당자에게 문의 하십시오."] = "Cannot connect to the announcements server. Please contact the manger.";
            dic["작업 중입니다. 잠시만 기다리세요."] = "Processing. Please wait for a moment.";
            dic["페이지를 호출하는 중입니다. 잠시만 기다리세요."] = "Calling the page. Please wait for a moment.";
            dic["도움창을 호출하는 중입니다. 잠시만 기다려세요."] = "Calling the help window. Please wait for a moment.";
            dic["오류가 발생하였습니다."] = "An error occurred.";
            dic["Outlook 프로그램이 설치되어 있지 않습니다."] = "Microsoft Outlook is not installed.";
            dic["Inernet Explorer 프로그램이 설치되어 있지 않습니다."] = "Internet Explorer is not installed.";
            dic["마이메뉴에 추가할 메뉴를 선택해야 합니다."] = "You have to select a menu that you wish to add to My Menu.";
            dic["마이메뉴추가"] = "Add to My Menu";
            dic["마이메뉴에서 삭제할 메뉴를 선택해야 합니다."] = "You have to select a menu that you wish to delete from My Menu.";
            dic["마이메뉴삭제"] = "Delete from My Menu";
            dic["My Menu 데이터를 가져오지 못했습니다. 잠시후에 다시 시도해 보시기 바랍니다."] = "Failed to retrieve My Menu data. Please try again after a while.";
            dic["등록된 마이메뉴가 없습니다.\n메뉴에서 마우스 오른쪽 버튼을 눌러 마이메뉴에 추가할 수 있습니다."] = "Nothing is registered in My Menu.\nYou can add menus to My Menu by right-clicking from the menus.";
            dic["메뉴와 하위메뉴들을 마이메뉴에 추가하시겠습니까?"] = "Do you wish to add menus and sub-menus to My Menu?";
            dic["메뉴를 마이메뉴에 추가하시겠습니까?"] = "Do you wish to add menus to My Menu?";
            dic["검색된 데이터가 없습니다."] = "No data was browsed.";
            dic["페이지 호출을 완료하였습니다."] = "Page calling is now complete.";
            dic["서버로 부터 인증을 받는 중입니다."] = "Being authenticated by the server.";
            // The procedure name appears literally in both key and value. Only the surrounding
            // sentence is translated, so the name stays searchable in either language.
            dic["UP_BROWSER_CHP_USER 프로시저 리턴 값이 NULL 입니다.\nUP_BROWSER_CHP_USER 프로시저를 체크해 보세요."] = "The return value of UP_BROWSER_CHP_USER procedure is NULL.\nPlease check the UP_BROWSER_CHP_USER procedure.";
            dic["CD_CLASS 와 DOCU_YM의 배열 개수가 다릅니다."] = "The array counts of CD_CLASS and DOCU_YM are different.";
            dic["파라메터의 배열 개수가 다릅니다."] = "The array counts of the parameter are different.";
            // This three-line message embeds line feeds and a time range in the key. All of it
            // must match exactly, and the English value keeps the same three-line layout.
            dic["레지스트리 정보가 정상적으로 처리되지 않았습니다.\n확인버튼을 누르면 레지스트리 초기화를 수행합니다.\n약 20초 ~ 2분정도 소요됩니다."] = "The registry information was not processed normally.\nRegistry initialization will be executed when you click the confirm button.\nThis takes at least 20 seconds and at most 2 minutes.";
            dic["레지스트리 초기화가 완료되었습니다."] = "Registry Initialization Complete.";
            // The key ends in a line feed, and the value keeps it. A lookup has to include that
            // trailing newline, and the translated piece still ends with a line break when it is
            // joined to other text.
            dic["레지스트리 등록 중 오류발생\n"] = "An error occurred while registering registry\n";
            dic["실패 - 지정된 모듈을 찾을 수 없습니다."] = "Failed - Cannot find the selected module.";
            dic["파일이 존재하지 않습니다. - 담당자에게 문의해주세요."] = "File does not exist. - Please contact the administrator.";
            dic["파일이 존재하지 않습니다. - 담당자에게 문의해 주세요."] = "File does not exist. - Please contact the administrator.";
            dic["보안정책으로 인하여 현재 화면을 실행할 수 없습니다."] = "Due to the security policy, current screen cannot be executed.";
            dic["보안정책 오류"] = "Security Policy Error";
            dic["보안정책을 확인하시기 바랍니다."] = "Please check the security policy.";
            // The {0} placeholder is kept in the value so the caller can pass the translated
            // string to string.Format after lookup. For example, formatting the English value with
            // 8 gives "The password is at least 8 characters long."
            dic["비밀번호는 최소{0}자 이상입니다."] = "The password is at least {0} characters long.";
            dic["비밀번호는 문자 및 숫자 혼합으로 이루어져야 합니다."] = "The password should be a combination of letters and numbers.";
            // This key was already assigned earlier with a slightly different English sentence.
            // Because this assignment comes later, English lookups of this key return the wording
            // given here.
            dic["비밀번호 변경에 실패 했습니다."] = "Failed to change password.";
            dic["암호가 변경되었습니다."] = "Password changed.";
            dic["암호 유효기간이 만료되었습니다. 암호를 변경하시기 바랍니다."] = "The term of validity of the password has expired. Please change the password.";
            dic["비밀번호는 대문자, 소문자 숫자, 특수문자의 혼합으로 이루어져야 합니다."] = "The password should be a combination of upper case and lower case letters, numbers and special characters.";
            dic["비밀번호는 대문자, 소문자, 숫자, 특수문자의 혼합으로 이루어져야 합니다."] = "The password should be a combination of upper case and lower case letters, numbers and special characters.";
            dic["이전 암호"] = "Original Password";
            dic["새 암호"] = "New Password";
            dic["암호 확인"] = "Confirm Password";
            dic["메뉴 검색결과가 없습니다."] = "There is no menu browsing result.";
            // The key starts with the ".exe" extension instead of a full sentence, so only this
            // exact fragment, leading period included, is translated.
            dic[".exe(는) 더존ERP iU 실행을 방해하는 프로세스입니다."] = ".exe is a process that hinders the execution of Melralia ERP iU.";
            dic["작업 관리자에서 해당 프로세스를 종료 후 다시 실행 해주세요."] = "Please try again after closing the corresponding process from the task administrator.";
            dic["의문점이 있으시면 담당자에게 문의 해주세요."] = "If you have any questions, please contact the administrator.";
            dic["프로그램을 시작하는 중 입니다."] = "Starting the program.";
            dic["컨테이너를 구성하는 중 입니다."] = "Constructing the container.";
            dic["최근 사용 메뉴"] = "Recently Used Menu";
            dic["전체 메뉴"] = "All Menus";
            dic["즐겨찾기"] = "Favorites";
            dic["내부회계관리"] = "Internal Accounting Management";
            dic["연결납세"] = "Consolidated Tax Payment";
            dic["메뉴명"] = "Menu Title";
            dic["웹페이지"] = "Web Page";
            dic["검색할 메뉴명을 입력 후 엔터키를 누르세요."] = "Please press the enter key after entering the menu title that you wish to browse.";
            dic["화면분할"] = "Divide Screen";
            dic["스냅샷"] = "Snapshot";
            dic["인쇄 미리보기"] = "Print Preview";
            dic["저장"] = "Save";
            dic["인쇄"] = "Print";
            dic["페이지 설정"] = "Page Settings";
            dic["축소"] = "Zoom out";
            dic["확대"] = "Zoom in";
            dic["처음"] = "First";
            dic["이전"] = "Previous";
            dic["다음"] = "Next";
            dic["마지막"] = "Last";
            dic["원격 A/S 서비스 바로가기"] = "Go to Remote A/S Service";
            dic["3. Server Key (예 : 업체마다 고유한 값을 가짐)"] = "3. Server Key (Example : A unique value is assigned to each company.)";
            dic["클라이언트 위치"] = "Location of Client";
            dic["언어"] = "Language";
            dic["언어 선택"] = "Select Language";
            dic["폰트 설정"] = "Font Settings";
            dic["시작페이지 설정"] = "Start Page Settings";
            dic["시작메뉴 ID"] = "Start Menu ID";
            // This key uses \r\n rather than \n between its lines. A caller passing the same text
            // with a bare line feed would not match and would get the Korean text back.
            dic["메뉴ID 찾기 : 메뉴에서 Ctrl+마우스 우클릭\r\n메뉴ID 예) : P_FI_DOCU"] = "Search Menu ID : ctrl+right click from the menu\r\n Menu ID Ex) : P_FI_DOCU";
            dic["서비스 준비 중입니다."] = "Preparing the service.";
            dic["Neo RS 실행파일이 존재하지 않습니다."] = "Neo RS execution file does not exist.";
            // The key ends with a colon followed by a space, and the value keeps both. The
            // translated label can therefore be followed directly by a path without adding a
            // separator, but the lookup must include the trailing space.
            dic["어셈블리 파일이 존재하지 않습니다.\r\n파일 경로 : "] = "Assembly file does not exist.\r\nFile path : ";
            dic["Melralia.BizOn.Erpu.WorkHelp.IWorkHelp 인터페이스를 구현한 클래스가 존재하지 않습니다."] = "Melralia.BizOn.Erpu.WorkHelp.IWorkHelp The class that made up the interface does not exist.";
            dic["지정된 파일을 찾을 수 없습니다."] = "Cannot find the selected file.";
            dic["최근 사용 메뉴 리스트를 가져오지 못했습니다.\n잠시 후에 다시 시도해 보시기 바랍니다."] = "Failed to retrieve recently used menu list.\nPlease try again after a while.";
            dic["마이메뉴에 추가"] = "Add to My Menu";
            dic["마이메뉴에서 제거"] = "Delete From My Menu";
            dic["닫기"] = "Close";
            dic["모두 닫기"] = "Close All";
            dic["이 창을 제외하고 모두 닫기"] = "Close All Except This Window";
            // Three placeholders are kept in the same order in the value, so one string.Format
            // call with name, ID and location works for Korean and English alike. For example,
            // arguments "Sales", "P_X", "3" fill {0}, {1} and {2} in that order.
            dic["메뉴 데이터의 MLocation이 중복되었습니다. 메뉴명 : {0}, 메뉴ID : {1}, 메뉴Location : {2}"] = "MLocation of Menu data was repeated. Menu Name : {0}, Menu ID : {1}, Menu Location : {2}";
            dic["하위 6 레벨 이하의 메뉴는 등록할 수 없습니다."] = "You cannot register menus not greater than the low 6 level.";
            dic["페이지명이 입력되지 않았습니다."] = "Page Name was not entered.";
            dic["페이지ID가 입력되지 않았습니다."] = "Page ID was not entered.";
            dic["페이지ID가 이미 존재합니다."] = "Page ID already exists.";
            dic["파일명이 입력되지 않았습니다."] = "File Name was not entered.";
            dic["TNS 명을 입력하셔야 합니다."] = "You have to enter the TNS Name.";
            dic["로컬 설정을 중지 하시겠습니까?"] = "Do you wish to suspend the local settings?";
            dic["글꼴 미리보기 입니다."] = "This is a preview of the font style.";
            dic["키락정보가 잘못되었습니다. 관리자에게 문의하세요."] = "The key lock information is incorrect. Please contact the administrator.";
            dic["암호입력 제한 횟수 {0}회를 초과했습니다.\n서버 관리자에게 문의 후 비밀번호를 변경해주세요."] = "You have exceeded the maximum number of password inputs that can be made.\nPlease change the password after contacting the server administrator.";
            dic["암호 유효기간이 만료되었습니다. 암호를 변경하시기 바랍니다."] = "The term of validity of the password has expired. Please change the password.";
            dic["암호 복호화 중 오류가 발생했습니다."] = "An error occurred during password decryption.";
            dic["서버 날짜를 얻지 못하였습니다."] = "Was unable to get server date.";
            dic["다른 사용자가 로그인 중입니다. 계속 진행하시겠습니까?"] = "Another user is logged-in at the moment. Do you wish to proceed?";
            dic["암호입력 제한 횟수 {0}회를 초과하여 비밀번호를 변경할 수 없습니다."] = "You cannot change the password because you have exceeded the maximum number of password inputs that can be made.";
            // After lookup the caller formats {0} with the remaining tries. With 3, the English
            // text reads "The password is incorrect. You have (3)chance(s) left."
            dic["패스워드가 일치하지 않습니다.({0})회 남았습니다."] = "The password is incorrect. You have ({0})chance(s) left.";
            dic["사용자 접속정책 때문에 접속할 수 없는 사용자 입니다. 시스템 관리자에게 문의하세요."] = "This user account cannot access the server because of the implemented user access policy. Please contact the system administrator.";
            dic["임시 암호 사용자 입니다. 패스워드를 변경해 주세요."] = "This is a temporary-password user. Please change the password.";
            dic["사용 가능한 IP주소가 아닙니다. 시스템 관리자에게 문의 해주세요."] = "This IP is unusable. Please contact the system administrator.";
            dic["사용자정의 웹서버 설정이 되어있지 않았습니다."] = "User-defined web server settings are not set up.";
            dic["서버로부터 로그인 데이터를 모두 가져오지 못하였습니다."] = "Unable to retrieve all log-in data from the server.";
            dic["웹서비스에 문제가 있어 리모팅으로 전환 됩니다. 담당자에게 문의하세요."] = "Converting to remote mode due to problems in the web service. Please contact the administrator.";
            dic["다른 사용자가 로그인 중 입니다. 프로그램을 종료 하시겠습니까?"] = "Another user is logged-in at the moment. Do you wish to close the program?";
            dic["로그인 되어 있지 않아 프로그램을 종료합니다."] = "Closing the program because no account is logged-in.";
            dic["브라우저 초기화 중 오류가 발생했습니다."] = "An error occurred during browser initialization.";
            dic["사용시간이 만료되어 종료됩니다."] = "Closing due to expiration of use period.";
            // The {0} here is a number of minutes. Formatting the English value with 5 gives "Will
            // be closed after (5)minute(s) according to the user access policy…".
            dic["사용자 접속 정책에 의해 {0}분 후에 종료 됩니다. 저장되지 않으므로 미리 저장하시기 바랍니다."] = "Will be closed after ({0})minute(s) according to the user access policy. Please save your work as it will NOT be saved automatically.";
            dic["도움말 파일이 설치되지 않았습니다."] = "Help file is not installed.";
            dic["도움창 호출 중 에러가 발생했습니다."] = "An error occurred while calling a help window.";
            dic["해당페이지에 대한 라이센스가 없습니다."] = "There is no license for the corresponding page.";
            dic["서버정보가 입력되어 있지 않습니다."] = "The server information is not entered.";
            dic["비밀번호는 최대{0}자 까지입니다."] = "The maximum length of the password is {0} characters.";
            dic["최근 사용된 패스워드 입니다."] = "This password was recently used.";
            dic["SSO가 설치 되어있지 않아 프로그램을 종료합니다."] = "Closing the program because the SSO is not installed.";
            dic["사용자 접속 정책을 사용 중 입니다. {0} 는 사용자 정책에 포함되어 있지 않습니다."] = "The user access policy is in effect. {0} is not included in the user access policy.";
            dic["통제 시작시간이 종료시간보다 큽니다. 시스템 관리자에게 문의해 주세요."] = "The control start time is greater than the end time. Please contact the system administrator.";
            dic["금일은 시간통제를 받고 있습니다. 허용시간이 아닙니다."] = "Today is under time control. Not a permitted time.";
            dic["시간통제를 받고 있지만 근무시간이 입력되어 있지 않습니다.\n시스템 관리자에게 문의해 주세요."] = "Although under time control, work hours is not entered.\nPlease contact the system administrator.";
            dic["로그인 허용시간 아닙니다. 시스템 관리자에게 문의해 주세요."] = "You cannot log-in right now. Please contact the system administrator.";
            dic["비밀번호에 특수문자는 허용되지 않습니다."] = "Special characters are NOT allowed for passwords.";
            dic["비밀번호에 하나 이상의 영문 소문자와 숫자가 조합되어야 합니다."] = "The password must be a combination of at least one lower case letter and numbers.";
            dic["비밀번호는 대문자 및 숫자 혼합으로 이루어져야 합니다."] = "The password must be a combination of upper case letters and numbers.";
            dic["비밀번호에 공간은 허용되지 않습니다."] = "Spaces are not allowed for passwords.";
            dic["유지보수 날짜가 잘못되었습니다. 관리자에게 문의하세요."] = "The maintenance date is incorrect. Please contact the administrator.";
            dic["유지보수 기간이 지났습니다. 관리자에게 문의하세요."] = "The maintenance period has expired. Please contact the administrator.";
            dic["키락 정보를 얻을 수 없습니다."] = "Cannot get key lock information.";
            dic["키락에 관련된 정보가 존재하지 않습니다."] = "Information on key lock does not exist.";
            dic["세션 정보가 잘못되었습니다."] = "Session information is incorrect.";
            dic["다른 사용자가 이미 로그인되어 있습니다."] = "Another user is already logged-in.";
            dic["데이터베이스 정보파일을 찾을 수 없습니다."] = "Cannot find database information file.";
            dic["유효한 세션이 아닙니다."] = "Session is not valid.";
            dic["등록되지 않은 사용자입니다."] = "User is not registered.";
            dic["새로운 공지사항이 있습니다."] = "There is a new announcement.";
            dic["보안정책으로 인하여 메서드를 호출할 수 없습니다.\n보안정책을 확인하시기 바랍니다."] = "Cannot call the method due to security policy.\nPlease check the security policy.";
            dic["리모트 개체를 로드할 수 없습니다."] = "Cannot load remote objects.";
            dic["리모트 개체의 생성할 수 없습니다."] = "Cannot create remote objects.";
            dic["리모트 개체를 호출할 수 없습니다."] = "Cannot call remote objects.";
            dic["로컬 개체를 이용하여 업무 프로세스를 처리하는 것은 허용되지 않습니다."] = "Handling business processes with local objects is not allowed.";
            dic["타입정보를 확인할 수 없습니다."] = "Cannot confirm type information.";
            dic["서버 연결을 실패 하였습니다.\n다시 연결 중이니 기다려 주시기 바랍니다."] = "Failed to connect to the server.\nAttempting to re-connect… Please wait for a while.";
            // Each retry number has its own key, so a caller selects the message for the first,
            // second or third attempt by passing the matching Korean text; no number is formatted
            // in.
            dic["서버 호출 실패 => 1차 시도"] = "Failed to call the server => 1st attempt";
            dic["서버 호출 실패 => 2차 시도"] = "Failed to call the server => 2nd attempt";
            dic["서버 호출 실패 => 3차 시도"] = "Failed to call the server => 3rd attempt";
            dic["원격 객체를 생성하지 못하였습니다.\n관리자에게 문의 바랍니다."] = "Failed to create remote object.\nPlease contact the administrator.";
            // This entry and the next few end with a line feed, as does the value. These pieces
            // are looked up one at a time, and each translated piece keeps its line break.
            dic["클라이언트 또는 서버가 네트웍이 되지않을 경우 원격호출이 되지 않습니다.\n"] = "In case when the client or server is unable to connect to a network, remote calling will not work.\n";
            dic["먼저 네트웍 연결을 확인해 보신후 다시 시도해 보시기 바랍니다.\n"] = "Please try again after checking the network connection.\n";
            dic["동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다."] = "If the same problem persists, please contact the administrator.";
            dic["서버가 응답하지 않거나 해당 컴포넌트가 서버에 존재하지 않을 경우가 대부분입니다.\n"] = "This is mainly because 1) the server is not responding or 2) the corresponding component does not exist in the server.\n";
            dic["다시 시도해 보시고 동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다."] = "Please try again and if the same problem still persists, please contact the administrator.";
            dic["원격 프락시 생성을 실패 하였습니다.\n관리자에게 문의 바랍니다."] = "Failed to create remote proxy.\nPlease contact the administrator.";
            dic["원격 객체의 타입인스턴스를 생성하지 못했습니다.\n관리자에게 문의 바랍니다."] = "Failed to create type instance of remote object.\nPlease contact the administrator.";
            dic["성공적으로 메일을 전송하였습니다."] = "The mail was sent successfully.";
            dic["업그레이드 관리자를 초기화하지 못하였습니다."] = "Failed to initialize the upgrade manager.";
            dic["서버 정보가 잘못 되었을 경우가 대부분 입니다."] = "This is mainly caused by incorrect server information.";
            dic["서버 정보를 확인해 보시기 바랍니다."] = "Please check the server information.";
            dic["동일한 현상이 계속 발생할 경우 관리자에게 문의하시기 바랍니다."] = "If the same problem persists, please contact the administrator.";
            dic["새로운 업데이트 항목이 있습니다. 알림이를 종료하시고 다시 실행해주세요."] = "There is a new update item. Please execute again after closing the notification widget.";
            dic["업그레이드 항목이 있습니다.\n실행 중인 브라우저를 모두 종료하시기 바랍니다."] = "There is an upgrade item.\nPlease close all browsers that are running.";
            dic["서버 정보를 입력하시기 바랍니다.\n사내연결을 사용할 경우에는 DB Server IP만 입력하면 됩니다"] = "Please enter the server information.\nIf you are using internal connection, enter the DB Server IP only.";

            // Publishing the finished table here is what makes later GetStringEng calls skip
            // InitDictionaryEnglish, since that helper checks only whether this field is null.
            _dicEng = dic;
        }

        /// <summary>
        /// Sets up the Japanese table that GetStringJap reads, using the same build-then-publish
        /// pattern as the other initializers. No entries are added, so the table is empty and every
        /// Japanese lookup falls back to the Korean key.
        /// </summary>
        private static void InitDictionaryJapanese()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();


            // Assigning even an empty dictionary makes _dicJap non-null, so GetStringJap calls
            // this initializer only once instead of on every Japanese lookup.
            _dicJap = dic;
        }

        /// <summary>
        /// Fills the Chinese table used by GetStringChi, once, on the first Chinese lookup. It uses
        /// the same Korean keys as the English table for most entries. Where a key is spelled
        /// differently here, with a different space or letter, only that spelling is translated in
        /// Chinese.
        /// </summary>
        private static void InitDictionaryChinese()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            dic["회사"] = "公司";
            dic["환경 설정"] = "环境设置";
            dic["확인"] = "确定";
            dic["그룹"] = "群";
            dic["취소"] = "取消";
            dic["사용자"] = "用户";
            dic["비밀번호"] = "密码";
            dic["USB인증"] = "USB认证";
            dic["암호변경"] = "修改密码";
            dic["설정"] = "设置";
            dic["로그인"] = "登陆";


            dic["화면 설정"] = "界面设置";
            dic["언어"] = "语言";
            dic["언어 선택"] = "选择语言";
            dic["폰트 설정"] = "字体设置";
            dic["전체 적용"] = "全部适用";

            dic["서버로 부터 인증을 받는 중입니다"] = "正在获取服务器认证";
            dic["버전 체크 및 구성 요소를 구성하는 중입니다"] = "正在检测版本及读取文件";
            dic["로그인 성공"] = "登陆成功";
            dic["환경설정 파일이 존재하지 않습니다"] = "没有环境设置文件";
            dic["직접 입력하시거나 관리자에게 문의하시기 바랍니다"] = "请直接录入或咨询管理员";
            dic["접속 설정"] = "连接设置";
            dic["비밀번호가 잘못 되었습니다"] = "密码错误";
            dic["로그인 아이디가 존재하지 않습니다"] = "没有登陆ID";
            dic["서버 정보"] = "服务器信息";
            dic["로그인 에러"] = "登陆错误";
            dic["웹 서버 주소 (예 : http//www.yahoo.co.kr)"] = "网络服务器地址（例 : http//www.yahoo.co.kr)";
            dic["어플리케이션 서버 주소 웹 서버 주소 (예 : http//www.yahoo.co.kr)"] = "应用服务器地址 网络服务器地址（例 : http//www.yahoo.co.kr)";
            dic["접속자 수를 초과하였습니다"] = "超过连接人数";
            dic["어플리케이션 이름"] = "应用程序名称";
            dic["다른 사용자가 작업을 종료하실 때까지 대기하시기 바랍니다"] = "请等到其他用户作业结束";
            dic["클라이언트 접속 위치"] = "客户端连接位置";
            dic["다시 시도해 보시거나 관리자에게 문의하시기 바랍니다"] = "请重试或咨询管理员";
            dic["버전 체크 에러"] = "版本检测错误";
            dic["사내 연결(인트라넷)"] = "公司内连接(局域网)";
            dic["구성 요소 다운로드 에러"] = "下载组件错误";
            dic["사외 연결(인터넷)"] = "公司外连接(网络)";
            dic["자동업그레이드 컴포넌트 다운로드 에러"] = "自动升级控件下载错误";
            dic["비밀 번호가 일치하지 않습니다"] = "密码不一致";
            dic["사용자의 기본정보를 얻을수 없습니다"] = "无法获取用户基本信息";
            dic["사용자의 E-메뉴가 없습니다"] = "没有用户的E－菜单";
            dic["사용자의 G-메뉴가 없습니다"] = "没有用户的G－菜单";
            dic["사용자 권한정보 세팅 중 에러발생"] = "用户权限信息设置中发生错误";
            dic["E-메뉴 세팅 중 에러발생"] = "E-菜单设置中发生错误";
            dic["G-메뉴 세팅 중 에러발생"] = "G-菜单设置中发生错误";
            dic["사용자 기본정보 세팅 중 에러발생"] = "用户基本信息设置中发生错误";
            dic["인사 상세권한 세팅 중 에러발생"] = "人事详细权限设置中发生错误";
            dic["날짜 세팅 중 에러발생"] = "日期设置中发生错误";
            dic["메뉴 세팅 중 에러발생"] = "菜单设置中发生错误";
            dic["그룹 ID 입력 오류"] = "集团ID录入错误";
            dic["소속된 그룹이 없습니다"] = "没有所属的群";
            // Here the period-terminated variant comes before the one without. Order does not
            // matter between distinct keys, and both map to the same Chinese text.
            dic["입력하신 사용자 ID가 없습니다."] = "没有录入的用户ID";
            dic["입력하신 사용자 ID가 없습니다"] = "没有录入的用户ID";
            dic["예기치 못한 시스템 에러입니다"] = "不可遇见的系统错误";
            dic["서버 키 입력 오류"] = "服务器键盘锁录入错误";
            dic["서버 키를 입력하세요"] = "请录入服务器键盘锁";
            dic["암호를 입력하세요"] = "请录入密码";
            dic["암호가 변경 되었습니다"] = "密码已修改";
            dic["이전 비밀 번호가 일치하지 않습니다"] = "旧密码不一致";
            dic["새로운 암호가 일치하지 않습니다"] = "新密码不一致";
            dic["프로그램을 로그아웃 하시겠습니까?"] = "是否注销程序?";
            dic["프로그램을 종료하시겠습니까?"] = "是否退出程序?";
            dic["회사 코드를 입력하세요."] = "请录入公司编号。";
            dic["그룹 코드를 입력하세요."] = "请录入群编号。";
            dic["아이디를 입력하세요."] = "请录入用户名。";
            dic["비밀 번호를 입력하세요."] = "请录入密码。";
            dic["이전 비밀번호가 틀립니다."] = "旧密码错误。";
            dic["새로운 비밀번호와 비밀번호 확인이 다릅니다."] = "新密码和确认密码不一致。";
            dic["통제환경 정보를 업데이트 중입니다."] = "正在升级控制环境信息。";
            dic["비밀번호 변경에 실패 했습니다."] = "修改密码失败。";
            dic["서버로 부터 통제환경 정보를 가져오지 못하였습니다."] = "没有从服务器获取控制环境信息。";
            dic["시스템 코드 업데이트 중입니다."] = "正在升级系统编码。";
            dic["서버로 부터 시스템 코드를 가져오지 못하였습니다."] = "没有从服务器获取系统编码。";
            dic["메세지 코드 업데이트 중입니다."] = "正在升级消息编码。";
            dic["서버로 부터 메세지 코드를 가져오지 못하였습니다."] = "没有从服务器获取消息编码。";
            dic["도움창 환경 설정을 업데이트 중입니다."] = "正在升级编号检索环境设置。";
            dic["서버로 부터 도움창 환경 정보를 가져오지 못하였습니다."] = "没有从服务器获取编号检索环境设置";
            // Both the line-feed and the space-separated variants of this key map to one value
            // that contains a line break. In Chinese, either form therefore comes out on two
            // lines.
            dic["SSO 로그인에 실패하여 프로그램을 종료합니다.\n담당자에게 문의하시기 바랍니다."] = "SSO登陆失败，将退出程序。\n请咨询负责人。";
            dic["SSO 로그인에 실패하여 프로그램을 종료합니다. 담당자에게 문의하시기 바랍니다."] = "SSO登陆失败，将退出程序。\n请咨询负责人。";
            dic["로그인 정보를 바르게 입력하세요."] = "请正确录入登陆信息。";
            dic["접근 권한이 없습니다."] = "没有连接权限。";
            dic["새로운 페이지를 열기 위해서는 이전 페이지의 작업이 완료되어야 합니다."] = "打开新页面，需要结束以前页面的作业。";
            dic["Business Host Server 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"] = "Business Host Server输入错误。.\n(例) http://192.168.1.251/ERP-U";
            dic["Assembly Host Server 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"] = "Assembly Host Server输入错误。\n(例) http://192.168.1.251/ERP-U";
            dic["서버키를 입력하셔야 합니다."] = "请输入服务器键盘锁。";
            dic["NEO C3(내부회계) 를 잘못 입력하였습니다.\n(예) http://192.168.1.251/ERP-U"] = "NEO C3(内部会计)输入错误。\n(例) http://192.168.1.251/ERP-U";
            dic["DB Server IP를 입력하셔야 합니다."] = "请输入DB Server IP。";
            dic["서버키가 일치하지 않습니다. 환경설정에서 서버키를 다시 입력하시기 바랍니다."] = "服务器键盘锁不一致。请在环境设置重新录入服务器键盘锁。";
            dic["모드가 전환되면 내부회계메뉴는 자동으로 로그아웃됩니다. 계속 진행하시겠습니까?"] = "转换模式，内部会计菜单将自动注销。是否继续？";
            // This key's spelling of the database word differs from the English table's key for
            // the same message. Each table answers only for the spelling it holds, and the other
            // spelling falls back to Korean in that language.
            dic["NEOC3 데이터베이스에 접근할 수 있는 권한이 있는지 확인하세요."] = "请确认是否有连接NEOC3数据库的权限。";
            dic["NEOC3가 설치되어 있는지 확인하세요"] = "请确认是否安装了NEOC3。";
            dic["자식 노드에는 부모가 들어갈 수 없습니다."] = "子女结点里父母不能进入。";
            dic["사용자 메뉴 데이터를 가져오지 못하였습니다."] = "没有获取用户菜单数据。";
            dic["통제환경 데이터를 세팅 중 오류가 발생하였습니다."] = "控制环境数据设置中发生错误。";
            dic["시스템코드 세팅 중 오류가 발생 하였습니다."] = "系统编码设置中发生错误。";
            dic["메세지코드 세팅 중 오류가 발생 하였습니다."] = "消息编码设置中发生错误。";
            dic["도움창 설정 정보 세팅 중 오류가 발생하였습니다."] = "编号检索设置信息设置中发生错误。";
            dic["Company 를 입력하세요."] = "请输入Company。";
            dic["User 를 입력하세요."] = "请录入User。";
            dic["사용자 ID 또는 그룹을 잘못 입력하였습니다."] = "用户ID或群输入错误。";
            dic["패스워드가 일치하지 않습니다."] = "密码不一致。";
            dic["성공적으로 전송하였습니다."] = "传送成功。";
            dic["전송에 실패하였습니다."] = "传送失败。";
            dic["공지사항 서버에 연결할 수 없습니다. 담당자에게 문의 하십시오."] = "无法连接公告事项服务器。请咨询负责人。";
            dic["작업 중입니다. 잠시만 기다리세요."] = "正在操作，请稍等。";
            dic["페이지를 호출하는 중입니다. 잠시만 기다리세요."] = "正在打开页面，请稍等。";
            dic["도움창을 호출하는 중입니다. 잠시만 기다려세요."] = "正在打开编号检索窗。请稍等。";
            dic["오류가 발생하였습니다."] = "发生错误。";
            dic["Outlook 프로그램이 설치되어 있지 않습니다."] = "没有安装Outlook 程序。";
            dic["Inernet Explorer 프로그램이 설치되어 있지 않습니다."] = "没有安装Inernet Explorer程序。";
            dic["마이메뉴에 추가할 메뉴를 선택해야 합니다."] = "请选择添加到我的菜单的菜单。";
            dic["마이메뉴추가"] = "添加我的菜单";
            dic["마이메뉴에서 삭제할 메뉴를 선택해야 합니다."] = "请选择在我的菜单删除的菜单。";
            dic["마이메뉴삭제"] = "删除我的菜单";
            dic["My Menu 데이터를 가져오지 못했습니다. 잠시후에 다시 시도해 보시기 바랍니다."] = "没有获取My Menu数据。请稍后重试。";
            // This key has a space before the line feed, unlike the English table's key for the
            // same message. The Chinese translation is found only when the caller's string has
            // that space.
            dic["등록된 마이메뉴가 없습니다. \n메뉴에서 마우스 오른쪽 버튼을 눌러 마이메뉴에 추가할 수 있습니다."] = "没有登记的我的菜单。\n在菜单按鼠标右键，添加到我的菜单。";
            dic["메뉴와 하위메뉴들을 마이메뉴에 추가하시겠습니까?"] = "菜单和下级菜单是否添加到我的菜单？";
            dic["메뉴를 마이메뉴에 추가하시겠습니까?"] = "菜单是否添加到我的菜单？";
            dic["검색된 데이터가 없습니다."] = "没有搜索的数据。";
            dic["페이지 호출을 완료하였습니다."] = "打开页面。";
            dic["서버로 부터 인증을 받는 중입니다."] = "正在获取服务器认证.";
            dic["UP_BROWSER_CHP_USER 프로시저 리턴 값이 NULL 입니다.\nUP_BROWSER_CHP_USER 프로시저를 체크해 보세요."] = "UP_BROWSER_CHP_USER 存储过程执行值为NULL。\n请确认UP_BROWSER_CHP_USER存储过程。";
            dic["CD_CLASS 와 DOCU_YM의 배열 개수가 다릅니다."] = "CD_CLASS和DOCU_YM的排列个数不同。";
            dic["파라메터의 배열 개수가 다릅니다."] = "参数的排列个数不同。";
            dic["레지스트리 정보가 정상적으로 처리되지 않았습니다.\n확인버튼을 누르면 레지스트리 초기화를 수행합니다.\n약 20초 ~ 2분정도 소요됩니다."] = "注册表信息没有正常处理。\n按确定按钮就可以进行注册表初始化。\n约需要20秒 ~ 2分钟左右。";
            dic["레지스트리 초기화가 완료되었습니다."] = "注册表初始化结束。";
            dic["레지스트리 등록 중 오류발생\n"] = "注册表登记中发生错误\n";
            dic["실패 - 지정된 모듈을 찾을 수 없습니다."] = "失败 - 无法找到指定的模块。";
            // This line and the next two are spelling and spacing variants of one message, all
            // mapped to the same Chinese text, so any of the three forms is translated.
            dic["파일이 존제하지 않습니다. - 담당자에게 문의해주세요."] = "没有文件。 - 请咨询负责人。";
            dic["파일이 존재하지 않습니다. - 담당자에게 문의해주세요."] = "没有文件。 - 请咨询负责人。";
            dic["파일이 존재하지 않습니다. - 담당자에게 문의해 주세요."] = "没有文件。 - 请咨询负责人。";
            dic["보안정책으로 인하여 현재 화면을 실행할 수 없습니다."] = "因为安全政策无法运行当前界面。";
            dic["보안정책 오류"] = "安全政策错误";
            dic["보안정책을 확인하시기 바랍니다."] = "请确认安全政策。";
            dic["비밀번호는 최소{0}자 이상입니다."] = "密码最少要{0}字以上。";
            dic["비밀번호는 문자 및 숫자 혼합으로 이루어져야 합니다."] = "密码要字符和数字混合。";
            dic["비밀번호 변경에 실패 했습니다."] = "修改密码失败。";
            dic["암호가 변경되었습니다."] = "密码修改结束。";
            // The same key is assigned again further down with a different Chinese sentence. The
            // later assignment replaces this one, so Chinese lookups return that later wording.
            dic["암호 유효기간이 만료되었습니다. 암호를 변경하시기 바랍니다."] = "密码有效期已过，请修改密码。";
            dic["비밀번호는 대문자, 소문자, 숫자, 특수문자의 혼합으로 이루어져야 합니다."] = "密码要大小写字母、数字、特殊字符混合。";
            dic["비밀번호는 대문자, 소문자 숫자, 특수문자의 혼합으로 이루어져야 합니다."] = "密码要大小写字母、数字、特殊字符混合。";
            dic["이전 암호"] = "旧密码";
            dic["새 암호"] = "新密码";
            dic["암호 확인"] = "确认密码";
            dic["메뉴 검색결과가 없습니다."] = "没有菜单搜索结果。";
            dic[".exe(는) 더존ERP iU 실행을 방해하는 프로세스입니다."] = ".exe是妨碍DUZON ERP iU执行的程序。";
            dic["작업 관리자에서 해당 프로세스를 종료 후 다시 실행 해주세요."] = "请在任务管理器结束该程序后重新运行。";
            dic["의문점이 있으시면 담당자에게 문의 해주세요."] = "如有疑问，请咨询负责人。.";
            dic["프로그램을 시작하는 중 입니다."] = "正在启动程序。";
            dic["컨테이너를 구성하는 중 입니다."] = "正在打开程序。";
            dic["최근 사용 메뉴"] = "最近使用菜单";
            dic["전체 메뉴"] = "所有菜单";
            dic["즐겨찾기"] = "收藏夹";
            dic["내부회계관리"] = "内部会计管理";
            dic["연결납세"] = "连接纳税";
            dic["메뉴명"] = "菜单名";
            dic["웹페이지"] = "网页";
            dic["검색할 메뉴명을 입력 후 엔터키를 누르세요."] = "请输入搜索的菜单名后按回车键。";
            dic["화면분할"] = "分离界面";
            dic["스냅샷"] = "截图";
            dic["인쇄 미리보기"] = "打印预览";
            dic["저장"] = "保存";
            dic["인쇄"] = "打印";
            dic["페이지 설정"] = "页面设置";
            dic["축소"] = "缩小";
            dic["확대"] = "扩大";
            dic["처음"] = "首页";
            dic["이전"] = "上一页";
            dic["다음"] = "下一页";
            dic["마지막"] = "尾页";
            dic["원격 A/S 서비스 바로가기"] = "直转远程A/S服务";
            dic["3. Server Key (예 : 업체마다 고유한 값을 가짐)"] = "3. 服务器键盘锁 (例 : 每个企业有固定值)";
            dic["클라이언트 위치"] = "客户端位置";
            dic["언어"] = "语言";
            dic["언어 선택"] = "选择语言";
            dic["폰트 설정"] = "字体设置";
            dic["시작페이지 설정"] = "开始页面设置";
            dic["시작메뉴 ID"] = "开始菜单ID";
            dic["메뉴ID 찾기 : 메뉴에서 Ctrl+마우스 우클릭\r\n메뉴ID 예) : P_FI_DOCU"] = "查找菜单ID : 在菜单按Ctrl+鼠标右健\r\n菜单ID 例) : P_FI_DOCU";
            dic["서비스 준비 중입니다."] = "正在准备服务。";
            dic["Neo RS 실행파일이 존재하지 않습니다."] = "没有Neo RS执行文件。";
            dic["어셈블리 파일이 존재하지 않습니다.\r\n파일 경로 : "] = "没有程序集文件。\r\n文件路径 : ";
            dic["Melralia.BizOn.Erpu.WorkHelp.IWorkHelp 인터페이스를 구현한 클래스가 존재하지 않습니다."] = "Melralia.BizOn.Erpu.WorkHelp.IWorkHelp 没有实现接口的类。";
            dic["지정된 파일을 찾을 수 없습니다."] = "没有指定的文件。";
            dic["최근 사용 메뉴 리스트를 가져오지 못했습니다.\n잠시 후에 다시 시도해 보시기 바랍니다."] = "没有调出最近使用菜单清单，\n请稍后再试。";
            dic["마이메뉴에 추가"] = "添加到我的菜单";
            dic["마이메뉴에서 제거"] = "在我的菜单中删除";
            dic["닫기"] = "关闭";
            dic["모두 닫기"] = "全部关闭";
            dic["이 창을 제외하고 모두 닫기"] = "除此窗口全部关闭";
            dic["메뉴 데이터의 MLocation이 중복되었습니다. 메뉴명 : {0}, 메뉴ID : {1}, 메뉴Location : {2}"] = "菜单数据的Mlocation重复。菜单名 : {0}, 菜单ID : {1}, 菜单Location : {2}";
            dic["하위 6 레벨 이하의 메뉴는 등록할 수 없습니다."] = "下级6级以下的菜单不能登记。";
            dic["페이지명이 입력되지 않았습니다."] = "没有输入页面名。";
            dic["페이지ID가 입력되지 않았습니다."] = "没有输入页面ID。";
            dic["페이지ID가 이미 존재합니다."] = "已有该页面ID。";
            dic["파일명이 입력되지 않았습니다."] = "没有输入文件名。";
            dic["TNS 명을 입력하셔야 합니다."] = "请输入TNS名。";
            dic["로컬 설정을 중지 하시겠습니까?"] = "是否终止本地设置？";
            dic["글꼴 미리보기 입니다."] = "字体预览。";
            dic["키락정보가 잘못되었습니다. 관리자에게 문의하세요."] = "密钥信息错误。请咨询管理员。";
            dic["암호입력 제한 횟수 {0}회를 초과했습니다.\n서버 관리자에게 문의 후 비밀번호를 변경해주세요."] = "超出了密码输入限制次数。\n请咨询服务器管理员后，修改密码。";
            dic["암호 유효기간이 만료되었습니다. 암호를 변경하시기 바랍니다."] = "密码有效期间到期，请修改密码。";
            dic["암호 복호화 중 오류가 발생했습니다."] = "密码解码过程中发生错误。";
            dic["서버 날짜를 얻지 못하였습니다."] = "没有获得服务器日期。";
            dic["다른 사용자가 로그인 중입니다. 계속 진행하시겠습니까?"] = "其他用户已登陆。是否继续？";
            dic["암호입력 제한 횟수 {0}회를 초과하여 비밀번호를 변경할 수 없습니다."] = "超过了密码输入限制次数，无法修改密码。";
            dic["패스워드가 일치하지 않습니다.({0})회 남았습니다."] = "密码不一致，还剩 ({0})次。";
            dic["사용자 접속정책 때문에 접속할 수 없는 사용자 입니다. 시스템 관리자에게 문의하세요."] = "该用户是因为用户连接政策无法连接的用户。请咨询系统管理员。";
            dic["임시 암호 사용자 입니다. 패스워드를 변경해 주세요."] = "这是临时密码用户。请修改密码。";
            dic["사용 가능한 IP주소가 아닙니다. 시스템 관리자에게 문의 해주세요."] = "这不是可使用的IP地址。请咨询系统管理。";
            dic["사용자정의 웹서버 설정이 되어있지 않았습니다."] = "没有设置用户定义网络服务器。";
            dic["서버로부터 로그인 데이터를 모두 가져오지 못하였습니다."] = "没有从服务器调出所有登陆数据。";
            dic["웹서비스에 문제가 있어 리모팅으로 전환 됩니다. 담당자에게 문의하세요."] = "网络服务出现问题将转换为远程模式。请咨询负责人。";
            dic["다른 사용자가 로그인 중 입니다. 프로그램을 종료 하시겠습니까?"] = "其他用户已登陆。是否退出程序？";
            dic["로그인 되어 있지 않아 프로그램을 종료합니다."] = "没有登陆，将退出程序。";
            dic["브라우저 초기화 중 오류가 발생했습니다."] = "浏览器初始化过程中发生错误。";
            dic["사용시간이 만료되어 종료됩니다."] = "使用时间到期将退出。";
            dic["사용자 접속 정책에 의해 {0}분 후에 종료 됩니다. 저장되지 않으므로 미리 저장하시기 바랍니다."] = "根据用户连接政策，({0})分钟后将退出。还有未保存的内容请保存。";
            dic["도움말 파일이 설치되지 않았습니다."] = "没有安装帮助文件。";
            dic["도움창 호출 중 에러가 발생했습니다."] = "调用帮助窗口时发生错误。";
            dic["해당페이지에 대한 라이센스가 없습니다."] = "没有该页面的许可。";
            dic["서버정보가 입력되어 있지 않습니다."] = "没有输入服务器信息。";
            dic["비밀번호는 최대{0}자 까지입니다."] = "密码最多到{0}字。";
            dic["최근 사용된 패스워드 입니다."] = "这是最近使用的密码。";
            dic["SSO가 설치 되어있지 않아 프로그램을 종료합니다."] = "没有安装SSO，将退出程序。";
            dic["사용자 접속 정책을 사용 중 입니다. {0} 는 사용자 정책에 포함되어 있지 않습니다."] = "正在使用用户连接政策。{0}没有包含在用户政策里。";
            dic["통제 시작시간이 종료시간보다 큽니다. 시스템 관리자에게 문의해 주세요."] = "控制开始时间比结束时间晚。请咨询系统管理员。";
            dic["금일은 시간통제를 받고 있습니다. 허용시간이 아닙니다."] = "今天受时间控制。不是允许的时间。";
            dic["시간통제를 받고 있지만 근무시간이 입력되어 있지 않습니다.\n시스템 관리자에게 문의해 주세요."] = "受时间控制，但是，没有输入工作时间。\n请咨询系统管理员。";
            dic["로그인 허용시간 아닙니다. 시스템 관리자에게 문의해 주세요."] = "不是允许登陆的时间。请咨询系统管理员。";
            dic["비밀번호에 특수문자는 허용되지 않습니다."] = "密码里不允许特殊字符。";
            dic["비밀번호에 하나 이상의 영문 소문자와 숫자가 조합되어야 합니다."] = "密码里必须要有一个以上的英文小写字母和数字组合。";
            dic["비밀번호는 대문자 및 숫자 혼합으로 이루어져야 합니다."] = "密码要用大写字母及数字组合。";
            dic["비밀번호에 공간은 허용되지 않습니다."] = "密码里不允许空格。";
            dic["유지보수 날짜가 잘못되었습니다. 관리자에게 문의하세요."] = "维护日期错误。请咨询管理员。";
            dic["유지보수 기간이 지났습니다. 관리자에게 문의하세요."] = "维护日期到期。请咨询管理员。";
            dic["키락 정보를 얻을 수 없습니다."] = "无法获取密钥信息。";
            dic["키락에 관련된 정보가 존재하지 않습니다."] = "没有相关密钥的信息。";
            dic["세션 정보가 잘못되었습니다."] = "session信息错误。";
            dic["다른 사용자가 이미 로그인되어 있습니다."] = "其他用户已登陆。";
            dic["데이터베이스 정보파일을 찾을 수 없습니다."] = "无法找到数据库信息文件。";
            dic["유효한 세션이 아닙니다."] = "不是有效的session。";
            dic["등록되지 않은 사용자입니다."] = "没有登记的用户。";
            dic["새로운 공지사항이 있습니다."] = "您有新公告事项。";
            dic["보안정책으로 인하여 메서드를 호출할 수 없습니다.\n보안정책을 확인하시기 바랍니다."] = "因为安全政策，无法调用方法。请确认安全政策。";
            dic["리모트 개체를 로드할 수 없습니다."] = "无法加载远程对象。";
            dic["리모트 개체의 생성할 수 없습니다."] = "无法创建远程对象。";
            dic["리모트 개체를 호출할 수 없습니다."] = "无法调用远程对象。";
            dic["로컬 개체를 이용하여 업무 프로세스를 처리하는 것은 허용되지 않습니다."] = "不允许利用本地对象处理业务流程。";
            dic["타입정보를 확인할 수 없습니다."] = "无法确认类型信息。";
            dic["서버 연결을 실패 하였습니다.\n다시 연결 중이니 기다려 주시기 바랍니다."] = "服务器连接失败。正在重新连接，请稍等。";
            dic["서버 호출 실패 => 1차 시도"] = "调用服务器失败 => 第一次尝试";
            dic["서버 호출 실패 => 2차 시도"] = "调用服务器失败 => 第二次尝试";
            dic["서버 호출 실패 => 3차 시도"] = "调用服务器失败 => 第三次尝试";
            dic["원격 객체를 생성하지 못하였습니다.\n관리자에게 문의 바랍니다."] = "没有创建远程对象。 请咨询管理员。";
            // Like the English table, this and the following fragment keys end with a line feed,
            // and the Chinese values keep it so the joined pieces stay on separate lines.
            dic["클라이언트 또는 서버가 네트웍이 되지않을 경우 원격호출이 되지 않습니다.\n"] = "客户端或服务器没有连接局域网时，无法远程调用。\n";
            dic["먼저 네트웍 연결을 확인해 보신후 다시 시도해 보시기 바랍니다.\n"] = "请先确认网络连接后重试。\n";
            dic["동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다."] = "持续相同现象时，请咨询管理员。";
            dic["서버가 응답하지 않거나 해당 컴포넌트가 서버에 존재하지 않을 경우가 대부분입니다.\n"] = "服务器没有应答或服务器上没有该组件的可能性大。\n";
            dic["다시 시도해 보시고 동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다."] = "重试后持续相同现象时，请咨询管理员。";
            dic["원격 프락시 생성을 실패 하였습니다.\n관리자에게 문의 바랍니다."] = "远程代理服务器创建失败。\n请咨询管理员。";
            dic["원격 객체의 타입인스턴스를 생성하지 못했습니다.\n관리자에게 문의 바랍니다."] = "没有创建远程类型的对象实例。\n请咨询管理员。";
            dic["성공적으로 메일을 전송하였습니다."] = "邮件传送成功！";
            dic["업그레이드 관리자를 초기화하지 못하였습니다."] = "升级管理器初始化失败。";
            dic["서버 정보가 잘못 되었을 경우가 대부분 입니다."] = "服务器信息错误的可能性大。";
            dic["서버 정보를 확인해 보시기 바랍니다."] = "请确认服务器信息。";
            dic["동일한 현상이 계속 발생할 경우 관리자에게 문의하시기 바랍니다."] = "相同现象持续发生时，请咨询管理员。";
            dic["새로운 업데이트 항목이 있습니다. 알림이를 종료하시고 다시 실행해주세요."] = "您有新的升级项目。请关闭提醒，重新执行。";
            dic["업그레이드 항목이 있습니다.\n실행 중인 브라우저를 모두 종료하시기 바랍니다."] = "您有升级项目。\n请退出所有正在运行的浏览器。";
            dic["서버 정보를 입력하시기 바랍니다.\n사내연결을 사용할 경우에는 DB Server IP만 입력하면 됩니다"] = "请输入服务器信息。\n使用公司内部连接时，只输入DB Server IP就可以。";


            // Publishing the finished table stops GetStringChi from rebuilding it. Until this line
            // runs, _dicChi is null and the next Chinese lookup would start the build again.
            _dicChi = dic;
        }
        #region Get String

        /// <summary>
        /// Translates key into the language held in the global current-language setting. That
        /// setting is read on every call, so after the language changes, the next call uses the new
        /// table; strings returned earlier are not updated.
        /// </summary>
        internal static string GetString(string key)
        {
            switch (Melralia.Common.Forms.Global.CurLanguage)
            {
                // Keys are the Korean text itself, so Korean needs no table and the key is
                // returned as is. No dictionary is built for this case, and a null key simply
                // comes back as null.
                case Melralia.Common.Forms.Language.KOR:
                    return key;

                case Melralia.Common.Forms.Language.ENG:
                    return GetStringEng(key);

                case Melralia.Common.Forms.Language.JPN:
                    return GetStringJap(key);

                case Melralia.Common.Forms.Language.CHN:
                    return GetStringChi(key);

                // Any language value not listed above also yields the untranslated key, so an
                // unexpected setting shows Korean rather than failing.
                default:
                    return key;
            }
        }

        /// <summary>
        /// <para>Get string by string key constant in CMessageBox class in specifyed language</para>
        /// </summary>
        /// <param name="key">String key defined in CMessageBox class</param>
        /// <param name="languageCode">Specifyed language code</param>
        /// <returns></returns>
        internal static string GetString(string key, int languageCode)
        {
            // Maps the integer code to the same helpers as the other overload: 0 returns the key,
            // 1 English, 2 Japanese, 3 Chinese. For example, GetString("저장", 1) returns "Save",
            // and any other code such as 7 returns the key unchanged.
            switch (languageCode)
            {
                case 0:	// RESPath.KOR
                    return key;

                case 1:	// RESPath.ENG
                    return GetStringEng(key);

                case 2:	// RESPath.JPN
                    return GetStringJap(key);

                case 3:	// RESPath.CHN
                    return GetStringChi(key);

                default:
                    return key;
            }
        }

        /// <summary>
        /// Returns the English text for key, building the English table on first use. For a known
        /// key such as "저장" the result is "Save". For a key not in the table, such as "abc", the
        /// same string comes back. A null key reaches ContainsKey, which throws
        /// ArgumentNullException.
        /// </summary>
        private static string GetStringEng(string key)
        {
            // Lazy initialisation: the table is built only when English is first requested, so a
            // session that never uses English never builds it.
            if (_dicEng == null) InitDictionaryEnglish();
            // The fallback to the key makes a missing translation show the Korean source text
            // instead of throwing KeyNotFoundException, which the indexer on the next line would
            // throw for an absent key.
            if (!_dicEng.ContainsKey(key)) return key;
            return _dicEng[key];
        }

        /// <summary>
        /// Same lookup pattern as GetStringEng, over the Japanese table. That table is empty, so
        /// after the first call builds it, every key is returned unchanged.
        /// </summary>
        private static string GetStringJap(string key)
        {
            // Because InitDictionaryJapanese assigns a non-null empty dictionary, this check
            // triggers the build only on the first Japanese lookup.
            if (_dicJap == null) InitDictionaryJapanese();
            if (!_dicJap.ContainsKey(key)) return key;
            return _dicJap[key];
        }

        /// <summary>
        /// Same lookup pattern as GetStringEng, over the Chinese table. It returns the Chinese text
        /// when the exact key exists and the key itself otherwise; for example "닫기" gives "关闭".
        /// </summary>
        private static string GetStringChi(string key)
        {
            // The Chinese table is filled on the first Chinese request and reused afterwards,
            // because InitDictionaryChinese publishes it to _dicChi only after every entry is
            // added.
            if (_dicChi == null) InitDictionaryChinese();
            if (!_dicChi.ContainsKey(key)) return key;

            // Reached only when ContainsKey found the key, so this indexer read cannot throw
            // KeyNotFoundException.
            return _dicChi[key];
        }
        #endregion

        #region Variable
        /// <summary>
        /// English dictionary
        /// </summary>
        static private Dictionary<string, string> _dicEng = null;
        /// <summary>
        /// Japanese dictionary
        /// </summary>
        static private Dictionary<string, string> _dicJap = null;
        /// <summary>
        /// Chinese dictionary
        /// </summary>
        static private Dictionary<string, string> _dicChi = null;
        #endregion
    }
}
