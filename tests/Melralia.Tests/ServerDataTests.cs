/*
 * Checks stored-procedure and SQL results on a running business server through DataHelperManager's
 * remoting path, and checks the notice pages over HTTP. xUnit creates a new instance for each
 * test, so the constructor re-initializes DataHelperManager before every test, with this class as
 * an observer that does nothing. Tests that change seed data put it back: passwords in a finally
 * block, and menu and sample rows by deleting them again. The login-log and session tests use
 * fresh keys on each run.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.Util;
using Xunit;

namespace Melralia.Tests
{
	/// <summary>
	/// The server-side rules the program's jobs rest on, through DataHelperManager
	/// (remoting plug-in) and the HTTP notice service, against the business-server stand-in and its
	/// seed database (stubs/BusinessServer/start.sh must be running).
	/// </summary>
	public class ServerDataTests : IDataObserver
	{
		void IDataObserver.ConnectionStart() { }
		void IDataObserver.ConnectionEnd() { }

		public ServerDataTests()
		{
			// The call type selects remoting. The BusinessServer entry carries the server's tcp
			// address on port 9000.
			DataHelperManager.Initialize(new DataHelperContext
			{
				DatabaseCallType = "Remoting",
				StartupPath = AppDomain.CurrentDomain.BaseDirectory,
				Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" } }
			}, this);
		}

		/// <summary>
		/// The procedure answers with a code in the first cell: "1" for a change, "2" for an
		/// unknown user and "3" for a wrong old password, as the test below expects. The company is
		/// fixed at "1000".
		/// </summary>
		private static string ChangePassword(string user, string oldPass, string newPass)
		{
			return DataHelperManager.GetDataTable("UP_BROWSER_CHP_USER", new object[] { user, "1000", oldPass, newPass, "0" }).Rows[0][0].ToString();
		}

		private static string StoredPassword(string user)
		{
			// PASS_WORD is compared with the typed password as text, so the seed must store
			// USER01's password as "user01".
			return DataHelperManager.GetDataTable("UP_BROWSER_SSO_SELECT", new object[] { "1000", user, "" }).Rows[0]["PASS_WORD"].ToString();
		}

		[Fact]
		public void ChangePassword_RefusesAWrongOldPasswordAndAnUnknownUser_ElseStoresTheNewOne()
		{
			// Both refusals run first and must leave the seed password in place, which the next
			// assertion confirms.
			Assert.Equal("3", ChangePassword("USER01", "wrong", "other"));
			Assert.Equal("2", ChangePassword("NOBODY", "user01", "other"));
			Assert.Equal("user01", StoredPassword("USER01"));
			try
			{
				Assert.Equal("1", ChangePassword("USER01", "user01", "user01-new"));
				Assert.Equal("user01-new", StoredPassword("USER01"));
				DataTable history = DataHelperManager.GetDataTable("UP_MA_PWD_HISTORY_SELECT", new object[] { "1000", "USER01" });
				// After a change, the history's first row holds the previous password.
				Assert.Equal("user01", history.Rows[0]["PASSWORD"]);
			}
			finally
			{
				// Runs even when an assertion fails, so later tests start from "user01". If the
				// change never happened, this call is refused and the check after the block still
				// holds.
				ChangePassword("USER01", "user01-new", "user01");
			}
			Assert.Equal("user01", StoredPassword("USER01"));
		}

		[Fact]
		public void MyMenu_InsertSelectDelete_AndRefusesAPageNotInTheMenu()
		{
			object[] key = { "1000", "ADMIN", "ADMIN", "P_CZ_SAMPLE" };
			// Clearing first makes the single-row assertion hold whatever an earlier run left
			// behind.
			DataHelperManager.ExecSp("SP_MA_MYMENU_DELETE_ALL", key);
			DataHelperManager.ExecSp("SP_MA_MYMENU_INSERT", key);
			DataTable mine = DataHelperManager.GetDataTable("SP_MA_MYMENU_SELECT", new object[] { "1000", "ADMIN", "ADMIN" });
			// Column C of the selection carries the page id.
			Assert.Equal("P_CZ_SAMPLE", ((DataRow)Assert.Single(mine.Rows))["C"]);
			DataHelperManager.ExecSp("SP_MA_MYMENU_DELETE", key);
			Assert.Empty(DataHelperManager.GetDataTable("SP_MA_MYMENU_SELECT", new object[] { "1000", "ADMIN", "ADMIN" }).Rows);
			// Inserting a page that is not in the menu must make the server raise an error, which
			// reaches the caller as an exception.
			Assert.ThrowsAny<Exception>(() => DataHelperManager.ExecSp("SP_MA_MYMENU_INSERT", new object[] { "1000", "ADMIN", "ADMIN", "P_NO_SUCH" }));
		}

		[Fact]
		public void TSqlTexts_RunAsTheClientWroteThem()
		{
			// HelpQuery's SQL-Server texts, and procedure names sent as SQL text
			Assert.Equal("0", DataHelperManager.ExecuteScalar("SELECT ISNULL(CD_ENV, '0') CD_ENV FROM MA_ENVD WHERE CD_COMPANY = '1000' AND TP_ENV = 'TP_HELP'"));
			Assert.Equal("N", DataHelperManager.GetDataTable("SELECT ISNULL(CD_EXC, 'N') CD_EXC FROM MA_EXC WHERE CD_COMPANY = '1000' AND EXC_TITLE = 'PROJECT_HELP'").Rows[0]["CD_EXC"]);
			// Rows[1] is the table's second column in the SP_COLUMNS output, expected to be
			// CD_PROCESS.
			Assert.Equal("CD_PROCESS", DataHelperManager.GetDataTable("SP_COLUMNS PRO_MENU_H").Rows[1]["COLUMN_NAME"]);
			Assert.Contains(DataHelperManager.GetDataTable("UP_CM_BROWSER_USER_SELECT").Select(), r => r["ID_USER"].ToString() == "USER01");
		}

		[Fact]
		public void LicenceSession_RegisterThenRelease_AndAnUnknownUserIsRefused()
		{
			string session = Guid.NewGuid().ToString();
			DataHelperManager.ExecSp("UP_MA_SESSION_REGISTER", new object[] { "1000", "USER01", session, 1m, 1m, "host", "", "127.0.0.1", "127.0.0.1", 1m, "2026-12-01 09:00:00" });
			string text = "SELECT SES_KY, STE_CD FROM SSESMGM_H WHERE CO_CD = '1000' AND EMP_CD = 'USER01'";
			DataRow row = DataHelperManager.GetDataTable(text).Rows[0];
			Assert.Equal(session, row["SES_KY"]);
			// STE_CD "1" marks the session as registered. Releasing it must turn the value to "0"
			// and drop USER01 from the connected-user list.
			Assert.Equal("1", row["STE_CD"].ToString());
			DataHelperManager.ExecSp("UP_MA_SESSION_RELEASE", new object[] { "KOR", "1000", "USER01", session });
			Assert.Equal("0", DataHelperManager.GetDataTable(text).Rows[0]["STE_CD"].ToString());
			Assert.Empty(DataHelperManager.GetDataTable("UP_MA_SESSION_CONN_USER_SELECT", new object[] { "KOR", "1000", "USER01" }).Rows);
			Assert.ThrowsAny<Exception>(() => DataHelperManager.ExecSp("UP_MA_SESSION_REGISTER",
				new object[] { "1000", "NOBODY", session, 1m, 1m, "host", "", "127.0.0.1", "127.0.0.1", 1m, "2026-12-01 09:00:00" }));
		}

		// SearchCode's 47 values (P92 the code typed) to UP_HELP_{XX}_DETAIL_SELECT; one row whose code
		// column (the one HelpDataControler reads back) is that code
		[Theory]
		[InlineData("P_MA_PITEM_SUB", "ITEM002", "CD_ITEM"), InlineData("P_HR_EMP_SUB", "E0002", "NO_EMP"),
		 InlineData("P_FI_ACCTCODE_SUB", "10300", "CD_ACCT"), InlineData("P_SA_TPSO_SUB", "200", "TP_SO"),
		 InlineData("P_PU_TPPO_SUB", "100", "CD_TPPO"), InlineData("P_WH_S_HOUS_SUB", "H001", "HOUS_CD"),
		 InlineData("P_PR_WCOP_SUB", "OP20", "CD_WCOP"), InlineData("P_CG_EMP_SUB", "E0001", "NO_EMP")]
		public void CodeHelpDetail_FindsTheTypedCode_InEachModulesProcedure(string helpId, string code, string column)
		{
			// The procedure takes 47 positional parameters, and the ones left unset stay null.
			object[] values = new object[47];
			// Index 2 carries the help id, 4 the company and 46 the typed code.
			values[0] = ""; values[1] = "^^"; values[2] = helpId; values[4] = "1000"; values[46] = code;
			// The module letters are characters 2 and 3 of the help id: "P_MA_PITEM_SUB" gives
			// "MA", so UP_HELP_MA_DETAIL_SELECT is called.
			DataTable rows = DataHelperManager.GetDataTable(string.Format("UP_HELP_{0}_DETAIL_SELECT", helpId.Substring(2, 2)), values);
			Assert.Equal(code, ((DataRow)Assert.Single(rows.Rows))[column]);
		}

		[Fact]
		public void LoginLog_WritesARowThatReadsBack()
		{
			// An eight-hex-digit suffix makes the host name new on each run, so the row read back
			// by NM_HOST is the one just written.
			string host = "test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
			DataHelperManager.ExecSp("UP_MA_LOGIN_SCH_INSERT_NEW", new object[] { "1000", "USER01", "USER", "일반사용자",
				"D200", "생산팀", "E0002", "사용자", "127.0.0.1", "1", "", "", host });
			DataRow row = DataHelperManager.GetDataTable(string.Format("SELECT ID_USER, FG_LOG FROM MA_LOGIN_SCH WHERE NM_HOST = '{0}'", host)).Rows[0];
			Assert.Equal("USER01", row["ID_USER"]);
			Assert.Equal("1", row["FG_LOG"]);
		}

		[Fact]
		public void SampleGridSave_InsertsUpdatesAndDeletesByColumnName()
		{
			DataTable grid = DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT", new object[] { "1000", "" });
			int count = grid.Rows.Count;
			// Values go in by column position: company, item code, name, quantity.
			Save(grid, t => t.Rows.Add("1000", "ZZ_TEST", "test item", 5m));
			Save(DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT", new object[] { "1000", "ZZ_TEST" }), t => t.Rows[0]["QT"] = 7m);
			DataRow saved = DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT", new object[] { "1000", "ZZ_TEST" }).Rows[0];
			Assert.Equal(7m, Convert.ToDecimal(saved["QT"]));
			// ID_INSERT is expected to carry SpInfo.UserID rather than a grid value.
			Assert.Equal("TESTER", saved["ID_INSERT"]);
			Save(DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT", new object[] { "1000", "ZZ_TEST" }), t => t.Rows[0].Delete());
			// After the delete, the count must match the one taken before the insert.
			Assert.Equal(count, DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT", new object[] { "1000", "" }).Rows.Count);
		}

		private static void Save(DataTable table, Action<DataTable> change)
		{
			// Accepting changes first leaves only the edit made by change pending, so Save sends
			// just that one row as an insert, update or delete.
			table.AcceptChanges();
			change(table);
			DataHelperManager.Save(new SpInfo
			{
				DataValue = table, CompanyID = "1000", UserID = "TESTER",
				SpNameInsert = "UP_CZ_SAMPLE_INSERT", SpParamsInsert = new[] { "CD_COMPANY", "CD_ITEM", "NM_ITEM", "QT", "DC_RMK", "ID_INSERT" },
				SpNameUpdate = "UP_CZ_SAMPLE_UPDATE", SpParamsUpdate = new[] { "CD_COMPANY", "CD_ITEM", "NM_ITEM", "QT", "DC_RMK", "ID_UPDATE" },
				SpNameDelete = "UP_CZ_SAMPLE_DELETE", SpParamsDelete = new[] { "CD_COMPANY", "CD_ITEM" }
			});
		}

		[Fact]
		public void NoticeService_AnswersANoticeNewerThanTheDateAndNotAnOlderOne()
		{
			// The newest notice date among rows in use for the LOCAL key or an empty key, read
			// straight from the database.
			DateTime newest = Convert.ToDateTime(DataHelperManager.ExecuteScalar(
				"SELECT MAX(DTS_NOTICE) FROM MA_NOTICE WHERE SERVER_KEY IN ('', 'LOCAL') AND YN_USE = 'Y'"));
			string check = "http://127.0.0.1:9001/ErpuNoticeService/LastNoticeChecker.aspx?SERVER_KEY=LOCAL&DATE={0}";
			using (WebClient client = new WebClient())
			{
				// A date one minute before the newest notice must get "true", and one minute after
				// it must get "false".
				Assert.Equal("true", client.DownloadString(string.Format(check, newest.AddMinutes(-1))));
				Assert.Equal("false", client.DownloadString(string.Format(check, newest.AddMinutes(1))));

				// the notice list as NoticeService decodes it: Base64, gzip, BinaryFormatter DataSet
				byte[] zipped = Convert.FromBase64String(client.DownloadString("http://127.0.0.1:9001/ErpuNoticeService/NoticeChecker.aspx?SERVER_KEY=LOCAL"));
				using (GZipStream gzip = new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress))
				{
					DataTable notices = ((DataSet)new BinaryFormatter().Deserialize(gzip)).Tables[0];
					// The first row must hold the highest SEQ, so the list comes back with the
					// highest SEQ first.
					Assert.Equal(notices.Compute("MAX(SEQ)", "").ToString(), notices.Rows[0]["SEQ"].ToString());
					Assert.True(notices.Rows.Count >= 1);
				}
			}
		}
	}
}
