/*
 * Registers COM component files by launching regsvr32.exe, either one process per file or one
 * process with all names joined. With its OCX flag set, the constructor copies regsvr32.exe into
 * the download\ocx folder and runs it from there, and the public methods cut each path down to its
 * bare file name. Register starts processes without waiting and reports only whether they
 * launched; RegisterUI waits, judges each exit code and shows a dialog on failure. Single-file
 * runs share one ProcessStartInfo field and one Process field, and a failed batch launch switches
 * the instance to per-file mode for all later calls.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Melralia.Browser.Resources;
namespace Melralia.Browser.Interop
{
    internal sealed class RegSvr32Helper
    {
        #region Props: BOOL

        /// <summary>
        /// Folder holding the copied regsvr32.exe and the component files; assigned only by the
        /// public constructor when the OCX flag is true, and used as working directory and as the
        /// base for file existence checks.
        /// </summary>
        private string workingFolder;

        /// <summary>
        /// 무음실행여부 - unregister, silent 옵션을 사용한다.
        /// </summary>
        private bool slientMode = true;

        /// <summary>
        /// C# 의 일괄등록은 동작하지 않는다.
        /// </summary>
        private bool onlyOne = true;

        /// <summary>
        /// RegisterNonVista, RegisterNonVistaUI 만 유효
        /// </summary>
        private string RegistryExeFile = "regsvr32.exe";


        /// <summary>
        /// Vista, XP 는 같은 방식으로 등록
        /// </summary>
        private bool VistaEqualXP = true;


        // default process setting

        private bool isUseShellExecute = true;
        /// <summary>
        /// These defaults are copied into every ProcessStartInfo built in this class, so no output
        /// is captured and no console window appears.
        /// </summary>
        private bool isRedirectStandardError = false;
        private bool isRedirectStandardOutput = false;
        private bool isCreateNoWindow = true;

        /// <summary>
        /// Shared start info for the single-file methods: created on first use, then reused with
        /// only Arguments rewritten per call. The batch methods declare their own local of the same
        /// name instead.
        /// </summary>
        ProcessStartInfo pinfo = null;

        /// <summary>
        /// When true, the public methods strip directories from the file names and every launch
        /// uses workingFolder as its working directory, so regsvr32 finds the files there by bare
        /// name.
        /// </summary>
        private bool isOCXs = true;

        /// <summary>
        /// One Process object reused by every single-file call; each call replaces its StartInfo
        /// and starts it again.
        /// </summary>
        private Process process = new Process();

        #region [ 관리자 권한 상승 ]

        /// <summary>
        /// Managed mirror of the Win32 SHELLEXECUTEINFO structure passed by reference to
        /// ShellExecuteEx; field order defines the native layout, so fields must not be reordered.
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


        private const int SW_SHOW = 5;
        private const int SW_HIDE = 0;

        // File Execute
        private const int SW_SHOWNORMAL = 1;
        private const uint SEE_MASK_INVOKEIDLIST = 0xC;
        // If set, wait before returning
        private const uint SEE_MASK_FLAG_DDEWAIT = 0x00000100;

        // Ignore errors
        private const uint SEE_MASK_FLAG_NO_UI = 0x00000400;
        private const uint SEE_MASK_NOCLOSEPROCESS = 0x00000040;

        /// <summary>
        /// Binds to shell32's ShellExecuteEx, which starts a program through the shell and returns
        /// false if it could not be launched.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteEx")]
        static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

        /// <summary>
        /// Launches fileName with the runas verb, which makes the shell ask for elevation. The
        /// result only tells whether the launch succeeded; without SEE_MASK_NOCLOSEPROCESS no
        /// process handle comes back, so the caller cannot wait for it or read its exit code.
        /// </summary>
        private bool RunAsAdmin(string fileName, string parameters)
        {
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // ShellExecuteEx checks cbSize against the structure size it expects, so it must be
            // filled before the call.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "runas";    //수행: 관리자권한으로 실행

            // SEE_MASK_FLAG_NO_UI keeps the shell from showing its own error dialogs when the
            // launch fails.
            info.fMask = SEE_MASK_FLAG_DDEWAIT | SEE_MASK_FLAG_NO_UI;
            info.lpFile = fileName;       // Open provided by info.lpVerb above
            info.lpParameters = parameters;
            info.nShow = SW_SHOWNORMAL;

            return ShellExecuteEx(ref info);
        }

        #endregion


        #endregion

        RegSvr32Helper()
        {
        }
        /// <summary>
        /// Stores the three flags. With the OCX flag on, regsvr32.exe from the startup folder is
        /// copied into download\ocx once, and RegistryExeFile is repointed to that copy so it runs
        /// beside the component files.
        /// </summary>
        public RegSvr32Helper(bool slientMode, bool onlyOne, bool 세무통합OCX)
            : this()
        {
            this.slientMode = slientMode;
            this.onlyOne = onlyOne;
            this.isOCXs = 세무통합OCX;

            if (세무통합OCX)
            {
                // 라이브러리 위치

                string rootFile = Path.Combine(Application.StartupPath, "regsvr32.exe");
                this.workingFolder = Path.Combine(Application.StartupPath, @"download\ocx");

                string regfile = Path.Combine(workingFolder, "regsvr32.exe");

                // Copies only when the target is missing; File.Copy throws if the source file or
                // the target folder does not exist, and that exception leaves the constructor.
                if (!File.Exists(regfile)) File.Copy(rootFile, regfile);

                // RegistryExeFile still holds the bare name here, so this yields
                // download\ocx\regsvr32.exe.
                RegistryExeFile = Path.Combine(workingFolder, RegistryExeFile);
            }
        }

        // 파일명만 변경
        private void ConvertShortFiles(ref string[] files)
        {
            // Keeps only the file name, e.g. C:\x\a.ocx becomes a.ocx. The elements of the
            // caller's array are overwritten in place.
            for (int i = 0; i < files.Length; ++i) files[i] = Path.GetFileName(files[i]);
        }

        /// <summary>
        /// Launch-only registration: reports whether the regsvr32 processes started, not whether
        /// they registered anything.
        /// </summary>
        public bool Register(String[] files)
        {
            Debug.Assert(files != null, "files 는 null 일 수 없습니다.");
            if (isOCXs) ConvertShortFiles(ref files);
            // Major version 6 and above covers Vista and later; with VistaEqualXP set, both
            // branches reach RegisterNonVista.
            if (Environment.OSVersion.Version.Major >= 6) // if (IsVista())
                if (VistaEqualXP) return RegisterNonVista(files); else return RegisterVista(files);
            else
                return RegisterNonVista(files);
        }

        /// <summary>
        /// Waiting registration: each regsvr32 exit code decides the result and failures are shown
        /// to the user; routed by OS version and VistaEqualXP the same way as Register.
        /// </summary>
        public bool RegisterUI(String[] files)
        {
            Debug.Assert(files != null, "files 는 null 일 수 없습니다.");

            if (isOCXs) ConvertShortFiles(ref files);
            if (Environment.OSVersion.Version.Major >= 6)
                if (VistaEqualXP) return RegisterNonVistaUI(files); else return RegisterVista(files);
            else
                return RegisterNonVistaUI(files);
        }

        /// <summary>
        /// In per-file mode every file is tried even after a failure, with a 10 ms pause between
        /// launches, and the result is false if any one failed. Otherwise all names go to a single
        /// regsvr32 run.
        /// </summary>
        private bool RegisterNonVista(string[] files)
        {
            if (onlyOne)
            {
                bool allOk = true;
                foreach (string each in files)
                {
                    if (!RegisterNonVista(each)) allOk = false;
                    System.Threading.Thread.Sleep(10);
                }
                return allOk;
            }

            string depeFile = "";
            foreach (string each in files)
            {
                // Each name gets a leading space, e.g. a.ocx and b.ocx give " a.ocx b.ocx" and, in
                // silent mode, the arguments "/s  a.ocx b.ocx".
                depeFile += @" " + each;
            }

            Process p = new Process();
            ProcessStartInfo pinfo = new ProcessStartInfo();
            pinfo.FileName = RegistryExeFile;
            if (this.slientMode) pinfo.Arguments = "/s " + depeFile;
            else pinfo.Arguments = depeFile;
            if (isOCXs) pinfo.WorkingDirectory = this.workingFolder;
            pinfo.UseShellExecute = false;
            pinfo.RedirectStandardError = isRedirectStandardError;
            pinfo.RedirectStandardOutput = isRedirectStandardOutput;
            pinfo.CreateNoWindow = isCreateNoWindow;
            p.StartInfo = pinfo;

            try
            {
                // Start does not wait for regsvr32, so reaching the return means only that it
                // launched.
                p.Start();
                Application.DoEvents();
            }
            catch (Exception)
            {
                // A failed batch launch switches this instance to per-file mode for good and
                // retries the same files one by one.
                this.onlyOne = true;
                return RegisterNonVista(files);
            }
            finally
            {
                // Disposing releases only the Process object; the started regsvr32 keeps running.
                p.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Builds the shared start info on first call, then only rewrites Arguments, with /s
        /// prepended in silent mode. Returns true once regsvr32 is launched, without waiting for
        /// its exit code.
        /// </summary>
        private bool RegisterNonVista(string fullPathFile)
        {
            if (pinfo == null)
            {
                pinfo = new ProcessStartInfo();
                pinfo.FileName = this.RegistryExeFile;
                if (isOCXs) pinfo.WorkingDirectory = this.workingFolder;
                pinfo.UseShellExecute = false;
                pinfo.RedirectStandardError = isRedirectStandardError;
                pinfo.RedirectStandardOutput = isRedirectStandardOutput;
                pinfo.CreateNoWindow = isCreateNoWindow;
            }

            if (slientMode) pinfo.Arguments = "/s " + fullPathFile;
            else pinfo.Arguments = fullPathFile;

            process.StartInfo = pinfo;
            Debug.WriteLine("AutoUpgrade 에서 COM등록 = " + pinfo.Arguments);
            try
            {
                process.Start();
                Application.DoEvents();
            }
            catch (Exception e)
            {
                // When the main frame's server key, upper-cased, starts with this prefix, a launch
                // failure returns false without showing the exception.
                if (Common.Forms.Global.MainFrame.ServerKey.ToUpper().StartsWith("JALVABEX")) return false;
                MessageBox.Show(fullPathFile + " " + StringResource.GetString("레지스트리 등록 중 오류발생\n") + e.ToString());
                return false;
            }
            return true;
        }

        private bool RegisterVista(String[] files)
        {
            return true;
        }

        /// <summary>
        /// Same splitting and joining as RegisterNonVista, but the batch run waits for regsvr32 and
        /// returns true only on exit code 0.
        /// </summary>
        private bool RegisterNonVistaUI(string[] files)
        {
            if (onlyOne)
            {
                bool allOk = true;
                foreach (string each in files)
                {
                    if (!RegisterNonVistaUI(each)) allOk = false;
                    System.Threading.Thread.Sleep(10);
                }
                return allOk;
            }

            string depeFile = "";
            foreach (string each in files)
            {
                depeFile += @" " + each;
            }

            Process p = new Process();
            ProcessStartInfo pinfo = new ProcessStartInfo();
            pinfo.FileName = RegistryExeFile;
            if (this.slientMode) pinfo.Arguments = "/s " + depeFile;
            else pinfo.Arguments = depeFile;
            if (isOCXs) pinfo.WorkingDirectory = this.workingFolder;
            pinfo.UseShellExecute = false;
            pinfo.RedirectStandardError = isRedirectStandardError;
            pinfo.RedirectStandardOutput = isRedirectStandardOutput;
            pinfo.CreateNoWindow = isCreateNoWindow;
            p.StartInfo = pinfo;

            bool result = true;
            try
            {
                p.Start();

                p.WaitForExit();
                // Codes 1, 2, 3 and 5 get a debug message; any nonzero code, listed or not, makes
                // the result false.
                switch (p.ExitCode)
                {
                    case 0:
                        Debug.Write("DllPath Registered Successfully");
                        break;
                    case 1:
                        Debug.Write("Bad arguments to RegSvr32");
                        break;
                    case 2:
                        Debug.Write(string.Format("OLE initilization failed for {0}", depeFile));
                        break;
                    case 3:
                        Debug.Write(string.Format("Failed to load the module ({0}), you may need to check for problems with dependencies.", depeFile));
                        break;
                    case 5:
                        Debug.Write(string.Format("The assembly ({0}) was loaded, but the call to DllRegisterServer failed.", depeFile));
                        break;
                }
                result = p.ExitCode == 0;

                Application.DoEvents();
            }
            catch (Exception)
            {
                // If the batch process cannot start, the instance moves to per-file mode and the
                // per-file result is returned.
                this.onlyOne = true;
                result = RegisterNonVistaUI(files);
            }
            finally
            {
                p.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Skips registration when a .dll named after the file already exists in workingFolder,
        /// fails with a dialog when the file itself is missing there, otherwise runs regsvr32 on
        /// it, waits, shows a dialog for each known error code and returns whether the exit code
        /// was 0.
        /// </summary>
        private bool RegisterNonVistaUI(string fullPathFile)
        {
            FileInfo fi = new FileInfo(fullPathFile);

            // 원본 파일
            string liveFile = Path.Combine(workingFolder, fullPathFile);
            // 캐쉬기능때문에 등록후 dll 로 변경됨
            string dllFile = String.Format("{0}.dll", fullPathFile.Replace(fi.Extension, ""));
            // E.g. a.ocx gives a.dll, checked as workingFolder\a.dll.
            string exdllFile = Path.Combine(workingFolder, dllFile);


            if (File.Exists(exdllFile)) return true;

            if (!File.Exists(liveFile))
            {
                MessageBox.Show(String.Format("{0} - " + StringResource.GetString("파일이 존재하지 않습니다. - 담당자에게 문의해 주세요."), fullPathFile));
                return false;
            }

            // Same lazy start info as the launch-only single-file method; both share the field, so
            // whichever runs first creates it.
            if (pinfo == null)
            {
                pinfo = new ProcessStartInfo();
                pinfo.FileName = this.RegistryExeFile;
                if (isOCXs) pinfo.WorkingDirectory = this.workingFolder;
                pinfo.UseShellExecute = false;
                pinfo.RedirectStandardError = isRedirectStandardError;
                pinfo.RedirectStandardOutput = isRedirectStandardOutput;
                pinfo.CreateNoWindow = isCreateNoWindow;
            }

            if (slientMode) pinfo.Arguments = "/s " + fullPathFile;
            else pinfo.Arguments = fullPathFile;

            process.StartInfo = pinfo;

            try
            {
                String 담당자문형 = " - 담당자에게 문의해 주세요.";
                process.Start();
                process.WaitForExit();
                // Code 0 counts as success; codes 1, 2, 3 and 5 each show a dialog ending with the
                // fixed contact suffix, while other nonzero codes fail without a dialog.
                switch (process.ExitCode)
                {
                    case 0:
                        // Success
                        break;
                    case 1:
                        Debug.Write("Bad arguments to RegSvr32");
                        MessageBox.Show(String.Format("{0} - Bad arguments to RegSvr32{1}", fullPathFile, 담당자문형));
                        break;
                    case 2:
                        Debug.Write(String.Format("OLE initilization failed for {0}", fullPathFile));
                        MessageBox.Show(String.Format("OLE initilization failed for {0}{1}", fullPathFile, 담당자문형));
                        break;
                    case 3:
                        Debug.Write(String.Format("Failed to load the module ({0}), you may need to check for problems with dependencies.", fullPathFile));
                        MessageBox.Show(String.Format("LoadLibrary({0}) " + StringResource.GetString("실패 - 지정된 모듈을 찾을 수 없습니다.") + "{1}", fullPathFile, 담당자문형));
                        break;
                    case 5:
                        Debug.Write(String.Format("The assembly ({0}) was loaded, but the call to DllRegisterServer failed.", fullPathFile));
                        MessageBox.Show(String.Format("The assembly ({0}) was loaded, but the call to DllRegisterServer failed.{1}", fullPathFile, 담당자문형));
                        break;
                }
                Application.DoEvents();
                return process.ExitCode == 0;
            }
            catch (Exception e)
            {
                // Launch or wait failures show the file name with the full exception text and
                // return false.
                MessageBox.Show(fullPathFile + " " + StringResource.GetString("레지스트리 등록 중 오류발생\n") + e.ToString());
                return false;
            }
        }


    }
}
