using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.Forms;
using Melralia.Common.Util;
using Xunit;

namespace Melralia.Tests
{
	/// <summary>
	/// The side bar and header jobs of NeoWeb in process, against the business-server stand-in and
	/// its seed: the main window as Program.Run makes it (new MainForm), ADMIN's login data read through
	/// BrowserDataHelper as the login form reads it, and the side bar built as BrowserManager.AfterLogin
	/// builds it (CreateAndOpenSideBar, SelectBody with the user menu). The page-open handler is a recorder
	/// instead of BrowserManager's, so a page whose assembly is not here does not show an error.
	/// </summary>
	public class SideBarTests : IDataObserver
	{
		/// <summary>
		/// Left empty: the class only needs to be an IDataObserver so DataHelperManager.Initialize
		/// can take it as its second argument.
		/// </summary>
		void IDataObserver.ConnectionStart() { }
		void IDataObserver.ConnectionEnd() { }

		/// <summary>
		/// Loaded by name once, when the class is first used, so NeoWeb must be resolvable from the
		/// test's folder.
		/// </summary>
		private static readonly Assembly NeoWeb = Assembly.Load("NeoWeb");
		/// <summary>
		/// Static so one main window serves every test; xUnit makes a new instance per test, and
		/// the constructor builds the form only while this is still null.
		/// </summary>
		private static Form _main;

		/// <summary>Pages the side bar asked to open (MenuDoubleClick), in order.</summary>
		private readonly List<string> _opened = new List<string>();

		/// <summary>
		/// Prefixes Melralia.Browser and throws at once on a wrong name because of the true
		/// argument; a "+" in the name, as in "U+Folders", names a type nested in U.
		/// </summary>
		private static Type T(string name) { return NeoWeb.GetType("Melralia.Browser." + name, true); }

		private static object Call(object target, string name, params object[] args)
		{
			// A Type as target means a static member; anything else is the instance to use.
			Type type = target as Type ?? target.GetType();
			// Takes the first method with that name and parameter count whose parameter types
			// accept each argument, a null argument matching any parameter; callers pass arguments
			// that single out one overload.
			MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
				.First(m => m.Name == name && m.GetParameters().Length == args.Length
					&& m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
			// The TargetInvocationException wrapper is dropped so a test sees the called method's
			// own exception.
			try { return method.Invoke(target is Type ? null : target, args); }
			catch (TargetInvocationException ex) { throw ex.InnerException; }
		}

		/// <summary>
		/// Same target rule as Call: a Type means a static member.
		/// </summary>
		private static object Get(object target, string name)
		{
			Type type = target as Type ?? target.GetType();
			// Walks from the runtime type up through its base types with DeclaredOnly at each
			// level, so private members declared on a base class are still found; the most derived
			// declaration wins, and at one level a property wins over a field.
			for (; type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
				if (property != null) return property.GetValue(target is Type ? null : target);
				FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
				if (field != null) return field.GetValue(target is Type ? null : target);
			}
			// Reached only when no type in the chain declares the name.
			throw new MissingMemberException(name);
		}

		/// <summary>
		/// Parses value as a member of a NeoWeb enum, e.g. ("Controls.BodyType", "MyMenu") gives
		/// the boxed BodyType.MyMenu that SelectBody takes; System.Enum is written out because this
		/// method's name hides it.
		/// </summary>
		private static object Enum(string type, string value) { return System.Enum.Parse(T(type), value); }

		/// <summary>
		/// Read again on every use, so after Login these return whatever controls the manager's
		/// UMain holds at that moment, not those of an earlier login.
		/// </summary>
		private object UMain { get { return Get(Get(T("Helpers.MainBrowser"), "Manager"), "UMain"); } }
		private Control SideBar { get { return (Control)Get(UMain, "SideBar"); } }
		private Control OutlookBar { get { return (Control)Get(SideBar, "OutlookBar"); } }
		private object Body { get { return Get(SideBar, "_body"); } }
		/// <summary>
		/// Each side item keeps its tree in a private _tree field.
		/// </summary>
		private static TreeView Tree(object item) { return (TreeView)Get(item, "_tree"); }
		/// <summary>
		/// Depth-first and pre-order: a node comes before its children, so the NEOC3 tree yields
		/// root, folder, leaf in that order.
		/// </summary>
		private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes) { yield return node; foreach (TreeNode child in All(node.Nodes)) yield return child; }
		}
		/// <summary>
		/// Read by reflection so it works on tree nodes and on the sender of MenuDoubleClick alike.
		/// </summary>
		private static string PageID(object node) { return (string)Get(node, "PageID"); }

		public SideBarTests()
		{
			// Runs for every test, so each starts with the same context and this instance as
			// observer.
			DataHelperManager.Initialize(new DataHelperContext
			{
				DatabaseCallType = "Remoting",
				StartupPath = AppDomain.CurrentDomain.BaseDirectory,
				Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" } }
			}, this);
			// Only the first test of the process builds the main window; later tests reuse it.
			if (_main == null)
			{
				// Set to Remoting before the login query runs, matching the context above.
				App.DatabaseCallType = (DatabaseCallType)System.Enum.Parse(typeof(DatabaseCallType), "Remoting");
				// ADMIN's login data for company 1000 with "LOCAL" as last argument;
				// ReSetBasicInfo loads the session's basic information from it before MainForm is
				// made.
				DataSet login = (DataSet)Call(T("Connect.BrowserDataHelper"), "Login", "1000", "ADMIN", "ADMIN", "LOCAL");
				Call(T("AppBasicInfo"), "ReSetBasicInfo", login);
				// Created through non-public binding flags, with a MainParameter made through its
				// non-public constructor as the one argument.
				_main = (Form)Activator.CreateInstance(T("Forms.MainForm"), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
					new object[] { Activator.CreateInstance(T("MainParameter"), true) }, null);
				// Creates the handle and child controls without showing the window, so the tests
				// can reach its controls.
				_main.CreateControl();
			}
			// Set again for each test because SettingsTests sets Global.MainFrame to its own
			// frame.
			Global.MainFrame = (IMainFrame)_main;
			Login();
		}

		/// <summary>The side bar as BrowserManager.AfterLogin makes it after each login.</summary>
		private void Login()
		{
			// The side bar is set up first; the handler is then attached to whatever SideBar
			// returns, and records the PageID of each MenuDoubleClick sender.
			Call(UMain, "CreateAndOpenSideBar");
			((EventInfo)SideBar.GetType().GetEvent("MenuDoubleClick")).AddEventHandler(SideBar, new EventHandler((s, e) => _opened.Add(PageID(s))));
			// ADMIN's menu rows for company 1000 fill the BasicMenu body; tests needing another
			// user's menu call SelectBody again with that user's rows.
			DataTable menu = (DataTable)Call(T("Connect.BrowserDataHelper"), "UserMenu", "1000", "ADMIN", "ADMIN");
			Call(SideBar, "SelectBody", Enum("Controls.BodyType", "BasicMenu"), menu);
		}

		/// <summary>Types into the address bar's search box and presses Enter, as the user does.</summary>
		private void Search(string text)
		{
			// The search box is the private _combo of the address bar's SearchBar.
			object bar = Get(Get(_main, "AddressBar"), "SearchBar");
			ComboBox combo = (ComboBox)Get(bar, "_combo");
			combo.Text = text;
			// Calls the protected OnKeyDown with Enter directly, which runs the search without a
			// shown window or a real key press.
			Call(combo, "OnKeyDown", new KeyEventArgs(Keys.Enter));
		}

		[Fact]
		public void MenuSearch_FromTheAddressBar_FindsTheSeedPageByName_AndOpensIt()
		{
			// One hit opens the page at once, one entry in _opened, and selects its node in the
			// menu tree.
			Search("샘플");
			Assert.Equal(new[] { "P_CZ_SAMPLE" }, _opened);
			Assert.Equal("P_CZ_SAMPLE", PageID(Tree(OutlookBar).SelectedNode));
		}

		[Fact]
		public void MenuSearch_WithSeveralHits_ListsThemWithTheirMenuPath_AndOpensTheOneChosen()
		{
			// Several hits open nothing; a MenuSearchPopup lists them instead.
			Search("등록");
			Assert.Empty(_opened);
			Form popup = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "MenuSearchPopup");
			try
			{
				ListBox list = (ListBox)Get(popup, "_ListBox");
				// Sorted before comparing, since the popup's own order is not what this test
				// checks.
				Assert.Equal(new[] { "P_MA_COMPANY", "P_MA_DEPT", "P_MA_USER" }, list.Items.Cast<object>().Select(i => (string)Get(i, "PageCode")).OrderBy(c => c));
				object dept = list.Items.Cast<object>().Single(i => (string)Get(i, "PageCode") == "P_MA_DEPT");
				// FullPageName joins the menu path from top folder to page with " > ".
				Assert.Equal("시스템관리 > 기초정보관리 > 부서등록", Get(dept, "FullPageName"));
				list.SelectedItem = dept;
				// OpenMenu opens the selected item, which reaches _opened through MenuDoubleClick.
				Call(popup, "OpenMenu");
				Assert.Equal(new[] { "P_MA_DEPT" }, _opened);
			}
			finally { popup.Close(); }
		}

		/// <summary>The search list draws an item made without a menu path (MenuSearchItem's two-argument form) with no error box.</summary>
		[Fact]
		public void MenuSearch_AnItemWithoutAMenuPath_IsDrawnWithoutAnErrorBox()
		{
			// The list box is made on its own, not in a popup; the item has only page code and
			// name, no menu path.
			ListBox list = (ListBox)Activator.CreateInstance(T("Controls.Head.ListBoxMenuSearch"), true);
			list.Items.Add(Activator.CreateInstance(T("Controls.Head.MenuSearchItem"), "P_MA_DEPT", "부서등록"));
			// SearchText gives the drawing a term to look for in the item's text.
			list.GetType().GetProperty("SearchText").SetValue(list, "부서");
			bool shown = false;
			// Any modal form opening during the draw counts as an error box; the tick records it
			// and closes it so the draw call can return.
			Timer ok = new Timer { Interval = 100 };
			ok.Tick += delegate
			{
				// A WinForms timer ticks on the UI thread while messages are pumped, so it fires
				// inside the modal loop of such a box.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (box == null) return;
				ok.Stop();
				shown = true;
				box.Close();
			};
			ok.Start();
			// The bitmap supplies a Graphics for one 300 by 20 item at index 0.
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(300, 20))
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				Call(list, "OnDrawItem", new DrawItemEventArgs(graphics, list.Font, new System.Drawing.Rectangle(0, 0, 300, 20), 0, DrawItemState.None));
			// Stopped before the assertion so it does not tick into later tests.
			ok.Stop();
			Assert.False(shown);
		}

		[Fact]
		public void MyMenu_APageAdded_IsThereAfterLoggingInAgain_AndGoneOnceRemoved()
		{
			// Stored MyMenu rows are cleared first so the result depends on this test alone.
			Call(T("Connect.BrowserDataHelper"), "DeleteMyMenuAll", "");
			object dept = Call(OutlookBar, "FindTreeNode", "P_MA_DEPT");
			Call(SideBar, "AddMyMenu", dept);
			// Adding a page switches the side bar's header to MyMenu.
			Assert.Equal("MyMenu", ((Control)Get(SideBar, "Header")).Text);

			// After logging in again the MyMenu body is built afresh, so its content comes from
			// the stored rows.
			Login();
			Call(SideBar, "SelectBody", Enum("Controls.BodyType", "MyMenu"));
			TreeView myMenu = Tree(Get(Body, "SideItemMyMenu"));
			Assert.Equal(new[] { "P_MA_DEPT" }, myMenu.Nodes.Cast<object>().Select(PageID));

			// Deleting the node on the side item removes its stored row; after the next login the
			// body is empty.
			Call(Get(Body, "SideItemMyMenu"), "DeleteMyMenu", myMenu.Nodes[0]);
			Login();
			Call(SideBar, "SelectBody", Enum("Controls.BodyType", "MyMenu"));
			Assert.Empty(Tree(Get(Body, "SideItemMyMenu")).Nodes);
		}

		[Fact]
		public void MyMenu_AddingAMenu_AddsEachPageUnderIt_Once()
		{
			Call(T("Connect.BrowserDataHelper"), "DeleteMyMenuAll", "");
			Call(SideBar, "AddMyMenu", Call(OutlookBar, "FindTreeNode", "P_MA_DEPT"));
			// MA_BASE is the menu folder that holds the three basic pages.
			TreeNode basic = All(Tree(OutlookBar).Nodes).Single(n => PageID(n) == "MA_BASE");
			Call(SideBar, "AddMyMenu", basic);
			// P_MA_DEPT, already present, is not added again; the folder's other pages follow it,
			// giving three nodes and three stored rows.
			Assert.Equal(new[] { "P_MA_DEPT", "P_MA_COMPANY", "P_MA_USER" }, Tree(Get(Body, "SideItemMyMenu")).Nodes.Cast<object>().Select(PageID));
			DataTable stored = (DataTable)Call(T("Connect.BrowserDataHelper"), "GetMyMenu");
			Assert.Equal(3, stored.Rows.Count);
			// Cleared again at the end; the MyMenu tests also clear at their start.
			Call(T("Connect.BrowserDataHelper"), "DeleteMyMenuAll", "");
		}

		/// <summary>The favourites body lists the favourites folder's shortcuts, whatever the case of their extension.</summary>
		[Fact]
		public void Favorites_AShortcutNamedInUpperCase_IsListed()
		{
			// A temp folder of the test's own, with one shortcut ending in .url and one in .URL.
			string folder = Path.Combine(Path.GetTempPath(), "SideBarTests", "Favorites");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "Lower.url"), "[InternetShortcut]\r\nURL=http://127.0.0.1:9001/\r\n");
			File.WriteAllText(Path.Combine(folder, "Upper.URL"), "[InternetShortcut]\r\nURL=http://127.0.0.1:9001/guide/index.html\r\n");
			// The favourites folder is swapped for the test, put back in finally, and the temp
			// folder deleted with its files.
			string before = Melralia.Common.Repository.ClientRepository.FavoritesFolder;
			Melralia.Common.Repository.ClientRepository.FavoritesFolder = folder;
			try
			{
				Call(SideBar, "SelectBody", Enum("Controls.BodyType", "Favorites"));
				// Node texts are the shortcut names without extension, sorted before comparing.
				Assert.Equal(new[] { "Lower", "Upper" }, Tree(Get(Body, "SideItemFavor")).Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
			}
			finally
			{
				Melralia.Common.Repository.ClientRepository.FavoritesFolder = before;
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void RecentMenu_HoldsTheLastPagesOpened_MostRecentFirst_EachOnce()
		{
			// the list's folder is beside the program (Application.StartupPath): here a folder of the test's own
			string folder = Path.Combine(Path.GetTempPath(), "SideBarTests", "RecentMenu") + Path.DirectorySeparatorChar;
			// The static RecentMenuFolder of the nested Folders type is pointed at the temp folder
			// before SetFilePath builds the list's path from it.
			NeoWeb.GetType("Melralia.Browser.U+Folders").GetField("RecentMenuFolder", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, folder);
			Type manager = T("Controls.RecentMenu.RecentMenuManager");
			Call(manager, "SetFilePath");
			// The path starting with the temp folder shows it was built from the swapped field.
			Assert.StartsWith(folder, (string)Get(manager, "FilePath"));
			// Deleting the file and setting the path again starts the list empty.
			File.Delete((string)Get(manager, "FilePath"));
			Call(manager, "SetFilePath");
			// P_MA_DEPT is added first and last: most recent first that gives P_MA_DEPT,
			// P_CZ_SAMPLE, P_MA_COMPANY, with the earlier P_MA_DEPT entry dropped.
			foreach (string id in new[] { "P_MA_COMPANY", "P_MA_DEPT", "P_CZ_SAMPLE", "P_MA_DEPT" })
			{
				object node = Call(OutlookBar, "FindTreeNode", id);
				// Each item takes the page id, the page name from its tree node, and the time as a
				// string.
				Call(manager, "Add", Activator.CreateInstance(T("Controls.RecentMenu.RecentMenuItem"), BindingFlags.NonPublic | BindingFlags.Instance, null,
					new object[] { id, Get(node, "PageName"), DateTime.Now.ToString() }, null));
			}

			ContextMenuStrip recent = (ContextMenuStrip)Call(T("Controls.RecentMenu.RecentMenuContext"), "CreateInstance");
			Assert.Equal(new[] { "부서등록", "샘플 화면", "회사등록" }, recent.Items.Cast<ToolStripItem>().Select(i => i.Text));
			// Item 1 is the sample page; its click opens the page through the recorder.
			recent.Items[1].PerformClick();
			Assert.Equal(new[] { "P_CZ_SAMPLE" }, _opened);
		}

		[Fact]
		public void NEOC3_TheRoleChosen_BuildsTheMenuTreeFromTheSeedRows()
		{
			// Cleared so the role dialog's choice alone fills the role information.
			Global.C3Info.Clear();
			// Confirms C3RoleSelectDialog with OK once it shows; SelectRoleC3 shows it modally and
			// returns true with the role's values stored in Global.C3Info.
			Timer ok = new Timer { Interval = 100 };
			ok.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "C3RoleSelectDialog");
				if (dialog != null) { ok.Stop(); dialog.DialogResult = DialogResult.OK; }
			};
			ok.Start();
			object neoc3 = Activator.CreateInstance(T("Controls.NEOC3.NEOC3Info"));
			Assert.True((bool)Call(neoc3, "SelectRoleC3", _main.Font));
			Assert.Equal("R_ACCT", Global.C3Info["C3ROLE"]);
			Assert.Equal("C1000", Global.C3Info["CORP_CODE"]);

			bool changed = false;
			// Attached before SelectBody so the event raised while switching to the NEOC3 body is
			// seen.
			SideBar.GetType().GetEvent("C3RoleChanged").AddEventHandler(SideBar, new EventHandler((s, e) => changed = true));
			Call(SideBar, "SelectBody", Enum("Controls.BodyType", "NEOC3"));
			Assert.True(changed);
			TreeView tree = Tree(Get(Body, "SideItemNEOC3"));
			Assert.Equal(new[] { "수행업무리스트" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { "수행업무리스트", "전표관리", "전표입력" }, All(tree.Nodes).Select(n => n.Text));
			Assert.Equal("NEOC3", Get(All(tree.Nodes).Last(), "MenuType").ToString());
			// The static PageList maps menu code M110 to the page whose URL is /Main/Slip.aspx.
			Assert.Equal("/Main/Slip.aspx", Get(((IDictionary)Get(T("Controls.NEOC3.NEOC3Info"), "PageList"))["M110"], "URL"));

			// the leaf opens as BrowserManager opens a side-bar node: in the NEOC3 tab, on the NEOC3 web server
			Call(Get(T("Helpers.MainBrowser"), "Manager"), "OnPageOpen_Click", All(tree.Nodes).Last(), EventArgs.Empty);
			// The manager's own handler runs here, not the recorder, so a UC3TabPage is added; its
			// URL is C3URL, a "/", then the page URL "/Main/Slip.aspx", hence the double slash.
			TabPage c3 = ((TabControl)Get(UMain, "TabControl")).TabPages.Cast<TabPage>().Single(t => t.GetType().Name == "UC3TabPage");
			Assert.Equal(Get(T("WServer"), "C3URL") + "//Main/Slip.aspx", Get(c3, "URL"));
		}

		[Fact]
		public void BusinessGuide_ShowsTheSeedRows_AndItsButtonsOpenAMenuOrAWebPage()
		{
			// Each call makes a new BusinessGuidePopup, presses the button named id and returns
			// every button's name, so the first call also checks the four seeded rows.
			Func<string, object[]> click = id =>
			{
				Form guide = (Form)Activator.CreateInstance(T("Controls.Head.BusinessGuidePopup"), true);
				Control[] buttons = guide.Controls.Cast<Control>().Where(c => c.GetType().Name == "BusinessGuideButton").ToArray();
				Call(guide, "Button_Click", buttons.Single(b => b.Name == id), EventArgs.Empty);
				// Lets posted work from the click run before the assertions.
				Application.DoEvents();
				return buttons.Select(b => (object)b.Name).ToArray();
			};

			Assert.Equal(new object[] { "BG01", "BG02", "BG03", "BG04" }, click("BG02"));
			Assert.Equal(new[] { "P_MA_DEPT" }, _opened);

			click("BG03");
			TabControl tabs = (TabControl)Get(UMain, "TabControl");
			Assert.Contains("http://127.0.0.1:9001/guide/index.html", tabs.TabPages.Cast<TabPage>().Select(t => (string)Get(t, "URL")));
		}

		[Fact]
		public void MenuGrant_OfAUserWhoMayNotSave_ShowsInTheMenuInformation_AndThePopOutRefusesSaveAndDelete()
		{
			// USER05's group may search, add and print the sample page (YYNNY); the page gets the node as its grant, as MainForm gives it
			Call(SideBar, "SelectBody", Enum("Controls.BodyType", "BasicMenu"), Call(T("Connect.BrowserDataHelper"), "UserMenu", "1000", "VIEW", "USER05"));
			// MenuInformation reads the final grant for the page from the menu now loaded,
			// USER05's; its five flags follow the toolbar order below, so YYNNY means search, add
			// and print on, save and delete off.
			using (Form info = (Form)Activator.CreateInstance(T("UserControls.MenuInformation"), "P_CZ_SAMPLE"))
				Assert.Equal("최종 권한 : YYNNY", Get(info, "_sLastAuth"));
			object node = Call(OutlookBar, "FindTreeNode", "P_CZ_SAMPLE");
			// A bare PageBase with the page id and the menu node as its grant, as MainForm gives
			// it.
			PageBase page = new PageBase();
			page.SetArgs("P_CZ_SAMPLE");
			page.SetGrant((IGrant)node);

			// Show pops the page out into a FloatingUIForm whose toolbar buttons follow the page's
			// grant.
			Call(T("Floating.FloatingUIController"), "Show", page);
			Form floating = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FloatingUIForm");
			try
			{
				object toolBar = Get(floating, "toolBar");
				Assert.Equal(new[] { true, true, false, false, true }, new[] { "BtnSearch", "BtnAdd", "BtnSave", "BtnDel", "BtnPrint" }.Select(b => ((Control)Get(toolBar, b)).Enabled));
			}
			finally { floating.Close(); }
		}

		/// <summary>
		/// The sample page's save asks the main window's VerifyGrid first; a new row without
		/// an item code is refused with WK1_004 naming the column, its cell is selected, nothing is written.
		/// </summary>
		[Fact]
		public void SamplePageSave_AnEmptyItemCode_IsRefusedByVerifyGrid_ItsCellSelected_NothingWritten()
		{
			// the message dictionary as the login form keeps it, from the server's rows
			object messages = Activator.CreateInstance(T("MessageObject"));
			// Each row's code C and text N go into a MessageObject placed in LoginForm's static
			// sMessageData, where VerifyGrid's WK1_004 text is read.
			foreach (DataRow row in ((DataTable)Call(T("Connect.BrowserDataHelper"), "UserMessage")).Rows) Call(messages, "AddMessage", row["C"], row["N"].ToString());
			T("Forms.LoginForm").GetField("sMessageData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, messages);
			// the page as TypeLoader downloads it into the program's folder (here a fresh one of the tests' own, as in PageCodeHelpTests)
			FieldInfo appFolder = T("U+Folders").GetField("AppFolder", BindingFlags.NonPublic | BindingFlags.Static);
			// A per-process temp folder is used unless AppFolder already points into the temp
			// path, so this class and PageCodeHelpTests share one download folder in a run.
			if (!((string)appFolder.GetValue(null)).StartsWith(Path.GetTempPath()))
				appFolder.SetValue(null, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PageCodeHelpTests." + System.Diagnostics.Process.GetCurrentProcess().Id)).FullName + "/");
			// TypeLoader gives the page type by its code; the page is then wired to the main
			// window with its id and title.
			PageBase page = (PageBase)Activator.CreateInstance((Type)Call(T("Reflection.TypeLoader"), "GetType", "P_CZ_SAMPLE"));
			page.SetMainFrameInterface((IMainFrame)_main, "P_CZ_SAMPLE", "샘플 화면");
			using (Form host = new Form { Width = 900, Height = 600 })
			{
				host.Controls.Add(page);
				host.Show();
				// Search loads the stored rows; their count is kept for the final check.
				page.OnToolBarSearchButtonClicked(this, EventArgs.Empty);
				Selneza.FlexGrid.FlexGrid grid = (Selneza.FlexGrid.FlexGrid)page.Controls.Find("flex", true)[0];
				int stored = grid.DataTable.Rows.Count;
				page.OnToolBarAddButtonClicked(this, EventArgs.Empty);
				// The cursor is left on DC_RMK so the move to CD_ITEM below shows VerifyGrid's
				// selection.
				grid.Col = grid.Cols["DC_RMK"].Index;
				string shown = null;
				// Catches the refusal box, joins the text of all its controls with "|" and closes
				// it so the save call returns.
				Timer ok = new Timer { Interval = 100 };
				ok.Tick += delegate
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (box == null) return;
					ok.Stop();
					// Declared null first so the lambda can call itself on each child.
					Func<Control, IEnumerable<Control>> all = null;
					all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
					shown = string.Join("|", all(box).Select(c => c.Text));
					box.Close();
				};
				ok.Start();
				page.OnToolBarSaveButtonClicked(this, EventArgs.Empty);
				ok.Stop();

				Assert.Contains("품목코드 은(는) 필수 입력 항목입니다.", shown);
				// The new row is the last row, and the selection is on CD_ITEM, the empty required
				// column.
				Assert.Equal(grid.Rows.Count - 1, grid.Row);
				Assert.Equal(grid.Cols["CD_ITEM"].Index, grid.Col);
				// The changes are still pending and the server's row count is unchanged, so
				// nothing was written.
				Assert.NotNull(grid.GetChanges());
				Assert.Equal(stored, DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT", new object[] { "1000", "" }).Rows.Count);
			}
		}
	
		/// <summary>
		/// The login's connection control as LoginForm.CheckUserControl applies it (after
		/// LoginSecurityInfo.SetSecurityEnv) to USER04 of the seed (from 127.0.0.1, Monday to Friday
		/// 08:00-20:00): let in inside its hours with the minutes left counted (BrowserManager.StartTimer
		/// warns under 5, MainForm's timer ends the session at 0), refused with the code's messages at 20:00,
		/// on a Saturday and from another address (the business server reached over a non-loopback one).
		/// </summary>
		[Fact]
		public void ConnectionControl_LetsUser04InOnlyInItsHoursFromItsAddress_AndCountsDownToTheEnd()
		{
			// Invoke writes a ref or out parameter back into the array passed in, which is how
			// left[0] receives the minutes from CheckControlTime.
			Type control = T("Info.ConnectionControlInfo");
			Func<object[], bool> checkTime = args => (bool)control.GetMethod("CheckControlTime", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
			// Loads USER04's security settings; UseUserControl must be on for the checks below to
			// apply.
			Call(T("Info.LoginSecurityInfo"), "SetSecurityEnv", "1000", "USER04");
			Assert.True((bool)Get(T("Info.LoginSecurityInfo"), "UseUserControl"));
			DateTime friday = new DateTime(2026, 12, 18);
			using (Form login = (Form)Activator.CreateInstance(T("Forms.LoginForm"), true))
			{
				// CheckUserControl takes the time as an argument, so hours are tested without
				// waiting; on refusal it writes the reason to lblLoginMessage.
				Func<DateTime, bool> check = time => (bool)Call(login, "CheckUserControl", "1000", "USER04", time);
				Label message = (Label)Get(login, "lblLoginMessage");

				Assert.True(check(friday.AddHours(8)));
				// 19:57 leaves 3 minutes to 20:00, kept in RemainMinutes and returned by
				// CheckControlTime.
				Assert.True(check(friday.AddHours(19).AddMinutes(57)));
				Assert.Equal(3, Get(control, "RemainMinutes"));
				object[] left = { 0 };
				Assert.True(checkTime(left));
				Assert.Equal(3, left[0]);
				// With 300 ms left at this check, the 500 ms sleep carries the countdown past its
				// end, so CheckControlTime, which takes no time, returns false.
				Assert.True(check(friday.AddHours(20).AddMilliseconds(-300)));
				System.Threading.Thread.Sleep(500);
				Assert.False(checkTime(left));

				// 20:00 itself is refused, so the end hour is exclusive; the next day, outside the
				// allowed weekdays, gets the other message.
				Assert.False(check(friday.AddHours(20)));
				Assert.Equal("로그인 허용시간 아닙니다. 시스템 관리자에게 문의해 주세요.", message.Text);
				Assert.False(check(friday.AddDays(1).AddHours(10)));
				Assert.Equal("금일은 시간통제를 받고 있습니다. 허용시간이 아닙니다.", message.Text);

				// The private static businessURL is pointed at one of this machine's non-loopback
				// IPv4 addresses, which changes the address the check sees; the old value is
				// restored in finally.
				FieldInfo business = T("WServer").GetField("businessURL", BindingFlags.NonPublic | BindingFlags.Static);
				object shipped = business.GetValue(null);
				// First throws if the machine has no such address.
				string other = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
					.SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
					.First(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(a)).ToString();
				try
				{
					business.SetValue(null, "tcp://" + other + ":9000");
					Assert.False(check(friday.AddHours(10)));
					Assert.Equal("사용 가능한 IP주소가 아닙니다. 시스템 관리자에게 문의 해주세요.", message.Text);
				}
				finally { business.SetValue(null, shipped); }
			}
		}

		/// <summary>
		/// The login's basic information (AppBasicInfo.ReSetBasicInfo, run again on every login) holds ADMIN's one
		/// project grant of the seed once, however often the user logs in.
		/// </summary>
		[Fact]
		public void BasicInfo_LoggingInAgain_KeepsOneProjectGrant()
		{
			// ReSetBasicInfo runs twice on the same data; AuthPJT quotes each project code and
			// AuthPJTInCode ends each with "|", so one grant gives one entry in each.
			DataSet login = (DataSet)Call(T("Connect.BrowserDataHelper"), "Login", "1000", "ADMIN", "ADMIN", "LOCAL");
			Call(T("AppBasicInfo"), "ReSetBasicInfo", login);
			Call(T("AppBasicInfo"), "ReSetBasicInfo", login);
			Assert.Equal("'PJ2026001'", Get(T("AppBasicInfo"), "AuthPJT"));
			Assert.Equal("PJ2026001|", Get(T("AppBasicInfo"), "AuthPJTInCode"));
		}

		/// <summary>A user without project grants has no project array, and its length is 0.</summary>
		[Fact]
		public void BasicInfo_WithoutProjectGrants_HasNoProjects()
		{
			DataSet login = (DataSet)Call(T("Connect.BrowserDataHelper"), "Login", "1000", "ADMIN", "ADMIN", "LOCAL");
			// A copy keeps the shared login data intact; Tables[5] holds the project grants and is
			// emptied.
			DataSet noProjects = login.Copy();
			noProjects.Tables[5].Rows.Clear();
			try
			{
				Call(T("AppBasicInfo"), "ReSetBasicInfo", noProjects);
				Assert.Equal(0, Get(T("AppBasicInfo"), "AuthPJTArrLength"));
			}
			finally
			{
				// Restores ADMIN's basic information for later tests.
				Call(T("AppBasicInfo"), "ReSetBasicInfo", login);
			}
		}

		/// <summary>A menu node serialized and read back keeps its level, redirect, PRID and new-window flag.</summary>
		[Fact]
		public void MenuNode_SerializedAndReadBack_KeepsItsLevelAndParent()
		{
			// Set through DeclaredOnly on the node's own type, so its string Level is used and not
			// TreeNode's read-only int Level.
			object node = Activator.CreateInstance(T("Controls.UTreeNode"), "샘플", "P_CZ_SAMPLE", "");
			Action<string, object> set = (name, value) => node.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).SetValue(node, value);
			set("Level", "2");
			set("MLocation", "010200000000");
			set("PRID", "PR01");
			set("YnRedirect", "Y");
			set("OpenNewWindow", true);

			// A BinaryFormatter round trip through memory.
			var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			var stream = new MemoryStream();
			formatter.Serialize(stream, node);
			stream.Position = 0;
			object copy = formatter.Deserialize(stream);

			// Get checks the most derived type first, so this reads the node's own string Level.
			Assert.Equal("2", Get(copy, "Level"));
			// Derived from MLocation: at level 2, 010200000000 has its second pair zeroed, giving
			// 010000000000.
			Assert.Equal("010000000000", Get(copy, "ParentLocation"));
			Assert.Equal("PR01", Get(copy, "PRID"));
			Assert.Equal("Y", Get(copy, "YnRedirect"));
			Assert.Equal(true, Get(copy, "OpenNewWindow"));
		}

		/// <summary>
		/// A page that fails to open (here the sample page, called by another page with an argument that none of its
		/// constructors takes) shows its error and is not left pending with no tab, so it can be opened again.
		/// </summary>
		[Fact]
		public void PageOpen_ThatFails_ShowsTheError_AndLeavesThePageFreeToOpenAgain()
		{
			// The same temp AppFolder rule as the sample page save test.
			FieldInfo appFolder = T("U+Folders").GetField("AppFolder", BindingFlags.NonPublic | BindingFlags.Static);
			if (!((string)appFolder.GetValue(null)).StartsWith(Path.GetTempPath()))
				appFolder.SetValue(null, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PageCodeHelpTests." + System.Diagnostics.Process.GetCurrentProcess().Id)).FullName + "/");
			bool shown = false;
			Timer ok = new Timer { Interval = 100 };
			ok.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (box == null) return;
				ok.Stop();
				shown = true;
				box.Close();
			};
			ok.Start();
			// An argument array no sample page constructor takes; LoadPageFrom returns false and
			// shows the error box the timer catches.
			bool opened = (bool)Call(_main, "LoadPageFrom", "P_CZ_SAMPLE", "샘플 화면", null, new object[] { "no such argument" });
			ok.Stop();
			Assert.False(opened);
			Assert.True(shown);
			// _list holds MainForm's pages being opened; the failed page must not stay there.
			Assert.DoesNotContain("P_CZ_SAMPLE", (List<string>)Get(_main, "_list"));
		}

		/// <summary>
		/// F12 opens the test-menu dialog; a folder added there (its context menu) with the sample page dropped
		/// into it is saved on OK and shows in the menu tree, where the page is a test-menu node that opens.
		/// </summary>
		[Fact]
		public void TestMenu_MadeInTheDialogOfF12_ShowsInTheTreeAfterSaving_AndItsPageNodeOpens()
		{
			// the file is beside the program (Application.StartupPath): here in a folder of the test's own
			string file = Path.Combine(Path.GetTempPath(), "SideBarTests", "ERPU_MENU.xml");
			// The static UserTestMenu path is pointed at a temp file, deleted so the dialog starts
			// with no saved test menu.
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			T("U+Files").GetField("UserTestMenu", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, file);
			File.Delete(file);
			Func<string, Form> open = name => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == name);
			// Two chained timers: made waits for the config dialog, then starts named and inserts
			// a folder, which opens NodeNameDialog modally; named types the folder name and
			// confirms.
			Timer named = new Timer { Interval = 100 };
			named.Tick += delegate
			{
				Form dialog = open("NodeNameDialog");
				if (dialog != null) { named.Stop(); ((TextBox)Get(dialog, "_text")).Text = "테스트"; dialog.DialogResult = DialogResult.OK; }
			};
			Timer made = new Timer { Interval = 100 };
			made.Tick += delegate
			{
				Form dialog = open("UTestMenuConfigDialog");
				// Waiting for _root ensures the dialog has loaded its tree.
				if (dialog == null || Get(dialog, "_root") == null) return;
				made.Stop();
				named.Start();
				Call(dialog, "OnContextMenuClick", Get(dialog, "_cmsInsert"), EventArgs.Empty);
				TreeView tree = (TreeView)Get(dialog, "treeView");
				// The inserted folder is the root's first child.
				TreeNode folder = tree.Nodes[0].Nodes[0];
				ListViewItem page = ((ListView)Get(dialog, "listView")).Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "P_CZ_SAMPLE");
				// The private nested TestMenuDragData wraps the list item; the drop point is 2
				// pixels inside the folder's bounds, in screen coordinates as drag events carry
				// them.
				object drag = Activator.CreateInstance(dialog.GetType().GetNestedType("TestMenuDragData", BindingFlags.NonPublic), page);
				System.Drawing.Point at = tree.PointToScreen(new System.Drawing.Point(folder.Bounds.X + 2, folder.Bounds.Y + 2));
				Call(dialog, "OnTreeViewDragDrop", tree, new DragEventArgs(new DataObject(drag), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move));
				// OK saves the file and closes the dialog, which ends the F12 call.
				Call(dialog, "OnOKClick", null, EventArgs.Empty);
			};
			try
			{
				made.Start();
				// Form's protected ProcessCmdKey is called on the main window with F12; it returns
				// once the dialog has closed.
				typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, new object[] { new Message(), Keys.F12 });

				// The single test-menu node sits under the named folder, which sits under the
				// test-menu root.
				TreeNode test = All(Tree(OutlookBar).Nodes).SingleOrDefault(n => (bool)Get(n, "TestMenu"));
				Assert.NotNull(test);
				Assert.Equal(new[] { "테스트메뉴", "테스트", "P_CZ_SAMPLE" }, new[] { test.Parent.Parent.Text, test.Parent.Text, PageID(test) });
				// The protected double-click handler raises MenuDoubleClick, which the recorder
				// sees.
				Call(Tree(OutlookBar), "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(test, MouseButtons.Left, 2, 0, 0));
				Assert.Equal(new[] { "P_CZ_SAMPLE" }, _opened);
			}
			finally
			{
				// The timers are stopped and the file deleted even when the dialog never showed.
				made.Stop();
				named.Stop();
				File.Delete(file);
			}
		}

		[Fact]
		public void TreeUtilities_CopyThePageIdAndName_AndTellTheMenuInformation()
		{
			TreeView tree = Tree(OutlookBar);
			tree.SelectedNode = (TreeNode)Call(OutlookBar, "FindTreeNode", "P_MA_DEPT");
			Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.I));
			Assert.Equal("P_MA_DEPT", Clipboard.GetText());
			Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
			Assert.Equal("P_MA_DEPT\t부서등록", Clipboard.GetText());

			// MenuInformation's strings for the page's ID, its file name and the search grant.
			using (Form info = (Form)Activator.CreateInstance(T("UserControls.MenuInformation"), "P_MA_DEPT"))
			{
				Assert.Equal("메뉴 ID : P_MA_DEPT", Get(info, "_sMenuID"));
				Assert.Equal("파일명 : P_MA_DEPT.dll", Get(info, "_sFileName"));
				Assert.Equal("조회 권한 : True", Get(info, "_sSearch"));
			}
		}

		[Fact]
		public void MenuInformation_LaysItsLastRowInsideItsBox()
		{
			// OnLayout places the rows by its two icons' sizes; DrawBorder's box ends at y 230 (9 + 269 - 48)
			using (Form info = (Form)Activator.CreateInstance(T("UserControls.MenuInformation"), "P_CZ_SAMPLE"))
			{
				// The last text row's rectangle; its top plus one line of the form's font must
				// stay at or below 230.
				System.Drawing.Rectangle last = (System.Drawing.Rectangle)Get(info, "_rectLastAuth");
				Assert.InRange(last.Top + info.Font.Height, 0, 230);
			}
		}
	}
}
