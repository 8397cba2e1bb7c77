/*
 * Wraps a Windows Forms timer and re-raises its Tick with this wrapper as sender. In OneShot mode
 * the inner timer stops before handlers run, so it fires once until Start is called again.
 */
using System;

namespace Melralia.BravoVex.Erpu.License
{
	/// <summary>
	/// 사용권 세션 타이머 (Period 밀리초마다 Tick; OneShot 은 한 번)
	/// </summary>
	public class Timer : IDisposable
	{
		private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

		public event EventHandler Tick;

		public Timer()
		{
			_timer.Tick += delegate(object sender, EventArgs e)
			{
				// Stopping before raising Tick lets a handler call Start to re-arm a one-shot
				// timer without that call being undone.
				if (Mode == TimerMode.OneShot) _timer.Stop();
				if (Tick != null) Tick(this, e);
			};
		}

		public TimerMode Mode { get; set; }
		public int Resolution { get; set; }

		public int Period
		{
			get { return _timer.Interval; }
			set { _timer.Interval = value; }
		}

		public void Start()
		{
			_timer.Start();
		}

		public void Stop()
		{
			_timer.Stop();
		}

		public void Dispose()
		{
			_timer.Dispose();
		}
	}
}
