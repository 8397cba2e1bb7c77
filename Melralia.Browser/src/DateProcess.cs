/*
 * Keeps a clock based on the server. SetDateTime stores a server time together with the local time
 * it was received, and every getter adds the local time elapsed since then to the stored server
 * time. Both fields are static and shared by the whole process. Before any SetDateTime call both
 * fields are default, so the sum equals the local clock.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Melralia.Browser
{
	// 날짜/시간 제어
	internal class DateProcess
	{
		private static DateTime _clientDateTime;
		private static DateTime _serverDateTime;

		// 서버 기준 날짜/시간 동기화
		public static void SetDateTime(string time)
		{
			// As a side effect, sets the calling thread's culture to ko-KR, which changes later
			// culture-sensitive formatting on that thread.
			CultureInfo newCulture = new CultureInfo("ko-KR");
			System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
			// Throws FormatException unless the string is exactly 14 digits: four for the year,
			// then two each for month, day, hour, minute and second.
			_serverDateTime = DateTime.ParseExact(time, "yyyyMMddHHmmss", CultureInfo.GetCultureInfo("ko-KR"));
            _clientDateTime = System.DateTime.Now;				
		}
        // 서버 기준 날짜/시간 동기화
        public static void SetDateTime( DateTime time )
        {
            CultureInfo newCulture = new CultureInfo( "ko-KR" );
            System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            _serverDateTime = time;
            _clientDateTime = System.DateTime.Now;				
        }

		public static DateTime GetDateTimeToday
		{
			get
			{
				// Example: if the server time was stored 90 seconds ago by the local clock, the
				// result is the stored server time plus 90 seconds.
				TimeSpan span1 = System.DateTime.Now - _clientDateTime;
				return _serverDateTime.Add(span1);
			}
		}

		public static DateTime GetDateTimeFirstMonth
		{
			get
			{
				// Adds the elapsed span to the stored server time, like the other getters, so the
				// month is the current one.
				TimeSpan span1 = System.DateTime.Now - _clientDateTime;
				DateTime today = _serverDateTime.Add(span1);
				return new DateTime(today.Year, today.Month, 1);
			}
		}

		public static string GetStringToday
		{
			get
			{
				TimeSpan span1 = System.DateTime.Now - _clientDateTime;
				DateTime today = _serverDateTime.Add(span1);
				return String.Format("{0:yyyyMMdd}", today);
			}
		}

		public static string GetStringYearMonth
		{
			get
			{
				TimeSpan span1 = System.DateTime.Now - _clientDateTime;
				DateTime today = _serverDateTime.Add(span1);
				return String.Format("{0:yyyyMM}", today);
			}
		}

		public static string GetStringFirstDayInMonth
		{
			get
			{
				TimeSpan span1 = System.DateTime.Now - _clientDateTime;
				DateTime today = _serverDateTime.Add(span1);
				// AddDays(1 - Day) steps back to day 1. On the 17th, for example, it adds -16
				// days.
				return String.Format("{0:yyyyMMdd}", today.AddDays(1 - today.Day));
			}
		}

		public static string GetStringDetailToday
		{
			get
			{
				TimeSpan span1 = System.DateTime.Now - _clientDateTime;
				DateTime today = _serverDateTime.Add(span1);
				return String.Format("{0:yyyyMMddHHmmss}", today);
			}
		}
	}
}
