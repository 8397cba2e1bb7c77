/*
 * Wraps the Windows Forms web browser so a form can receive native browser events that the base
 * control does not expose. CreateSink connects a private helper object to the native browser's
 * DWebBrowserEvents2 connection point. The native browser calls the helper, which wraps the
 * arguments in event-args objects and calls the control's protected On* methods, which in turn
 * invoke the handlers attached through the public events. For NewWindow2, NewWindow3 and
 * WindowClosing, values set by handlers are copied back to the native caller. WndProc adds two
 * message paths: a child-window destroy notice raises WindowClosing, and a custom message carries
 * a Unicode URL that is navigated through Navigate2. Navigate2, Application and RegisterAsBrowser
 * reach the native browser by late-bound reflection and throw while no native instance exists.
 */
namespace Melralia.Browser.Controls
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
	/// <summary>
	/// Represents an ActiveX control that displays web pages (WebBrowser) 
	/// </summary>
	[ToolboxItem(false)]
	internal class UWebBrowser : System.Windows.Forms.WebBrowser
	{
		/// <summary>
		/// 텍스트 파일을 다운로드 받을 수 있는 메시지
		/// </summary>
		private const int WM_SENDLINK = 0x464;

		/// <summary>
		/// Holds the live connection between the helper and the native event source. It is set in
		/// CreateSink and cleared in DetachSink, so null means no connection is active and
		/// DetachSink has nothing to disconnect.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Keeps the event sink object referenced for as long as the control is connected. It is
		/// the object the native browser calls for every extra event.
		/// </summary>
		private UWebBrowser.WebBrowser2EventHelper helper;

		/// <summary>
		/// Has the same signature as Navigate2, so the WM_SENDLINK branch of WndProc can wrap
		/// Navigate2 and start it with BeginInvoke.
		/// </summary>
		private delegate void NavigateDelegate(ref object url);

		/// <summary>
		/// 생성자
		/// </summary>
		public UWebBrowser()
		{
			// Leaves the control out of the Tab key order, so tabbing through the form does not
			// move keyboard focus into the page.
			this.TabStop = false;
			// Stops the browser from showing script error dialogs to the user.
			this.ScriptErrorsSuppressed = true;
		}

        #region Event 선언

        #region Delegate 타입 선언

		/// <summary>
		/// Backing delegates for the public events declared below, one per event. Each is null
		/// while no handler is attached, and the matching On* method tests for that before
		/// invoking.
		/// </summary>
		private WebBrowserNewWindow2EventHandler NewWindow2Handler;
		private WebBrowserNewWindow3EventHandler NewWindow3Handler;
		private WebBrowserNavigateErrorEventHandler NavigateErrorHandler;
		private WebBrowserWindowClosingEventHandler WindowClosingHandler;
		private WebBrowserWindowSetHeightEventHandler WindowSetHeightHandler;
		private WebBrowserWindowSetWidthEventHandler WindowSetWidthHandler;
		private WebBrowserWindowSetTopEventHandler WindowSetTopHandler;
		private WebBrowserWindowSetLeftEventHandler WindowSetLeftHandler;
		private WebBrowserTitleChangeEventHandler TitleChangeHandler;
		private WebBrowserCommandStateChangeEventHandler CommandStateChangeHandler;

        #endregion
        #region Event 선언
        /// <summary>
        /// 웹브라우저에 새창이 오픈될때 발생
        /// </summary>
        public new event WebBrowserNewWindow2EventHandler NewWindow2
		{
			// Adds a handler without a lock. The loop takes a snapshot of the field, builds the
			// combined delegate, and stores it only if the field still equals the snapshot. If
			// another thread changed the field in between, the loop retries from the newer value.
			// Combining with a null value returns the snapshot unchanged, so adding null has no
			// effect.
			add
			{
				// This local deliberately has the same name as the field. Within the accessor, the
				// bare name is the snapshot, and this.NewWindow2Handler is the shared field.
				WebBrowserNewWindow2EventHandler NewWindow2Handler;
				WebBrowserNewWindow2EventHandler h2 = this.NewWindow2Handler;
				do
				{
					NewWindow2Handler = h2;
					WebBrowserNewWindow2EventHandler h3
                        = (WebBrowserNewWindow2EventHandler)System.Delegate.Combine(NewWindow2Handler, value);
					// CompareExchange returns the field's value as it was before the attempt. If
					// that equals the snapshot, the new delegate was stored and the loop ends.
					// Example: threads A and B both read null. A stores its handler first. B's
					// exchange then returns A's delegate rather than null, so B loops and combines
					// onto A's delegate instead of overwriting it.
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserNewWindow2EventHandler>(ref this.NewWindow2Handler, h3, NewWindow2Handler);
				}
				while (h2 != NewWindow2Handler);
			}
			// Mirrors the add accessor, using Delegate.Remove inside the same compare-and-swap
			// loop. Removing a handler that is not attached leaves the list as it was. Removing
			// the last handler stores null, so later raises are skipped.
			remove
			{
				WebBrowserNewWindow2EventHandler NewWindow2Handler;
				WebBrowserNewWindow2EventHandler h2 = this.NewWindow2Handler;
				do
				{
					NewWindow2Handler = h2;
					WebBrowserNewWindow2EventHandler h3 
                        = (WebBrowserNewWindow2EventHandler)System.Delegate.Remove(NewWindow2Handler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserNewWindow2EventHandler>(ref this.NewWindow2Handler, h3, NewWindow2Handler);
				}
				while (h2 != NewWindow2Handler);
			}
		}

		/// <summary>
		/// 웹브라우저에 새창이 오픈될때 발생
		/// </summary>
		public new event WebBrowserNewWindow3EventHandler NewWindow3
		{
			// Same lock-free add loop as NewWindow2, applied to the NewWindow3 handler list.
			add
			{
				WebBrowserNewWindow3EventHandler NewWindow3Handler;
				WebBrowserNewWindow3EventHandler h2 = this.NewWindow3Handler;
				do
				{
					NewWindow3Handler = h2;
					WebBrowserNewWindow3EventHandler h3 
                        = (WebBrowserNewWindow3EventHandler)System.Delegate.Combine(NewWindow3Handler, value);
                    h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserNewWindow3EventHandler>(ref this.NewWindow3Handler, h3, NewWindow3Handler);
				}
				while (h2 != NewWindow3Handler);
			}
			// Same lock-free remove loop; when the last NewWindow3 handler is removed, the field
			// returns to null.
			remove
			{
				WebBrowserNewWindow3EventHandler NewWindow3Handler;
				WebBrowserNewWindow3EventHandler h2 = this.NewWindow3Handler;
				do
				{
					NewWindow3Handler = h2;
					WebBrowserNewWindow3EventHandler h3 
                        = (WebBrowserNewWindow3EventHandler)System.Delegate.Remove(NewWindow3Handler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserNewWindow3EventHandler>(ref this.NewWindow3Handler, h3, NewWindow3Handler);
				}
				while (h2 != NewWindow3Handler);
			}
		}

		/// <summary>
		/// 웹페이지 로딩에러가 발생할때 발생
		/// </summary>
		public new event WebBrowserNavigateErrorEventHandler NavigateError
		{
			// Lock-free add for navigation error handlers, retried until no other thread has
			// changed the list in between.
			add
			{
				WebBrowserNavigateErrorEventHandler NavigateErrorHandler;
				WebBrowserNavigateErrorEventHandler h2 = this.NavigateErrorHandler;
				do
				{
					NavigateErrorHandler = h2;
					WebBrowserNavigateErrorEventHandler h3 
                        = (WebBrowserNavigateErrorEventHandler)System.Delegate.Combine(NavigateErrorHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserNavigateErrorEventHandler>(ref this.NavigateErrorHandler, h3, NavigateErrorHandler);
				}
				while (h2 != NavigateErrorHandler);
			}
			// Lock-free remove for navigation error handlers.
			remove
			{
				WebBrowserNavigateErrorEventHandler NavigateErrorHandler;
				WebBrowserNavigateErrorEventHandler h2 = this.NavigateErrorHandler;
				do
				{
					NavigateErrorHandler = h2;
					WebBrowserNavigateErrorEventHandler h3 
                        = (WebBrowserNavigateErrorEventHandler)System.Delegate.Remove(NavigateErrorHandler, value);
                    h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserNavigateErrorEventHandler>(ref this.NavigateErrorHandler, h3, NavigateErrorHandler);
				}
				while (h2 != NavigateErrorHandler);
			}
		}

		/// <summary>
		/// 웹브라우저 창이 닫히는 순간 발생
		/// </summary>
		public event WebBrowserWindowClosingEventHandler WindowClosing
		{
			// Handlers attached here run both for the native window-closing event and for the
			// child-destroy message seen in WndProc.
			add
			{
				WebBrowserWindowClosingEventHandler WindowClosingHandler;
				WebBrowserWindowClosingEventHandler h2 = this.WindowClosingHandler;
				do
				{
					WindowClosingHandler = h2;
					WebBrowserWindowClosingEventHandler h3 
                        = (WebBrowserWindowClosingEventHandler)System.Delegate.Combine(WindowClosingHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowClosingEventHandler>(ref this.WindowClosingHandler, h3, WindowClosingHandler);
				}
				while (h2 != WindowClosingHandler);
			}
			// Lock-free remove for window-closing handlers.
			remove
			{
				WebBrowserWindowClosingEventHandler WindowClosingHandler;
				WebBrowserWindowClosingEventHandler h2 = this.WindowClosingHandler;
				do
				{
					WindowClosingHandler = h2;
					WebBrowserWindowClosingEventHandler h3 
                        = (WebBrowserWindowClosingEventHandler)System.Delegate.Remove(WindowClosingHandler, value);
                    h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowClosingEventHandler>(ref this.WindowClosingHandler, h3, WindowClosingHandler);
				}
				while (h2 != WindowClosingHandler);
			}
		}

		/// <summary>
		/// 웹브라우저의 height 가 변할때 (창의 크기가 변할때는 웹브라우저의 높이는 변하지 않는다)
		/// </summary>
		public event WebBrowserWindowSetHeightEventHandler WindowSetHeight
		{
			// Same compare-and-swap add pattern as the other events; the retry condition compares
			// against the snapshot taken in this pass of the loop.
			add
			{
				WebBrowserWindowSetHeightEventHandler WindowSetHeightHandler;
				WebBrowserWindowSetHeightEventHandler h2 = this.WindowSetHeightHandler;
				do
				{
					WindowSetHeightHandler = h2;
					WebBrowserWindowSetHeightEventHandler h3 
                        = (WebBrowserWindowSetHeightEventHandler)System.Delegate.Combine
                        (WindowSetHeightHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetHeightEventHandler>
                        (ref this.WindowSetHeightHandler, h3, WindowSetHeightHandler);
				}
				while (h2 != WindowSetHeightHandler);
			}
			// Lock-free remove for height handlers.
			remove
			{
				WebBrowserWindowSetHeightEventHandler WindowSetHeightHandler;
				WebBrowserWindowSetHeightEventHandler h2 = this.WindowSetHeightHandler;
				do
				{
					WindowSetHeightHandler = h2;
					WebBrowserWindowSetHeightEventHandler h3 
                        = (WebBrowserWindowSetHeightEventHandler)System.Delegate.Remove(WindowSetHeightHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetHeightEventHandler>(ref this.WindowSetHeightHandler, h3, WindowSetHeightHandler);
				}
				while (h2 != WindowSetHeightHandler);
			}
		}

		/// <summary>
		/// 웹브라우저의 width 가 변할때 (Width 가 변하거나 웹페이지를 변경(Navigate 호출)할때)
		/// </summary>
		public event WebBrowserWindowSetWidthEventHandler WindowSetWidth
		{
			// Lock-free add for width handlers.
			add
			{
				WebBrowserWindowSetWidthEventHandler WindowSetWidthHandler;
				WebBrowserWindowSetWidthEventHandler h2 = this.WindowSetWidthHandler;
				do
				{
					WindowSetWidthHandler = h2;
					WebBrowserWindowSetWidthEventHandler h3 
                        = (WebBrowserWindowSetWidthEventHandler)System.Delegate.Combine(WindowSetWidthHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetWidthEventHandler>(ref this.WindowSetWidthHandler, h3, WindowSetWidthHandler);
				}
				while (h2 != WindowSetWidthHandler);
			}
			// Lock-free remove for width handlers.
			remove
			{
				WebBrowserWindowSetWidthEventHandler WindowSetWidthHandler;
				WebBrowserWindowSetWidthEventHandler h2 = this.WindowSetWidthHandler;
				do
				{
					WindowSetWidthHandler = h2;
					WebBrowserWindowSetWidthEventHandler h3 
                        = (WebBrowserWindowSetWidthEventHandler)System.Delegate.Remove(WindowSetWidthHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetWidthEventHandler>(ref this.WindowSetWidthHandler, h3, WindowSetWidthHandler);
				}
				while (h2 != WindowSetWidthHandler);
			}
		}

		/// <summary>
		/// 웹브라우저의 top 이 변할때 (창의 위치가 변할때는 웹브라우저의 top 은 변하지 않는다)
		/// </summary>
		public event WebBrowserWindowSetTopEventHandler WindowSetTop
		{
			// Lock-free add for top-position handlers.
			add
			{
				WebBrowserWindowSetTopEventHandler WindowSetTopHandler;
				WebBrowserWindowSetTopEventHandler h2 = this.WindowSetTopHandler;
				do
				{
					WindowSetTopHandler = h2;
					WebBrowserWindowSetTopEventHandler h3 
                        = (WebBrowserWindowSetTopEventHandler)System.Delegate.Combine(WindowSetTopHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetTopEventHandler>(ref this.WindowSetTopHandler, h3, WindowSetTopHandler);
				}
				while (h2 != WindowSetTopHandler);
			}
			// Lock-free remove for top-position handlers.
			remove
			{
				WebBrowserWindowSetTopEventHandler WindowSetTopHandler;
				WebBrowserWindowSetTopEventHandler h2 = this.WindowSetTopHandler;
				do
				{
					WindowSetTopHandler = h2;
					WebBrowserWindowSetTopEventHandler h3 
                        = (WebBrowserWindowSetTopEventHandler)System.Delegate.Remove(WindowSetTopHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetTopEventHandler>(ref this.WindowSetTopHandler, h3, WindowSetTopHandler);
				}
				while (h2 != WindowSetTopHandler);
			}
		}

		/// <summary>
		/// 웹브라우저의 left 가 변할때 (창의 위치가 변할때는 웹브라우저의 top 은 변하지 않는다)
		/// </summary>
		public event  WebBrowserWindowSetLeftEventHandler WindowSetLeft
		{
			// Lock-free add for left-position handlers.
			add
			{
				WebBrowserWindowSetLeftEventHandler WindowSetLeftHandler;
				WebBrowserWindowSetLeftEventHandler h2 = this.WindowSetLeftHandler;
				do
				{
					WindowSetLeftHandler = h2;
					WebBrowserWindowSetLeftEventHandler h3 
                        = (WebBrowserWindowSetLeftEventHandler)System.Delegate.Combine(WindowSetLeftHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetLeftEventHandler>(ref this.WindowSetLeftHandler, h3, WindowSetLeftHandler);
				}
				while (h2 != WindowSetLeftHandler);
			}
			// Lock-free remove for left-position handlers.
			remove
			{
				WebBrowserWindowSetLeftEventHandler WindowSetLeftHandler;
				WebBrowserWindowSetLeftEventHandler h2 = this.WindowSetLeftHandler;
				do
				{
					WindowSetLeftHandler = h2;
					WebBrowserWindowSetLeftEventHandler h3 
                        = (WebBrowserWindowSetLeftEventHandler)System.Delegate.Remove(WindowSetLeftHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserWindowSetLeftEventHandler>(ref this.WindowSetLeftHandler, h3, WindowSetLeftHandler);
				}
				while (h2 != WindowSetLeftHandler);
			}
		}
		
		/// <summary>
		/// 웹 페이지 타이틀이 변경될때 발생
		/// </summary>
		public event WebBrowserTitleChangeEventHandler TitleChange
		{
			// Lock-free add for title change handlers.
			add
			{
				WebBrowserTitleChangeEventHandler TitleChangeHandler;
				WebBrowserTitleChangeEventHandler h2 = this.TitleChangeHandler;
				do
				{
					TitleChangeHandler = h2;
					WebBrowserTitleChangeEventHandler h3 
                        = (WebBrowserTitleChangeEventHandler)System.Delegate.Combine(TitleChangeHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserTitleChangeEventHandler>(ref this.TitleChangeHandler, h3, TitleChangeHandler);
				}
				while (h2 != TitleChangeHandler);
			}
			// Lock-free remove for title change handlers.
			remove
			{
				WebBrowserTitleChangeEventHandler TitleChangeHandler;
				WebBrowserTitleChangeEventHandler h2 = this.TitleChangeHandler;
				do
				{
					TitleChangeHandler = h2;
					WebBrowserTitleChangeEventHandler h3 
                        = (WebBrowserTitleChangeEventHandler)System.Delegate.Remove(TitleChangeHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserTitleChangeEventHandler>(ref this.TitleChangeHandler, h3, TitleChangeHandler);
				}
				while (h2 != TitleChangeHandler);
			}
		}

		/// <summary>
		/// Command Tabbed navigation 관련 CommandState가 변할때 발생
		/// </summary>
		public event WebBrowserCommandStateChangeEventHandler CommandStateChange
		{
			// Lock-free add for command state handlers.
			add
			{
				WebBrowserCommandStateChangeEventHandler CommandStateChangeHandler;
				WebBrowserCommandStateChangeEventHandler h2 = this.CommandStateChangeHandler;
				do
				{
					CommandStateChangeHandler = h2;
					WebBrowserCommandStateChangeEventHandler h3 
                        = (WebBrowserCommandStateChangeEventHandler)
                        System.Delegate.Combine(CommandStateChangeHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserCommandStateChangeEventHandler>
                        (ref this.CommandStateChangeHandler, h3, CommandStateChangeHandler);
				}
				while (h2 != CommandStateChangeHandler);
			}
			// Lock-free remove for command state handlers.
			remove
			{
				WebBrowserCommandStateChangeEventHandler CommandStateChangeHandler;
				WebBrowserCommandStateChangeEventHandler h2 = this.CommandStateChangeHandler;
				do
				{
					CommandStateChangeHandler = h2;
					WebBrowserCommandStateChangeEventHandler h3 
                        = (WebBrowserCommandStateChangeEventHandler)System.Delegate.Remove
                        (CommandStateChangeHandler, value);
					h2 = System.Threading.Interlocked.CompareExchange
                        <WebBrowserCommandStateChangeEventHandler>
                        (ref this.CommandStateChangeHandler, h3, CommandStateChangeHandler);
				}
				while (h2 != CommandStateChangeHandler);
			}
		}
        #endregion
        #region Event 내부코드
		/// <summary>
		/// OnNewWindow2 Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저에 새창이 오픈될때 Argument</param>
		protected virtual void OnNewWindow2(WebBrowserNewWindow2EventArgs e)
		{
			// With no handler attached, nothing runs, and the helper copies back the values the
			// args object was built with. Otherwise every handler receives the same args object,
			// so a change made by one handler is visible to those after it and to the helper.
			if ((this.NewWindow2Handler != null))
			{
				this.NewWindow2Handler(this, e);
			}
		}

		/// <summary>
		/// OnNewWindow3 Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저에 새창이 오픈될때 Argument</param>
		protected virtual void OnNewWindow3(WebBrowserNewWindow3EventArgs e)
		{
			// The helper reads ppDisp and Cancel from the args after this call returns, so a
			// handler can replace the new window's object or cancel the new window.
			if ((this.NewWindow3Handler != null))
			{
				this.NewWindow3Handler(this, e);
			}
		}

		/// <summary>
		/// OnNavigateError Method를 호출한다.
		/// </summary>
		/// <param name="e">웹페이지 로딩에러가 발생</param>
		protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
		{
			// Raised by the helper only after the URL, frame and status code have been converted,
			// so handlers see plain strings and an int.
			if ((this.NavigateErrorHandler != null))
			{
				this.NavigateErrorHandler(this, e);
			}
		}

		/// <summary>
		/// OnWindowClosing Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저 창이 닫히는 순간 발생</param>
		protected virtual void OnWindowClosing(WebBrowserWindowClosingEventArgs e)
		{
			// Reached from two paths: the native WindowClosing event, and WndProc's child-destroy
			// notice, which always passes false for the child-window flag.
			if ((this.WindowClosingHandler != null))
			{
				this.WindowClosingHandler(this, e);
			}
		}

		/// <summary>
		/// OnWindowSetHeight Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저의 height 가 변할때  (창의 크기가 변할때는 웹브라우저의 높이는 변하지 않는다)</param>
		protected virtual void OnWindowSetHeight(WebBrowserWindowSetHeightEventArgs e)
		{
			// Notification only; the helper returns nothing from the args to the native browser.
			if ((this.WindowSetHeightHandler != null))
			{
				this.WindowSetHeightHandler(this, e);
			}
		}

		/// <summary>
		/// OnWindowSetWidth Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저의 width 가 변할때 (Width 가 변하거나 웹페이지를 변경(Navigate 호출)할때)</param>
		protected virtual void OnWindowSetWidth(WebBrowserWindowSetWidthEventArgs e)
		{
			// Notification only; the width reported by the native browser is passed through
			// unchanged.
			if ((this.WindowSetWidthHandler != null))
			{
				this.WindowSetWidthHandler(this, e);
			}
		}

		/// <summary>
		/// OnCommandStateChange Method를 호출한다.
		/// </summary>
		/// <param name="e">Command Tabbed navigation 관련 CommandState가 변할때</param>
		protected virtual void OnCommandStateChange(WebBrowserCommandStateChangeEventArgs e)
		{
			// Carries the command id and its enabled flag from the native browser to handlers.
			if ((this.CommandStateChangeHandler != null))
			{
				this.CommandStateChangeHandler(this, e);
			}
		}

		/// <summary>
		/// OnWindowSetLeft Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저의 left 가 변할때 (창의 위치가 변할때는 웹브라우저의 top 은 변하지 않는다)</param>
		protected virtual void OnWindowSetLeft(WebBrowserWindowSetLeftEventArgs e)
		{
			// Notification only; handlers receive the left position the native browser asked for.
			if ((this.WindowSetLeftHandler != null))
			{
                this.WindowSetLeftHandler(this, e);
			}
		}

		/// <summary>
		/// OnWindowSetTop Method를 호출한다.
		/// </summary>
		/// <param name="e">웹브라우저의 top 이 변할때 (창의 위치가 변할때는 웹브라우저의 top 은 변하지 않는다) </param>
		protected virtual void OnWindowSetTop(WebBrowserWindowSetTopEventArgs e)
		{
			// Notification only; handlers receive the top position the native browser asked for.
			if ((this.WindowSetTopHandler != null))
			{
                this.WindowSetTopHandler(this, e);
			}
		}

		/// <summary>
		/// OnTitleChange Method를 호출한다.
		/// </summary>
		/// <param name="e">웹 페이지 타이틀이 변경될때</param>
		protected virtual void OnTitleChange(WebBrowserTitleChangeEventArgs e)
		{
			// Handlers receive the new title text as the native browser reported it.
			if ((this.TitleChangeHandler != null))
			{
                this.TitleChangeHandler(this, e);
			}
		}
        #endregion
        #endregion

        #region WebBrowser 이벤트 정의
        /// <summary>
		/// Create the sink to listen to events from the native Web Browser.
		/// </summary>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
		protected override void CreateSink()
		{
			// Always call the base.
			base.CreateSink();

			// Create a helper object that will handle our native events.
			this.helper = new WebBrowser2EventHelper(this);
			// Subscribes the helper to the DWebBrowserEvents2 interface of the native instance.
			// This must run after base.CreateSink, because it needs ActiveXInstance. The cookie is
			// kept so DetachSink can end exactly this subscription.
			this.cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, this.helper, typeof(DWebBrowserEvents2));
		}

		/// <summary>
		/// Detach the sink from the ActiveX.
		/// </summary>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
		protected override void DetachSink()
		{
			// Disconnects only when a connection was made. Setting the cookie to null afterwards
			// makes a second DetachSink call do nothing here, before the base detaches its own
			// sink.
			if (this.cookie != null)
			{
				this.cookie.Disconnect();
				this.cookie = null;
			}

			// Always call base.
			base.DetachSink();
		}
        #endregion

        #region WebBrowser 이벤트 정의

        /// <summary>
        /// An event raiser helper class.
        /// </summary>
        /// <remarks>
        /// This class implements the native interface from the ActiveX control
        /// for the events.  It will route the events to the parent control.
        /// This also isolates the actual native interface from the public
        /// interface.
        /// </remarks>
        private class WebBrowser2EventHelper: System.Runtime.InteropServices.StandardOleMarshalObject, DWebBrowserEvents2
        {
            /// <summary>
            /// The control whose protected On* methods receive every event this helper gets from
            /// the native browser.
            /// </summary>
            private UWebBrowser parent;

            public WebBrowser2EventHelper(UWebBrowser parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// Runs when the native browser is about to open a new window. The ref parameters carry
            /// the handler's answer back: a different browser object in ppDisp, or cancel set to
            /// true to stop the window.
            /// </summary>
            public void NewWindow2(ref object ppDisp, ref bool cancel)
            {
                WebBrowserNewWindow2EventArgs e = new WebBrowserNewWindow2EventArgs(ppDisp);
                this.parent.OnNewWindow2(e);
                ppDisp = e.ppDisp; 
                cancel = e.Cancel;
            }

            /// <summary>
            /// Same flow as NewWindow2, with the extra flags and URLs passed to handlers. Only
            /// ppDisp and Cancel are ref parameters, so those two are the values that reach the
            /// native caller.
            /// </summary>
            public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                WebBrowserNewWindow3EventArgs e
                    = new WebBrowserNewWindow3EventArgs(ppDisp, dwFlags, bstrUrlContext, bstrUrl);
                this.parent.OnNewWindow3(e);
                ppDisp = e.ppDisp; 
                Cancel = e.Cancel; 
                dwFlags = e.dwFlags; 
                bstrUrlContext = e.bstrUrlContext;
                bstrUrl = e.bstrUrl;
            }

            /// <summary>
            /// URL and frame are converted with ToString, and statusCode with Convert.ToInt32. A
            /// null URL or frame throws before the event is raised. A status code that cannot be
            /// converted to an int also throws.
            /// </summary>
            public void NavigateError(object pDisp, ref object URL, ref object frame, ref object statusCode, ref bool cancel)
            {
                this.parent.OnNavigateError(
                    new WebBrowserNavigateErrorEventArgs(URL.ToString(), frame.ToString(), Convert.ToInt32(statusCode), cancel)
                    );
            }

            /// <summary>
            /// The explicit dispatch id binds this method to the native event it handles when the
            /// browser calls the sink by id.
            /// </summary>
            [System.Runtime.InteropServices.DispId(263)]
            public void WindowClosing(bool IsChildWindow, ref bool cancel)
            {
                // The closing args carry the child-window flag from the native call, and handlers
                // can set Cancel on them.
                WebBrowserWindowClosingEventArgs e
                    = new WebBrowserWindowClosingEventArgs(IsChildWindow);
                this.parent.OnWindowClosing(e);
                // Writing Cancel back into the ref parameter is how a handler keeps the native
                // window from closing.
                cancel = e.Cancel; 
            }

            /// <summary>
            /// Forwards the width requested by the page or browser. Nothing is returned to the
            /// native caller.
            /// </summary>
            public void WindowSetWidth(int Width)
            {
                WebBrowserWindowSetWidthEventArgs e = new WebBrowserWindowSetWidthEventArgs(Width);
                this.parent.OnWindowSetWidth(e);
            }

            /// <summary>
            /// Forwards the requested height. Nothing is returned to the native caller.
            /// </summary>
            public void WindowSetHeight(int Height)
            {
                WebBrowserWindowSetHeightEventArgs e = new WebBrowserWindowSetHeightEventArgs(Height);
                this.parent.OnWindowSetHeight(e);
            }
            /// <summary>
            /// Command is the native command id and Enable its new state. Both are forwarded
            /// unchanged.
            /// </summary>
            public void CommandStateChange(int Command, bool Enable)
            {
                WebBrowserCommandStateChangeEventArgs e
                    = new WebBrowserCommandStateChangeEventArgs(Command, Enable);
                this.parent.OnCommandStateChange(e);
            }

            /// <summary>
            /// Forwards the requested left position.
            /// </summary>
            public void WindowSetLeft(int Left)
            {
                WebBrowserWindowSetLeftEventArgs e = new WebBrowserWindowSetLeftEventArgs(Left);
                this.parent.OnWindowSetLeft(e);
            }

            /// <summary>
            /// Forwards the requested top position.
            /// </summary>
            public void WindowSetTop(int Top)
            {

                WebBrowserWindowSetTopEventArgs e = new WebBrowserWindowSetTopEventArgs(Top);
                this.parent.OnWindowSetTop(e);
            }

            /// <summary>
            /// Forwards the new title text.
            /// </summary>
            public void TitleChange(string Text)
            {
                WebBrowserTitleChangeEventArgs e = new WebBrowserTitleChangeEventArgs(Text);
                this.parent.OnTitleChange(e);
            }
        }
        #endregion

        #region ActiveX Properties & Methods

		/// <summary>
		/// Late-bound read of the native browser's Application property through reflection. It
		/// throws InvalidActiveXStateException when no native instance exists yet or any longer.
		/// </summary>
		[System.ComponentModel.Category("ERP-U")]
		[DispId(200)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public object Application
		{
			get
			{
				if (ActiveXInstance == null)
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Application", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				return (object)this.ActiveXInstance.GetType().InvokeMember("Application", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, this.ActiveXInstance, null);
			}
		}

		/// <summary>
		/// Late-bound get and set of the native RegisterAsBrowser property. Both directions throw
		/// InvalidActiveXStateException while ActiveXInstance is null.
		/// </summary>
		[DefaultValue(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[DispId(552)]
		[System.ComponentModel.Category("ERP-U")]
		public bool RegisterAsBrowser
		{
			get
			{
				if (ActiveXInstance == null)
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegisterAsBrowser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				object returnObject = this.ActiveXInstance.GetType().InvokeMember( "RegisterAsBrowser", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, this.ActiveXInstance, null);
				// Any result that is not a bool, including null, is reported as false. For
				// example, a returned boxed true gives true, and a null result gives false.
				if ((returnObject != null) && (returnObject is bool))
					return (bool)returnObject;
				return false;
			}
			set
			{
				if (ActiveXInstance == null)
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegisterAsBrowser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				// The value is boxed into a one-element argument array for the reflection call.
				this.ActiveXInstance.GetType().InvokeMember( "RegisterAsBrowser", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, this.ActiveXInstance, new object[] {value});
			}
		}

		/// <summary>
		/// URL 경로를 통한 웹브라우저 접속
		/// </summary>
		/// <param name="uRL">URL 경로</param>
		public void Navigate2(ref object uRL)
        {
            // Fails fast with the standard ActiveX state exception rather than calling into a
            // missing instance.
            if (ActiveXInstance == null)
                throw new AxHost.InvalidActiveXStateException("Navigate2", AxHost.ActiveXInvokeKind.MethodInvoke);
			// Builds the five native Navigate2 arguments in order: URL, flags, and three optional
			// values.
			object[] req = new object[5];
			req[0]= uRL;
			// The flag value 4 equals navNoReadFromCache in BrowserNavConstants below.
			req[1]= 4;
			// Missing.Value leaves the remaining three optional arguments unset, so the native
			// side uses its own defaults for them.
			req[2]= System.Reflection.Missing.Value;
			req[3]= System.Reflection.Missing.Value;
            req[4]= System.Reflection.Missing.Value;
			this.ActiveXInstance.GetType().InvokeMember("Navigate2", System.Reflection.BindingFlags.InvokeMethod |
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, this.ActiveXInstance, req);
		}

		/// <summary>
		/// Content-type이 text/plain 인경우 WebControl를 통해 페이지 뿌릴 수 없으므로
		/// 다운로드 받을 수 있게 끔 하기 위해 Override 함.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// These locals are shared by the two message cases in the switch below.
			int eventCode;
			int eventFlag;
			WebBrowserWindowClosingEventArgs webBrowserWindowClosingEventArgs;
			object uRL;
			
			// WM_PARENTNOTIFY is the standard message a window receives when a child window is
			// created or destroyed.
			const int WM_PARENTNOTIFY = 0x0210;
			switch (m.Msg)
			{ 
				case WM_PARENTNOTIFY :   //  자식 창이 생성되거나 소멸될 때 통지
					// The low word of wParam holds the child event, and the high word can carry a
					// child id. Masking with 0xffff keeps the event. For example, wParam
					// 0x00010002 gives 2.
					eventCode = m.WParam.ToInt32();
					eventFlag = eventCode & 0xffff;
					// Event 2 is WM_DESTROY. A destroyed child window is reported to handlers as
					// WindowClosing with the child-window flag false.
					if( eventFlag == 2 )
					{
						webBrowserWindowClosingEventArgs = new WebBrowserWindowClosingEventArgs(false);
						this.OnWindowClosing(webBrowserWindowClosingEventArgs);
					}

					break;

				// WM_SENDLINK is a custom message. Its lParam is read as a pointer to a
				// null-terminated Unicode string holding the URL to open.
				case WM_SENDLINK :
					// An exception thrown while reading the string or queuing the call is
					// swallowed here, so the message still reaches base.WndProc.
					try 
					{
						uRL = System.Runtime.InteropServices.Marshal.PtrToStringUni(m.LParam);
						// Navigate2 runs through BeginInvoke, so WndProc returns without waiting
						// for the navigation call.
						UWebBrowser.NavigateDelegate navigateDelegate = new NavigateDelegate(this.Navigate2);
						this.BeginInvoke(navigateDelegate, new object[] { uRL });
					}
					catch{}
					break;
			}

			// Every message, including the two handled above, still goes to the base window
			// procedure, so the custom handling adds to the default behaviour rather than
			// replacing it.
			base.WndProc (ref m); //상속받은 class 부모의 wndproc 코드를 수행
		}

        #endregion

		/// <summary>
		/// Navigate2 호출 시 사용하는 플래그
		/// </summary>
		private enum BrowserNavConstants : int
		{
			/// <summary>
			/// Each value is a distinct power of two, so flags can be combined with bitwise OR. For
			/// example, navNoReadFromCache | navNoWriteToCache gives 0xC.
			/// </summary>
			navOpenInNewWindow = 0x1,
			navNoHistory = 0x2,
			navNoReadFromCache = 0x4,
			navNoWriteToCache = 0x8,
			navAllowAutosearch = 0x10,
			navBrowserBar = 0x20,
			navHyperlink = 0x40,
			navEnforceRestricted = 0x80,
			navNewWindowsManaged = 0x100,
			navUntrustedForDownload = 0x200,
			navTrustedForActiveX = 0x400,
			navOpenInNewTab = 0x800,
			navOpenInBackgroundTab = 0x1000,
			navKeepWordWheelText = 0x2000
		}
    }
}
