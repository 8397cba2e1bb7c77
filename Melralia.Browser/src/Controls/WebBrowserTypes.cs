namespace Melralia.Browser.Controls
{
    internal enum NWMF
    {
        // ipdstowm.idl
        NWMF_UNLOADING       = 0x00000001,
        NWMF_USERINITED      = 0x00000002, // Event activated by user's action. If not included, it's popup.
        NWMF_FIRST_USERINITED = 0x00000004,

        /// <summary>
        /// The window is opened from OnNewWindow2() event.
        /// Without this flag, MSHTML opens a window without calling OnNewWindow2.
        /// </summary>
        NWMF_OVERRIDEKEY     = 0x00000008,
        NWMF_SHOWHELP        = 0x00000010,
        NWMF_HTMLDIALOG      = 0x00000020,
        NWMF_FROMPROXY       = 0x00000040
    }
}

namespace Melralia.Browser
{
    internal enum MenuTypes
    {
        MainPage,
        Page,
        Menu,
        Web,
        NEOC3,
        PROCESS,
        DASH
    }
}

namespace Melralia.Browser.Controls
{
	internal enum BodyType
	{
		None,
		BasicMenu,
		MyMenu,
		Favorites,
		NEOC3
	}
}

namespace Melralia.Browser
{
    internal interface IPageContainer
    {
        void Activate();
    }

    /// <summary>
    /// Outlook 창 상태
    /// </summary>
    internal enum OutlookActionState
    {
        Open,                    // Outlook을 펼침
        Close                    // Outlook을 닫음
    }
}

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// Outlook 창 상태를 전달하는 이벤트 핸들러
    /// </summary>
    internal delegate void OutlookEventHandler(object sender, OutlookEventArgs e);
}
