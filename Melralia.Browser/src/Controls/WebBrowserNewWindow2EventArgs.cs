/*
 * Cancelable event data for a new browser window, holding a settable ppDisp object.
 */
using System;
using System.ComponentModel;

namespace Melralia.Browser.Controls
{
    public class WebBrowserNewWindow2EventArgs : CancelEventArgs
    {
        public object ppDisp { get; set; }

        public WebBrowserNewWindow2EventArgs(object ppDisp)
        {
            this.ppDisp = ppDisp;
        }
    }
}
