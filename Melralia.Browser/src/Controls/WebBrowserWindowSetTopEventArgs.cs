/*
 * Carries one window top-position value that only the constructor sets.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserWindowSetTopEventArgs : EventArgs
    {
        public int top { get; private set; }

        public WebBrowserWindowSetTopEventArgs(int top)
        {
            this.top = top;
        }
    }
}
