/*
 * Raises an inactivity event when no keyboard or mouse message reaches this application's message
 * loop within Interval. A one-shot timer fires Elapsed once. A message filter, registered in the
 * constructor, sees each input message, raises Reactivated if the timeout had already passed, and
 * restarts the timer through Reset. Reset restarts nothing until Enabled is set to true.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace Melralia.Browser.Monitor
{
    /// <summary>
    /// 이 프로그램 안의 키보드/마우스 입력으로 시간을 다시 재는 감시자
    /// </summary>
    internal class ApplicationMonitor : IInactivityMonitor, IMessageFilter
    {
        private readonly System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// True from the timeout until the next Reset, and it decides whether input raises
        /// Reactivated.
        /// </summary>
        private bool _elapsed;
        private bool _enabled;

        public event ElapsedEventHandler Elapsed;
        public event EventHandler Reactivated;

        public ApplicationMonitor()
        {
            _timer.AutoReset = false;
            _timer.Elapsed += delegate(object sender, ElapsedEventArgs e)
            {
                // Set before the handlers run, on the timer's thread-pool thread, so input that
                // arrives later sees it.
                _elapsed = true;
                if (Elapsed != null) Elapsed(this, e);
            };
            Application.AddMessageFilter(this);
        }

        public double Interval
        {
            set { _timer.Interval = value; }
        }

        /// <summary>켜져 있는 동안 (Elapsed 뒤에도) true: 한 번 재는 타이머는 Elapsed 때 스스로 멈춘다.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; _timer.Enabled = value; }
        }

        public void Reset()
        {
            _elapsed = false;
            if (_enabled)
            {
                _timer.Stop();
                _timer.Start();
            }
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            // WM_KEYDOWN..WM_KEYUP (0x100-0x101), WM_MOUSEMOVE..WM_MBUTTONUP (0x200-0x209)
            if ((m.Msg >= 0x100 && m.Msg <= 0x101) || (m.Msg >= 0x200 && m.Msg <= 0x209))
            {
                if (_elapsed && Reactivated != null) Reactivated(this, EventArgs.Empty);
                Reset();
            }
            // Returning false lets every message go on to its control as usual.
            return false;
        }
    }
}
