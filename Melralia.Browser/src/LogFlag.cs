using Melralia.Browser.Util;

namespace Melralia.Browser
{
    /// <summary>
    /// 로그인 로그아웃 구분
    /// </summary>
    public enum LogFlag
    {
        로그인        = 1,
        로그아웃      = 2,
        페이지접속    = 3,
        페이지아웃    = 4
    }
}
