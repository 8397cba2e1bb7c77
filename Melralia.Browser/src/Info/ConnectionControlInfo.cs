using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Browser.Resources;

namespace Melralia.Browser.Info
{
	/// <summary>
	/// 사용자 접속 통제 (등록 사용자, 임시 암호, IP, 사용 시간대). LoginSecurityInfo.UseUserControl 이 켜진 경우에만 불린다.
	/// 통제 정보는 UP_MA_USER_CONTROL_SELECT 로 읽는다: 사용자의 통제 행 (없으면 통제 대상이 아니므로 접속 불가),
	/// 접속 가능한 IP (없으면 모두), 요일별 사용 시간 (서버 시각 기준, 끝나면 세션이 끝난다).
	/// </summary>
	internal static class ConnectionControlInfo
	{
		private static readonly List<string> _ipList = new List<string>();
		private static DataTable _times;
		private static DateTime _serverTime;
		private static TimeSpan _serverOffset;	// 서버 시각 - 이 PC 시각
		private static DateTime _endTime;		// 오늘 사용 시간의 끝 (서버 시각)

		public static bool RegisterUser { get; private set; }
		public static bool CertificationUser { get; private set; }
		public static bool ExceptionTimeControl { get; private set; }
		public static int RemainMinutes { get; private set; }

		public static void Init()
		{
			RegisterUser = true;
			CertificationUser = true;
			ExceptionTimeControl = true;
			RemainMinutes = int.MaxValue;
			_ipList.Clear();
			_times = null;
		}

		public static void InitConnectionControlInfo(string company, string user, DateTime serverTime, ref string message)
		{
			Init();
			DataSet ds = DataHelperManager.GetDataSet("UP_MA_USER_CONTROL_SELECT", new object[] { company, user });
			if (ds.Tables[0].Rows.Count == 0)
			{
				message = string.Format(StringResource.GetString("사용자 접속 정책을 사용 중 입니다. {0} 는 사용자 정책에 포함되어 있지 않습니다."), user);
				return;
			}

			DataRow row = ds.Tables[0].Rows[0];
			RegisterUser = row["YN_REGISTER"].ToString() == "Y";
			CertificationUser = row["YN_CERT"].ToString() == "Y";
			ExceptionTimeControl = row["YN_TIMECONTROL"].ToString() != "Y";
			foreach (DataRow ip in ds.Tables[1].Rows)
				_ipList.Add(ip["NO_IP"].ToString().Trim());
			_times = ds.Tables[2];
			_serverTime = serverTime;
			_serverOffset = serverTime - DateTime.Now;
		}

		/// <summary>
		/// 업무 서버에 접속하는 이 PC 의 주소 (서버가 보는 주소) 가 접속 가능한 IP 이면 true.
		/// </summary>
		public static bool ValidateIP()
		{
			if (_ipList.Count == 0) return true;

			Uri server = new Uri(WServer.BusinessURL);
			using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
			{
				socket.Connect(server.Host, server.Port);
				return _ipList.Contains(((IPEndPoint)socket.LocalEndPoint).Address.ToString());
			}
		}

		/// <summary>
		/// 서버 시각이 오늘 요일의 사용 시간 안이면 true (남은 분을 RemainMinutes 에 둔다).
		/// </summary>
		public static bool ValidateDateTime(ref string message)
		{
			if (ExceptionTimeControl) return true;

			if (_times.Rows.Count == 0)
			{
				message = StringResource.GetString("시간통제를 받고 있지만 근무시간이 입력되어 있지 않습니다.\n시스템 관리자에게 문의해 주세요.");
				return false;
			}

			foreach (DataRow row in _times.Rows)
			{
				if (Convert.ToInt32(row["NO_DAY"]) != (int)_serverTime.DayOfWeek) continue;

				TimeSpan from = (TimeSpan)row["TM_FROM"];
				TimeSpan to = (TimeSpan)row["TM_TO"];
				if (from > to)
				{
					message = StringResource.GetString("통제 시작시간이 종료시간보다 큽니다. 시스템 관리자에게 문의해 주세요.");
					return false;
				}
				if (_serverTime.TimeOfDay < from || _serverTime.TimeOfDay >= to)
				{
					message = StringResource.GetString("로그인 허용시간 아닙니다. 시스템 관리자에게 문의해 주세요.");
					return false;
				}

				_endTime = _serverTime.Date + to;
				RemainMinutes = (int)Math.Ceiling((_endTime - _serverTime).TotalMinutes);
				return true;
			}

			message = StringResource.GetString("금일은 시간통제를 받고 있습니다. 허용시간이 아닙니다.");
			return false;
		}

		/// <summary>
		/// 사용 시간이 남았으면 true. remainMinutes 는 남은 분 (MainForm 의 타이머가 1분마다 부른다).
		/// </summary>
		public static bool CheckControlTime(ref int remainMinutes)
		{
			if (ExceptionTimeControl) return true;

			RemainMinutes = (int)Math.Ceiling((_endTime - (DateTime.Now + _serverOffset)).TotalMinutes);
			remainMinutes = RemainMinutes;
			return RemainMinutes > 0;
		}
	}
}
