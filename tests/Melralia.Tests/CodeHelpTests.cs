/*
 * Drives code help the way a page does, through Global.MainFrame, against a local remoting
 * business server. xUnit builds a new instance for each test, so the constructor reinitializes
 * DataHelperManager with a fresh TestMainFrame, logs in as company 1000, department D100, and
 * plants the HelpAssistor into HelpGenerator's private static field. Searches and popups run
 * through RunWithPopup. Its WinForms timer reaches into the modal popup while the call is blocked,
 * using Find to locate controls and Press to send keys, and it rethrows captured failures once the
 * call returns. Dispose deletes the UserConfig folder the popups write and clears
 * Global.MainFrame.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.Controls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Xunit;

// DataHelperManager (the data plug-in in use) and Global.MainFrame are shared by the whole process,
// so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melralia.Tests
{
    /// <summary>
    /// Code help as a page uses it, through Global.MainFrame, against the sample company 1000 of
    /// the business-server stand-in (departments D100 경영지원팀 and D200 생산팀;
    /// stubs/BusinessServer/start.sh must be running).
    /// </summary>
    public class CodeHelpTests : IDisposable
    {
        private readonly TestMainFrame _frame;

        public CodeHelpTests()
        {
            _frame = new TestMainFrame();
            DataHelperManager.Initialize(new DataHelperContext
            {
                DatabaseCallType = "Remoting",
                StartupPath = AppDomain.CurrentDomain.BaseDirectory,
                Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" } }
            }, _frame);
            Global.MainFrame = _frame;
            Global.CurLanguage = Language.KO;
            _frame.Login.CompanyCode = "1000";
            _frame.Login.EmployeeNo = "E0001";
            // D100 is the department the grant test treats as the user's own; D200 is the other
            // seed department.
            _frame.Login.DeptCode = "D100";

            // HelpGenerator loads the plug-in from the program's folder; a test host's folder is
            // the SDK's, so the stand-in is handed over directly.
            typeof(HelpGenerator).GetField("_helpAssistor", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, new RaltaVexAssistor.HelpAssistor());
        }

        [Fact]
        public void CodeSearch_ExistingCode_ComesBackAtOnceIntoTheCallingBox()
        {
            // The box is handed in as PARENT_CONTROL, so the assertions below also check that a
            // single match is written straight into the calling control, not only into the
            // HelpReturn.
            CodeTextBox box = new CodeTextBox();
            HelpParam param = new HelpParam(HelpID.P_MA_DEPT_SUB, _frame) { PARENT_CONTROL = box };
            param.P92_DETAIL_SEARCH_CODE = "D200";

            // There is no inside action, so a single match must come back without any popup;
            // RunWithPopup fails the test if one opens.
            HelpReturn ret = RunWithPopup(() => HelpGenerator.CodeSearch(param), null);

            Assert.Equal(DialogResult.OK, ret.DialogResult);
            Assert.Equal("D200", ret.CodeValue);
            Assert.Equal("생산팀", ret.CodeName);
            Assert.Equal("D200", box.CodeValue);
            Assert.Equal("생산팀", box.CodeName);
        }

        [Fact]
        public void CodeSearch_MissingCode_IsCancelledWithoutAPopup()
        {
            // In this mode a code that matches nothing ends in Cancel with a null CodeValue, and
            // still no popup may open, since inside is null.
            HelpParam param = new HelpParam(HelpID.P_MA_DEPT_SUB, _frame) { CodeSearchMode = CodeSearchMode.ExistOpenHelp };
            param.P92_DETAIL_SEARCH_CODE = "D999";

            HelpReturn ret = RunWithPopup(() => HelpGenerator.CodeSearch(param), null);

            Assert.Equal(DialogResult.Cancel, ret.DialogResult);
            Assert.Null(ret.CodeValue);
        }

        [Fact]
        public void GetComboData_FillsACombo_WithABlankFirstRow()
        {
            DataSet ds = HelpGenerator.GetComboData(new[] { "S;MA_B000057" }, _frame);

            // The combo sits on no form, so it gets its own BindingContext; without one, setting
            // DataSource would not fill Items.
            DropDownComboBox combo = new DropDownComboBox { BindingContext = new BindingContext() };
            combo.DataSource = ds.Tables[0];
            combo.ValueMember = "CODE";
            combo.DisplayMember = "NAME";

            // The first item is blank, followed by the two seed rows, so SelectedIndex 2 is the
            // second seed row, 미사용, whose CODE is N.
            Assert.Equal(new[] { "", "사용", "미사용" }, combo.Items.Cast<DataRowView>().Select(r => r["NAME"].ToString()));
            combo.SelectedIndex = 2;
            Assert.Equal("N", combo.SelectedValue);
        }

        [Fact]
        public void ShowHelp_SearchedInThePopup_ReturnsTheChosenRowToTheCallingBox()
        {
            CodeTextBox box = new CodeTextBox();
            HelpParam param = new HelpParam(HelpID.P_MA_DEPT_SUB, _frame) { PARENT_CONTROL = box };

            // The full list holds both departments. Return in the search box narrows it to the one
            // row matching 생산, and Return on the grid picks that row, which closes the popup with
            // OK and fills the box.
            HelpReturn ret = RunWithPopup(() => (HelpReturn)_frame.ShowHelp(param), help =>
            {
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                Assert.Equal(2, grid.DataView.Count);

                TextBox search = Find<TextBox>(Find<Control>(help, "검색"));
                search.Text = "생산";
                Press(search, Keys.Return);
                Assert.Equal(1, grid.DataView.Count);

                Press(grid, Keys.Return);
            });

            Assert.Equal(DialogResult.OK, ret.DialogResult);
            Assert.Equal("D200", ret.Rows.Single()["CD_DEPT"]);
            Assert.Equal("D200", box.CodeValue);
            Assert.Equal("생산팀", box.CodeName);
        }

        [Fact]
        public void Popup_ClientFilter_NarrowsTheRefreshedList()
        {
            HelpParam param = new HelpParam(HelpID.P_MA_DEPT_SUB, _frame);
            // Both start at -1, so the assertions fail if the inside action never ran.
            int shown = -1, fetched = -1;

            HelpReturn ret = RunWithPopup(() => HelpGenerator.ShowHelp(param), help =>
            {
                TextBox search = Find<TextBox>(Find<Control>(help, "검색"));
                search.Text = "지원";
                // F5 asks the server for the whole list again; the search text only filters it.
                Press(search, Keys.F5);

                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                // DataTable keeps every fetched row while DataView holds only the rows that pass
                // the search filter: 2 fetched, 1 shown.
                fetched = grid.DataTable.Rows.Count;
                shown = grid.DataView.Count;
                // Rows.Fixed is the first row below the header rows, so this reads the department
                // name of the one remaining row.
                Assert.Equal("경영지원팀", grid[grid.Rows.Fixed, "NM_DEPT"]);
                // Escape closes the popup with Cancel, which is what ShowHelp then returns.
                Press(search, Keys.Escape);
            });

            Assert.Equal(DialogResult.Cancel, ret.DialogResult);
            Assert.Equal(2, fetched);
            Assert.Equal(1, shown);
        }

        /// <summary>
        /// A popup's saved size (UserConfig/Help/Form beside the program) that holds another type is not read
        /// back: the type is never made and the popup opens as usual.
        /// </summary>
        [Fact]
        public void Popup_SavedSizeHoldingAnotherType_IsNotMade()
        {
            // Application.StartupPath is the test host's folder here, so the file lands where the
            // popup looks for its saved layout, and Dispose removes it again.
            string folder = Path.Combine(Application.StartupPath, "UserConfig", "Help", "Form", "MA");
            Directory.CreateDirectory(folder);
            // The file holds a BinaryFormatter Hashtable keyed by the help ID whose value is a
            // Planted object rather than a layout.
            using (FileStream file = File.Create(Path.Combine(folder, "P_MA_DEPT_SUB.dzv")))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, new System.Collections.Hashtable { { "P_MA_DEPT_SUB", new Planted() } });
            // Made is static, so it is reset before the popup opens; the assertion then shows that
            // reading the file never created a Planted.
            Planted.Made = false;

            HelpReturn ret = RunWithPopup(() => HelpGenerator.ShowHelp(new HelpParam(HelpID.P_MA_DEPT_SUB, _frame)), help => Press(Find<TextBox>(Find<Control>(help, "검색")), Keys.Escape));

            Assert.Equal(DialogResult.Cancel, ret.DialogResult);
            Assert.False(Planted.Made);
        }

        [Fact]
        public void Popup_SearchTextWithPercentOrBracket_IsMatchedAsPlainText()
        {
            HelpParam param = new HelpParam(HelpID.P_MA_DEPT_SUB, _frame);
            // Starting at -1 keeps an inside action that never ran from passing as zero matches.
            int afterPercent = -1, afterBracket = -1;

            RunWithPopup(() => HelpGenerator.ShowHelp(param), help =>
            {
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                TextBox search = Find<TextBox>(Find<Control>(help, "검색"));
                // F5 fetches the whole list again, so the search text is applied as the client filter.
                search.Text = "10%할인";
                Press(search, Keys.F5);
                afterPercent = grid.DataView.Count;
                // A lone bracket is tried as well; both texts must count zero rows and leave
                // _frame.Messages empty.
                search.Text = "[";
                Press(search, Keys.F5);
                afterBracket = grid.DataView.Count;
                Press(search, Keys.Escape);
            });

            // No department name holds these texts, and no error was shown.
            Assert.Empty(_frame.Messages);
            Assert.Equal(0, afterPercent);
            Assert.Equal(0, afterBracket);
        }

        [Fact]
        public void HousingPopup_Sub1WithoutMultiSelect_HidesTheTypeCodeAndShowsTheName()
        {
            // SUB1 is multi-select by default; a caller may turn that off, and the grid then has no S column.
            HelpParam param = new HelpParam(HelpID.P_WH_S_HOUS_SUB1, _frame) { MultiHelp = false };
            // codeShown starts true, so its assertion fails unless the inside action actually read
            // the column.
            bool nameShown = false, codeShown = true;

            RunWithPopup(() => HelpGenerator.ShowHelp(param), help =>
            {
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                // Visibility is read inside the popup and checked after it closes; a failed lookup
                // surfaces as the wrapped popup exception.
                nameShown = grid.Cols["HOUS_NM"].Visible;
                codeShown = grid.Cols["CD_HM00001"].Visible;
                Press(Find<TextBox>(Find<Control>(help, "검색")), Keys.Escape);
            });

            Assert.True(nameShown);
            Assert.False(codeShown);
        }

        [Fact]
        public void GrantChecker_DeptGrant_AllowsTheOwnDeptOnly_FullGrantAllowsAll()
        {
            // With grant D and login department D100, searching D100 passes with no message. D200
            // is cancelled with exactly one message, and grant A then lets D200 through.
            _frame.CurrentGrantMenu = "D";
            Assert.Equal(DialogResult.OK, SearchDept("D100").DialogResult);
            Assert.Empty(_frame.Messages);

            Assert.Equal(DialogResult.Cancel, SearchDept("D200").DialogResult);
            Assert.Equal("사용 권한이 없습니다.", _frame.Messages.Single());

            _frame.CurrentGrantMenu = "A";
            Assert.Equal(DialogResult.OK, SearchDept("D200").DialogResult);
        }

        [Fact]
        public void LabelRadioButton_ResolutionCategory_StartsOnTheFirstChoice()
        {
            // The type is loaded by name, throwing if it is absent, and created with non-public
            // constructors allowed.
            Type type = typeof(HelpGenerator).Assembly.GetType("Melralia.Common.Forms.Help.Controls.LabelRadioButton", true);
            object radio = Activator.CreateInstance(type, true);
            type.GetProperty("Gubun").SetValue(radio, "결의구분");
            // Setting Gubun to 결의구분 alone must leave CodeValue at 1, the first choice.
            Assert.Equal("1", type.GetProperty("CodeValue").GetValue(radio));
        }

        /// <summary>
        /// Searches one department code and expects no popup, so a result that needs the popup
        /// fails the test.
        /// </summary>
        private HelpReturn SearchDept(string code)
        {
            HelpParam param = new HelpParam(HelpID.P_MA_DEPT_SUB, _frame);
            param.P92_DETAIL_SEARCH_CODE = code;
            return RunWithPopup(() => HelpGenerator.CodeSearch(param), null);
        }

        /// <summary>
        /// Runs a code-help call. When its popup has shown its list, inside returns what the user
        /// does there (null: no popup is expected, so one that opens fails the test).
        /// </summary>
        private static HelpReturn RunWithPopup(Func<HelpReturn> call, Action<Form> inside)
        {
            Exception failure = null;
            // Gives a popup 30 seconds to load its list; after that the inside action runs anyway.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // This System.Windows.Forms timer ticks on the test thread only while a message loop
            // runs, so its ticks arrive during the modal popup's loop inside call().
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Ticks before the popup exists, or while its grid still has no DataView, simply
                // wait for the next tick.
                Form help = Application.OpenForms.OfType<Melralia.Common.Forms.Help.Forms.HelpBase>().FirstOrDefault();
                if (help == null)
                    return;
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                // Without an inside action the wait is skipped, and the popup is treated as a
                // failure at once.
                if (inside != null && grid.DataView == null && DateTime.Now < deadline)
                    return;

                // The timer is stopped before the action so that a later tick cannot run it again.
                timer.Stop();
                try
                {
                    if (inside == null)
                        throw new Exception("a popup opened: " + help.GetType().Name);
                    inside(help);
                }
                catch (Exception ex)
                {
                    // An exception thrown here would escape into the popup's message loop, so it
                    // is kept and rethrown after call() returns.
                    failure = ex;
                }
                // If the action left the popup open, or failed, the popup is closed so the blocked
                // call() can return.
                if (help.Visible)
                    help.Close();
            };
            timer.Start();
            try
            {
                HelpReturn ret = call();
                // The inner exception carries the failed assertion from inside the popup.
                if (failure != null)
                    throw new Exception("in the popup", failure);
                return ret;
            }
            finally
            {
                // The timer is stopped and disposed whatever call() did, so it cannot tick into
                // the next test.
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// A key pressed in a control: the form previews it (F1, F4, F5), then the control gets it.
        /// </summary>
        private static void Press(Control target, Keys key)
        {
            // 0x100 is WM_KEYDOWN, and the key code goes in wParam; reading Handle creates the
            // control's window if it has none yet.
            object[] message = { Message.Create(target.Handle, 0x100, (IntPtr)key, IntPtr.Zero) };
            // The form previews the key first. Its return value is ignored, so OnKeyDown below
            // runs on the control in every case.
            typeof(Control).GetMethod("ProcessKeyPreview", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target.FindForm(), message);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Searches parent's descendants depth-first in control order, never parent itself, and
        /// returns the first control of type T whose Name equals name, or any name when name is
        /// null; it returns null if none matches. Because parent is skipped,
        /// Find&lt;TextBox&gt;(Find&lt;Control&gt;(help, "검색")) finds the TextBox inside the
        /// control named 검색.
        /// </summary>
        private static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (name == null || c.Name == name))
                    return (T)c;
                T found = Find<T>(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The popup keeps its grid and window layout under the program's folder (here the test
        /// host's), in UserConfig; what the tests left there goes.
        /// </summary>
        public void Dispose()
        {
            string start = Application.StartupPath;
            foreach (string path in Directory.GetFileSystemEntries(Path.GetDirectoryName(start)).Where(p => p.StartsWith(start + "\\UserConfig")))
            {
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    File.Delete(path);
            }
            // The popups keep grid and window layout in UserConfig under the start folder; the
            // whole folder, planted file included, is deleted recursively.
            if (Directory.Exists(Path.Combine(start, "UserConfig")))
                Directory.Delete(Path.Combine(start, "UserConfig"), true);
            // Cleared before the frame is disposed, so nothing shared in the process keeps
            // pointing at it.
            Global.MainFrame = null;
            _frame.Dispose();
        }
    }
}
