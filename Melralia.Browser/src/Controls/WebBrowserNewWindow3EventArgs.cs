/*
 * Cancelable event data for a new browser window. It holds the ppDisp object, the dwFlags value
 * and two URL strings, all passed to the constructor and writable afterwards.
 */
using System;
using System.ComponentModel;

namespace Melralia.Browser.Controls
{
    public class WebBrowserNewWindow3EventArgs : CancelEventArgs
    {
        public object ppDisp { get; set; }
        public uint dwFlags { get; set; }
        public string bstrUrlContext { get; set; }
        public string bstrUrl { get; set; }

        public WebBrowserNewWindow3EventArgs(object ppDisp, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
            this.ppDisp = ppDisp;
            this.dwFlags = dwFlags;
            this.bstrUrlContext = bstrUrlContext;
            this.bstrUrl = bstrUrl;
        }
    }
}
