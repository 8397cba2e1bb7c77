using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Browser.Forms;
using Melralia.Common.Forms;
using Xunit;

namespace Melralia.Tests
{
    /// <summary>
    /// The settings and account dialogs of NeoWeb: the password change and find user in process, as the
    /// login window opens them (Global.MainFrame and DataHelperManager set as before a login, against the
    /// business-server stand-in), and the configuration form out of process, from the login window's
    /// settings button of a running NeoWeb.exe.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private static readonly Assembly NeoWeb = typeof(FindUserForm).Assembly;
        private readonly TestMainFrame _frame = new TestMainFrame();

        public SettingsTests()
        {
            DataHelperManager.Initialize(new DataHelperContext
            {
                DatabaseCallType = "Remoting",
                StartupPath = AppDomain.CurrentDomain.BaseDirectory,
                Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" } }
            }, _frame);
            Global.MainFrame = _frame;
        }

        public void Dispose()
        {
            _frame.Dispose();
        }

        /// <summary>
        /// PassForm for USER01 (seed password user01): empty boxes, a new password its confirmation does not
        /// match, a wrong old password and (company 1000's login security being on) a new password longer
        /// than 20 characters are each refused with the code's message; the right old password
        /// changes the stored one, and the login's check (BrowserDataHelper.Login, PASS_WORD against the
        /// typed password) then takes the new password and no longer the old.
        /// </summary>
        [Fact]
        public void PassForm_RefusesWrongInput_AndChangesTheStoredPassword()
        {
            try
            {
                Assert.Equal("암호를 입력하세요", ChangePassword("", "x1", "x1"));
                Assert.Equal("새로운 암호가 일치하지 않습니다(New passowrds do not match.)", ChangePassword("user01", "user01new", "user01neW"));
                Assert.Equal("이전 비밀 번호가 일치하지 않습니다.(Does not match the old password.) ", ChangePassword("wrong", "user01new", "user01new"));
                // company 1000 has login security on (MA_LOGIN_SECURITY): a new password is at most 20 characters
                Assert.Equal("비밀번호는 최대20자 까지입니다.", ChangePassword("user01", "user01-twenty-one-chr", "user01-twenty-one-chr"));
                Assert.Equal("user01", StoredPassword());

                Assert.Equal("암호가 변경되었습니다.(Password has been changed.)", ChangePassword("user01", "user01new", "user01new"));
                Assert.Equal("user01new", StoredPassword());
            }
            finally
            {
                if (StoredPassword() != "user01")
                    ChangePassword("user01new", "user01", "user01");
            }
            Assert.Equal("user01", StoredPassword());
        }

        /// <summary>
        /// FindUserForm lists the stored test users (UP_CM_BROWSER_USER_SELECT) in its grid; the row found
        /// by a user's name, chosen, hands company, group, user and password back to the login window.
        /// </summary>
        [Fact]
        public void FindUserForm_ListsTheStoredUsers_AndHandsTheChosenOneBack()
        {
            using (FindUserForm form = new FindUserForm())
            {
                form.Show();
                Application.DoEvents();
                Selneza.FlexGrid.FlexGrid grid = Find<Selneza.FlexGrid.FlexGrid>(form);
                Assert.Empty(_frame.Messages);
                Assert.True(grid.Rows.Count - grid.Rows.Fixed >= 1);

                int row = grid.FindRow("USER01", grid.Rows.Fixed, grid.Cols["ID_USER"].Index, false);
                Assert.True(row >= grid.Rows.Fixed, "USER01 is not listed");
                Assert.Equal(-1, grid.FindRow("NOBODY", grid.Rows.Fixed, grid.Cols["ID_USER"].Index, false));
                grid.Row = row;
                Invoke(form, "BtnChoice_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { "1000", "USER", "USER01", "user01" }, form.ReturnValues);
            }
        }

        /// <summary>
        /// From a running NeoWeb.exe (a copy of the program in a folder of its own, on an X display of its
        /// own): the login window's settings button opens ConfigurationForm; OK with the shipped tcp://
        /// business server is refused with the form's message; the business server is typed as the form's
        /// rule wants it (http://), the language set to English, a start menu and a help title
        /// entered (the help title box shows with LocalSetting on), a font chosen in FontDialog, and OK writes them to the program's
        /// ClientRepository.ini. The next start reads them back: the form opens in English with the saved
        /// values. (The assembly server gets the stand-in's HTTP address; the component check it leads to at
        /// a plain start is left out by starting the second time as a NEOWEB.START shortcut does.)
        /// </summary>
        [Fact]
        public void ConfigurationForm_SavesTheSettings_AndTheNextStartReadsThemBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "neoweb-settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string source = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            string ini = Path.Combine(folder, "ClientRepository.ini");
            File.AppendAllText(ini, "\nLocalSetting=True\n");

            using (Display display = new Display())
            {
                try
                {
                    string shipped = File.ReadAllText(ini);
                    Twice(() =>
                    {
                        File.WriteAllText(ini, shipped);
                        using (Program program = new Program(folder, display.Name))
                        {
                            // the shipped tcp:// address of the stand-in is refused by the form's own rule (OK).
                            // A form that takes no click (the login button's pointer grab left on) is closed
                            // with Escape, which lets the grab go, and opened again.
                            Window form = null;
                            for (int i = 0; i < 3 && form == null; i++)
                            {
                                form = program.OpenConfigurationForm();
                                if (!program.TryClickUntil(form, 218 + 32, 500 + 11, w => w.Name.StartsWith("Business Host Server 를 잘못 입력하였습니다.")))
                                {
                                    program.Keys("Escape");
                                    program.WaitUntil(() => program.Find(w => w.Width == 564 && w.Height == 532) == null, "the form did not close");
                                    form = null;
                                }
                            }
                            Assert.True(form != null, "no refusal of tcp://");
                            program.Keys("Return");
                            program.TypeInto(form, 32 + 200, 132 + 10, "http://127.0.0.1:9000");	// 1. Business Host Server URL
                            program.TypeInto(form, 32 + 200, 184 + 10, "http://127.0.0.1:9001/assemblies");	// 2. Assembly Host Server URL
                            program.ClickUntil(form, 308, 79, w => w.Name == "언어 선택", "화면 설정 tab");			// 화면 설정 tab
                            program.Click(form, 123 + 60, 117 + 10);								// language combo: KOR -> ENG
                            program.Keys("Down", "Return");
                            program.TypeInto(form, 202, 292, "P_CZ_SAMPLE");						// 시작메뉴 ID
                            program.TypeInto(form, 183, 455, "Settings test");						// 도움창 제목
                            program.ClickUntil(form, 309 + 8, 217 + 8, w => w.Width == 494 && w.Height == 269, "font dialog");	// 폰트 설정 button: FontDialog
                            Window fonts = program.Find(w => w.Width == 494 && w.Height == 269);
                            program.Click(fonts, 14 + 40, 45 + 6);									// its first font
                            program.Click(fonts, 180 + 32, 237 + 11);								// OK
                            program.WaitUntil(() => program.Find(w => w.Width == 494 && w.Height == 269) == null, "the font dialog did not close");
                            for (int i = 0; i < 4 && program.Find(w => w.Width == 564 && w.Height == 532) != null; i++)
                            {
                                // the first click after the font dialog closes may only bring the form forward
                                program.Click(form, 218 + 32, 500 + 11);							// OK
                                Thread.Sleep(2000);
                            }
                            program.WaitUntil(() => program.Find(w => w.Width == 564 && w.Height == 532) == null, "the form did not close");
                        }
                    });

                    Dictionary<string, string> saved = File.ReadAllLines(ini).Where(l => l.Contains("=") && !l.StartsWith("#"))
                        .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim('\uFEFF'), l => l.Substring(l.IndexOf('=') + 1));
                    Assert.Equal("http://127.0.0.1:9000", saved["BusinessServer"]);
                    Assert.Equal("http://127.0.0.1:9001/assemblies", saved["AssemblyServer"]);
                    Assert.Equal("Remoting", saved["DatabaseCallType"]);
                    Assert.Equal("1", saved["CurLanguage"]);
                    Assert.Equal("P_CZ_SAMPLE", saved["StartPage"]);
                    Assert.Equal("Settings test", saved["HelpTitle"]);
                    Assert.NotEqual("NanumGothic", saved["FontName"]);

                    // started as from a NEOWEB.START shortcut, which skips the component check of the assembly server
                    Twice(() =>
                    {
                        using (Program program = new Program(folder, display.Name, "NEOWEB.START"))
                        {
                            program.OpenConfigurationForm();
                            program.WaitUntil(() => program.Find(w => w.Name == "Server Information") != null, "not shown: " + "Server Information");
                            program.WaitUntil(() => program.Find(w => w.Name == "http://127.0.0.1:9000") != null, "not shown: " + "http://127.0.0.1:9000");
                            program.KeyUntil("ctrl+Tab", w => w.Name == "Select Language", "Display Settings tab");		// to the Display Settings tab
                            program.WaitUntil(() => program.Find(w => w.Name == "ENG") != null, "not shown: " + "ENG");
                            program.WaitUntil(() => program.Find(w => w.Name == "P_CZ_SAMPLE") != null, "not shown: " + "P_CZ_SAMPLE");
                            program.WaitUntil(() => program.Find(w => w.Name == "Settings test") != null, "not shown: " + "Settings test");
                            program.WaitUntil(() => program.Find(w => w.Name == saved["FontName"]) != null, "not shown: " + saved["FontName"]);
                        }
                    });
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// FindUserForm's own list upkeep: a row added in the grid and saved goes to the server
        /// (UP_CM_BROWSER_USER_INSERT through Global.MainFrame.Save) and is listed the next time the form
        /// opens; removed and saved (UP_CM_BROWSER_USER_DELETE), it is gone.
        /// </summary>
        [Fact]
        public void FindUserForm_SavesAnAddedUser_AndADeletedOne()
        {
            try
            {
                using (FindUserForm form = OpenFindUser())
                {
                    Selneza.FlexGrid.FlexGrid grid = Find<Selneza.FlexGrid.FlexGrid>(form);
                    Invoke(form, "BtnAdd_Click", null, EventArgs.Empty);
                    grid["CD_COMPANY"] = "1000";
                    grid["CD_GROUP"] = "USER";
                    grid["ID_USER"] = "SETTEST";
                    grid["PASS_WORD"] = "settest";
                    grid["BIGO"] = "settings test";
                    Invoke(form, "BtnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "저장되었습니다" }, _frame.Messages);
                }
                using (FindUserForm form = OpenFindUser())
                {
                    Selneza.FlexGrid.FlexGrid grid = Find<Selneza.FlexGrid.FlexGrid>(form);
                    int row = grid.FindRow("SETTEST", grid.Rows.Fixed, grid.Cols["ID_USER"].Index, false);
                    Assert.True(row >= grid.Rows.Fixed, "the saved user is not listed");
                    Assert.Equal("0", grid[row, "USER_GUBUN"].ToString());
                    grid.Row = row;
                    Invoke(form, "BtnDel_Click", null, EventArgs.Empty);
                    Invoke(form, "BtnSave_Click", null, EventArgs.Empty);
                }
                using (FindUserForm form = OpenFindUser())
                {
                    Selneza.FlexGrid.FlexGrid grid = Find<Selneza.FlexGrid.FlexGrid>(form);
                    Assert.Equal(-1, grid.FindRow("SETTEST", grid.Rows.Fixed, grid.Cols["ID_USER"].Index, false));
                }
            }
            finally
            {
                DataHelperManager.ExecSp("UP_CM_BROWSER_USER_DELETE", new object[] { "1000", "SETTEST" });
            }
        }

        #region helpers

        /// <summary>
        /// Opens PassForm for company 1000 / group USER / USER01 as LoginForm.PassFormShow does, types the
        /// three passwords, presses its change button and returns the one message the form showed.
        /// </summary>
        private static string ChangePassword(string old, string next, string confirm)
        {
            Type type = NeoWeb.GetType("Melralia.Browser.Forms.PassForm");
            using (Form pass = (Form)Activator.CreateInstance(type, "1000", "USER", "USER01"))
            {
                pass.Show();
                Application.DoEvents();
                ((TextBox)Field(pass, "txtPrePass")).Text = old;
                ((TextBox)Field(pass, "txtNewPass")).Text = next;
                ((TextBox)Field(pass, "txtConfirmPass")).Text = confirm;
                List<string> shown = CloseMessages(() => Invoke(pass, "BtnChange_Click", null, EventArgs.Empty));
                return Assert.Single(shown);
            }
        }

        private FindUserForm OpenFindUser()
        {
            FindUserForm form = new FindUserForm();
            form.Show();
            Application.DoEvents();
            Assert.Empty(_frame.Messages.Where(m => m.Contains("Exception")));
            return form;
        }

        /// <summary>USER01's password as the login reads it (plain, or decrypted when YN_CRYPTO is Y).</summary>
        private static string StoredPassword()
        {
            Type helper = NeoWeb.GetType("Melralia.Browser.Connect.BrowserDataHelper");
            DataSet ds = (DataSet)helper.GetMethod("Login", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { "1000", "USER", "USER01", "LOCAL" });
            DataRow user = ds.Tables[1].Rows[0];
            string password = user["PASS_WORD"].ToString();
            if (user.Table.Columns.Contains("YN_CRYPTO") && user["YN_CRYPTO"].ToString().ToUpper() == "Y")
                password = (string)NeoWeb.GetType("Melralia.Browser.Encrypt.Encrypter").GetMethod("DecryptString", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { password, "1000USER01" });
            return password;
        }

        /// <summary>Runs action; every message box (MessageDialog) it shows is read and closed with OK.</summary>
        private static List<string> CloseMessages(Action action)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (MessageDialog box in Application.OpenForms.OfType<MessageDialog>().ToList())
                {
                    shown.Add(box.Controls.OfType<Label>().First().Text);
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Runs a start of the program once more when the first fails: now and then Mono leaves the form a
        /// click opened deaf to the mouse (every later click on it is lost), which a new start does not repeat.
        /// </summary>
        private static void Twice(Action start)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    start();
                    return;
                }
                catch (Exception) when (i == 0)
                {
                }
            }
        }

        /// <summary>An Xvfb display of the test's own, so that typing and clicks reach only its program.</summary>
        private sealed class Display : IDisposable
        {
            private readonly Process _xvfb;
            public readonly string Name;

            public Display()
            {
                int number = 150 + Process.GetCurrentProcess().Id % 100;
                while (File.Exists("/tmp/.X11-unix/X" + number) || File.Exists("/tmp/.X" + number + "-lock")) number++;
                Name = ":" + number;
                _xvfb = Process.Start(new ProcessStartInfo("Xvfb", Name + " -screen 0 1280x1024x24") { UseShellExecute = false, RedirectStandardError = true });
                for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + number); i++) Thread.Sleep(100);
            }

            public void Dispose()
            {
                if (!_xvfb.HasExited) _xvfb.Kill();
                _xvfb.WaitForExit();
            }
        }

        /// <summary>An X window as xwininfo lists it: its name and place on the screen.</summary>
        private sealed class Window
        {
            public string Id, Name;
            public int Width, Height, X, Y;
        }

        /// <summary>
        /// NeoWeb.exe started in its folder (with the given arguments); windows read with xwininfo, keys and clicks
        /// sent with xdotool.
        /// </summary>
        private sealed class Program : IDisposable
        {
            private readonly Process _process;
            private readonly string _display;

            public Program(string folder, string display, string arguments = "")
            {
                _display = display;
                ProcessStartInfo start = new ProcessStartInfo("mono", ("NeoWeb.exe " + arguments).Trim()) { WorkingDirectory = folder, UseShellExecute = false };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["DISPLAY"] = display;
                _process = Process.Start(start);
            }

            /// <summary>Waits for the login window and presses its settings button (btnSetting, 93,111 from the company box).</summary>
            public Window OpenConfigurationForm()
            {
                Window company = null;
                WaitUntil(() => (company = Find(w => w.Name == "1000")) != null, "no login window");
                Window form = null;
                for (int i = 0; i < 6 && form == null; i++)
                {
                    // a click before the window takes input is lost: click again until the form shows
                    Thread.Sleep(500);
                    Run("xdotool", string.Format("mousemove {0} {1} sleep 0.1 mousemove {2} {3} sleep 0.1 click 1", company.X + 93 + 4, company.Y + 111 + 4, company.X + 93 + 8, company.Y + 111 + 8));
                    for (int j = 0; j < 40 && (form = Find(w => w.Width == 564 && w.Height == 532)) == null; j++) Thread.Sleep(250);
                }
                WaitUntil(() => form != null, "no configuration form");
                Thread.Sleep(500);
                return form;
            }

            /// <summary>Clicks until a window matching shown is there (a click the program takes only as activation is lost).</summary>
            public void ClickUntil(Window form, int x, int y, Func<Window, bool> shown, string what)
            {
                TryClickUntil(form, x, y, shown);
                WaitUntil(() => Find(shown) != null, "no " + what);
            }

            public bool TryClickUntil(Window form, int x, int y, Func<Window, bool> shown)
            {
                for (int i = 0; i < 3 && Find(shown) == null; i++)
                {
                    Click(form, x, y);
                    for (int j = 0; j < 12 && Find(shown) == null; j++) Thread.Sleep(250);
                }
                return Find(shown) != null;
            }

            /// <summary>Presses a key until a window matching shown is there.</summary>
            public void KeyUntil(string key, Func<Window, bool> shown, string what)
            {
                for (int i = 0; i < 5 && Find(shown) == null; i++)
                {
                    Keys(key);
                    for (int j = 0; j < 12 && Find(shown) == null; j++) Thread.Sleep(250);
                }
                WaitUntil(() => Find(shown) != null, "no " + what);
            }

            public void Click(Window form, int x, int y)
            {
                // the pointer moves in from beside the point, so that the program sees it arrive there
                Run("xdotool", string.Format("mousemove {0} {1} sleep 0.1 mousemove {2} {3} sleep 0.1 click 1", form.X + x + 4, form.Y + y + 4, form.X + x, form.Y + y));
                Thread.Sleep(300);
            }

            /// <summary>Clicks into a text box, clears it and types text.</summary>
            public void TypeInto(Window form, int x, int y, string text)
            {
                Click(form, x, y);
                Run("xdotool", "key End key --repeat 40 BackSpace");
                Run("xdotool", "type --delay 20 \"" + text + "\"");
                Thread.Sleep(200);
            }

            public void Keys(params string[] keys)
            {
                foreach (string key in keys)
                {
                    Run("xdotool", "key " + key);
                    Thread.Sleep(300);
                }
            }

            public Window Find(Func<Window, bool> match)
            {
                string tree = Run("xwininfo", "-root -children -tree");
                foreach (Match m in Regex.Matches(tree, "(0x[0-9a-f]+) \"([^\"]*)\": \\([^)]*\\)\\s+(\\d+)x(\\d+)[+-]-?\\d+[+-]-?\\d+\\s+\\+(-?\\d+)\\+(-?\\d+)"))
                {
                    Window w = new Window { Id = m.Groups[1].Value, Name = m.Groups[2].Value, Width = int.Parse(m.Groups[3].Value), Height = int.Parse(m.Groups[4].Value), X = int.Parse(m.Groups[5].Value), Y = int.Parse(m.Groups[6].Value) };
                    if (match(w)) return w;
                }
                return null;
            }

            public void WaitUntil(Func<bool> done, string failure)
            {
                for (int i = 0; i < 120; i++)
                {
                    if (done()) return;
                    Assert.False(_process.HasExited, "NeoWeb.exe ended: " + failure);
                    Thread.Sleep(250);
                }
                Assert.True(false, failure + "; windows: " + string.Join(" | ", Regex.Matches(Run("xwininfo", "-root -children -tree"), "\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value)));
            }

            private string Run(string file, string arguments)
            {
                ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
                info.EnvironmentVariables["DISPLAY"] = _display;
                using (Process p = Process.Start(info))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return output;
                }
            }

            public void Dispose()
            {
                if (!_process.HasExited) _process.Kill();
                _process.WaitForExit();
            }
        }

        #endregion
    }
}
