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
    /// Pages in tabs, as a user drives them: NeoWeb.exe runs out of process under Mono on the X
    /// display (as in StartupTests), logged in as ADMIN, and the sample page P_CZ_SAMPLE is opened
    /// from its node under 사용자정의. xdotool clicks and types; the windows are read back with
    /// xwininfo (Mono names each X window after its control's text, so a tab page carries its page
    /// name) and grid cells through the clipboard (the grid copies the current cell on Ctrl+C).
    /// Positions are those of the main window's layout (1024x768, font NanumGothic 9).
    /// Needs xdotool, xclip and, for screen print, a CUPS queue printing to cups-pdf (.ci/run).
    /// </summary>
    public class PageTests : IClassFixture<PageTests.Session>
    {
        private const string PageName = "샘플 화면";
        private readonly Session _s;

        public PageTests(Session session)
        {
            _s = session;
            _s.EnsurePageOpen();
        }

        [Fact]
        public void MenuNode_OpensTheSamplePageInOneTab_AndTheSearchButtonFillsItsGrid()
        {
            _s.TabMenu("닫기");
            Assert.True(_s.WaitFor(() => _s.Tabs(PageName) == 0), "the page's tab did not close");

            _s.DoubleClick(Session.PageNode);
            Assert.True(_s.WaitFor(() => _s.Tabs(PageName) == 1), "the menu node opened no tab");
            _s.DoubleClick(Session.PageNode);
            Thread.Sleep(1500);
            Assert.Equal(1, _s.Tabs(PageName));

            _s.Click(Session.SearchButton);
            Assert.Equal("ITEM001", _s.CopyCell(Session.FirstItemCode));
        }

        [Fact]
        public void SaveKey_WritesTheChangedRowBack_AndASearchReadsIt()
        {
            string remark = "saved-" + DateTime.Now.ToString("HHmmss");
            try
            {
                _s.Key("F4");
                _s.Click(Session.FourthRemark);
                _s.Type(remark);
                _s.Key("Return");
                List<string> before = _s.TopLevels().Select(w => w.Id).ToList();
                _s.Key("F7");
                Session.Window message = null;
                Assert.True(_s.WaitFor(() => (message = _s.TopLevels().FirstOrDefault(w => !before.Contains(w.Id) && w.Width > 100)) != null),
                    "no message after the save");
                _s.Key("Return", message);

                _s.Key("F4");
                Assert.Equal(remark, _s.CopyCell(Session.FourthRemark));
            }
            finally
            {
                Session.Sql("UPDATE CZ_SAMPLE SET DC_RMK = '' WHERE CD_COMPANY = '1000' AND CD_ITEM = 'ITEM004'");
            }
        }

        [Fact]
        public void TabMenu_CloseOthersKeepsHomeAndCurrent_CloseAllKeepsHome()
        {
            _s.TabMenu("이 창을 제외하고 모두 닫기");
            Thread.Sleep(1500);
            Assert.Equal(1, _s.Tabs("Main"));
            Assert.Equal(1, _s.Tabs(PageName));

            _s.TabMenu("모두 닫기");
            Assert.True(_s.WaitFor(() => _s.Tabs(PageName) == 0), "close all left the page open");
            Assert.Equal(1, _s.Tabs("Main"));
            Assert.True(_s.Shown("Main"), "the home tab is not shown after the others closed");
        }

        [Fact]
        public void PopOut_DetachesThePageIntoItsOwnWindow_WhoseToolbarSearches_AndRestoreBringsItBack()
        {
            _s.TabMenu("닫기");
            _s.EnsurePageOpen();
            _s.Click(Session.FloatButton);
            Assert.True(_s.WaitFor(() => _s.Floating() != null), "no pop-out window");
            Assert.Equal(0, _s.Tabs(PageName));

            Session.Window floating = _s.Floating();
            _s.ClickAt(floating.X + 127, floating.Y + 17);
            Thread.Sleep(1500);
            Assert.Equal("ITEM001", _s.CopyCell(floating.X + 94, floating.Y + 118, floating));

            _s.ClickAt(floating.X + 781, floating.Y + 41);
            Assert.True(_s.WaitFor(() => _s.Floating() == null && _s.Tabs(PageName) == 1), "the page did not come back into a tab");
        }

        [Fact]
        public void HelpButton_ShowsTheMenuInformation_AndEscapeClosesIt()
        {
            _s.Click(Session.HelpButton);
            Session.Window info = null;
            Assert.True(_s.WaitFor(() => (info = _s.TopLevel("ERP iU")) != null), "no menu information");

            _s.Key("Escape", info);
            Assert.True(_s.WaitFor(() => _s.TopLevel("ERP iU") == null), "the menu information stayed open");
        }

        /// <summary>
        /// NeoWeb.exe from the tests' folder, logged in, with the sample page opened from the menu.
        /// </summary>
        public class Session : IDisposable
        {
            // positions inside the main window
            public static readonly int[] GroupNode = { 71, 144 };          // 사용자정의
            public static readonly int[] PageNode = { 92, 162 };           // 샘플 화면
            public static readonly int[] SearchButton = { 240, 50 };      // GlobalButton: 조회
            public static readonly int[] HelpButton = { 720, 50 };        // GlobalButton: 도움말
            public static readonly int[] CaptureButton = { 960, 68 };     // TabAlignButton: 화면 인쇄
            public static readonly int[] FloatButton = { 999, 68 };       // TabAlignButton: 떠 있는 창
            public static readonly int[] PageTab = { 282, 103 };          // the second tab's header
            public static readonly int[] FirstItemCode = { 302, 172 };    // grid: ITEM001, 품목코드
            public static readonly int[] FourthRemark = { 732, 227 };     // grid: ITEM004, 비고

            private readonly Process _program;

            public Session()
            {
                string folder = Path.GetDirectoryName(new Uri(typeof(PageTests).Assembly.CodeBase).LocalPath);
                ProcessStartInfo start = new ProcessStartInfo("mono", "NeoWeb.exe") { WorkingDirectory = folder, UseShellExecute = false };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                _program = Process.Start(start);

                Window login = null;
                Assert.True(WaitFor(() => (login = TopLevels().FirstOrDefault(w => w.Name == "Contoso ERP iU" && w.Width < 800)) != null, 60), "no login window");
                Thread.Sleep(1000);
                ClickAt(login.X + 327, login.Y + 252);
                Focus(login);
                RunX("xdotool", "type admin");
                Key("Return", login);

                // one message a COM file regsvr32 cannot register, then the main window
                for (int i = 0; i < 90 && Main() == null; i++)
                {
                    Thread.Sleep(1000);
                    if (Main() == null) RunX("xdotool", "key Return");
                }
                Assert.NotNull(Main());
                Thread.Sleep(2000);

                DoubleClick(GroupNode);
                Thread.Sleep(1000);
                EnsurePageOpen();
            }

            public void Dispose()
            {
                if (!_program.HasExited) _program.Kill();
            }

            public void EnsurePageOpen()
            {
                if (Tabs(PageName) > 0) return;
                DoubleClick(PageNode);
                Assert.True(WaitFor(() => Tabs(PageName) == 1), "the sample page did not open from its menu node");
                Thread.Sleep(500);
            }

            public Window Main()
            {
                return TopLevels().FirstOrDefault(w => w.Name == "Contoso ERP iU" && w.Width >= 800);
            }

            /// <summary>The pop-out window of the sample page (a top-level window named after it).</summary>
            public Window Floating()
            {
                return TopLevels().FirstOrDefault(w => w.Name == PageName && w.Width > 300);
            }

            public Window TopLevel(string name)
            {
                return TopLevels().FirstOrDefault(w => w.Name == name);
            }

            /// <summary>Tab pages (windows inside the main window) with that name.</summary>
            public int Tabs(string name)
            {
                return All().Count(w => w.Depth > 1 && w.Name == name && w.Width > 300);
            }

            /// <summary>Whether the tab page of that name is on the screen (the selected tab).</summary>
            public bool Shown(string name)
            {
                Window tab = All().First(w => w.Depth > 1 && w.Name == name && w.Width > 300);
                return RunX("xwininfo", "-id " + tab.Id).Contains("IsViewable");
            }

            /// <summary>Right-click the page's tab header and choose a tab menu entry.</summary>
            public void TabMenu(string entry)
            {
                Window main = Main();
                RunX("xdotool", string.Format("mousemove {0} {1}", main.X + PageTab[0], main.Y + PageTab[1]));
                Thread.Sleep(300);
                RunX("xdotool", "click 3");
                Thread.Sleep(800);
                int offset = entry == "닫기" ? 13 : entry == "모두 닫기" ? 56 : 34;
                ClickAt(main.X + PageTab[0] + 60, main.Y + PageTab[1] + offset);
                Thread.Sleep(500);
            }

            public string CopyCell(int[] cell)
            {
                Window main = Main();
                return CopyCell(main.X + cell[0], main.Y + cell[1], main);
            }

            /// <summary>The text of the grid cell at x, y of the screen, in window (Ctrl+C, read with xclip).</summary>
            public string CopyCell(int x, int y, Window window)
            {
                RunX("sh", "-c \"printf '' | xclip -selection clipboard >/dev/null 2>&1\"");
                ClickAt(x, y);
                Key("ctrl+c", window);
                Thread.Sleep(500);
                return RunX("timeout", "5 xclip -o -selection clipboard").Trim();
            }

            public void Click(int[] at)
            {
                Window main = Main();
                ClickAt(main.X + at[0], main.Y + at[1]);
            }

            public void DoubleClick(int[] at)
            {
                Window main = Main();
                RunX("xdotool", string.Format("mousemove {0} {1}", main.X + at[0], main.Y + at[1]));
                Thread.Sleep(300);
                RunX("xdotool", "click --repeat 2 --delay 80 1");
                Thread.Sleep(500);
            }

            public void ClickAt(int x, int y)
            {
                RunX("xdotool", string.Format("mousemove {0} {1}", x, y));
                Thread.Sleep(300);
                RunX("xdotool", "click 1");
                Thread.Sleep(500);
            }

            /// <summary>
            /// A key to a window (the main window unless told): with no window manager, X gives
            /// the keyboard to the window last focused, which may be one already closed.
            /// </summary>
            public void Key(string key, Window to = null)
            {
                Focus(to ?? Main());
                RunX("xdotool", "key " + key);
                Thread.Sleep(key == "F4" || key == "F7" ? 2000 : 300);
            }

            public void Type(string text)
            {
                Focus(Main());
                RunX("xdotool", "type " + text);
            }

            private static void Focus(Window window)
            {
                RunX("xdotool", "windowfocus " + window.Id);
                Thread.Sleep(200);
            }

            public bool WaitFor(Func<bool> condition, int seconds = 15)
            {
                for (int i = 0; i < seconds * 2; i++)
                {
                    if (condition()) return true;
                    Thread.Sleep(500);
                }
                return condition();
            }

            public class Window
            {
                public int Depth, Width, Height, X, Y;
                public string Id, Name;
            }

            public List<Window> TopLevels()
            {
                return All().Where(w => w.Depth == 1).ToList();
            }

            private static List<Window> All()
            {
                List<Window> list = new List<Window>();
                foreach (string line in RunX("xwininfo", "-root -tree").Split('\n'))
                {
                    Match m = Regex.Match(line, "^( *)(0x[0-9a-f]+) (?:\"([^\"]*)\"|\\(has no name\\)).*?(\\d+)x(\\d+)[+-]-?\\d+[+-]-?\\d+ +\\+?(-?\\d+)\\+?(-?\\d+)");
                    if (!m.Success) continue;
                    list.Add(new Window
                    {
                        Depth = (m.Groups[1].Value.Length - 2) / 3,
                        Id = m.Groups[2].Value,
                        Name = m.Groups[3].Value,
                        Width = int.Parse(m.Groups[4].Value),
                        Height = int.Parse(m.Groups[5].Value),
                        X = int.Parse(m.Groups[6].Value),
                        Y = int.Parse(m.Groups[7].Value)
                    });
                }
                return list;
            }

            private static string RunX(string file, string args)
            {
                ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process p = Process.Start(info))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return output;
                }
            }

            /// <summary>The folder cups-pdf writes into (Out in /etc/cups/cups-pdf.conf, ${HOME} expanded).</summary>
            public static string PdfFolder()
            {
                string conf = "/etc/cups/cups-pdf.conf";
                string line = File.Exists(conf) ? File.ReadAllLines(conf).FirstOrDefault(l => l.StartsWith("Out ")) : null;
                string folder = line == null ? "${HOME}/PDF" : line.Substring(4).Trim();
                return folder.Replace("${HOME}", Environment.GetEnvironmentVariable("HOME"));
            }

            /// <summary>Puts a row of the sample table back after a test changed it.</summary>
            public static void Sql(string sql)
            {
                try { RunX("mariadb", "-uroot NEOE -e \"" + sql + "\""); }
                catch { }
            }
        }
    }

    /// <summary>
    /// Screen print, in a program of its own: the preview it leaves open (a window Escape does not
    /// reach without a window manager) would cover the main window for the tests above.
    /// </summary>
    public class ScreenPrintTests : IClassFixture<PageTests.Session>
    {
        private readonly PageTests.Session _s;

        public ScreenPrintTests(PageTests.Session session)
        {
            _s = session;
        }

        [Fact]
        public void ScreenPrint_CapturesThePage_AndPrintsItToAPdf()
        {
            string folder = PageTests.Session.PdfFolder();
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];

            _s.Click(PageTests.Session.CaptureButton);
            Assert.True(_s.WaitFor(() => _s.TopLevel("인쇄 미리보기") != null), "no print preview");
            PageTests.Session.Window preview = _s.TopLevel("인쇄 미리보기");
            _s.ClickAt(preview.X + 102, preview.Y + 11);
            Assert.True(_s.WaitFor(() => _s.TopLevel("Print") != null), "no print dialog");
            _s.Key("Return", _s.TopLevel("Print"));

            string pdf = null;
            Assert.True(_s.WaitFor(() => (pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null) != null, 30),
                "no PDF in " + folder);
            Thread.Sleep(1000);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
        }
    }
}
