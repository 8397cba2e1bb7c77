/*
 * Starts and ends processes for the browser and its helper programs. Most start methods build a
 * ProcessStartInfo with shell execution off, standard output and error redirected and no window,
 * then call Start; ProcessStart instead goes through the shell. The Check methods look up
 * processes by name on the local machine. CheckAutoUpgrade and CheckNeoBa kill every match, while
 * CheckNeoWeb finds other instances started from the same executable and flashes their windows.
 * Helper program paths are built from U.Folders.AppFolder.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Melralia.Browser.Updating
{
	/// <summary>
	/// Process를 실행 및 종료시키는 클래스입니다.
	/// </summary>
	internal class UProcess
	{
		/// <summary>
		/// Managed layout of the Win32 structure passed to ShellExecuteEx; the field order must
		/// stay as it is because the struct is marshaled in declaration order.
		/// </summary>
		private struct SHELLEXECUTEINFO
		{
			public int cbSize;
			public uint fMask;
			public IntPtr hwnd;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string lpVerb;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string lpFile;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string lpParameters;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string lpDirectory;
			public int nShow;
			public IntPtr hInstApp;
			public IntPtr lpIDList;
			public int lpClass;
			public int hkeyClass;
			public int dwHotKey;
			public IntPtr hIcon;
			public IntPtr hProcess;
		}

		private const int SW_SHOW       =  5;		//Activates the window & displays it at its current size & position. 
		private const int SW_HIDE       =  0;		//Hides the window and assigns focus to another window.
		private const int SW_SHOWNORMAL =  1; 
		private const uint SEE_MASK_INVOKEIDLIST   = 12;
		private const uint SEE_MASK_FLAG_DDEWAIT   = 0x00000100;
		private const uint SEE_MASK_FLAG_NO_UI	   = 0x00000400;  
		private const uint SEE_MASK_NOCLOSEPROCESS = 0x00000040;

		[DllImport("shell32.dll", EntryPoint = "ShellExecuteEx")]
		private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);


		#region Methods 

				/// <summary>
		/// 브라우저 재실행 Start.Language 파라미터로 실행함.
		/// </summary>
		public static void ReStartBrowser()
		{
			string fileName = @"NeoWeb";
			Process priview = new Process();
			// Relaunches NeoWeb with the single argument Start.Language; because UseShellExecute
			// is false, the name is resolved as an executable and not through file associations.
			ProcessStartInfo startPriviewInfo = new ProcessStartInfo(fileName, "Start.Language");
			// The settings below still apply because they change the same ProcessStartInfo object
			// that is assigned here.
			priview.StartInfo = startPriviewInfo;
			startPriviewInfo.UseShellExecute = false;
			startPriviewInfo.RedirectStandardError = true;
			startPriviewInfo.RedirectStandardOutput = true;
			startPriviewInfo.CreateNoWindow = true;
			priview.Start();
		}

		public static void ReStartLogOut() {
			string fileName = @"NeoWeb";
			Process priview = new Process();
			// Same launch as ReStartBrowser, but with no arguments.
			ProcessStartInfo startPriviewInfo = new ProcessStartInfo(fileName);
			priview.StartInfo = startPriviewInfo;
			startPriviewInfo.UseShellExecute = false;
			startPriviewInfo.RedirectStandardError = true;
			startPriviewInfo.RedirectStandardOutput = true;
			startPriviewInfo.CreateNoWindow = true;
			priview.Start();
		}

		/// <summary>
		/// 프로세스를 시작합니다. (관리자 권한 속성일 경우 실패)
		/// </summary>
		/// <param name="fileName">프로세스 파일명</param>
		/// <param name="arguments">파라메터</param>
		public static void StartProcess(string fileName, string arguments)
		{
			ProcessStartInfo startPriviewInfo = new ProcessStartInfo(fileName, arguments);
			// Redirecting output requires UseShellExecute to be false; otherwise Start throws.
			startPriviewInfo.UseShellExecute = false;
			startPriviewInfo.RedirectStandardError = true;
			startPriviewInfo.RedirectStandardOutput = true;
			startPriviewInfo.CreateNoWindow = true;

			Process priview = new Process();
			priview.StartInfo = startPriviewInfo;
			priview.Start();
		}

		/// <summary>
		/// UAC 인증 창을 띄우지 않고 프로세스를 시작합니다.
		/// </summary>
		/// <param name="fileName">프로세스 파일명</param>
		/// <param name="arguments">파라메터</param>
        private static void StartProcess2(string fileName, string arguments)
		{
            if (System.Environment.OSVersion.Version.Major >= 6)
                UProcess.StartProcessNonVista(fileName, arguments);                
            else
                UProcess.StartProcessNonVista(fileName, arguments);
		}

        private static void StartProcessVista(string fileName, string arguments)
        {
            var uExec = new SHELLEXECUTEINFO();
            uExec.cbSize = Marshal.SizeOf(uExec);
            // The runas verb asks the shell to start the file elevated; SEE_MASK_FLAG_NO_UI keeps
            // the shell from showing error dialogs, and DDEWAIT lets the call wait for any DDE
            // conversation to finish.
            uExec.lpVerb = "runas";
            uExec.fMask = SEE_MASK_FLAG_DDEWAIT | SEE_MASK_FLAG_NO_UI;
            uExec.lpFile = fileName;
            uExec.lpParameters = arguments;
            uExec.nShow = SW_SHOWNORMAL;
            ShellExecuteEx(ref uExec);  
        }

        private static void StartProcessNonVista(string fileName, string arguments)
        {
            var fProcess = new Process();
            var psInfo = new ProcessStartInfo(fileName, arguments);
            psInfo.UseShellExecute = false;
            psInfo.RedirectStandardError = true;
            psInfo.RedirectStandardOutput = true;
            psInfo.CreateNoWindow = true;
            fProcess.StartInfo = psInfo;
            fProcess.Start();
        }

		/// <summary>
		/// 브라우저 재실행
		/// </summary>
		/// <param name="fileName">실행파일명</param>
		internal static void ProcessStart(string fileName)
		{
			// Delegates with an empty argument string.
			UProcess.ProcessStart(fileName,string.Empty);
		}

		internal static void ProcessStart(string fileName,string arguments){
			
			ProcessStartInfo startArg = new ProcessStartInfo (fileName,arguments);
			// Shell execution lets fileName be a document or other path that opens in its
			// associated program; redirection must stay false in this mode or Start throws.
			startArg.UseShellExecute = true;
			startArg.RedirectStandardError = false;
			startArg.RedirectStandardOutput = false;
			startArg.CreateNoWindow = true;
			Process p = new Process ();
			p.StartInfo = startArg;
			p.Start();
		}

		public static void CheckAutoUpgrade()
		{
			try
			{
				// Kills every process named AutoUpgrade on this machine; an empty result does
				// nothing.
				Process[] process = Process.GetProcessesByName("AutoUpgrade", Environment.MachineName);
				if( process.Length > 0)
				{
					for(int i = 0; i < process.Length; i++)
					{
						Process upProcess = process[i];
						upProcess.Kill();
					}
				}
			}
			catch(InvalidOperationException io)
			{
				// An InvalidOperationException, for example from a process that exits before Kill,
				// is only logged so the caller continues; any other exception is logged and
				// rethrown.
				string message = "windows NT, XP, 2000에서 발생할 수 있는 오류입니다.\n"
					+ "브라우저 실행중 API에서 오류가 발생한 것으로\n"
					+ "브라우저 실행에는 영향을 미치지 않기 때문에 계속 진행되지만, \n"
					+ "업그레이드 실행시 에러가 발생하면 업그레이드 프로세스를 직접 종료시켜야 합니다.";
				Trace.WriteLine(message + io.ToString());
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.ToString());
				throw e;
			}
		}

		public static void StartAutoUpgrade(string[] args)
		{
			string path = Path.Combine( U.Folders.AppFolder, "AutoUpgrade");
			string arg = "NewAutoUpgradeStart";
			// Each argument is appended after a space without quoting; for args {"a", "b"} the
			// command line is NewAutoUpgradeStart a b.
			if(args != null && args.Length > 0)
			{
				for(int i = 0; i < args.Length; i++)
					arg = arg + " " + args[i];
			}

			Process priview = new Process();
			ProcessStartInfo startPriviewInfo = new ProcessStartInfo(path, arg);
			priview.StartInfo = startPriviewInfo;
			startPriviewInfo.UseShellExecute = false;
			startPriviewInfo.RedirectStandardError = true;
			startPriviewInfo.RedirectStandardOutput = true;
			startPriviewInfo.CreateNoWindow = true;
			priview.Start();		
		}

		private static int GetCurrentProcessID()
		{
			Process p = Process.GetCurrentProcess();
			return p.Id;
		}

		public static bool CheckNeoWeb()
		{
			try
			{
				// Reports whether another NeoWeb process is running from the same executable path
				// as this one.
				Process[] process = Process.GetProcessesByName("NeoWeb", Environment.MachineName);

				// 자신의 경로
				string csFileName = Process.GetCurrentProcess().MainModule.FileName;

				int count=0;

				var ps = Process.GetCurrentProcess();

				var plist = new System.Collections.Generic.List<Process>();

				foreach( Process pt in process)
				{
					Process p = (Process)pt;

					// 파일명이 일치하는지 확인
					
					string pFileName;
					// Reading MainModule can fail for processes this one cannot inspect; such a
					// process is logged and skipped rather than counted.
					try
					{
						pFileName = p.MainModule.FileName;
					}
					catch(Exception ex)
					{
						Trace.WriteLine(ex.ToString());
						continue;
					}

					if(csFileName == pFileName)
					{
						// 현재 프로세스와 일치하는지 확인
						if(ps.Id != p.Id)
						{
							// 프로세스와 파일명이 일치한 목록을 만듦
							plist.Add(p);
							count++;
						}
					}
				}

				if(count > 0)
				{
					// 프로세스가 존재하면 창을 깜빡여 알림
					foreach(var pp in plist)
					{
						Process p = (Process)pp;
						// Each duplicate is signalled through its main window handle before true
						// is returned.
						Melralia.Browser.Interop.NativeMethods.FlashWindow(p.MainWindowHandle, true);
					}
					return true;
				}
				return false;
			}
			catch(InvalidOperationException io)
			{
				// Both handlers log and return false, so a failed lookup reads as no other
				// instance running.
				string message = "windows NT, XP, 2000에서 발생할 수 있는 오류입니다.\n"
					+ "브라우저 실행중 API에서 오류가 발생한 것으로\n"
					+ "브라우저 실행에는 영향을 미치지 않기 때문에 계속 진행되지만, \n"
					+ "업그레이드 실행시 에러가 발생하면 업그레이드 프로세스를 직접 종료시켜야 합니다.";
				Trace.WriteLine(message + io.ToString());
				return false;
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.ToString());
				return false;
			}
		}
		/// <summary>
		/// NeoBa 버그리포팅 프로그램 중복실행 방지
		/// </summary>
		public static void CheckNeoBa()
		{
			try
			{
				// Kills every running NeoBa process; unlike CheckNeoWeb, it does not compare
				// executable paths.
				Process[] process = Process.GetProcessesByName("NeoBa", Environment.MachineName);
				if( process.Length > 0)
				{
					for(int i = 0; i < process.Length; i++)
						process[i].Kill();
				}
			}
			catch(InvalidOperationException io)
			{
				string message = "windows NT, XP, 2000에서 발생할 수 있는 오류입니다.\n"
					+ "브라우저 실행중 API에서 오류가 발생한 것으로\n"
					+ "브라우저 실행에는 영향을 미치지 않기 때문에 계속 진행되지만, \n"
					+ "업그레이드 실행시 에러가 발생하면 업그레이드 프로세스를 직접 종료시켜야 합니다.";
				Trace.WriteLine(message + io.ToString());
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.ToString());
				throw e;
			}
		}

		public static void StartNeoBa(string option)
		{
			// option is passed unchanged as the entire argument string.
			string path = Path.Combine( U.Folders.AppFolder, "NeoBa");
			Process priview = new Process();
			ProcessStartInfo startPriviewInfo = new ProcessStartInfo(path, option);
			priview.StartInfo = startPriviewInfo;
			startPriviewInfo.UseShellExecute = false;
			startPriviewInfo.RedirectStandardError = true;
			startPriviewInfo.RedirectStandardOutput = true;
			startPriviewInfo.CreateNoWindow = true;
			priview.Start();
		}

		/// <summary>
		/// 버전체크 UserDown프로그램을 실행시키는 메서드
		/// </summary>
		public static void StartUserUpdateProcess()
		{
			string fileName = Path.Combine(U.Folders.AppFolder, "ERPU.UserDown.exe");
			string folder = U.Folders.AppFolder;
			// The folder is wrapped in quotes; when it ends with a backslash, a second one is
			// added so the closing quote is not read as escaped. For example, D:\App\ becomes
			// "D:\App\\" on the command line.
			StartProcess2(fileName, "\"" + folder + (folder.EndsWith("\\") ? "\\" : "") + "\"");
		}

		#endregion Methods 


	}
}
