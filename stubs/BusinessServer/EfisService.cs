/*
 * Stand-in for the business server, written for this project: the EFIS SOAP 1.1 service that the
 * Java web-service agent (006 WebServiceAgentJava, proxy WSDelegateServiceImplService, namespace
 * http://ws.efis/, parts arg0..argN, result "return") calls at /{context}/EfisService. Every
 * operation takes and gives XML text in the agent's formats (006 JavaConvert, DataConvert):
 *   executeQuery(sql), executeData(proc, params)      -> <root><datatable>...</datatable>...</root>
 *   executeDataToResult(proc, params), executeSPInfo -> <ResultDatas><ResultData>...</ResultData>...</ResultDatas>
 * An error is a SOAP fault whose faultstring is the database's message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;
using Melralia.Common.Util;

namespace common
{
	internal static class EfisService
	{
		private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

		internal static void Answer(HttpListenerContext context)
		{
			XmlDocument request = new XmlDocument();
			request.Load(context.Request.InputStream);
			XmlElement call = (XmlElement)request.GetElementsByTagName("Body", SoapNs)[0].SelectSingleNode("*");
			List<string> args = new List<string>();
			foreach (XmlNode arg in call.ChildNodes)
				if (arg is XmlElement) args.Add(arg.InnerText);

			string body;
			try
			{
				string result = Operation(call.LocalName, args);
				body = string.Format("<ns:{0}Response xmlns:ns=\"{1}\"><return>{2}</return></ns:{0}Response>",
					call.LocalName, call.NamespaceURI, Escape(result));
			}
			catch (Exception ex)
			{
				context.Response.StatusCode = 500;
				body = string.Format("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>{0}</faultstring>" +
					"<detail><errorNo>{1}</errorNo></detail></soap:Fault>", Escape(ex.Message), Escape(ex.Source));
			}
			byte[] bytes = Encoding.UTF8.GetBytes(string.Format(
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"{0}\"><soap:Body>{1}</soap:Body></soap:Envelope>", SoapNs, body));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		private static string Operation(string name, List<string> args)
		{
			switch (name)
			{
				case "executeQuery":
					return Tables(SqlRunner.Run(false, r => r.Query(args[0])));
				case "executeData":
					return Tables(SqlRunner.Run(false, r => r.Proc(args[0], Params(args[1]), null)));
				case "executeDataToResult":
					ResultData result = new ResultData();
					DataSet ds = SqlRunner.Run(true, r => r.Proc(args[0], Params(args[1]), result.OutParamsSelect));
					return Results(new DataSet[] { ds }, new ResultData[] { result });
				case "executeSPInfo":
					return SpInfos(args[0]);
				default:
					throw new NotSupportedException(name);
			}
		}

		/// <summary>Each SpInfo in one transaction: a select (its first result set), a non-query, or a grid save.</summary>
		private static string SpInfos(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			List<DataSet> sets = new List<DataSet>();
			List<ResultData> results = new List<ResultData>();
			SqlRunner.Run(true, r =>
			{
				foreach (XmlNode node in doc.SelectNodes("SpInfoCollection/SpInfo"))
				{
					SpInfo spInfo = ToSpInfo(node);
					ResultData result = new ResultData();
					DataSet ds = new DataSet();
					if (spInfo.SpNameSelect.Length > 0)
					{
						DataTable first = SqlRunner.First(r.Proc(spInfo.SpNameSelect, (object[])spInfo.SpParamsSelect, result.OutParamsSelect));
						if (first.DataSet != null) first.DataSet.Tables.Remove(first);
						ds.Tables.Add(first);
					}
					else if (spInfo.SpNameNonQuery.Length > 0)
						ds = r.Proc(spInfo.SpNameNonQuery, (object[])spInfo.SpParamsNonQuery, result.OutParamsSelect);
					else
						r.SaveRows(spInfo);
					sets.Add(ds);
					results.Add(result);
				}
				return 0;
			});
			return Results(sets.ToArray(), results.ToArray());
		}

		private static SpInfo ToSpInfo(XmlNode node)
		{
			SpInfo spInfo = new SpInfo();
			Func<string, string> text = tag => node.SelectSingleNode(tag) == null ? string.Empty : node.SelectSingleNode(tag).InnerText;
			Func<string, string[]> list = tag =>
			{
				List<string> values = new List<string>();
				foreach (XmlNode p in node.SelectNodes(tag + "/Param")) values.Add(p.InnerText);
				return values.ToArray();
			};
			spInfo.CompanyID = text("CompanyID");
			spInfo.UserID = text("UserID");
			spInfo.SpNameSelect = text("SpNameSelect");
			spInfo.SpNameNonQuery = text("SpNameNonQuery");
			spInfo.SpNameInsert = text("SpNameInsert");
			spInfo.SpNameUpdate = text("SpNameUpdate");
			spInfo.SpNameDelete = text("SpNameDelete");
			spInfo.SpParamsSelect = list("SpParamsSelect");
			spInfo.SpParamsNonQuery = list("SpParamsNonQuery");
			spInfo.SpParamsInsert = list("SpParamsInsert");
			spInfo.SpParamsUpdate = list("SpParamsUpdate");
			spInfo.SpParamsDelete = list("SpParamsDelete");
			foreach (XmlNode p in node.SelectNodes("SpParamsValues/Param"))
				spInfo.SpParamsValues.Add(new SingleValue
				{
					Action = (ActionState)Enum.Parse(typeof(ActionState), p.SelectSingleNode("Action").InnerText),
					ColumnName = p.SelectSingleNode("ColumnName").InnerText,
					DefaultValue = p.SelectSingleNode("DefaultValue").InnerText
				});

			// rows as sent: RowState 0 deleted, 1 modified, 2 added, 3 unchanged; values as text
			DataTable table = new DataTable();
			foreach (XmlNode row in node.SelectNodes("DataValue/DataTable"))
			{
				foreach (XmlNode col in row.ChildNodes)
					if (!table.Columns.Contains(col.Name)) table.Columns.Add(col.Name);
				DataRow dr = table.NewRow();
				foreach (XmlNode col in row.ChildNodes) dr[col.Name] = col.InnerText;
				table.Rows.Add(dr);
				string state = row.Attributes["RowState"].Value;
				if (state == "2") continue;
				dr.AcceptChanges();
				if (state == "1") dr.SetModified();
				else if (state == "0") dr.Delete();
			}
			if (table.Rows.Count > 0) spInfo.DataValue = table;
			return spInfo;
		}

		private static object[] Params(string xml)
		{
			List<object> values = new List<object>();
			if (string.IsNullOrEmpty(xml)) return values.ToArray();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			foreach (XmlElement p in doc.SelectNodes("root/param")) values.Add(p.GetAttribute("value"));
			return values.ToArray();
		}

		private static string Tables(DataSet ds)
		{
			StringBuilder sb = new StringBuilder("<root>");
			foreach (DataTable table in ds.Tables) Table(sb, table);
			return sb.Append("</root>").ToString();
		}

		private static string Results(DataSet[] sets, ResultData[] results)
		{
			StringBuilder sb = new StringBuilder("<ResultDatas>");
			for (int i = 0; i < results.Length; i++)
			{
				sb.Append("<ResultData><OutParamsSelect>");
				OutParameters outs = results[i].OutParamsSelect;
				for (int r = 0; r < outs.RowCount; r++)
				{
					sb.Append("<OutParam>");
					for (int c = 0; c < outs.ColCount; c++)
						sb.AppendFormat("<{0} type=\"{1}\">{2}</{0}>", outs.GetColumnName(c), TypeName(outs[r, c] == null ? typeof(string) : outs[r, c].GetType()), Escape(Text(outs[r, c])));
					sb.Append("</OutParam>");
				}
				sb.Append("</OutParamsSelect><OutParamsInsert/><OutParamsUpdate/><OutParamsDelete/><DataValue>");
				foreach (DataTable table in sets[i].Tables) Table(sb, table);
				sb.Append("</DataValue></ResultData>");
			}
			return sb.Append("</ResultDatas>").ToString();
		}

		private static void Table(StringBuilder sb, DataTable table)
		{
			sb.Append("<datatable><scheme>");
			foreach (DataColumn col in table.Columns)
				sb.AppendFormat("<element name=\"{0}\" type=\"{1}\"/>", Escape(col.ColumnName), TypeName(col.DataType));
			sb.Append("</scheme><data>");
			foreach (DataRow row in table.Rows)
			{
				sb.Append("<table>");
				foreach (DataColumn col in table.Columns)
					sb.AppendFormat("<element name=\"{0}\" value=\"{1}\"/>", Escape(col.ColumnName), Escape(Text(row[col])));
				sb.Append("</table>");
			}
			sb.Append("</data></datatable>");
		}

		private static string TypeName(Type type)
		{
			if (type == typeof(int) || type == typeof(short) || type == typeof(sbyte) || type == typeof(byte) || type == typeof(ushort)) return "int";
			if (type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(uint) || type == typeof(ulong)) return "number";
			if (type == typeof(DateTime)) return "date";
			if (type == typeof(long)) return "long";
			return "string";
		}

		private static string Text(object value)
		{
			if (value == null || value is DBNull) return "null";
			if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static string Escape(string text)
		{
			return (text ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		}
	}
}
