/*
 * Carries a browser command number and whether that command is now enabled, both set once by the
 * constructor.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserCommandStateChangeEventArgs : EventArgs
    {
        public int Command { get; private set; }
        public bool Enable { get; private set; }

        public WebBrowserCommandStateChangeEventArgs(int command, bool enable)
        {
            this.Command = command;
            this.Enable = enable;
        }
    }
}
