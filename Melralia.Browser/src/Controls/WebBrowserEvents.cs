using System;
using System.Windows.Forms;

using Melralia.Browser.Interop;

using System.Security;

namespace Melralia.Browser.Controls
{
    public enum DISPID
    {
        COMMANDSTATECHANGE = 105,
        TITLECHANGE        = 113,
        NEWWINDOW2         = 251,
        WINDOWCLOSING      = 263,
        WINDOWSETLEFT      = 264,
        WINDOWSETTOP       = 265,
        WINDOWSETWIDTH     = 266,
        WINDOWSETHEIGHT    = 267,
        NAVIGATERROR       = 271,
        NEWWINDOW3         = 273
    }

    /// <summary>
    /// Delegate responsible for handling WebBrowser.CommandStateChange events.
    /// </summary>
    public delegate void WebBrowserCommandStateChangeEventHandler(object sender, WebBrowserCommandStateChangeEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.NavigateError events.
    /// </summary>
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.NewWindow2 events.
    /// </summary>
    public delegate void WebBrowserNewWindow2EventHandler(object sender, WebBrowserNewWindow2EventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.NewWindow3 events.
    /// </summary>
    public delegate void WebBrowserNewWindow3EventHandler(object sender, WebBrowserNewWindow3EventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.TitleChange events.
    /// </summary>
    public delegate void WebBrowserTitleChangeEventHandler(object sender, WebBrowserTitleChangeEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.WindowClosing events.
    /// </summary>
    public delegate void WebBrowserWindowClosingEventHandler(object sender, WebBrowserWindowClosingEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.WindowSetHeight events.
    /// </summary>
    public delegate void WebBrowserWindowSetHeightEventHandler(object sender, WebBrowserWindowSetHeightEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.WindowSetLeft events.
    /// </summary>
    public delegate void WebBrowserWindowSetLeftEventHandler(object sender, WebBrowserWindowSetLeftEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.WindowSetTop. events
    /// </summary>
    public delegate void WebBrowserWindowSetTopEventHandler(object sender, WebBrowserWindowSetTopEventArgs e);

    /// <summary>
    /// Delegate responsible for handling WebBrowser.WindowSetWidth events.
    /// </summary>
    public delegate void WebBrowserWindowSetWidthEventHandler(object sender, WebBrowserWindowSetWidthEventArgs e);
}
