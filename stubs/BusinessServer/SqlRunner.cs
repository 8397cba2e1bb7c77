/*
 * Stand-in for the business server, written for this project: runs what the client hands over
 * against MariaDB (database NEOE) through MySqlConnector, on one connection a call (and one
 * transaction for the writing calls). SQL text runs as the MS-SQL server would run it (see
 * TSql: the T-SQL that MariaDB reads differently is translated). A procedure runs as
 * CALL name(@p0, ...) with the values by position; its OUT/INOUT parameters (named from
 * information_schema) come back in an OutParameters row, its result sets as the tables of a
 * DataSet in order. Any error becomes the ApplicationException the client turns into a
 * coDbException: Source = the MariaDB error number, HelpLink = what was run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Melralia.Common.Util;
using MySqlConnector;

namespace common
{
	internal class SqlRunner : IDisposable
	{
		private static readonly ConcurrentDictionary<string, List<string[]>> _procParams =
			new ConcurrentDictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);

		private readonly MySqlConnection _con;
		private MySqlTransaction _tx;
		private string _current;

		internal static string ConnectionString
		{
			get
			{
				MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(ConfigurationManager.AppSettings["ConnectionString"]);
				b.AllowUserVariables = true;
				return b.ConnectionString;
			}
		}

		private SqlRunner(bool transaction)
		{
			_con = new MySqlConnection(ConnectionString);
			_con.Open();
			if (transaction) _tx = _con.BeginTransaction();
		}

		/// <summary>Runs body on a new connection (in a transaction if asked), as the client's error on failure.</summary>
		internal static T Run<T>(bool transaction, Func<SqlRunner, T> body)
		{
			SqlRunner runner = null;
			try
			{
				runner = new SqlRunner(transaction);
				T result = body(runner);
				if (runner._tx != null) runner._tx.Commit();
				return result;
			}
			catch (Exception ex)
			{
				MySqlException my = ex as MySqlException;
				ApplicationException error = new ApplicationException(ex.Message);
				error.Source = (my != null ? my.Number : 0).ToString();
				error.HelpLink = runner == null ? null : runner._current;
				Console.Error.WriteLine("error {0}: {1} ({2})", error.Source, ex.Message, error.HelpLink);
				throw error;
			}
			finally
			{
				if (runner != null) runner.Dispose();
			}
		}

		public void Dispose()
		{
			_con.Dispose();
		}

		/// <summary>SQL text as the client wrote it, in T-SQL; statements without rows give no table.</summary>
		internal DataSet Query(string sql)
		{
			_current = sql;
			object[] args;
			string proc = ProcCall(sql, out args);
			if (proc != null) return Proc(proc, args, null);
			return Fill(new MySqlCommand(TSql(sql), _con, _tx));
		}

		// The client's SQL texts are written for MS-SQL (the server key's DBTYPE is MSSQL), and the
		// stand-in answers as that server would. Where MariaDB reads the same text differently, it is
		// translated here, outside string literals: T-SQL's ISNULL(x, y) takes two arguments, MariaDB's
		// builtin ISNULL(x) one (and a stored function cannot take its name), so ISNULL( becomes
		// IFNULL(. GETDATE() is a function of the schema. Nothing else in the given texts differs.
		private static readonly Regex _literal = new Regex(@"'(?:[^']|'')*'");
		private static readonly Regex _isnull = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);

		internal static string TSql(string sql)
		{
			StringBuilder result = new StringBuilder();
			int at = 0;
			foreach (Match m in _literal.Matches(sql))
			{
				result.Append(_isnull.Replace(sql.Substring(at, m.Index - at), "IFNULL("));
				result.Append(m.Value);
				at = m.Index + m.Length;
			}
			result.Append(_isnull.Replace(sql.Substring(at), "IFNULL("));
			return result.ToString();
		}

		// A T-SQL batch that is a procedure name, with EXEC or without, and literal arguments
		// ("SP_COLUMNS PRO_MENU_H", "UP_CM_BROWSER_USER_SELECT") runs that procedure; a bare word
		// argument is a string, as in T-SQL. Other texts (and names that are no procedure) run as SQL.
		private static readonly Regex _call = new Regex(
			@"^\s*(?:EXEC(?:UTE)?\s+)?(?<name>[A-Za-z_]\w*)(?:\s+(?<arg>N?'(?:[^']|'')*'|[-+]?\d+(?:\.\d+)?|[A-Za-z_]\w*)(?:\s*,\s*(?<arg>N?'(?:[^']|'')*'|[-+]?\d+(?:\.\d+)?|[A-Za-z_]\w*))*)?\s*;?\s*$",
			RegexOptions.IgnoreCase);

		private string ProcCall(string sql, out object[] args)
		{
			args = null;
			Match m = _call.Match(sql ?? string.Empty);
			if (!m.Success) return null;
			string name = m.Groups["name"].Value;
			MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.ROUTINES " +
				"WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE'", _con, _tx);
			cmd.Parameters.AddWithValue("@name", name);
			if (Convert.ToInt32(cmd.ExecuteScalar()) == 0) return null;
			List<object> values = new List<object>();
			foreach (Capture c in m.Groups["arg"].Captures)
			{
				string a = c.Value;
				if (a.EndsWith("'")) values.Add(a.Substring(a.IndexOf('\'') + 1, a.Length - a.IndexOf('\'') - 2).Replace("''", "'"));
				else if (char.IsDigit(a[a.Length - 1]) && !char.IsLetter(a[0]) && a[0] != '_') values.Add(decimal.Parse(a, System.Globalization.CultureInfo.InvariantCulture));
				else values.Add(a);
			}
			args = values.ToArray();
			return name;
		}

		/// <summary>A stored procedure with positional values; OUT values into outs when given.</summary>
		internal DataSet Proc(string name, object[] values, OutParameters outs)
		{
			_current = "Procedure Name : " + name;
			if (!Regex.IsMatch(name ?? string.Empty, @"^\w+$"))
				throw new ArgumentException("not a procedure name: " + name);

			List<string[]> parameters = Parameters(name);
			MySqlCommand cmd = new MySqlCommand(string.Empty, _con, _tx);
			StringBuilder sql = new StringBuilder();
			List<string> args = new List<string>(), results = new List<string>();
			int count = Math.Max(parameters.Count, values == null ? 0 : values.Length);
			for (int i = 0; i < count; i++)
			{
				string mode = i < parameters.Count ? parameters[i][1] : "IN";
				if (mode != "OUT")
					cmd.Parameters.AddWithValue("@p" + i, values != null && i < values.Length ? Value(values[i]) : DBNull.Value);
				if (mode == "IN")
				{
					args.Add("@p" + i);
					continue;
				}
				sql.AppendFormat("SET @o{0} = {1}; ", i, mode == "OUT" ? "NULL" : "@p" + i);
				args.Add("@o" + i);
				results.Add(string.Format("@o{0} AS `{1}`", i, parameters[i][0]));
			}
			sql.AppendFormat("CALL `{0}`({1});", name, string.Join(", ", args.ToArray()));
			if (results.Count > 0)
				sql.AppendFormat(" SELECT {0};", string.Join(", ", results.ToArray()));
			cmd.CommandText = sql.ToString();

			DataSet ds = Fill(cmd);
			if (results.Count > 0)
			{
				DataTable last = ds.Tables[ds.Tables.Count - 1];
				ds.Tables.Remove(last);
				if (outs != null)
					for (int c = 0; c < last.Columns.Count; c++)
					{
						object v = last.Rows[0][c];
						outs[0, c] = v is byte[] ? Encoding.UTF8.GetString((byte[])v) : v;
						outs.ColumnsAdd(last.Columns[c].ColumnName);
					}
			}
			return ds;
		}

		/// <summary>
		/// Saves the changed rows of spInfo.DataValue: added rows through SpNameInsert, modified
		/// through SpNameUpdate, deleted (original values) through SpNameDelete. Each parameter is a
		/// column name: CD_COMPANY is CompanyID, ID_INSERT/ID_UPDATE is UserID, else the row's value,
		/// else the SpParamsValues default.
		/// </summary>
		internal void SaveRows(SpInfo spInfo)
		{
			DataTable table = (DataTable)spInfo.DataValue;
			foreach (DataRow row in table.Rows)
			{
				switch (row.RowState)
				{
					case DataRowState.Added:
						SaveRow(spInfo, row, spInfo.SpNameInsert, spInfo.SpParamsInsert, ActionState.Insert, DataRowVersion.Current);
						break;
					case DataRowState.Modified:
						SaveRow(spInfo, row, spInfo.SpNameUpdate, spInfo.SpParamsUpdate, ActionState.Update, DataRowVersion.Current);
						break;
					case DataRowState.Deleted:
						SaveRow(spInfo, row, spInfo.SpNameDelete, spInfo.SpParamsDelete, ActionState.Delete, DataRowVersion.Original);
						break;
				}
			}
		}

		private void SaveRow(SpInfo spInfo, DataRow row, string spName, string[] columns, ActionState action, DataRowVersion version)
		{
			if (string.IsNullOrEmpty(spName)) return;
			object[] values = new object[columns == null ? 0 : columns.Length];
			for (int i = 0; i < values.Length; i++)
			{
				string column = columns[i].ToUpper();
				SingleValue dflt = spInfo.SpParamsValues == null ? null : spInfo.SpParamsValues[action, columns[i]];
				if (column == "CD_COMPANY" && !string.IsNullOrEmpty(spInfo.CompanyID)) values[i] = spInfo.CompanyID;
				else if ((column == "ID_INSERT" || column == "ID_UPDATE") && !string.IsNullOrEmpty(spInfo.UserID)) values[i] = spInfo.UserID;
				else if (row.Table.Columns.Contains(columns[i])) values[i] = row[columns[i], version];
				else values[i] = dflt == null ? null : dflt.DefaultValue;
			}
			Proc(spName, values, null);
		}

		/// <summary>The first table of a result, or an empty one.</summary>
		internal static DataTable First(DataSet ds)
		{
			return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable("Table");
		}

		private List<string[]> Parameters(string name)
		{
			List<string[]> list;
			if (_procParams.TryGetValue(name, out list)) return list;
			list = new List<string[]>();
			MySqlCommand cmd = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
				"WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' " +
				"ORDER BY ORDINAL_POSITION", _con, _tx);
			cmd.Parameters.AddWithValue("@name", name);
			using (MySqlDataReader reader = cmd.ExecuteReader())
				while (reader.Read())
					list.Add(new string[] { reader.GetString(0), reader.GetString(1) });
			if (list.Count > 0) _procParams[name] = list;
			return list;
		}

		private static object Value(object value)
		{
			if (value == null) return DBNull.Value;
			if (value is Enum || value is char) return value.ToString();
			return value;
		}

		private static DataSet Fill(MySqlCommand cmd)
		{
			DataSet ds = new DataSet();
			using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
				adapter.Fill(ds);
			return ds;
		}
	}
}
