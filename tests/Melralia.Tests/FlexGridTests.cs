/*
 * Drives the FlexGrid control, which is built on C1FlexGrid, through its public members and, by
 * reflection, through its non-public ones. Each test builds a four-column grid over a three-row
 * table. It then checks the column and sort dialogs, change tracking for saving, verification,
 * editor limits, filter and find, the sum row, export and control binding. The constructor puts a
 * proxy main frame into Global.MainFrame so that the grid's dialogs find one. The dialog tests
 * queue their work with OnDialog before calling the menu method, because that method does not
 * return while its modal dialog is up. Call and Field find members by name and argument count, so
 * a renamed member fails these tests only at run time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Melralia.Common.Controls;
using Melralia.Common.Forms;
using Selneza.FlexGrid;
using Xunit;

namespace Melralia.Tests
{
    public class FlexGridTests
    {
        // A main frame for the grid's dialogs: DD gives its key back, other members their type's default.
        class FakeFrame : RealProxy
        {
            public FakeFrame(Type t) : base(t) { }
            /// <summary>
            /// An interface return type gets another proxy of the same kind, so chained calls such
            /// as a property that returns a service keep working. Value types get their default,
            /// for example 0 for int or false for bool. Void is left out because Activator cannot
            /// create it. Every other return type gets null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type rt = ((MethodInfo)call.MethodBase).ReturnType;
                object ret = call.MethodName == "DD" ? call.Args[0]
                    : rt.IsInterface ? new FakeFrame(rt).GetTransparentProxy()
                    : rt.IsValueType && rt != typeof(void) ? Activator.CreateInstance(rt) : null;
                // No out arguments are returned. Passing the call's own context and message lets
                // remoting complete the call on the transparent proxy.
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so the static Global.MainFrame is replaced
        /// before every test.
        /// </summary>
        public FlexGridTests()
        {
            Global.MainFrame = (IMainFrame)new FakeFrame(typeof(IMainFrame)).GetTransparentProxy();
        }

        /// <summary>
        /// ID_UPDATE in the table gets no grid column; the save test reads it back from the save
        /// tables. SumPositionEnum.Top adds a fixed sum row, which turns Rows.Fixed from 1 into 2.
        /// </summary>
        static FlexGrid Grid(DataTable dt, SumPositionEnum sum = SumPositionEnum.None)
        {
            var flex = new FlexGrid { Size = new System.Drawing.Size(600, 200) };
            flex.BeginSetting(1, 1, true);
            flex.SetCol("CD", "코드", 60, true);
            flex.SetCol("NM", "이름", 100, true);
            flex.SetCol("AM", "금액", 80, true, typeof(decimal), FormatTpType.MONEY);
            flex.SetCol("DT", "일자", 80, true, typeof(string), FormatTpType.YEAR_MONTH_DAY);
            flex.EndSetting(GridStyleEnum.Green, AllowSortingEnum.SingleColumn, sum);
            // Binding comes after EndSetting. The three table rows become grid rows 1 to 3 under
            // the single header row, so Rows.Count is 4.
            flex.Binding = dt;
            return flex;
        }

        /// <summary>
        /// AcceptChanges leaves every row Unchanged, so only a test's own edits count as changes.
        /// The amount 1234 tests the thousands separator, and C3's name, with its comma and quotes,
        /// tests export quoting.
        /// </summary>
        static DataTable Table()
        {
            var dt = new DataTable("T");
            dt.Columns.Add("CD");
            dt.Columns.Add("NM");
            dt.Columns.Add("AM", typeof(decimal));
            dt.Columns.Add("DT");
            dt.Columns.Add("ID_UPDATE");
            dt.Rows.Add("A1", "apple", 1234m, "20261201");
            dt.Rows.Add("B2", "banana", 20m, "20261202");
            dt.Rows.Add("C3", "cherry, \"red\"", 3m, "20261203");
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Walks from the target's runtime type, or from the given Type for static methods, up the
        /// base chain. DeclaredOnly lists each level's private methods once. The first method whose
        /// name and parameter count match is invoked; parameter types are not compared.
        /// MissingMethodException is thrown only after the whole chain has been searched.
        /// </summary>
        static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            for (; t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(target is Type ? null : target, args);
            throw new MissingMethodException(name);
        }

        static T Field<T>(object target, string name)
        {
            // Only the object's own type is searched, not its bases. A missing name makes GetField
            // return null, and GetValue then throws a NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // Runs the job on the named dialog once the grid's menu job has it open (ShowDialog's loop turns the timer).
        static void OnDialog(string typeName, Action<Form> job)
        {
            // A Windows Forms timer ticks on the UI thread, so the job runs inside the dialog's
            // message loop. The timer stops before the job runs, so the job runs once. If no
            // dialog of that name opens, it keeps ticking.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == typeName) { timer.Stop(); job(f); return; }
            };
            timer.Start();
        }

        [Fact]
        public void HiddenDialog_TickTogglesAndApplyHidesTheColumn()
        {
            FlexGrid flex = Grid(Table());
            OnDialog("frmHidden", frm =>
            {
                FlexGrid list = Field<FlexGrid>(frm, "_flex");
                // Row 2 of the dialog's list is the row that the assertion below ties to NM. Space
                // on its COLVISIBLE cell toggles the tick through the grid's own key handling,
                // which OnKeyDown reaches without a real key press.
                list.Select(2, list.Cols["COLVISIBLE"].Index);
                Call(list, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Field<Button>(frm, "_btn적용").PerformClick();
            });
            Call(flex, "ShowHidden");
            Assert.False(flex.Cols["NM"].Visible);
            // AM staying visible shows that only the ticked row changed.
            Assert.True(flex.Cols["AM"].Visible);
        }

        [Fact]
        public void SortListDialog_SortsByTheChosenCaptionsAndDirection()
        {
            FlexGrid flex = Grid(Table());
            OnDialog("frmSortList", frm =>
            {
                FlexGrid left = Field<FlexGrid>(frm, "_flexLeft");
                // Rows are picked in the dialog's left list before each click adds them, so NM
                // becomes the first sort key and AM the second.
                left.Row = 2;  // 이름
                Call(frm, "btnAddSortList_Click", null, EventArgs.Empty);
                left.Row = 3;  // 금액
                Call(frm, "btnAddSortList_Click", null, EventArgs.Empty);
                Field<RadioButton>(frm, "rb_DESC").Checked = true;
                Field<Button>(frm, "btnApply").PerformClick();
            });
            Call(flex, "ShowSortList");
            // Names descending give cherry, banana, apple, that is C3, B2, A1. Amounts descending
            // would give A1, B2, C3, so the order proves that NM leads and that DESC applies.
            Assert.Equal(new object[] { "C3", "B2", "A1" }, new[] { flex[1, "CD"], flex[2, "CD"], flex[3, "CD"] });
        }

        [Fact]
        public void BoundGrid_TracksAddedChangedDeletedRowsForSave()
        {
            DataTable dt = Table();
            FlexGrid flex = Grid(dt);
            Assert.Equal(4, flex.Rows.Count);

            flex[1, "NM"] = "apricot";
            // The save set's UPDATE row carries U1 in ID_UPDATE, as asserted below.
            flex.SetUpdateDate(dt, "U1", "20261218");
            flex.Rows.Remove(2);
            Row added = flex.Rows.Add();
            added["CD"] = "D4";

            Assert.True(flex.IsModifiedRow(1));
            Assert.True(flex.IsAddedRow(added.Index, false));
            // There are three changes: A1 modified, B2 deleted and D4 added. They come back in the
            // INSERT, UPDATE and DELETE tables.
            Assert.Equal(3, flex.GetChanges().Rows.Count);
            DataSet save = flex.GetDataSetForSave();
            Assert.Equal("D4", save.Tables["INSERT"].Rows[0]["CD"]);
            Assert.Equal("apricot", save.Tables["UPDATE"].Rows[0]["NM"]);
            Assert.Equal("U1", save.Tables["UPDATE"].Rows[0]["ID_UPDATE"]);
            Assert.Equal("B2", save.Tables["DELETE"].Rows[0]["CD"]);

            flex.AcceptChanges();
            // After AcceptChanges, GetChanges gives null, not an empty table. The save set still
            // has a DELETE table, now empty.
            Assert.Null(flex.GetChanges());
            Assert.False(flex.IsDataChanged);
            Assert.Equal(0, flex.GetDataSetForSave().Tables["DELETE"].Rows.Count);
        }

        [Fact]
        public void CheckVerify_RequiredAndDuplicateKeysOnChangedRowsOnly()
        {
            DataTable dt = Table();
            // Banana's blank name is accepted before binding, so the row is Unchanged. The first
            // check returns 1, meaning it passed.
            dt.Rows[1]["NM"] = "";  // unchanged rows are not checked
            dt.AcceptChanges();
            FlexGrid flex = Grid(dt);
            flex.VerifyNotNull = new[] { "NM" };
            flex.VerifyPrimaryKey = new[] { "CD" };
            int row;
            string[] cols;
            Assert.Equal(1, flex.Check_Verify(out row, out cols));

            Row added = flex.Rows.Add();
            added["CD"] = "A1";
            // The added row has CD but no NM, so the check returns -1. It reports the row's index
            // and NM as the first missing column.
            Assert.Equal(-1, flex.Check_Verify(out row, out cols));
            Assert.Equal(added.Index, row);
            Assert.Equal("NM", cols[0]);

            added["NM"] = "again";
            flex[1, "NM"] = "apple2";
            // Row 1 is now changed as well, so both rows holding CD A1 are checked, and the check
            // returns -2. Renaming the added row to E5 clears the clash.
            Assert.Equal(-2, flex.Check_Verify(out row, out cols));
            added["CD"] = "E5";
            Assert.Equal(1, flex.Check_Verify(out row, out cols));
        }

        [Fact]
        public void CheckVerify_KeysWhoseTextsRunTogetherAlike_AreNoDuplicates()
        {
            FlexGrid flex = Grid(Table());
            flex.VerifyPrimaryKey = new[] { "CD", "NM" };
            // ("A","BC") and ("AB","C") are different keys, though both read "ABC" when joined.
            Row first = flex.Rows.Add();
            first["CD"] = "A";
            first["NM"] = "BC";
            Row second = flex.Rows.Add();
            second["CD"] = "AB";
            second["NM"] = "C";
            int row;
            string[] cols;
            // The result 1 means that no duplicate was found, because the key is compared column
            // by column rather than as joined text.
            Assert.Equal(1, flex.Check_Verify(out row, out cols));
        }

        [Fact]
        public void DataChecker_MaxLengthOnEditorAndDateFormat()
        {
            FlexGrid flex = Grid(Table());
            flex.DataChecker.AddMaxLength("NM", 5, 0);
            flex.DataChecker.AddMaxLength("AM", 10, 2);
            var setup = new List<int>();
            flex.SetupEditor += (s, e) => setup.Add(e.Col);

            Call(flex, "StartEditing", 1, flex.Cols["NM"].Index, '\0');
            // NM's limit of 5 goes onto the editor's TextBox.
            Assert.Equal(5, ((TextBox)flex.Editor).MaxLength);
            Call(flex, "FinishEditing", false);
            Call(flex, "StartEditing", 1, flex.Cols["AM"].Index, '\0');
            // The pair 10, 2 gives the editor 13, not 10, so the limit is worked out from both
            // numbers.
            Assert.Equal(13, ((TextBox)flex.Editor).MaxLength);
            Call(flex, "FinishEditing", false);
            Call(flex, "StartEditing", 1, flex.Cols["CD"].Index, '\0');
            // CD has no limit, and the editor reads 0 rather than keeping AM's 13. The one editor
            // is reset for each column.
            Assert.Equal(0, ((TextBox)flex.Editor).MaxLength);
            // SetupEditor fires once for each StartEditing.
            Assert.Equal(3, setup.Count);

            // The value starts as MONEY, so the assertion shows that the lookup overwrote it.
            FormatTpType type = FormatTpType.MONEY;
            Assert.True(flex.GetColumnFormatTpType("DT", ref type));
            Assert.Equal(FormatTpType.YEAR_MONTH_DAY, type);
            Assert.True(flex.DataChecker.CheckDateTime("DT", "2026/12/31"));
            // 20261332 has eight digits but month 13, so it fails. 202612 has too few digits and
            // fails as well.
            Assert.False(flex.DataChecker.CheckDateTime("DT", "20261332"));
            Assert.False(flex.DataChecker.CheckDateTime("DT", "202612"));
        }

        [Fact]
        public void DataChecker_DateWithALetterInIt_IsInvalid()
        {
            FlexGrid flex = Grid(Table());
            // Eight characters after the separators go, but not all digits.
            Assert.False(flex.DataChecker.CheckDateTime("DT", "2026/1a/31"));
        }

        [Fact]
        public void FilterDialog_FiltersBoundRowsAndFindMovesToHit()
        {
            FlexGrid flex = Grid(Table());
            // frmFiltering is internal to the grid's assembly, so it is made by reflection around
            // the grid.
            var filter = Activator.CreateInstance(typeof(FlexGrid).Assembly.GetType("Selneza.FlexGrid.Forms.frmFiltering"), flex);
            Field<ComboBox>(filter, "cboColumn").SelectedValue = "NM";
            Field<TextBox>(filter, "_txtSearch").Text = "an";
            Call(filter, "btnSearch_Click", null, EventArgs.Empty);
            // Of the three names only banana contains "an". That leaves the header and one row, 2
            // in all.
            Assert.Equal("NM LIKE '%an%'", flex.RowFilter);
            Assert.Equal(2, flex.Rows.Count);
            Assert.Equal("banana", flex[1, "NM"]);

            // The filter is cleared first so that find sees all three rows again.
            flex.RowFilter = "";
            var find = Activator.CreateInstance(typeof(FlexGrid).Assembly.GetType("Selneza.FlexGrid.Forms.frmFind"), flex);
            Field<ComboBox>(find, "cboColumn").SelectedValue = "NM";
            Field<TextBox>(find, "_txtSearch").Text = "cherry";
            Call(find, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(3, flex.Row);
            Assert.Equal(flex.Cols["NM"].Index, flex.Col);
        }

        [Fact]
        public void FindDialog_OneColumn_FindsABracketAsPlainText()
        {
            DataTable dt = Table();
            dt.Rows[1]["NM"] = "banana [B]";
            dt.AcceptChanges();
            FlexGrid flex = Grid(dt);
            var find = Activator.CreateInstance(typeof(FlexGrid).Assembly.GetType("Selneza.FlexGrid.Forms.frmFind"), flex);
            Field<ComboBox>(find, "cboColumn").SelectedValue = "NM";
            // In a RowFilter LIKE pattern, '[' opens a character class. Here the one-column search
            // must still match it literally, landing on banana's row 2.
            Field<TextBox>(find, "_txtSearch").Text = "[";
            Call(find, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(2, flex.Row);
            Assert.Equal(flex.Cols["NM"].Index, flex.Col);
        }

        [Fact]
        public void SumRow_TotalsVisibleRowsAndFollowsEdits()
        {
            FlexGrid flex = Grid(Table(), SumPositionEnum.Top);
            Assert.Equal(2, flex.Rows.Fixed);
            // Row 1 is the sum row, so A1 moves to row 2. The total is 1234 + 20 + 3 = 1257.
            Assert.Equal(1257m, flex[1, "AM"]);
            flex[2, "AM"] = 1000m;
            // Setting A1 to 1000 gives 1000 + 20 + 3 = 1023.
            Assert.Equal(1023m, flex[1, "AM"]);
            flex.RowFilter = "CD <> 'A1'";
            // Filtering A1 out leaves 20 + 3 = 23, so only visible rows are summed.
            Assert.Equal(23m, flex[1, "AM"]);
        }

        [Fact]
        public void Export_CsvAndTextHoldDisplayedCellsOfVisibleColumns()
        {
            FlexGrid flex = Grid(Table());
            flex.Cols["DT"].Visible = false;
            Type exporter = typeof(FlexGrid).Assembly.GetType("Selneza.FlexGrid.DataController.Engines.SplitExporter");
            string csv = Path.GetTempFileName(), txt = Path.GetTempFileName();
            // SaveFromSplitter is static, so Call gets the Type and invokes it with no instance. A
            // comma gives CSV output, and null gives tab-separated text, as the assertions show.
            Call(exporter, "SaveFromSplitter", csv, flex.GetTableFromGridDisplay(), ",");
            Call(exporter, "SaveFromSplitter", txt, flex.GetTableFromGridDisplay(), null);

            // Hidden DT is left out. Fields with a comma are quoted, and inner quotes are doubled.
            // The amount is the displayed "1,234", not 1234.
            Assert.Equal(new[] { "코드,이름,금액", "A1,apple,\"1,234\"", "B2,banana,20", "C3,\"cherry, \"\"red\"\"\",3" }, File.ReadAllLines(csv));
            Assert.Equal("코드\t이름\t금액", File.ReadAllLines(txt)[0]);
            Assert.Equal("C3\t\"cherry, \"\"red\"\"\"\t3", File.ReadAllLines(txt)[3]);
            File.Delete(csv);
            File.Delete(txt);
        }

        [Fact]
        public void Export_ExcelIsAWorkbookOfDisplayedVisibleCells_TheExceedPathSplitsIntoSheets()
        {
            FlexGrid flex = Grid(Table());
            flex.Cols["DT"].Visible = false;
            Type book = typeof(FlexGrid).Assembly.GetType("Selneza.FlexGrid.DataController.Engines.XLBookManager");
            Type exceed = typeof(FlexGrid).Assembly.GetType("Selneza.FlexGrid.DataController.Engines.XLExceedBookManager");
            string xls = Path.GetTempFileName(), split = Path.GetTempFileName();
            Call(Activator.CreateInstance(book, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { flex, false, true }, null), "SaveFile", xls);
            object handler = typeof(FlexGrid).GetProperty("DataControlProcess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(flex, null);
            // FileMaxRow and FileMaxColumn are strings on the grid's non-public handler. Setting
            // both to "2" makes the exceed path split 3 rows and 3 columns.
            handler.GetType().GetProperty("FileMaxRow", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(handler, "2", null);
            handler.GetType().GetProperty("FileMaxColumn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(handler, "2", null);
            Call(Activator.CreateInstance(exceed, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { flex, true, true, false, false, null }, null), "SaveFile", split);

            NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(File.OpenRead(xls)).GetSheetAt(0);
            Assert.Equal(new[] { "코드", "이름", "금액" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
            // The plain workbook holds the displayed text "1,234".
            Assert.Equal("1,234", sheet.GetRow(1).GetCell(2).StringCellValue);
            Assert.Equal("cherry, \"red\"", sheet.GetRow(3).GetCell(1).StringCellValue);
            var parts = new NPOI.HSSF.UserModel.HSSFWorkbook(File.OpenRead(split));
            Assert.Equal(4, parts.NumberOfSheets);  // rows 1-2 and 3, columns 1-2 and 3
            // Sheet 1 holds rows 1 and 2 of column 3. Its first data cell is A1's amount, stored
            // here as the number 1234, not the displayed text.
            Assert.Equal(1234.0, parts.GetSheetAt(1).GetRow(1).GetCell(0).NumericCellValue);
            Assert.Equal("C3", parts.GetSheetAt(2).GetRow(1).GetCell(0).StringCellValue);
            // Sheet 2 holds only C3, so it has no second data row.
            Assert.Null(parts.GetSheetAt(2).GetRow(2));
            File.Delete(xls);
            File.Delete(split);
        }

        [Fact]
        public void ControlBinding_ShowsCurrentRowAndWritesControlsBack()
        {
            FlexGrid flex = Grid(Table());
            var panel = new PanelExt();
            var name = new TextBoxExt { Name = "txtName", Tag = "NM" };
            var amount = new CurrencyTextBox { Name = "curAmount", Tag = "AM" };
            panel.Controls.Add(name);
            panel.Controls.Add(amount);
            // Controls are matched to grid columns by their Tag. The grid's current row fills
            // them, and edits in them go back to that row.
            new ControlBinding(flex, panel, null);

            flex.Row = 2;
            Assert.Equal("banana", name.Text);
            // Row 2 is banana, with amount 20.
            Assert.Equal(20m, amount.DecimalValue);

            name.Text = "blueberry";
            amount.DecimalValue = 77m;
            Assert.Equal("blueberry", flex[2, "NM"]);
            Assert.Equal(77m, flex[2, "AM"]);
            // The edits from the controls reach the bound row and mark it modified.
            Assert.True(flex.IsModifiedRow(2));

            flex.Row = 1;
            // Moving back to row 1 refills the box from that row.
            Assert.Equal("apple", name.Text);
        }

        [Fact]
        public void ControlBinding_ShowsADateTimePickerExtAndWritesItBack()
        {
            var dt = new DataTable("T");
            dt.Columns.Add("DT", typeof(DateTime));
            dt.Rows.Add(new DateTime(2026, 12, 1));
            dt.Rows.Add(new DateTime(2026, 12, 2));
            dt.AcceptChanges();
            var flex = new FlexGrid();
            flex.BeginSetting(1, 1, true);
            flex.SetCol("DT", "일자", 80, true, typeof(DateTime));
            flex.EndSetting(GridStyleEnum.Green, AllowSortingEnum.SingleColumn, SumPositionEnum.None);
            flex.Binding = dt;
            var panel = new PanelExt();
            var date = new DateTimePickerExt { Name = "dtpDate", Tag = "DT" };
            panel.Controls.Add(date);
            new ControlBinding(flex, panel, null);

            flex.Row = 2;
            Assert.Equal(new DateTime(2026, 12, 2), date.Value);

            // Mono's DateTimePicker raises no TextChanged for a new Value; leaving the box writes it back.
            date.Value = new DateTime(2026, 12, 24);
            // OnValidated is invoked by reflection in place of the box losing focus. Through that
            // event the binding writes the new date back.
            Call(date, "OnValidated", EventArgs.Empty);
            Assert.Equal(new DateTime(2026, 12, 24), flex[2, "DT"]);
            Assert.True(flex.IsModifiedRow(2));
        }
    }
}
