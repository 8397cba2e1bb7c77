/*
 * Cancelable event data for a closing browser window, telling whether it is a child window.
 */
using System;
using System.ComponentModel;

namespace Melralia.Browser.Controls
{
    public class WebBrowserWindowClosingEventArgs : CancelEventArgs
    {
        public bool IsChildWindow { get; private set; }

        public WebBrowserWindowClosingEventArgs(bool isChildWindow)
        {
            this.IsChildWindow = isChildWindow;
        }
    }
}
