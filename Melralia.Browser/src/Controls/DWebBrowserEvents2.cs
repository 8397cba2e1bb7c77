/*
 * Declares the Internet Explorer WebBrowser control's COM dispatch event interface so a .NET sink
 * can receive a chosen subset of its events. Because it is a dispatch interface, calls are matched
 * by DispId rather than by method order, so events left out cause no mismatch.
 */
using System.Runtime.InteropServices;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// IE 웹 브라우저 컨트롤의 이벤트 (UWebBrowser 가 받는 것만)
    /// </summary>
    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DWebBrowserEvents2
    {
        [DispId(105)] void CommandStateChange(int Command, bool Enable);
        [DispId(113)] void TitleChange(string Text);
        /// <summary>
        /// ppDisp and Cancel are passed by reference so a handler can supply the object to host the
        /// new window or cancel it.
        /// </summary>
        [DispId(251)] void NewWindow2([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel);
        [DispId(263)] void WindowClosing(bool IsChildWindow, [In, Out] ref bool Cancel);
        [DispId(264)] void WindowSetLeft(int Left);
        [DispId(265)] void WindowSetTop(int Top);
        [DispId(266)] void WindowSetWidth(int Width);
        [DispId(267)] void WindowSetHeight(int Height);
        /// <summary>
        /// URL, Frame and StatusCode arrive as by-reference VARIANTs, so they are typed object and
        /// the handler must convert them.
        /// </summary>
        [DispId(271)] void NavigateError([MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL, [In] ref object Frame, [In] ref object StatusCode, [In, Out] ref bool Cancel);
        /// <summary>
        /// Same as NewWindow2, plus flags and the URLs of the opening page and the requested page.
        /// </summary>
        [DispId(273)] void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);
    }
}
