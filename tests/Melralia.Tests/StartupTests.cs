using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Melralia.Common.Repository;
using Xunit;

namespace Melralia.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Runs NeoWeb's Program.Main (no arguments) with the settings file shipped beside the program
        /// and waits for its login window; every other window that comes up first (an error box) fails
        /// the test. The login window is read and cancelled, so Main returns.
        /// </summary>
        [Fact]
        public void Main_ShowsTheLoginWindow_FilledFromTheSettings()
        {
            Dictionary<string, string> fields = null;
            List<string> others = new List<string>();

            Thread ui = new Thread(() =>
            {
                Application.Idle += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (!form.Visible || form.Modal == false && form.GetType().Name != "LoginForm") continue;
                        if (form.GetType().Name == "LoginForm")
                        {
                            fields = new Dictionary<string, string>();
                            foreach (string name in new[] { "txtCompanyCode", "txtGroupID", "txtUserID" })
                                fields[name] = ((Control)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).Text;
                        }
                        else
                            others.Add(form.Text + ": " + string.Join(" / ", Texts(form)));
                        form.Close();
                        return;
                    }
                };
                Melralia.Browser.Program.Main(new string[0]);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)), "Program.Main did not return");

            Assert.Empty(others);
            Assert.NotNull(fields);
            Assert.Equal(ClientRepository.Company, fields["txtCompanyCode"]);
            Assert.Equal(ClientRepository.Group, fields["txtGroupID"]);
            Assert.Equal(ClientRepository.User, fields["txtUserID"]);
            Assert.NotEqual(string.Empty, ClientRepository.Company);
        }

        private static IEnumerable<string> Texts(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) yield return child.Text;
                foreach (string text in Texts(child)) yield return text;
            }
        }
    }
}
