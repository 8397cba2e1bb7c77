using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Melralia.Tests
{
    /// <summary>
    /// The login, the main window's menu tree and the logout, through NeoWeb.exe itself
    /// (mono NeoWeb.exe beside its shipped settings, against the business-server stand-in), on an X
    /// display of its own: xdotool types and clicks, xwininfo reads the windows back (Mono names each X
    /// window after its control's text; a tree node's tool tip names the node under the mouse), and
    /// the login log is read from the database with the mariadb client.
    /// </summary>
    public class LoginTests : IDisposable
    {
        private readonly string _folder = Path.GetDirectoryName(new Uri(typeof(LoginTests).Assembly.CodeBase).LocalPath);
        private readonly string _display;
        private readonly Process _xvfb;
        private Process _program;

        public LoginTests()
        {
            // Xvfb picks a free display and writes its number to the given descriptor (1, its standard output)
            _xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1280x1024x24") { UseShellExecute = false, RedirectStandardOutput = true });
            _display = ":" + _xvfb.StandardOutput.ReadLine().Trim();
        }

        public void Dispose()
        {
            if (_program != null && !_program.HasExited) _program.Kill();
            // SIGTERM, so that Xvfb takes its lock file and socket away
            Process.Start(new ProcessStartInfo("kill", _xvfb.Id.ToString()) { UseShellExecute = false }).WaitForExit();
            if (!_xvfb.WaitForExit(5000)) _xvfb.Kill();
        }

        /// <summary>
        /// An empty user field, an unknown user and a wrong password each keep the login form up
        /// with the message LoginForm.BtnLogin_Click has for them; under the seed company's login
        /// security a wrong password counts against the user (the message says how many are left),
        /// a password set too long ago (USER02) has expired and a user with five wrong passwords
        /// (USER03) is locked out, even with the right password.
        /// </summary>
        [Fact]
        public void Login_RefusesAnEmptyUserAnUnknownUserAWrongPasswordAnExpiredPasswordAndALockedUser()
        {
            string[] boxes = StartAtTheLoginForm();

            Submit(boxes, "ADMIN", "", "admin");
            WaitFor("아이디를 입력하세요.");

            Submit(boxes, "ADMIN", "NOUSER", "admin");
            WaitFor("사용자 ID 또는 그룹을 잘못 입력하였습니다.");

            string[] security = Sql("CALL UP_MA_LOGIN_SECURITY_SELECT('1000', 'ADMIN')")[0];
            int limit = int.Parse(security[1]), failed = int.Parse(security[7]);
            Assert.True(security[0] == "Y" && failed + 2 < limit);
            Submit(boxes, "ADMIN", "ADMIN", "wrong");
            WaitFor(string.Format("패스워드가 일치하지 않습니다.({0})회 남았습니다.", limit - failed - 1));      // the tries left before this one, less this one
            Assert.Equal((failed + 1).ToString(), Sql("CALL UP_MA_LOGIN_SECURITY_SELECT('1000', 'ADMIN')")[0][7]);

            Submit(boxes, "USER", "USER02", "user02");
            WaitFor("암호 유효기간이 만료되었습니다. 암호를 변경하시기 바랍니다.");

            Submit(boxes, "USER", "USER03", "user03");
            WaitFor(string.Format("암호입력 제한 횟수 {0}회를 초과했습니다.\n서버 관리자에게 문의 후 비밀번호를 변경해주세요.", limit));

            Assert.Contains(Windows(), w => w.Item1 == boxes[2]);
            Assert.DoesNotContain(Windows(), w => w.Item2 == "BasicMenu" && Viewable(w.Item1));
        }

        /// <summary>
        /// ADMIN with the seed's password reaches the main window: the side bar's tree holds the
        /// user's menus from UP_BROWSER_USERMENU_SELECT in order, the login log has its row, the
        /// wrong-password count starts again and the licence table holds the row the login puts in.
        /// Logout (the header's LogStateButton, answered Yes) writes the logout row and takes the
        /// side bar away.
        /// </summary>
        [Fact]
        public void Login_ShowsTheSeedMenuTree_AndLogout_WritesTheLogAndRemovesTheSideBar()
        {
            int before = int.Parse(Sql("SELECT COALESCE(MAX(NO_SEQ), 0) FROM MA_LOGIN_SCH")[0][0]);
            string[] boxes = StartAtTheLoginForm();

            Submit(boxes, "ADMIN", "ADMIN", "admin");
            string sideBar = WaitForTheSideBar();
            Assert.NotEmpty(Sql("SELECT NO_SEQ FROM MA_LOGIN_SCH WHERE NO_SEQ > " + before + " AND ID_USER = 'ADMIN' AND FG_LOG = '1'"));
            Assert.Equal("0", Sql("CALL UP_MA_LOGIN_SECURITY_SELECT('1000', 'ADMIN')")[0][7]);     // the wrong passwords count again from 0
            // the licence block found SDBCFG (empty in the seed) and the program's own default row in it, once
            Assert.Equal(new[] { "0000000000" }, Sql("SELECT PRD_CD FROM SDBCFG").Select(r => r[0]));

            // the menus as the tree shows them all expanded: each parent before its children, in the procedure's order
            List<string[]> menus = Sql("CALL UP_BROWSER_USERMENU_SELECT('1000', 'ADMIN', 'ADMIN', 'KOR')");
            List<string> roots = menus.Where(m => m[2] == "NULL" || m[2] == "").Select(m => m[1]).ToList();
            List<string> expected = new List<string>();
            List<int> sizes = new List<int>();
            Action<string[]> visit = null;
            visit = m => { expected.Add(m[1]); foreach (string[] c in menus.Where(c => c[2] == m[0])) visit(c); };
            foreach (string[] root in menus.Where(m => m[2] == "NULL" || m[2] == ""))
            {
                int start = expected.Count;
                visit(root);
                sizes.Add(expected.Count - start);
            }
            Assert.True(roots.Count > 1 && expected.Count > roots.Count);

            int[] box = Geometry(sideBar);
            Func<int, string> row = i => (box[1] + box[3] + 11 + 18 * i).ToString();   // rows of 18 pixels under the header
            string x = (box[0] + 60).ToString();
            Assert.Equal(roots, Enumerable.Range(0, roots.Count).Select(i => NodeAt(x, row(i), roots[i])).ToList());
            Xdo("mousemove", x, row(0), "click", "1");
            Thread.Sleep(500);
            Xdo("key", "Home");
            foreach (int size in sizes)
            {
                Xdo("key", "KP_Multiply");      // expands the selected node and all below it
                Xdo("key", "--repeat", size.ToString(), "Down");
            }
            Assert.Equal(expected, Enumerable.Range(0, expected.Count).Select(i => NodeAt(x, row(i), expected[i])).ToList());

            Tuple<string, string> state = Windows(true).First(w => Regex.IsMatch(w.Item2, "^47x26[+]"));
            Xdo("mousemove", "--window", state.Item1, "8", "8", "mousedown", "1");
            Xdo("mouseup", "1");
            string yes = WaitFor("Yes");
            Xdo("mousemove", "--window", yes, "5", "5", "click", "1");
            for (int i = 0; i < 40 && Viewable(sideBar); i++) Thread.Sleep(250);
            Assert.False(Viewable(sideBar));
            Assert.NotEmpty(Sql("SELECT NO_SEQ FROM MA_LOGIN_SCH WHERE NO_SEQ > " + before + " AND ID_USER = 'ADMIN' AND FG_LOG = '2'"));
        }

        /// <summary>
        /// Closing the main window (the header's close button) asks "프로그램을 종료하시겠습니까?"; No keeps
        /// the program, one Yes ends it, with its logout row in the login log.
        /// </summary>
        [Fact]
        public void Exit_NoKeepsTheProgram_OneYesEndsItWithTheLogoutRow()
        {
            int before = int.Parse(Sql("SELECT COALESCE(MAX(NO_SEQ), 0) FROM MA_LOGIN_SCH")[0][0]);
            Submit(StartAtTheLoginForm(), "ADMIN", "ADMIN", "admin");
            WaitForTheSideBar();
            Action<string> closeAndAnswer = answer =>
            {
                // GlobalButton (560x47): its close button at 400, as big as its (blank) image
                string buttons = Windows(true).First(w => w.Item2.StartsWith("560x47+") && Viewable(w.Item1)).Item1;
                Xdo("mousemove", "--window", buttons, "408", "8", "mousedown", "1");
                Xdo("mouseup", "1");
                WaitFor("프로그램을 종료하시겠습니까?");
                Xdo("mousemove", "--window", WaitFor(answer), "5", "5", "click", "1");
            };

            closeAndAnswer("No");
            Thread.Sleep(2000);
            Assert.False(_program.HasExited);
            closeAndAnswer("Yes");
            Assert.True(_program.WaitForExit(20000), "still running; windows: " + string.Join(", ", Windows().Where(w => Viewable(w.Item1)).Select(w => w.Item2)));
            Assert.Single(Sql("SELECT NO_SEQ FROM MA_LOGIN_SCH WHERE NO_SEQ > " + before + " AND ID_USER = 'ADMIN' AND FG_LOG = '2'"));
        }

        /// <summary>After the login, clicks away the messages before the main window and waits for its side bar.</summary>
        private string WaitForTheSideBar()
        {
            string sideBar = null;
            for (int i = 0; i < 120 && sideBar == null; i++)
            {
                Thread.Sleep(500);
                // after the login, AfterLogin.RegisterCOM reports each COM file regsvr32.exe (absent on Mono) could not register
                foreach (Tuple<string, string> ok in Windows().Where(w => w.Item2 == "OK" && Viewable(w.Item1)))
                    Xdo("mousemove", "--window", ok.Item1, "5", "5", "click", "1");
                sideBar = Windows().Where(w => w.Item2 == "BasicMenu" && Viewable(w.Item1)).Select(w => w.Item1).FirstOrDefault();
            }
            Assert.True(sideBar != null, "no side bar; windows: " + string.Join(", ", Windows().Select(w => w.Item2)));
            return sideBar;
        }

        /// <summary>Starts NeoWeb.exe and waits for its login form; the company, group and user boxes' windows.</summary>
        private string[] StartAtTheLoginForm()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "NeoWeb.exe") { WorkingDirectory = _folder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["DISPLAY"] = _display;
            _program = Process.Start(start);
            for (int i = 0; i < 120 && !_program.HasExited; i++)
            {
                Thread.Sleep(500);
                List<Tuple<string, string>> windows = Windows();
                for (int w = 0; w + 2 < windows.Count; w++)
                    if (windows[w].Item2 == "1000" && windows[w + 1].Item2 == "ADMIN" && windows[w + 2].Item2 == "ADMIN")
                        return new[] { windows[w].Item1, windows[w + 1].Item1, windows[w + 2].Item1 };
            }
            throw new Exception("NeoWeb.exe showed no login form");
        }

        /// <summary>Types the group, the user and the password (Tab between them) and presses Enter in the password box.</summary>
        private void Submit(string[] boxes, string group, string user, string password)
        {
            Xdo("mousemove", "--window", boxes[1], "5", "5", "click", "1");
            string[] texts = { group, user, password };
            for (int i = 0; i < texts.Length; i++)
            {
                Xdo("key", "End");
                Xdo("key", "--repeat", "12", "BackSpace");
                if (texts[i].Length > 0) Xdo("type", texts[i]);
                Xdo("key", i < texts.Length - 1 ? "Tab" : "Return");
            }
        }

        /// <summary>Moves the mouse onto a tree row; the name of the node tool tip that shows.</summary>
        private string NodeAt(string x, string y, string expected)
        {
            Xdo("mousemove", x, y);
            string shown = null;
            for (int i = 0; i < 30 && shown != expected; i++)
            {
                Thread.Sleep(100);
                List<Tuple<string, string>> tips = Windows().Where(w => Viewable(w.Item1)).ToList();
                shown = tips.Any(w => w.Item2 == expected) ? expected : shown;
            }
            return shown;
        }

        private string WaitFor(string name)
        {
            for (int i = 0; i < 60; i++)
            {
                Tuple<string, string> window = Windows().FirstOrDefault(w => w.Item2 == name && Viewable(w.Item1));
                if (window != null) return window.Item1;
                Thread.Sleep(250);
            }
            throw new Exception("no window \"" + name + "\"; windows: " + string.Join(", ", Windows().Select(w => w.Item2)));
        }

        /// <summary>The named X windows (id, name) in tree order; with unnamed, those too, named by their geometry.</summary>
        private List<Tuple<string, string>> Windows(bool unnamed = false)
        {
            return Regex.Matches(Run("xwininfo", "-root -tree"), "(0x[0-9a-f]+) (?:\"([^\"]*)\"|\\(has no name\\)): \\(\\)  ([0-9x+-]+)")
                .Cast<Match>().Where(m => unnamed || m.Groups[2].Success)
                .Select(m => Tuple.Create(m.Groups[1].Value, m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value)).ToList();
        }

        private bool Viewable(string id)
        {
            return Run("xwininfo", "-id " + id).Contains("IsViewable");
        }

        /// <summary>Absolute x, y, width, height of a window.</summary>
        private int[] Geometry(string id)
        {
            string info = Run("xwininfo", "-id " + id);
            return new[] { "Absolute upper-left X", "Absolute upper-left Y", "Width", "Height" }
                .Select(k => int.Parse(Regex.Match(info, k + ": +(-?[0-9]+)").Groups[1].Value)).ToArray();
        }

        private void Xdo(params string[] args)
        {
            Run("xdotool", string.Join(" ", args.Select(a => "'" + a + "'")));
        }

        /// <summary>Rows of a query or procedure call in database NEOE, tab-separated columns.</summary>
        private static List<string[]> Sql(string sql)
        {
            ProcessStartInfo info = new ProcessStartInfo("mariadb", "-uroot NEOE -N -B -e \"" + sql.Replace("\"", "\\\"") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).ToList();
            }
        }

        private string Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            info.EnvironmentVariables["DISPLAY"] = _display;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
