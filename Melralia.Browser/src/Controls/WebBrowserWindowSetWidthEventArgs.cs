/*
 * Carries one window width value that only the constructor sets.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserWindowSetWidthEventArgs : EventArgs
    {
        public int width { get; private set; }

        public WebBrowserWindowSetWidthEventArgs(int width)
        {
            this.width = width;
        }
    }
}
