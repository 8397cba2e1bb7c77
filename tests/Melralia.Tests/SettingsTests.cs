using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
    /// business-server stand-in), and the configuration form, whose settings are read again as at the
    /// next start.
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
        /// ConfigurationForm as the login window opens it: OK with the shipped tcp:// business server is
        /// refused with the form's message; with http:// servers (the form's rule), a start menu and a help
        /// title, OK writes them to ClientRepository.ini, and the next start (the file read again) shows
        /// them in a new form.
        /// </summary>
        [Fact]
        public void ConfigurationForm_SavesTheSettings_AndTheNextStartReadsThemBack()
        {
            string ini = Melralia.Common.Repository.ClientRepository.FilePath;
            string shipped = File.ReadAllText(ini);
            Type form = NeoWeb.GetType("Melralia.Browser.Forms.ConfigurationForm");
            PropertyInfo business = NeoWeb.GetType("Melralia.Browser.WServer").GetProperty("BusinessURL");
            PropertyInfo assembly = NeoWeb.GetType("Melralia.Browser.WServer").GetProperty("AssemblyURL");
            object oldBusiness = business.GetValue(null), oldAssembly = assembly.GetValue(null);
            try
            {
                using (Form config = (Form)Activator.CreateInstance(form, true))
                {
                    Assert.StartsWith("Business Host Server 를 잘못 입력하였습니다.",
                        CloseMessages(() => Invoke(config, "ButtonOK_Click", config, EventArgs.Empty)).Single());
                    ((TextBox)Field(config, "txtBusinessHostServer")).Text = "http://127.0.0.1:9000";
                    ((TextBox)Field(config, "txtAssemblyHostServer")).Text = "http://127.0.0.1:9001/assemblies";
                    ((TextBox)Field(config, "_txtStartMenu")).Text = "P_CZ_SAMPLE";
                    ((TextBox)Field(config, "_txtHelpTitle")).Text = "Settings test";
                    Assert.Empty(CloseMessages(() => Invoke(config, "ButtonOK_Click", config, EventArgs.Empty)));
                    Assert.Equal(DialogResult.OK, config.DialogResult);
                }

                Dictionary<string, string> saved = File.ReadAllLines(ini).Where(l => l.Contains("="))
                    .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim('\uFEFF'), l => l.Substring(l.IndexOf('=') + 1));
                Assert.Equal("http://127.0.0.1:9000", saved["BusinessServer"]);
                Assert.Equal("http://127.0.0.1:9001/assemblies", saved["AssemblyServer"]);
                Assert.Equal("Remoting", saved["DatabaseCallType"]);
                Assert.Equal("P_CZ_SAMPLE", saved["StartPage"]);
                Assert.Equal("Settings test", saved["HelpTitle"]);

                Melralia.Common.Repository.ClientRepository.Load();
                using (Form config = (Form)Activator.CreateInstance(form, true))
                {
                    Assert.Equal("P_CZ_SAMPLE", ((TextBox)Field(config, "_txtStartMenu")).Text);
                    Assert.Equal("Settings test", ((TextBox)Field(config, "_txtHelpTitle")).Text);
                }
            }
            finally
            {
                business.SetValue(null, oldBusiness);
                assembly.SetValue(null, oldAssembly);
                File.WriteAllText(ini, shipped);
                Melralia.Common.Repository.ClientRepository.Load();
            }
        }

        /// <summary>
        /// The configuration form's font button opens the font dialog with the fonts of the language chosen
        /// in the form (JP: the Japanese list, with MS Gothic).
        /// </summary>
        [Fact]
        public void ConfigurationForm_FontButton_OffersTheChosenLanguagesFonts()
        {
            using (Form config = (Form)Activator.CreateInstance(NeoWeb.GetType("Melralia.Browser.Forms.ConfigurationForm"), true))
            {
                ((ComboBox)Field(config, "comboLanguage")).SelectedIndex = (int)Language.JPN;
                string[] offered = null;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FontDialog");
                        if (dialog == null) return;
                        offered = ((System.Drawing.Font[])Field(dialog, "FontCollection")).Select(f => f.OriginalFontName).ToArray();
                        dialog.DialogResult = DialogResult.Cancel;
                    };
                    timer.Start();
                    Invoke(config, "BtnFont_Click", null, EventArgs.Empty);
                }
                Assert.Contains("MS Gothic", offered);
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

        /// <summary>A main frame whose message dictionary holds none of the codes asked for.</summary>
        private class NoMessagesFrame : TestMainFrame, IMainFrame
        {
            bool IMainFrame.Contains_MessageDictionaryItem(string name) { return false; }
        }

        /// <summary>
        /// The error box as MainForm shows a page's error (IMainFrame.ShowErrorMessage with the page title and
        /// a message code, through MsgHandler.ShowError): the page title is its caption and the code's message
        /// (TestMainFrame gives the code itself) its text, although the exception's text is no dictionary key.
        /// </summary>
        [Fact]
        public void ErrorBox_OfAPageError_ShowsThePagesMessageCode_UnderThePageTitle()
        {
            string caption = null, message = null;
            using (NoMessagesFrame frame = new NoMessagesFrame())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ErrorMsgBox");
                    if (box == null) return;
                    caption = box.Text;
                    message = ((TextBox)Field(box, "txtMessage")).Text;
                    box.DialogResult = DialogResult.OK;
                };
                timer.Start();
                MethodInfo show = NeoWeb.GetType("Melralia.Browser.MsgHandler").GetMethods(BindingFlags.Public | BindingFlags.Static).Single(m => m.Name == "ShowError" && m.GetParameters().Length == 7);
                show.Invoke(null, new object[] { new Exception("disk full"), "Sample page", null, null, null, "MA_M000001", frame });
            }
            Assert.Equal("Sample page", caption);
            Assert.Equal("MA_M000001", message);
        }

        /// <summary>
        /// The EKP password change (server key SVC2) sends the employee code and the new password as the body
        /// of a POST, not in the address, which proxies and server logs keep.
        /// </summary>
        [Fact]
        public void PassForm_EkpChange_SendsThePasswordInTheBody_NotInTheAddress()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            System.Net.HttpListener listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string method = null, address = null, body = null;
            System.Threading.Tasks.Task serve = System.Threading.Tasks.Task.Run(() =>
            {
                System.Net.HttpListenerContext context = listener.GetContext();
                method = context.Request.HttpMethod;
                address = context.Request.RawUrl;
                using (StreamReader reader = new StreamReader(context.Request.InputStream)) body = reader.ReadToEnd();
                context.Response.Close(new byte[] { (byte)'1' }, false);
            });
            try
            {
                using (Form pass = (Form)Activator.CreateInstance(NeoWeb.GetType("Melralia.Browser.Forms.PassForm"), "1000", "USER", "USER01"))
                    Invoke(pass, "DoTransaction", "http://127.0.0.1:" + port + "/LoginPasswd.jsp?EMPCODE=USER01&PASSWD=new%21pw");
                Assert.True(serve.Wait(10000));
                Assert.Equal("POST", method);
                Assert.Equal("/LoginPasswd.jsp", address);
                Assert.Equal("EMPCODE=USER01&PASSWD=new%21pw", body);
            }
            finally
            {
                listener.Close();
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

        #endregion
    }
}
