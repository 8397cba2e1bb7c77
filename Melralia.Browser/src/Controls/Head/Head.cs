using System;
using System.Windows.Forms;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// 이벤트 처리에 사용되는 Delegate입니다.
    /// </summary>
    public delegate void SearchEventHandler(object sender, SearchEventArgs e);

    /// <summary>
    /// 상단 조작 버튼 모음
    /// </summary>
    public enum Action
    {
        Prev,           // 뒤로
        Next,           // 앞으로
        Stop,           // 멈춤
        Refresh,        // 새로고침
        Home,           // 초기화면으로
        MenuSearch      // 메뉴 검색
    }

    /// <summary>
    /// 상단 조작 버튼 타입
    /// </summary>
    internal enum Condition
    {
        Menu,           // 메뉴타입
        Web             // 웹타입
    }

    #region [ ConditionEventHandler ]

    /// <summary>
    /// 이벤트 처리에 사용되는 Delegate입니다.
    /// </summary>
    public delegate void ConditionEventHandler(object sender, ConditionEventArgs e);

    #endregion
}
