/*
 * Event data that lets a handler stop a print by setting Cancel to true; Cancel starts false.
 */
using System;

namespace Melralia.Browser.ScreenPrint
{
    internal class PrintEventArgs : EventArgs
    {
        private bool _Cancel = false;

        public PrintEventArgs()
        {
        }

        /// <summary>
        ///서식지를 출력할지의 여부를 결정한다.
        ///true일 경우 출력을 취소한다.
        /// </summary>
        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }

    }
}
