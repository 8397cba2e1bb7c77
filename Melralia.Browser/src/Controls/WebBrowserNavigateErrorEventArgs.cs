/*
 * Carries the URL, frame name and status code of a failed navigation, together with a `Cancel`
 * flag. All four values start from the constructor arguments and stay writable afterwards. No
 * checks are made, so any int is accepted as a status code and the strings may be null.
 */
using System;

namespace Melralia.Browser.Controls
{
    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
        private string urlValue;
        private string frameValue;
        private int statusCodeValue;
        private bool cancelValue;

        public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
        {
            this.urlValue = url;
            this.frameValue = frame;
            this.statusCodeValue = statusCode;
            this.cancelValue = cancel;
        }

        /// <summary>
        /// Handlers can change this after construction; these arguments do nothing with the value
        /// themselves.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return this.cancelValue;
            }
            set
            {
                this.cancelValue = value;
            }
        }

        public string Frame
        {
            get
            {
                return this.frameValue;
            }
            set
            {
                this.frameValue = value;
            }
        }

        public int StatusCode
        {
            get
            {
                return this.statusCodeValue;
            }
            set
            {
                this.statusCodeValue = value;
            }
        }

        public string Url
        {
            get
            {
                return this.urlValue;
            }
            set
            {
                this.urlValue = value;
            }
        }
    }

}
