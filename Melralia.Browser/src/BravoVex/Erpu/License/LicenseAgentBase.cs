/*
 * Base for license agents. It keeps the company, group, user and session key given at
 * construction, and it offers helpers for the MAC address, the IPv4 address and counting the
 * sessions that use a module. Subclasses supply session registration, license checks, expiry
 * updates and the table queries. UseCheckOtherLoginTM changes only through
 * SetUseCheckOtherLoginTM.
 */
using System;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.License
{
	/// <summary>
	/// 사용권 에이전트의 바탕: 로그인 세션 등록, 사용권 확인, 다른 곳 로그인 감시
	/// </summary>
	public abstract class LicenseAgentBase
	{
		protected LicenseAgentBase(string company, string group, string user, string sessionKey)
		{
			Company = company;
			Group = group;
			User = user;
			SessionKey = sessionKey;
		}

		protected string Company { get; private set; }
		protected string Group { get; private set; }
		protected string User { get; private set; }
		protected string SessionKey { get; private set; }

		/// <summary>
		/// Read from Global.CurLanguage on every access, so a language change after construction
		/// applies to later calls.
		/// </summary>
		protected string Language
		{
			get { return Global.CurLanguage.ToString(); }
		}

		/// <summary>
		/// 다른 곳 로그인(동시 사용자)을 감시하는지
		/// </summary>
		public bool UseCheckOtherLoginTM { get; private set; }

		public void SetUseCheckOtherLoginTM(bool use)
		{
			UseCheckOtherLoginTM = use;
		}

		public string GetMacAddress()
		{
			// Returns the first interface that is up and not loopback, in the order the system
			// lists them, as hex digits without separators, for example "001A2B3C4D5E". A tunnel
			// or virtual adapter listed first also qualifies. If no interface qualifies, the
			// result is empty.
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
				if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					return nic.GetPhysicalAddress().ToString();
			return string.Empty;
		}

		public string GetIPAddress(string host)
		{
			// Resolves the host name, or parses it when it is already an address, and returns the
			// first IPv4 address. The result is empty when the host has only IPv6 addresses, and a
			// failed lookup throws SocketException.
			foreach (IPAddress address in Dns.GetHostAddresses(host))
				if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) return address.ToString();
			return string.Empty;
		}

		/// <summary>
		/// 표(SES_KY, MODULE_CD) 에서 그 모듈을 쓰는 세션 수
		/// </summary>
		public int GetUsingLicenseInfo(DataTable sessions, string module)
		{
			int count = 0;
			foreach (DataRow row in sessions.Rows)
				if (("," + row["MODULE_CD"] + ",").Contains("," + module + ",")) count++;
			return count;
		}

		public abstract void Login(ref LicenseErrorCode sCode, ref string bstrError, DateTime servertime);
		public abstract void Logout();
		protected abstract void CheckLicense(string company, string user, string sessionkey, DateTime servertime);
		protected abstract void CheckOtherLogin(ref bool bOtherLogin, ref LicenseErrorCode sCode, ref string bstrError);
		protected abstract void DeleteExpireDate(string lang);
		protected abstract DataTable GetAuthorityInfo(string co_cd, string emp_cd);
		protected abstract DataTable GetModule();
		protected abstract DataTable GetSession(string lang, string co_cd, string emp_cd);
		protected abstract DataTable GetSessionKey(string co_cd, string emp_cd);
		protected abstract DataTable GetUserInfo(string lang, string co_cd, string emp_cd);
		protected abstract DataTable GetUsingLicInfo(string sessionKey);
		protected abstract bool IsValidSessionKey(string company, string user, string sessionKey);
		protected abstract void RegisterSession(string co_cd, string emp_cd, string session_key, decimal ste_cd, decimal tInterval, string comname, string macaddress, string realip, string virtualip, decimal loginType, string date);
		protected abstract void UnRegisterSession(string lang, string co_cd, string emp_cd, string sessionkey);
		protected abstract void UpdateExpireDate(string lang, string co_cd, string emp_cd, string sessionkey, decimal tInterval);
		protected abstract void UpdateLicInfo(string co_cd, string emp_cd, string module_cd_enc);
	}
}
