/*
 * Carries a title text string that only the constructor sets.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserTitleChangeEventArgs : EventArgs
    {
        public string text { get; private set; }

        public WebBrowserTitleChangeEventArgs(string text)
        {
            this.text = text;
        }
    }
}
