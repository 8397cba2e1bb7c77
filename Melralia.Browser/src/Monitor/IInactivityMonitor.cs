using System;
using System.Timers;

namespace Melralia.Browser.Monitor
{
    /// <summary>
    /// 입력이 없는 시간을 재는 감시자
    /// </summary>
    public interface IInactivityMonitor
    {
        /// <summary>입력이 없을 때 Elapsed 까지의 시간 (밀리초)</summary>
        double Interval { set; }
        bool Enabled { get; set; }
        event ElapsedEventHandler Elapsed;
        /// <summary>Elapsed 뒤 다시 입력이 있을 때</summary>
        event EventHandler Reactivated;
        void Reset();
    }
}
