/*
 * Carries a license-check failure raised during login. The code and message are fixed at
 * construction; host name, IP and login time stay settable so the raiser can fill them in
 * afterwards.
 */
using System;

namespace Melralia.BravoVex.Erpu.License
{
	public delegate void LicenseCheckErrorEventHandler(object sender, LicenseCheckErrorEventArgs e);

	/// <summary>
	/// 로그인 중 사용권 확인 오류
	/// </summary>
	public class LicenseCheckErrorEventArgs : EventArgs
	{
		public LicenseCheckErrorEventArgs(LicenseErrorCode errorCode, string message)
		{
			ErrorCode = errorCode;
			Message = message;
		}

		public LicenseErrorCode ErrorCode { get; private set; }
		public string Message { get; private set; }
		public string HostName { get; set; }
		public string IP { get; set; }
		public DateTime LoginTime { get; set; }
	}
}
