/*
 * Applies a proxy address, user name and password to the process-wide WinINet settings through
 * InternetSetOption. CreateProxy joins ip and port into "ip:port" and hands it to
 * RefreshIESettings. RefreshIESettings copies the strings and a proxy-info structure into
 * unmanaged memory, passes each to InternetSetOption and frees every buffer afterwards.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Melralia.Browser.Notice
{
	/// <summary>
	/// 인터넷 프록시를 설정해주는 class
	/// </summary>
	class InternetProxyInfo
	{
		[DllImport("wininet.dll", SetLastError = true)]
		private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

		[DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		private static extern bool InternetSetOption(int hInternet, int dwoption, object lpbuffer, int dwbufferlength);

		[DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, string lpBuffer, int dwBufferLength);

		private static void RefreshIESettings(string strProxy, string id, string password)
		{
			Struct_INTERNET_PROXY_INFO struct_IPI;
			// Filling in structure 
			struct_IPI.dwAccessType = 3;
			struct_IPI.proxy = Marshal.StringToHGlobalAnsi(strProxy);
			struct_IPI.proxyBypass = Marshal.StringToHGlobalAnsi("local");

			// 추가된 interest server를 위한 아이디, 비밀번호 추가.
			IntPtr intUserName = Marshal.StringToHGlobalAnsi(id);
			IntPtr intPassword = Marshal.StringToHGlobalAnsi(password);

			// Allocating memory 
			IntPtr intptrStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(struct_IPI));
			// Converting structure to IntPtr 
			Marshal.StructureToPtr(struct_IPI, intptrStruct, true);

			// The length is the string's byte count in the default ANSI encoding plus one for the
			// terminating null, matching StringToHGlobalAnsi. For example, "user" gives 5.
			bool iReturn = InternetSetOption(IntPtr.Zero, 43, intUserName, System.Text.Encoding.Default.GetByteCount(id) + 1);
			iReturn = InternetSetOption(IntPtr.Zero, 44, intPassword, System.Text.Encoding.Default.GetByteCount(password) + 1);

			bool bReturn = InternetSetOption(IntPtr.Zero, 38, intptrStruct, Marshal.SizeOf(struct_IPI));

			// Each buffer is freed with the allocator that created it: CoTaskMem for the structure
			// and HGlobal for the strings.
			Marshal.FreeCoTaskMem(intptrStruct);
			Marshal.FreeHGlobal(struct_IPI.proxy);
			Marshal.FreeHGlobal(struct_IPI.proxyBypass);
			Marshal.FreeHGlobal(intUserName);
			Marshal.FreeHGlobal(intPassword);
		}

		public static void CreateProxy(string ip, string port, string id, string password)
		{
			string proxyAdress = string.Format("{0}:{1}", ip, port);
			RefreshIESettings(proxyAdress, id, password); 
		}

		/// <summary>
		/// Sequential layout keeps the fields in their declared order, so the marshalled block
		/// matches the native structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct Struct_INTERNET_PROXY_INFO
		{
			public int dwAccessType;
			public IntPtr proxy;
			public IntPtr proxyBypass;
		};
	}
}
