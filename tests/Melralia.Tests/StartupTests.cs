using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Melralia.BravoVex.Erpu.ConnectLib;
using Xunit;

namespace Melralia.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Starts NeoWeb.exe (Program.Main, no arguments) under Mono on the X display, beside its shipped
        /// settings, and reads the windows it shows with xwininfo: Mono names each X window after its
        /// control's text, so the login window's company, group and user boxes show up by their values.
        /// </summary>
        [Fact]
        public void Main_ShowsTheLoginWindow_FilledFromTheSettings()
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(StartupTests).Assembly.CodeBase).LocalPath);
            Dictionary<string, string> settings = File.ReadAllLines(Path.Combine(folder, "ClientRepository.ini"))
                .Where(l => l.Contains("=") && !l.StartsWith("#"))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            string[] expected = { settings["Company"], settings["Group"], settings["User"] };
            Assert.DoesNotContain(string.Empty, expected);

            ProcessStartInfo start = new ProcessStartInfo("mono", "NeoWeb.exe") { WorkingDirectory = folder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                try
                {
                    string[] names = null;
                    for (int i = 0; i < 120 && !program.HasExited && names == null; i++)
                    {
                        Thread.Sleep(500);
                        names = LoginWindow(expected);
                    }
                    Assert.False(program.HasExited, "NeoWeb.exe ended before showing the login window");
                    Assert.NotNull(names);
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        /// <summary>
        /// The login's cache step (LoginForm asks DataGenerator for the control, dictionary, message and help
        /// data, against the business-server stand-in): when the cache folder cannot be written (here one that
        /// does not exist), the data fetched from the server is still handed to the login, which goes on.
        /// </summary>
        [Fact]
        public void LoginData_WhenTheCacheCannotBeWritten_IsStillHandedToTheLogin()
        {
            Assembly neoWeb = Assembly.Load("NeoWeb");
            FieldInfo cache = neoWeb.GetType("Melralia.Browser.U+Folders", true).GetField("CacheFolder", BindingFlags.NonPublic | BindingFlags.Static);
            object shipped = cache.GetValue(null);
            using (TestMainFrame frame = new TestMainFrame())
            {
                DataHelperManager.Initialize(new DataHelperContext
                {
                    DatabaseCallType = "Remoting",
                    StartupPath = AppDomain.CurrentDomain.BaseDirectory,
                    Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" } }
                }, frame);
                try
                {
                    cache.SetValue(null, Path.Combine(Path.GetTempPath(), "StartupTests.NoSuchFolder", "users") + Path.DirectorySeparatorChar);
                    object generator = Activator.CreateInstance(neoWeb.GetType("Melralia.Browser.DataGenerator", true));
                    Func<string, object[], object> get = (name, args) => generator.GetType().GetMethod(name).Invoke(generator, args);
                    Assert.NotNull(get("GetMaControl", new object[] { "1000", "1" }));
                    Assert.NotNull(get("GetDiction", new object[] { "1" }));
                    Assert.NotNull(get("GetMessage", new object[] { "1" }));
                    Assert.NotNull(get("GetHelpInfo", new object[] { "1" }));
                }
                finally
                {
                    cache.SetValue(null, shipped);
                }
            }
        }

        /// <summary>
        /// A cache file that holds a type other than the program's own data (here one that records being made)
        /// is not read back: the type is never made and the data comes from the server again.
        /// </summary>
        [Fact]
        public void LoginData_ACacheFileHoldingAnotherType_IsNotMadeButFetchedAgain()
        {
            Assembly neoWeb = Assembly.Load("NeoWeb");
            FieldInfo cache = neoWeb.GetType("Melralia.Browser.U+Folders", true).GetField("CacheFolder", BindingFlags.NonPublic | BindingFlags.Static);
            object shipped = cache.GetValue(null);
            string folder = Path.Combine(Path.GetTempPath(), "StartupTests.Planted") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            using (TestMainFrame frame = new TestMainFrame())
            {
                DataHelperManager.Initialize(new DataHelperContext
                {
                    DatabaseCallType = "Remoting",
                    StartupPath = AppDomain.CurrentDomain.BaseDirectory,
                    Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" } }
                }, frame);
                try
                {
                    cache.SetValue(null, folder);
                    neoWeb.GetType("Melralia.Browser.FileManager", true).GetMethod("Write", new[] { typeof(object), typeof(string) })
                        .Invoke(null, new object[] { new System.Collections.Hashtable { { "LASTTIME", "1" }, { "USERDATA", new Planted() } }, folder + "Format_1000.dzv" });
                    Planted.Made = false;
                    object generator = Activator.CreateInstance(neoWeb.GetType("Melralia.Browser.DataGenerator", true));
                    object format = generator.GetType().GetMethod("GetMaControl").Invoke(generator, new object[] { "1000", "1" });
                    Assert.False(Planted.Made);
                    Assert.Equal("FormatObject", format.GetType().Name);
                }
                finally
                {
                    cache.SetValue(null, shipped);
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// The names of a top-level window's children when, in order, three of them are the expected
        /// company, group and user; otherwise null.
        /// </summary>
        private static string[] LoginWindow(string[] expected)
        {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -children -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            string tree;
            using (Process xwininfo = Process.Start(info))
            {
                tree = xwininfo.StandardOutput.ReadToEnd();
                xwininfo.WaitForExit();
            }
            List<string> names = Regex.Matches(tree, "0x[0-9a-f]+ \"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            for (int i = 0; i + 2 < names.Count; i++)
                if (names[i] == expected[0] && names[i + 1] == expected[1] && names[i + 2] == expected[2])
                    return names.ToArray();
            return null;
        }
    }

    /// <summary>A type that no cache file of the program holds; it records being made.</summary>
    [Serializable]
    internal class Planted : System.Runtime.Serialization.ISerializable
    {
        public static bool Made;
        public Planted() { }
        protected Planted(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { Made = true; }
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }
    }
}
