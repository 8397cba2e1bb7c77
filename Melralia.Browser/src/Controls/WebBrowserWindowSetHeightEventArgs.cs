/*
 * Carries one window height value that only the constructor sets.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserWindowSetHeightEventArgs : EventArgs
    {
        public int height { get; private set; }

        public WebBrowserWindowSetHeightEventArgs(int height)
        {
            this.height = height;
        }
    }
}
