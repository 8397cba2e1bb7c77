/*
 * Runs four end-to-end checks: notice display and its read state, the update check's file
 * download, login over the web-service call type, and the inactivity monitor's timing. The first
 * three each copy the test folder to a temporary one through NeoWeb.Copy, edit
 * ClientRepository.ini with Set, then Start the program under its own Xvfb. They drive it with
 * xdotool and poll its top-level windows through Windows and WaitFor. Settings must be written
 * before Start, because the program reads them at launch. Dispose kills the program and Xvfb and
 * removes the copy; the monitor check runs in process with no program.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Melralia.Browser.Monitor;
using Xunit;

namespace Melralia.Tests
{
    /// <summary>
    /// Notices, the update check, the web-service call type and the inactivity monitor.
    /// The program jobs run NeoWeb.exe out of process (a copy of the program folder, its settings
    /// pointed at the business-server stand-in on 127.0.0.1) on a display of their own, and read its
    /// windows back with xwininfo; xdotool types the password and clicks.
    /// </summary>
    public class NoticeTests
    {
        /// <summary>
        /// Matched with EndsWith, so any window whose caption ends in this text, leading space
        /// included, counts as the notice.
        /// </summary>
        private const string NoticeTitle = " 공지";

        [Fact]
        public void NewNotice_IsShownAfterLogin_AndNotAgainOnceRead()
        {
            // The using block disposes the copy even when an assertion fails, so the program and
            // Xvfb are ended either way.
            using (NeoWeb program = NeoWeb.Copy())
            {
                // the seed's user with notices on
                program.Set("Group", "USER");
                program.Set("User", "USER01");
                program.Start();
                Window notice = program.LogIn("user01", w => w.Name.EndsWith(NoticeTitle));
                Assert.True(notice != null, "no notice window after the login");

                // "최신내용이 올라오기전까지 이창을 열지 않음", then Esc
                program.Click(notice.X + 417, notice.Y + 679);
                program.Key("Escape");
                Assert.True(program.WaitFor(ws => !ws.Any(w => w.Name.EndsWith(NoticeTitle)), 5), "the notice window did not close");
                program.Exit();
                // Exit waits for the settings file to be rewritten, so the read notices must now
                // be a non-empty run of digits and pipes; a missing key gives null and fails the
                // match.
                Assert.Matches("^[0-9|]+$", program.Setting("ReadCollection"));

                // The second Start reuses the same Xvfb display and starts a fresh program
                // process.
                program.Start();
                Assert.NotNull(program.LogIn("user01", w => w.Name == "Contoso ERP iU" && w.Width == 1024));
                // The notice must stay absent for the whole 4 seconds, checked every 250 ms.
                Assert.False(program.WaitFor(ws => ws.Any(w => w.Name.EndsWith(NoticeTitle)), 4), "the read notice was shown again");
            }
        }

        [Fact]
        public void UpdateCheck_FetchesTheNewerFile_AndLeavesTheEqualOneAlone()
        {
            using (NeoWeb program = NeoWeb.Copy())
            {
                string server = program.Setting("AssemblyServer");
                string list;
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    list = client.DownloadString(server + "/shared/componentinfo/AssemblyInfo.txt");
                // "#name|shared/browser/{dir}|{dir}|yyyyMMddHHmmss|length", files beside the program
                string[][] files = list.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("#"))
                    .Select(l => l.Substring(1).Split('|')).Where(f => f[1] == "shared/browser/").ToArray();
                // The first listed file becomes the one the server has newer and the second the
                // one already up to date.
                Assert.True(files.Length >= 2, "the assembly server lists fewer than two files in shared/browser/");
                string[] newer = files[0], equal = files[1];

                program.Write(newer[0], "old");
                program.Write(equal[0], "kept");
                // The local list equals the server's except that the first file's fourth field
                // (its timestamp) becomes 19990101000000. For example,
                // a|shared/browser/|d|20240101000000|10 turns into
                // a|shared/browser/|d|19990101000000|10, so only that file looks out of date.
                program.Write("AssemblyCur.txt", list.Replace(string.Join("|", newer), string.Join("|", newer.Take(3).Concat(new[] { "19990101000000" }).Concat(newer.Skip(4)))));

                program.Start();
                // The checks below read the files as soon as the login window is up, so they rely
                // on the update check finishing before it appears.
                Assert.True(program.WaitFor(ws => ws.Any(w => w.Width == 555 && w.Height == 395), 30), "no login window");

                byte[] served;
                using (WebClient client = new WebClient())
                    served = client.DownloadData(server + "/shared/browser/" + newer[0]);
                Assert.Equal(served, File.ReadAllBytes(program.PathOf(newer[0])));
                Assert.Equal("kept", File.ReadAllText(program.PathOf(equal[0])));
                // After the check, the local list must be the server's list exactly.
                Assert.Equal(list, File.ReadAllText(program.PathOf("AssemblyCur.txt")));
            }
        }

        [Fact]
        public void Login_WithTheWebServiceCallType_ReachesTheMainWindow()
        {
            using (NeoWeb program = NeoWeb.Copy())
            {
                // only the web service can answer: the remoting address leads nowhere
                program.Set("DatabaseCallType", "WebService");
                // Port 1 on the loopback gets no answer, so a login that goes through can only
                // have used the web service.
                program.Set("BusinessServer", "tcp://127.0.0.1:1");
                program.Start();
                Assert.NotNull(program.LogIn("admin", w => w.Name == "Contoso ERP iU" && w.Width == 1024));
            }
        }

        [Fact]
        public void InactivityMonitor_ElapsesOnlyAfterTheIdleTime_AndReportsInputAfterIt()
        {
            // Runs in the test process: no program copy, display or settings are involved.
            IInactivityMonitor monitor = MonitorCreator.CreateInstance(MonitorType.ApplicationMonitor);
            ManualResetEvent elapsed = new ManualResetEvent(false), reactivated = new ManualResetEvent(false);
            bool enabledWhenElapsed = false;
            monitor.Elapsed += delegate(object sender, ElapsedEventArgs e) { enabledWhenElapsed = monitor.Enabled; elapsed.Set(); };
            monitor.Reactivated += delegate { reactivated.Set(); };
            // The interval is in milliseconds; each input is expected to restart this one-second
            // idle wait.
            monitor.Interval = 1000;
            monitor.Enabled = true;

            // 0x100 is WM_KEYDOWN; a message with no window handle is enough for the filter.
            Message key = Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero);
            // Four inputs 250 ms apart cover about one second, each within the interval of the one
            // before, so no Elapsed may fire yet.
            for (int i = 0; i < 4; i++)
            {
                Thread.Sleep(250);
                ((IMessageFilter)monitor).PreFilterMessage(ref key);
            }
            Assert.False(elapsed.WaitOne(0), "elapsed although input came within the interval");
            Assert.False(reactivated.WaitOne(0));

            // Allows up to three seconds of idle time after the last input for Elapsed to fire.
            Assert.True(elapsed.WaitOne(3000), "no Elapsed after the idle time");
            // MainForm locks only while the monitor is still on
            Assert.True(enabledWhenElapsed, "the monitor was off when it elapsed");
            ((IMessageFilter)monitor).PreFilterMessage(ref key);
            // Input after Elapsed must raise Reactivated synchronously, since the wait has a zero
            // timeout.
            Assert.True(reactivated.WaitOne(0), "no Reactivated on input after Elapsed");
            // Turned off so the monitor raises no further events after the test.
            monitor.Enabled = false;
        }

        /// <summary>
        /// One top-level window as Windows parses it from xwininfo; X and Y are root coordinates
        /// and may be negative.
        /// </summary>
        private class Window
        {
            public string Name;
            public int X, Y, Width, Height;
        }

        /// <summary>
        /// NeoWeb.exe in a copy of the test folder (the program and its settings), run on an Xvfb display
        /// of its own.
        /// </summary>
        private class NeoWeb : IDisposable
        {
            /// <summary>
            /// Temporary folder holding the program copy, deleted in Dispose.
            /// </summary>
            private readonly string _folder;
            /// <summary>
            /// Xvfb is started on the first Start and kept for later ones; _program is the current
            /// NeoWeb.exe run and is null once stopped.
            /// </summary>
            private Process _xvfb, _program;
            private string _display;

            private NeoWeb(string folder)
            {
                _folder = folder;
            }

            public static NeoWeb Copy()
            {
                // The source is the folder of the test assembly; only its top-level files are
                // copied, not its subfolders.
                string source = Path.GetDirectoryName(new Uri(typeof(NoticeTests).Assembly.CodeBase).LocalPath);
                string folder = Path.Combine(Path.GetTempPath(), "neoweb-notices-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                foreach (string file in Directory.GetFiles(source))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                return new NeoWeb(folder);
            }

            public string PathOf(string name)
            {
                return Path.Combine(_folder, name);
            }

            public void Write(string name, string text)
            {
                File.WriteAllText(PathOf(name), text);
            }

            public string Setting(string key)
            {
                // Returns the text after the first line starting with key=, or null if there is
                // none. Sections are ignored, so the same key in two sections yields the first
                // one.
                return File.ReadAllLines(PathOf("ClientRepository.ini"), Encoding.UTF8)
                    .Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
            }

            public void Set(string key, string value)
            {
                // Drops every line for the key and appends one at the end of the file, so the key
                // ends up in whatever section comes last.
                List<string> lines = File.ReadAllLines(PathOf("ClientRepository.ini"), Encoding.UTF8).Where(l => !l.StartsWith(key + "=")).ToList();
                lines.Add(key + "=" + value);
                File.WriteAllLines(PathOf("ClientRepository.ini"), lines, Encoding.UTF8);
            }

            public void Start()
            {
                if (_xvfb == null)
                {
                    // -displayfd 1 makes Xvfb pick a free display and write its number to standard
                    // output, which is read next.
                    ProcessStartInfo x = new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1280x1024x24") { UseShellExecute = false, RedirectStandardOutput = true };
                    _xvfb = Process.Start(x);
                    _display = ":" + _xvfb.StandardOutput.ReadLine().Trim();
                }
                ProcessStartInfo start = new ProcessStartInfo("mono", "NeoWeb.exe") { WorkingDirectory = _folder, UseShellExecute = false };
                // Lets Mono resolve Windows-style paths and file-name case used by the program.
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["DISPLAY"] = _display;
                _program = Process.Start(start);
            }

            /// <summary>
            /// Types the password into the login window and presses Return, then Return again on each
            /// message box after it, until a window that <paramref name="until"/> accepts shows up.
            /// </summary>
            public Window LogIn(string password, Func<Window, bool> until)
            {
                // The 555 by 395 window is taken to be the login window.
                Assert.True(WaitFor(ws => ws.Any(w => w.Width == 555 && w.Height == 395), 30), "no login window");
                // Gives the login window time to take focus before typing.
                Thread.Sleep(500);
                Run("xdotool", "type --delay 20 " + password);
                Key("Return");
                // Polls for up to 20 seconds; Return is pressed once a second to dismiss any
                // message box between login and the wanted window.
                for (int i = 0; i < 40; i++)
                {
                    Window found = Windows().FirstOrDefault(until);
                    if (found != null) return found;
                    Assert.False(_program.HasExited, "NeoWeb.exe ended during the login");
                    Thread.Sleep(500);
                    if (i % 2 == 1) Key("Return");
                }
                // Null means no matching window appeared in time; callers assert on it.
                return null;
            }

            /// <summary>
            /// Closes the main window by its caption's close button and answers Yes; waits until the
            /// settings are saved, then ends the program.
            /// </summary>
            public void Exit()
            {
                // First throws if the main window is not open, so Exit must follow a login that
                // reached it.
                Window main = Windows().First(w => w.Name == "Contoso ERP iU" && w.Width == 1024);
                // The write time is taken before closing, so a later change shows the program
                // saved its settings.
                DateTime saved = File.GetLastWriteTimeUtc(PathOf("ClientRepository.ini"));
                // Clicks 12 pixels from the right edge and 10 below the top of the main window.
                Click(main.X + main.Width - 12, main.Y + 10);
                // 프로그램을 종료하시겠습니까? [Yes] [No]
                string yes = null;
                // Polls for up to 5 seconds; -tree is needed because the Yes button is a child
                // window, not a top-level one.
                for (int i = 0; i < 20 && yes == null; i++)
                {
                    Thread.Sleep(250);
                    yes = Regex.Matches(Run("xwininfo", "-root -tree"), "(0x[0-9a-f]+) \"Yes\"").Cast<Match>().Select(m => m.Groups[1].Value).FirstOrDefault();
                }
                Assert.True(yes != null, "no Yes button after the close button");
                Run("xdotool", "mousemove --window " + yes + " 5 5 click 1");
                // Waits up to 5 seconds for the settings file to change; Stop then kills the
                // program whether or not it did.
                for (int i = 0; i < 20 && File.GetLastWriteTimeUtc(PathOf("ClientRepository.ini")) == saved; i++)
                    Thread.Sleep(250);
                Stop();
            }

            public void Click(int x, int y)
            {
                Run("xdotool", string.Format("mousemove {0} {1} click 1", x, y));
                // Gives the program time to react before the next step.
                Thread.Sleep(300);
            }

            public void Key(string key)
            {
                Run("xdotool", "key " + key);
            }

            public bool WaitFor(Func<List<Window>, bool> condition, int seconds)
            {
                // Checks seconds times 4 at 250 ms apart; zero seconds checks nothing and returns
                // false.
                for (int i = 0; i < seconds * 4; i++)
                {
                    if (condition(Windows())) return true;
                    Thread.Sleep(250);
                }
                return false;
            }

            /// <summary>The named top-level windows (Mono names each after its form's text).</summary>
            public List<Window> Windows()
            {
                // Only windows with a quoted name match, so unnamed windows are left out; sizes
                // and offsets come from the WxH+X+Y part of each line.
                return Regex.Matches(Run("xwininfo", "-root -children"), "0x[0-9a-f]+ \"([^\"]*)\": \\([^)]*\\)\\s+(\\d+)x(\\d+)\\+(-?\\d+)\\+(-?\\d+)")
                    .Cast<Match>().Select(m => new Window
                    {
                        Name = m.Groups[1].Value,
                        Width = int.Parse(m.Groups[2].Value),
                        Height = int.Parse(m.Groups[3].Value),
                        X = int.Parse(m.Groups[4].Value),
                        Y = int.Parse(m.Groups[5].Value)
                    }).ToList();
            }

            private string Run(string tool, string arguments)
            {
                ProcessStartInfo info = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
                info.EnvironmentVariables["DISPLAY"] = _display;
                using (Process process = Process.Start(info))
                {
                    // Reading all output before waiting for exit keeps the tool from blocking on a
                    // full pipe.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return output;
                }
            }

            private void Stop()
            {
                // Kill ends the program without a clean shutdown, which is why Exit waits for the
                // settings save first.
                if (_program != null && !_program.HasExited)
                {
                    _program.Kill();
                    _program.WaitForExit();
                }
                _program = null;
            }

            public void Dispose()
            {
                Stop();
                // SIGTERM, so that Xvfb takes its lock file and socket away
                if (_xvfb != null && !_xvfb.HasExited)
                    Process.Start(new ProcessStartInfo("kill", _xvfb.Id.ToString()) { UseShellExecute = false }).WaitForExit();
                // Deletion is best effort; a failure to remove the folder does not fail the test.
                try { Directory.Delete(_folder, true); } catch (IOException) { }
            }
        }
    }
}
