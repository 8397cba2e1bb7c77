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
        /// match and a wrong old password are each refused with the code's message; the right old password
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
