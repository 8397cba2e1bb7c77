/*
 * Carries one window left-position value that only the constructor sets.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserWindowSetLeftEventArgs : EventArgs
    {
        public int left { get; private set; }

        public WebBrowserWindowSetLeftEventArgs(int left)
        {
            this.left = left;
        }
    }
}
