using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Diagnostics;

using System.IO;
using Melralia.Browser.Forms;
using Melralia.Browser.Updating;
using Melralia.Browser.Interop;
using Melralia.Common.Forms;
using Melralia.Common.Repository;
using Melralia.Browser.ThreadException;
using Melralia.Browser.Resources;
using Melralia.Common.BpControls;
using ThreadState = System.Threading.ThreadState;

using System.Reflection;
using System.Xml;
using System.Text.RegularExpressions;
using Melralia.Common.Adapter;
using Melralia.Common.Forms.Help;
using Melralia.Windows.Print.DB;


namespace Melralia.Browser
{
    public class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 기본 진입점입니다.
        /// </summary>

        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Process[] ps;
                ps = Process.GetProcessesByName("RSTPS");

                // If any process with this name is running, its name is put in front of the
                // warning text, which begins with the file extension. Startup then stops before
                // any folder or window is created.
                if (ps.Length != 0)
                {
                    StringBuilder msgInfo = new StringBuilder();
                    msgInfo.AppendLine(StringResource.GetString(".exe(는) 더존ERP iU 실행을 방해하는 프로세스입니다."));
                    msgInfo.AppendLine(StringResource.GetString("작업 관리자에서 해당 프로세스를 종료 후 다시 실행 해주세요."));
                    msgInfo.Append(StringResource.GetString("의문점이 있으시면 담당자에게 문의 해주세요."));

                    string msgText = string.Format("{0}{1}", ps[0].ProcessName, msgInfo.ToString());
                    MessageBox.Show(msgText, "Sample ERP iU", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                    return;
                }

                if (!Directory.Exists(U.Folders.OcxFolder)) Directory.CreateDirectory(U.Folders.OcxFolder);

                // CatchException sends unhandled UI-thread exceptions to the ThreadException
                // handler. Both this call and SetCompatibleTextRenderingDefault throw if a window
                // already exists, so they must come before the startup message below.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                AppThreadException threadExcetion = new AppThreadException();
                Application.ThreadException += new ThreadExceptionEventHandler(threadExcetion.OnThreadException);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);


                Process prsRunning = null;
                
                MsgControl.ShowMsg(Resources.StringResource.GetString("프로그램을 시작하는 중 입니다.", ClientRepository.CurLanguage));
                string[] argParams;
                if (args.Length == 1)
                {
                    Regex regex = new Regex(@"(?<=NeoWeb://)(?<ARGS>.*)(?=/*)\b", RegexOptions.IgnoreCase);
                    Match match = regex.Match(args[0]);
                    if (match.Success)
                        argParams = match.Groups["ARGS"].Value.Split(' ');
                    else
                    {
                        argParams = new string[1];
                        argParams[0] = args[0];
                    }
                }
                else
                {
                    argParams = new string[args.Length];
                    Array.Copy(args, argParams, args.Length);
                    
                }
                try
                {
                    // Only multi-parameter starts look for an existing copy; starts with one
                    // parameter or none always open a new instance.
                    if (argParams.Length > 1)
                    {
                        prsRunning = GetRunningInstance();
                        if (prsRunning != null)
                        {
                            // The running copy is brought forward and handed the parameters, and
                            // this process then leaves Main without opening a window. These
                            // parameters still include any NEOWEB.START token, because the prefix
                            // stripping in Run is not applied here.
                            IntPtr handle = prsRunning.MainWindowHandle;
                            
                            NativeAPI.SetForegroundWindow(handle);
                            SecondReAction(argParams, handle);
                            Application.DoEvents();
                        }
                        else Run(argParams);
                    }
                    else Run(argParams);
                }
                catch (BadImageFormatException TheException)
                {
                    // Only the message is shown for these two load failures; any other exception
                    // shows its full text.
                    MessageBox.Show(TheException.Message, @"BadImageFormatException");
                }
                catch (FileNotFoundException TheException)
                {
                    MessageBox.Show(TheException.Message, @"FileNotFoundException");
                }
                catch (Exception TheException)
                {
                    MessageBox.Show(TheException.ToString(), @"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
      
        /// <summary>
        /// Fills the database settings and decides whether startup may go on. In DataPort mode the
        /// address is "server,port" when a port is stored (DBSRV and 1433 give "DBSRV,1433"). If
        /// IsPageRealDown is off, true is returned without any component check. Otherwise, when
        /// AppFolder is set, Checker.CheckComponents must succeed and the assembly info file is
        /// then copied over the current one. A failed check returns false, and Run stops.
        /// </summary>
        private static bool UpgradeCheck(string[] args)
        {

            if (App.DatabaseCallType == DatabaseCallType.DataPort)
            {
                if (ClientRepository.DBPort != string.Empty)
                    App.DatabaseAddress = string.Format("{0},{1}", ClientRepository.DBAddress, ClientRepository.DBPort);
                else
                    App.DatabaseAddress = ClientRepository.DBAddress;

                App.DatabaseType = (DatabaseType)ClientRepository.DBType;
                App.ConnectionString = ClientRepository.ConString;

                if (!ClientRepository.IsPageRealDown) return true;
            }


            if (App.DatabaseCallType != DatabaseCallType.DataPort || ClientRepository.IsPageRealDown)
            {
                if (!string.IsNullOrEmpty(U.Folders.AppFolder))
                {
                    Checker checker = new Checker();
                    if (checker.CheckComponents(args))
                    {
                        File.Copy(U.Files.AssemblyInfo, U.Files.AssemblyCur, true);
                    }
                    else
                        return false;
                }
            }


            return true;
        }
        /// <summary>
        /// Looks for another process started from this same executable: same process name, a
        /// different Id, and a main module path equal to this assembly's location with slashes
        /// turned into backslashes. The path comparison is case-sensitive. The first match is
        /// returned; null means no other copy is running.
        /// </summary>
        private static Process GetRunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            Assembly curAsm = Assembly.GetExecutingAssembly();
            string myPath = curAsm.Location.Replace("/", "\\");

            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (myPath == process.MainModule.FileName) return process;
                }
            }
            return null;
        }
        /// <summary>
        /// primaryParam is the upper-cased first argument. It keeps that value after the launch
        /// prefix is removed below, so the one-argument case can still recognise a prefixed start.
        /// </summary>
        private static void Run(string[] args)
        {
            string primaryParam = string.Empty;

            if (args.Length > 0)
                primaryParam = args[0].ToUpper();

            // Enum.Parse throws if the stored text is not a member name. The call type must be set
            // before UpgradeCheck, which branches on it.
            DatabaseCallType databaseCallType = (DatabaseCallType)Enum.Parse(typeof(DatabaseCallType), ClientRepository.DatabaseCallType);
            App.DatabaseCallType = databaseCallType;

            // Component checking runs only for starts with no arguments, or with several arguments
            // not led by either launch prefix. Single-argument starts and prefixed starts skip it.
            if (args.Length == 0 || // -- ![업체코드 + 사번 + 비번]  

                        //Neoweb.Start[업체코드 + 사번 + 비번]
            (args.Length > 1 && !primaryParam.StartsWith("NEOWEB.START") && !primaryParam.StartsWith("NEWNEOWEB.START"))) // iU 계약관리와 설치정보 화면에서 iU바로가기를 일경우.
            {
                if (!UpgradeCheck(args)) return;
            }


            Cursor.Current = Cursors.WaitCursor;

            // A leading NEOWEB.START or NEWNEOWEB.START token is dropped, so "NEOWEB.START C1 U1"
            // continues as the two arguments C1 and U1.
            if (args.Length > 1)
            {
                if (primaryParam.StartsWith("NEOWEB.START") || primaryParam.StartsWith("NEWNEOWEB.START"))
                {
                    string[] newArgs = new string[args.Length - 1];

                    for (int i = 1; i < args.Length; i++)
                        newArgs[i - 1] = args[i];

                    args = (string[])newArgs.Clone();
                }
            }

            MainParameter mainParameter = null;

            // The remaining count decides how the arguments fill MainParameter's seven slots.
            // Eight or more arguments, and six or seven without a PS marker, leave mainParameter
            // null when MainForm is built.
            switch (args.Length)
            {
                case 0:
                    mainParameter = new MainParameter();
                    break;
                case 1:
                    // A lone argument must be one of the three start keywords; otherwise Run
                    // returns and nothing opens. This case also arises from a prefixed
                    // two-argument start, and then the remaining argument is not used.
                    if (!primaryParam.StartsWith("NEOWEB.START") && !primaryParam.StartsWith("NEWNEOWEB.START") && !primaryParam.Equals("DEMO.START")) return;

                    if (primaryParam.Equals("DEMO.START")) WServer.UseDemoCenter = true;
                    else WServer.UseDemoCenter = false;

                    mainParameter = new MainParameter();
                    break;
                case 2:
                    {
                        // Two arguments fill the first and third slots; with three arguments the
                        // third also goes to the fifth slot.
                        mainParameter = new MainParameter(args[0], "", args[1], "", "", null, false);
                    }
                    break;
                case 3:
                    {
                        mainParameter = new MainParameter(args[0], "", args[1], "", args[2], null, false);
                    }
                    break;
                case 4:
                    {


                        mainParameter = new MainParameter(args[0], args[1], args[2], args[3], "", null, false);
                    }

                    break;
                case 5:
                    // With PS and PE markers, the fourth argument carries tags: "[G:G01][P:x=1]"
                    // gives group G01 and parameters x=1, passed with the last flag true. Without
                    // a group tag, the whole fourth argument goes to the sixth slot with the flag
                    // false. Without the markers, the five arguments fill the first five slots in
                    // order.
                    if (args[2].ToUpper() == "PS" && args[4].ToUpper() == "PE") // ersystem.start ~ 참조 
                    {
                        Match match = Regex.Match(args[3], "\\[G:(?<GROUP>.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

                        string group = string.Empty;
                        if (match.Success) group = match.Groups["GROUP"].Value;

                        match = Regex.Match(args[3], "\\[P:(?<PARAMS>.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                        string methodParams = string.Empty;
                        if (match.Success) methodParams = match.Groups["PARAMS"].Value;

                        if (!string.IsNullOrEmpty(group))
                            mainParameter = new MainParameter(args[0], group, args[1], "", "", methodParams, true);
                        else
                            mainParameter = new MainParameter(args[0], "", args[1], "", "", args[3], false);
                    }
                    else
                        mainParameter = new MainParameter(args[0], args[1], args[2], args[3], args[4], null, false);

                    break;
                case 6:
                case 7:
                    // The tags are read the same way from the fifth argument, with the third
                    // argument in the fifth slot. Unlike the five-argument form, the flag is true
                    // even without a group. Otherwise, a PS in sixth place passes the first five
                    // arguments in order and a seventh argument, if present, as the sixth slot.
                    if (args[3].ToUpper() == "PS") // PS: 파라메터 스타트
                    {
                        Match match = Regex.Match(args[4], "\\[G:(?<GROUP>.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

                        string group = string.Empty;
                        if (match.Success) group = match.Groups["GROUP"].Value;

                        match = Regex.Match(args[4], "\\[P:(?<PARAMS>.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                        string methodParams = string.Empty;
                        if (match.Success) methodParams = match.Groups["PARAMS"].Value;

                        if (!string.IsNullOrEmpty(group))
                            mainParameter = new MainParameter(args[0], group, args[1], "", args[2], methodParams, true);
                        else
                            mainParameter = new MainParameter(args[0], "", args[1], "", args[2], args[4], true);
                    }
                    else if (args[5].ToUpper() == "PS") // PS: 파라메터 스타트
                        mainParameter = new MainParameter(args[0], args[1], args[2], args[3], args[4], args.Length > 6 ? args[6] : null, true);

                    break;

            }


            Application.DoEvents();

            MainForm loMainForm = new MainForm(mainParameter);
            // Reading Handle forces the window handle to be created; for starts with two or more
            // arguments, U.Files.Serialize writes it to a file.
            if (args.Length >= 2)
            {
                IntPtr h = loMainForm.Handle;
                U.Files.Serialize(U.Files.MainHandle, h);
            }

            // The form stays hidden while the login form runs. If ShowLoginForm returns false, Run
            // returns before Application.Run, so no message loop starts.
            loMainForm.Visible = false;
            bool isLogon = loMainForm.BrowserManager.ShowLoginForm();
            if (!isLogon) return;

            loMainForm.Visible = true;

            Application.Run(loMainForm);
        }
        /// <summary>
        /// cbData is the string's byte count under Encoding.Default plus one for the terminating
        /// null that StringToHGlobalAnsi writes, so "ABC" gives 4. SendMessage returns only after
        /// the receiver has handled WM_COPYDATA, which is why both unmanaged blocks are freed right
        /// after it. An empty string sends nothing.
        /// </summary>
        private static void SecondReAction(string[] args, IntPtr mainHandle)
        {
            string argSaveInfo = SaveArgs(args);
            if (argSaveInfo != string.Empty)
            {
                NativeMethods.COPYDATASTRUCT cds;
                cds = new NativeMethods.COPYDATASTRUCT();
                cds.dwData = ((uint)0);
                cds.cbData = (System.Text.Encoding.Default.GetByteCount(argSaveInfo) + 1);
                cds.lpData = Marshal.StringToHGlobalAnsi(argSaveInfo);
                IntPtr ptrCopyDataStruct = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, ptrCopyDataStruct, false);
                NativeMethods.SendMessage(mainHandle, ((int)(NativeMethods.WM_COPYDATA)), 0, ptrCopyDataStruct);
                Marshal.FreeHGlobal(cds.lpData);
                Marshal.FreeHGlobal(ptrCopyDataStruct);
            }

            Application.DoEvents();
        }
        private static string SaveArgs(string[] args)
        {
            if (File.Exists(U.Files.MainArgs)) File.Delete(U.Files.MainArgs);

            // Together these tests let through only counts of 3, 5, or 6 and more. Counts 0, 1, 2
            // and 4 return an empty string, so nothing is sent.
            if (args.Length != 3 && // 기존 ERPiU 실행인수 형태
                args.Length != 5 && // 계약관리 ERPiU 실행인수 프로세스연결모드 설치정보 형태
                args.Length < 5) return string.Empty;




            string loArgString = "";
            if (args.Length == 3)
            {
                loArgString = args[2];
            }
            else if (args.Length == 5)
            {
                // This PE comparison is case-sensitive, unlike the upper-cased checks in Run. For
                // example, C1, U1, PS, "[G:G01]", PE gives "NO~![G:G01][COM:C1ID:U1]".
                if (args[4] == "PE") // 프로세스 연결모드 실행일 경우
                {
                    loArgString = "NO~!" + args[3] + string.Format("[COM:{0}ID:{1}]", args[0], args[1]);
                    return loArgString;
                }
                else
                {
                    loArgString = args[4];
                }
            }
            else if (args.Length > 5)
            {
                // With six or more arguments and PS fourth, the result is the third argument, then
                // "~!", the fifth argument and the [COM:…ID:…] tag. With PS sixth, it is the fifth
                // argument plus "~!" and the seventh argument, if present. With neither marker,
                // the result is empty.
                if (args[3].ToUpper() == "PS")
                {
                    loArgString = args[2];
                    loArgString += "~!" + args[4]; // 그룹키
                    loArgString += string.Format("[COM:{0}ID:{1}]", args[0], args[1]);
                }
                else if (args[5].ToUpper() == "PS")
                {
                    loArgString = args[4];
                    if (args.Length > 6)
                        loArgString += "~!" + args[6]; // 그룹키
                }
            }

            return loArgString;
        }
        /// <summary>
        /// Starts the program named in VPN/PATH of VPN.Xml beside the executable when VPN/USE is
        /// true, unless a process with the same file name (without extension) is already running.
        /// An empty USE counts as false. Text that bool.Parse rejects throws, and like every error
        /// here it is only shown in a message box.
        /// </summary>
        private static void RunVPN()
        {
            try
            {
                string vpnPath = string.Format("{0}\\VPN.Xml", Application.StartupPath);
                if (!File.Exists(vpnPath)) return;

                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(vpnPath);

                XmlNode useVPNNode = xDoc.SelectSingleNode("VPN/USE");
                if (useVPNNode == null) return;

                string useVPNText = useVPNNode.InnerText;
                bool useVPN = (useVPNText == string.Empty) ? false : bool.Parse(useVPNText);
                if (!useVPN) return;

                XmlNode pathNode = xDoc.SelectSingleNode("VPN/PATH");
                if (pathNode == null) return;

                string procPath = pathNode.InnerText;
                if (procPath == string.Empty) return;

                string procName = Path.GetFileNameWithoutExtension(procPath);
                Process[] processes = Process.GetProcessesByName(procName);
                if (processes.Length == 0)
                    Process.Start(procPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
