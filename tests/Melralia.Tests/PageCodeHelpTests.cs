using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.BpControls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Forms.Help.Forms;
using Xunit;

namespace Melralia.Tests
{
    /// <summary>
    /// Code help inside the sample page (stubs/SamplePage, P_CZ_SAMPLE.dll got through the program's
    /// TypeLoader, which downloads it from the assembly-server stand-in): its department code box, its business-area
    /// BpComboBox and its item-code grid column, against the seed of the business-server stand-in
    /// (stubs/BusinessServer/start.sh must be running).
    /// </summary>
    public class PageCodeHelpTests : IDisposable
    {
        private readonly PageFrame _frame;
        private readonly Form _host;
        private readonly PageBase _page;

        public PageCodeHelpTests()
        {
            _frame = new PageFrame();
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
            _frame.Login.DeptCode = "D100";
            _frame.Login.CdPlant = "P100";
            _frame.CurrentPageID = "P_CZ_SAMPLE";
            typeof(HelpGenerator).GetField("_helpAssistor", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, new RaltaVexAssistor.HelpAssistor());

            // the program's folder (Application.StartupPath, where TypeLoader puts pages): here a fresh folder of the tests' own
            FieldInfo appFolder = Assembly.Load("NeoWeb").GetType("Melralia.Browser.U+Folders").GetField("AppFolder", BindingFlags.NonPublic | BindingFlags.Static);
            if (!((string)appFolder.GetValue(null)).StartsWith(Path.GetTempPath()))
                appFolder.SetValue(null, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PageCodeHelpTests." + System.Diagnostics.Process.GetCurrentProcess().Id)).FullName + "/");
            _page = (PageBase)Activator.CreateInstance((Type)Loader("GetType", "P_CZ_SAMPLE"));
            _page.SetMainFrameInterface(_frame, "P_CZ_SAMPLE", "샘플 화면");
            _page.Dock = DockStyle.Fill;
            _host = new Form { Width = 900, Height = 600 };
            _host.Controls.Add(_page);
            _host.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The page is downloaded from the assembly server into its module folder cz (not taken from
        /// beside the program), where the menu information reads its build dates.
        /// </summary>
        [Fact]
        public void Page_IsDownloadedIntoItsModuleFolder_WhereItsBuildDatesAreRead()
        {
            Assert.EndsWith("/cz/P_CZ_SAMPLE.dll", _page.GetType().Assembly.Location.Replace('\\', '/'));
            Assert.Equal(2, ((string[])Loader("GetAssemblyBuildInformation", "P_CZ_SAMPLE")).Length);
        }

        /// <summary>NeoWeb's TypeLoader (internal): a static method taking the page's assembly name.</summary>
        private static object Loader(string method, string asmName)
        {
            Type loader = Assembly.Load("NeoWeb").GetType("Melralia.Browser.Reflection.TypeLoader", true);
            return loader.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(string) }, null)
                .Invoke(null, new object[] { asmName });
        }

        [Fact]
        public void DeptBox_TypedCode_IsCheckedAndItsNameShown()
        {
            BpCodeTextBox dept = Find<BpCodeTextBox>(_page, "bpDept");

            RunWithPopup(() => Type(dept, "D200"), null);

            Assert.Equal("D200", dept.CodeValue);
            Assert.Equal("생산팀", dept.CodeName);
        }

        [Fact]
        public void DeptBox_UnknownCode_OpensThePopup_AndTakesTheChosenRow()
        {
            BpCodeTextBox dept = Find<BpCodeTextBox>(_page, "bpDept");
            string opened = null;

            RunWithPopup(() => Type(dept, "X"), help =>
            {
                opened = help.GetType().Name;
                // the typed text comes as the search text: nothing matches until it is cleared
                TextBox search = Find<TextBox>(Find<Control>(help, "검색"));
                search.Text = "";
                Press(search, Keys.Return);
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                grid.Row = grid.FindRow("D100", grid.Rows.Fixed, grid.Cols["CD_DEPT"].Index, false);
                Press(grid, Keys.Return);
            });

            Assert.Equal("HelpMaster", opened);
            Assert.Equal("D100", dept.CodeValue);
            Assert.Equal("경영지원팀", dept.CodeName);
        }

        [Fact]
        public void DeptBox_UnknownCode_PopupCancelled_LeavesTheBoxEmpty()
        {
            BpCodeTextBox dept = Find<BpCodeTextBox>(_page, "bpDept");

            RunWithPopup(() => Type(dept, "X"), help => Press(Find<Selneza.FlexGridLight.FlexGrid>(help), Keys.Escape));

            Assert.Equal("", dept.CodeValue);
            Assert.Equal("", dept.CodeName);
        }

        /// <summary>
        /// The popup of each family the seed covers, opened from the page's code box with the
        /// help ID and the filters a page sets in QueryBefore, searched with its 검색 box.
        /// </summary>
        [Theory]
        [InlineData("P_MA_PITEM_SUB", "너트", "ITEM002", "너트 M6", "HelpMaster")]
        [InlineData("P_HR_EMP_SUB", "사용자", "E0002", "사용자", "HelpHuman")]
        [InlineData("P_FI_ACCTCODE_SUB", "예금", "10300", "보통예금", "HelpAccount")]
        [InlineData("P_SA_TPSO_SUB", "수출", "200", "수출판매", "HelpSale")]
        [InlineData("P_PU_TPPO_SUB", "수입", "200", "수입구매", "HelpPur")]
        [InlineData("P_WH_S_HOUS_SUB", "아파트", "H001", "샘플 아파트 1단지", "HelpWH")]
        [InlineData("P_PR_WCOP_SUB", "조립", "OP20", "조립", "HelpPrd")]
        [InlineData("P_CG_EMP_SUB", "관리", "E0001", "관리자", "HelpCG")]
        public void CodeBox_EachFamilysPopup_SearchesAndReturnsTheChosenRow(string helpID, string search, string code, string name, string form)
        {
            // a code box of the page's kind, with the help ID set before it is shown
            BpCodeTextBox box = new BpCodeTextBox { HelpID = (HelpID)Enum.Parse(typeof(HelpID), helpID) };
            box.SetBounds(650, 5, 240, 21);
            Find<BpCodeTextBox>(_page, "bpDept").Parent.Controls.Add(box);
            box.QueryBefore += (s, e) =>
            {
                e.HelpParam.P09_CD_PLANT = _frame.Login.CdPlant;
                e.HelpParam.P20_CD_WC = "W100";
                e.HelpParam.P61_CODE1 = "N";
                e.HelpParam.P62_CODE2 = "Y";
            };
            string opened = null;
            int shown = -1;

            RunWithPopup(() => Click(box), help =>
            {
                opened = help.GetType().Name;
                TextBox text = Find<TextBox>(Find<Control>(help, "검색"));
                text.Text = search;
                Press(text, Keys.Return);
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                shown = grid.DataView.Count;
                Press(grid, Keys.Return);
            });

            Assert.Equal(form, opened);
            Assert.Equal(1, shown);
            Assert.Equal(code, box.CodeValue);
            Assert.Equal(name, box.CodeName);
            Assert.Empty(_frame.Messages);
        }

        [Fact]
        public void BizAreaCombo_ChecksInTheMultiPopup_ListTheSeedsCodes()
        {
            BpComboBox bizArea = Find<BpComboBox>(_page, "bpBizArea");

            RunWithPopup(() => Click(bizArea), help =>
            {
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                // Space checks the current row
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    grid.Row = i;
                    Press(grid, Keys.Space);
                }
                // with rows checked, Enter does nothing; the OK button returns them
                typeof(HelpBase).GetMethod("OnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(help, new object[] { null, EventArgs.Empty });
            });

            Assert.Equal(new[] { "1000", "2000" }, bizArea.CodeValues);
            Assert.Equal(new[] { "본사", "공장" }, bizArea.CodeNames);
            Assert.Equal("'1000', '2000'", bizArea.QueryWhereIn_WithValueMember);
        }

        [Fact]
        public void ItemColumn_TypedCode_IsCheckedAndItsNameFilled_AnUnknownOneOpensThePopup()
        {
            _page.OnToolBarSearchButtonClicked(this, EventArgs.Empty);
            _page.OnToolBarAddButtonClicked(this, EventArgs.Empty);
            Selneza.FlexGrid.FlexGrid grid = Find<Selneza.FlexGrid.FlexGrid>(_page, "flex");
            DataRow row = grid.DataTable.Rows[grid.DataTable.Rows.Count - 1];

            RunWithPopup(() => { row["CD_ITEM"] = "ITEM002"; return null; }, null);
            Assert.Equal("너트 M6", row["NM_ITEM"]);

            string opened = null;
            RunWithPopup(() => { row["CD_ITEM"] = "ITEM9"; return null; }, help =>
            {
                opened = help.GetType().Name;
                TextBox search = Find<TextBox>(Find<Control>(help, "검색"));
                search.Text = "";
                Press(search, Keys.Return);
                Selneza.FlexGridLight.FlexGrid list = Find<Selneza.FlexGridLight.FlexGrid>(help);
                list.Row = list.FindRow("ITEM005", list.Rows.Fixed, list.Cols["CD_ITEM"].Index, false);
                Press(list, Keys.Return);
            });
            Assert.Equal("HelpMaster", opened);
            Assert.Equal("ITEM005", row["CD_ITEM"]);
            Assert.Equal("조립품 A", row["NM_ITEM"]);
        }

        /// <summary>
        /// 메모 추가 on a cell of the page's grid, the page saved and searched again: the memo
        /// is in the DB under the row's memo key, in the cell's 메모 이력 and in the 메모 목록.
        /// </summary>
        [Fact]
        public void HistoryMemo_AddedOnACell_IsSavedInTheDb_AndShowsInItsHistoryAndTheMemoList()
        {
            _frame.Login.UserID = "ADMIN";
            _page.OnToolBarSearchButtonClicked(this, EventArgs.Empty);
            Selneza.FlexGrid.FlexGrid grid = Find<Selneza.FlexGrid.FlexGrid>(_page, "flex");
            grid.Row = grid.Rows.Fixed;
            string item = grid[grid.Row, "CD_ITEM"].ToString(), text = "memo " + DateTime.Now.Ticks;
            Func<string, ToolStripItem> menu = caption => ((ContextMenuStrip)typeof(Selneza.FlexGrid.FlexGrid)
                .GetMethod("CreateGridMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null)).Items.Cast<ToolStripItem>().Single(i => i.Text == caption);

            RunWithDialog<Selneza.FlexGrid.Note.HistoryMemo.EditMemo>(() => menu("메모 추가").PerformClick(), edit =>
            {
                Control panel = (Control)edit.GetType().GetField("_EditPanel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(edit);
                ((TextBox)panel.GetType().GetField("_TxtEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).Text = text;
                // the control under the save button's place takes the click (not the memo text box over it)
                Control save = panel.GetChildAtPoint(new System.Drawing.Point(panel.Width - 82, panel.Height - 19));
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(save, new object[] { EventArgs.Empty });
            });
            _page.OnToolBarSaveButtonClicked(this, EventArgs.Empty);
            _page.OnToolBarSearchButtonClicked(this, EventArgs.Empty);
            grid.Row = grid.FindRow(item, grid.Rows.Fixed, grid.Cols["CD_ITEM"].Index, false);

            string key = grid[grid.Row, "MEMO_CD"].ToString();
            DataTable stored = DataHelperManager.GetDataTable("UP_COMMON_SYS_SMEMO_S", new object[] { "KO", "ACA0010", "1000", key, "1" });
            Assert.Equal(new[] { text }, stored.Rows.Cast<DataRow>().Select(r => r["MEMO_CONTENT"].ToString()));

            menu("메모 이력").PerformClick();
            Form view = Application.OpenForms.OfType<Selneza.FlexGrid.Note.HistoryMemo.ViewMemo>().Single();
            object history = view.GetType().GetField("_ViewPanel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            view.Close();
            Assert.Contains(text, ((System.Collections.IEnumerable)history.GetType().GetField("_items", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(history)).Cast<Selneza.FlexGrid.Note.HistoryMemo.MemoDataItem>().Select(i => i.Content));

            RunWithDialog<Selneza.FlexGrid.Note.HistoryMemo.ListMemo>(() => menu("메모 목록").PerformClick(),
                list => Assert.Contains(key, Find<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text)));
        }

        /// <summary>
        /// The item image viewer of the item code help fetches the picture named in the row from
        /// HostURL: a local folder, or the stand-in server's HTTP.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ImageViewer_ShowsTheItemsPicture_FromAFileOrTheServer(bool local)
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "BusinessServer", "assemblies"));
            _frame.Host = local ? new Uri(root).AbsoluteUri : "http://127.0.0.1:9001/assemblies";
            DataTable items = new DataTable();
            foreach (string col in new[] { "CD_ITEM", "NM_ITEM", "STND_ITEM", "STND_DETAIL_ITEM", "UNIT_IMNM", "MAT_ITEM", "IMAGE1", "IMAGE2", "IMAGE3", "IMAGE4", "IMAGE5", "IMAGE6" })
                items.Columns.Add(col);
            DataRow item = items.Rows.Add("ITEM001", "볼트 M6", "M6x20", "", "EA", "", "", "", "ITEM001.png");

            using (ImageViewer viewer = new ImageViewer(item))
            {
                viewer.Show();
                Application.DoEvents();
                PictureBox picture = Find<PictureBox>(viewer);
                Assert.NotNull(picture.Image);
                Assert.Equal(48, picture.Image.Width);
                Assert.Equal(new[] { "ITEM001.png" }, Find<ListBox>(viewer).Items.Cast<object>().Select(i => Find<ListBox>(viewer).GetItemText(i)));
            }
        }

        private static HelpReturn Type(BpCodeTextBox box, string code)
        {
            TextBox text = Find<TextBox>(box);
            text.Text = code;
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { EventArgs.Empty });
            return null;
        }

        private static HelpReturn Click(Control bpControl)
        {
            Control button = bpControl.Controls.Cast<Control>().First(c => c.GetType().Name == "BpRollOverButton");
            // the button takes a click only after a left press on it
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            return null;
        }

        /// <summary>
        /// Runs what the grid does while its modal window of type T is open: inside does what the user
        /// does there, then the window is closed; any other modal window (a message) fails the test.
        /// </summary>
        private static void RunWithDialog<T>(Action call, Action<T> inside) where T : Form
        {
            Exception failure = null;
            bool seen = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is T));
                if (other != null)
                {
                    failure = failure ?? new Exception("a window opened: " + other.Text);
                    other.Close();
                    return;
                }
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || seen)
                    return;
                seen = true;
                // after this tick, so that the timer can close a message that opens inside
                form.BeginInvoke((Action)delegate
                {
                    try { inside(form); }
                    catch (Exception ex) { failure = ex; }
                    if (form.Visible) form.Close();
                });
            };
            timer.Start();
            try
            {
                call();
                if (failure != null)
                    throw new Exception("in the window", failure);
                if (!seen)
                    throw new Exception("no window opened: " + typeof(T).Name);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Runs what the page does. When a code-help popup has shown its list, inside does what
        /// the user does there (null: no popup is expected, so one that opens fails the test).
        /// </summary>
        private static void RunWithPopup(Func<HelpReturn> call, Action<Form> inside)
        {
            Exception failure = null;
            bool seen = false;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form help = Application.OpenForms.OfType<HelpBase>().FirstOrDefault();
                if (help == null)
                    return;
                Selneza.FlexGridLight.FlexGrid grid = Find<Selneza.FlexGridLight.FlexGrid>(help);
                if (inside != null && grid.DataView == null && DateTime.Now < deadline)
                    return;
                timer.Stop();
                seen = true;
                try
                {
                    if (inside == null)
                        throw new Exception("a popup opened: " + help.GetType().Name);
                    inside(help);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                if (help.Visible)
                    help.Close();
            };
            timer.Start();
            try
            {
                call();
                if (failure != null)
                    throw new Exception("in the popup", failure);
                if (inside != null && !seen)
                    throw new Exception("no popup opened");
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// A key pressed in a control: the form previews it (F1, F4, F5), then the control gets it.
        /// </summary>
        private static void Press(Control target, Keys key)
        {
            object[] message = { Message.Create(target.Handle, 0x100, (IntPtr)key, IntPtr.Zero) };
            typeof(Control).GetMethod("ProcessKeyPreview", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target.FindForm(), message);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { new KeyEventArgs(key) });
        }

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

        public void Dispose()
        {
            _host.Dispose();
            string start = Application.StartupPath;
            foreach (string path in Directory.GetFileSystemEntries(Path.GetDirectoryName(start)).Where(p => p.StartsWith(start + "\\UserConfig")))
            {
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    File.Delete(path);
            }
            if (Directory.Exists(Path.Combine(start, "UserConfig")))
                Directory.Delete(Path.Combine(start, "UserConfig"), true);
            Global.MainFrame = null;
            _frame.Dispose();
        }

        /// <summary>
        /// The main frame as a page in a tab sees it: toolbar states are taken, HostURL is the
        /// server address the test names, the grid checks before a save let the rows through.
        /// </summary>
        private class PageFrame : TestMainFrame, IMainFrame
        {
            public string Host;

            string IMainFrame.HostURL { get { return Host; } }

            void IMainFrame.SetToolBarButtonState(string toolBarID, bool enabled) { }

            bool IMainFrame.VerifyGrid(Control flexGrid) { return true; }
        }
    }
}
