/*
 * Runs the same reads and calls through DataHelperManager for each data plug-in, remoting and two
 * web-service agent types, against the seed database of a local server. Each theory case calls Use
 * first, which reinitializes the process-wide DataHelperManager with that call type, the server
 * addresses and the agent type. It passes this class as the IDataObserver, whose connection start
 * and end callbacks do nothing. The last two facts check a refused configuration and, through
 * reflection, the web-service converter for results with several tables.
 */
using System;
using System.Data;
using System.Reflection;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.BravoVex.Erpu.ConnectLib.WebService;
using Melralia.Common.Util;
using Xunit;

namespace Melralia.Tests
{
	/// <summary>
	/// DataHelperManager through each data plug-in (remoting; web service with the Java SOAP agent
	/// "0" and the .NET gateway agent "1") against the business-server stand-in and its seed
	/// database (stubs/BusinessServer/start.sh must be running).
	/// </summary>
	public class DataHelperManagerTests : IDataObserver
	{
		void IDataObserver.ConnectionStart() { }
		void IDataObserver.ConnectionEnd() { }

		/// <summary>
		/// Must run before any DataHelperManager call in a test, because the manager is shared by
		/// the process and the previous test's plug-in would otherwise still be in use.
		/// </summary>
		private void Use(string callType, string webServiceType)
		{
			DataHelperManager.Initialize(new DataHelperContext
			{
				DatabaseCallType = callType,
				StartupPath = AppDomain.CurrentDomain.BaseDirectory,
				Dictionary = { { "BusinessServer", "tcp://127.0.0.1:9000" }, { "IFRSWSAddress", "127.0.0.1" },
					{ "WSPort", "9001" }, { "WebServiceType", webServiceType } }
			}, this);
		}

		/// <summary>
		/// Remoting passes null as webServiceType, and that null is still put in the dictionary.
		/// </summary>
		[Theory, InlineData("Remoting", null), InlineData("WebService", "0"), InlineData("WebService", "1")]
		public void GetDataTable_ReadsSeedRowsBySqlAndByProcedure(string callType, string webServiceType)
		{
			Use(callType, webServiceType);
			DataTable depts = DataHelperManager.GetDataTable("SELECT CD_DEPT, NM_DEPT FROM MA_DEPT WHERE CD_COMPANY = '1000' ORDER BY CD_DEPT");
			Assert.Equal(2, depts.Rows.Count);
			// ORDER BY CD_DEPT makes D100, 경영지원팀, the first row.
			Assert.Equal("경영지원팀", depts.Rows[0]["NM_DEPT"]);

			DataTable menu = DataHelperManager.GetDataTable("UP_BROWSER_USERMENU_SELECT", new object[] { "1000", "USER", "USER01", "KR" });
			// The menu read for USER01 contains the sample page and not P_MA_USER.
			Assert.Equal("P_CZ_SAMPLE", menu.Select("C = 'P_CZ_SAMPLE'")[0]["F"]);
			Assert.Empty(menu.Select("C = 'P_MA_USER'"));
		}

		[Theory, InlineData("Remoting", null), InlineData("WebService", "0"), InlineData("WebService", "1")]
		public void GetDataSet_ReadsOneProcedureAndTheLoginsSix(string callType, string webServiceType)
		{
			Use(callType, webServiceType);
			DataSet server = DataHelperManager.GetDataSet("UP_BROWSER_SERVER_INFO", new object[] { "LOCAL" });
			Assert.Equal("MSSQL", server.Tables[0].Rows[0]["DBTYPE"]);

			string[] procs = { "UP_BROWSER_SERVER_INFO", "UP_BROWSER_USERINFO_SELECT2", "UP_BROWSER_AUTHBIZAREA_SELECT",
				"UP_BROWSER_AUTHDEPT_SELECT", "UP_BROWSER_GETDATE_SELECT", "UP_BROWSER_AUTHPJT_SELECT" };
			// The i-th parameter array goes to the i-th procedure, and the result holds one table
			// per procedure in the same order: six procedures give six tables.
			DataSet login = DataHelperManager.GetDataSet(procs, new object[][] { new object[] { "LOCAL" },
				new object[] { "1000", "ADMIN", "ADMIN", "LOCAL" }, new object[] { "1000", "ADMIN" }, new object[] { "1000", "ADMIN" },
				new object[] { "1000", "ADMIN", "ADMIN" }, new object[] { "1000", "ADMIN" } });
			Assert.Equal(6, login.Tables.Count);
			Assert.Equal("admin", login.Tables[1].Rows[0]["PASS_WORD"]);
			Assert.Equal(2, login.Tables[2].Rows.Count);
			// The server date is checked only for its length, since its value changes with every
			// run.
			Assert.Equal(14, login.Tables[4].Rows[0]["TI"].ToString().Length);
		}

		[Theory, InlineData("Remoting", null), InlineData("WebService", "0"), InlineData("WebService", "1")]
		public void ExecuteScalar_AnswersTheLoginsQueriesAndAProcedure(string callType, string webServiceType)
		{
			Use(callType, webServiceType);
			// The year check only shows that a real server date came back.
			Assert.True(Convert.ToDateTime(DataHelperManager.ExecuteScalar("SELECT GETDATE()")).Year > 2000);
			Assert.Equal("1", DataHelperManager.ExecuteScalar(
				"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'NEOE' AND TABLE_NAME = 'SDBCFG'").ToString());
			// An SpInfo that sets only SpNameSelect and SpParamsSelect is enough for a scalar
			// read.
			Assert.Equal("N", DataHelperManager.ExecuteScalar(new SpInfo { SpNameSelect = "UP_MA_EXC_PROJECTHELP_SELECT", SpParamsSelect = new object[] { "1000" } }));
		}

		[Theory, InlineData("Remoting", null), InlineData("WebService", "0"), InlineData("WebService", "1")]
		public void ExecuteNonQuery_ReturnsTheOutParameter(string callType, string webServiceType)
		{
			Use(callType, webServiceType);
			object[] outs;
			// The last argument shows up in the number: with 202612 the out value must be SO, then
			// 202612, then four digits, as in SO2026120001.
			Assert.True(DataHelperManager.ExecuteNonQuery("CP_GETNO", new object[] { "1000", "SA", "SO", "202612" }, out outs));
			Assert.Matches("^SO202612[0-9]{4}$", outs[0].ToString());
		}

		[Theory, InlineData("Remoting", null), InlineData("WebService", "0"), InlineData("WebService", "1")]
		public void UnknownProcedure_ReachesTheCallerAsTheServersError(string callType, string webServiceType)
		{
			Use(callType, webServiceType);
			Exception ex = Record.Exception(() => DataHelperManager.GetDataTable("UP_NO_SUCH_PROC", new object[] { "1000" }));
			Assert.Contains("UP_NO_SUCH_PROC", ex.Message);
			// Only remoting surfaces the server error as a coDbException carrying its number; the
			// web-service agents are checked by message alone.
			if (callType == "Remoting")
				Assert.Equal(1305, Assert.IsType<coDbException>(ex).DbErrorNo);
		}

		[Fact]
		public void WebServiceWithoutAType_IsRefusedWithAClearError()
		{
			// No EFIS plug-in beside the program leaves the web-service type null.
			Exception ex = Record.Exception(() => Use("WebService", null));
			// Use itself throws, from Initialize, before any data call is made.
			Assert.Equal("WebServiceType is not valid!", ex.Message);
		}

		[Fact]
		public void MultiTableResult_KeepsCdataContentAndAPlainCdataText()
		{
			// The web-service plug-in's converter for results with several tables (GetDataSet(SpInfoCollection)).
			const string table = "<datatable><scheme><element name=\"A\" type=\"varchar\"/></scheme><data>" +
				"<table><element name=\"A\" value=\"CDATA\"><![CDATA[x<y]]></element></table>" +
				"<table><element name=\"A\" value=\"CDATA\"/></table></data></datatable>";
			// DataConvert is reached by name through the assembly of WebServiceDataHelper,
			// throwing if the type is missing.
			MethodInfo convert = typeof(WebServiceDataHelper).Assembly.GetType("Melralia.BravoVex.Erpu.ConnectLib.WebService.DataConvert", true)
				.GetMethod("ConvertDataSet", BindingFlags.Public | BindingFlags.Static);
			// The same table text is given twice, so two tables come back, and the rows of
			// Tables[1] equal those of Tables[0].
			DataSet ds = (DataSet)convert.Invoke(null, new object[] { "<ResultDatas><ResultData><DataValue>" + table + table + "</DataValue></ResultData></ResultDatas>" });
			Assert.Equal(2, ds.Tables.Count);
			// A CDATA section is taken as the cell text, x<y, unescaped; an empty element whose
			// value attribute is CDATA keeps that word as its text.
			Assert.Equal("x<y", ds.Tables[1].Rows[0]["A"]);
			Assert.Equal("CDATA", ds.Tables[1].Rows[1]["A"]);
		}
	}
}
