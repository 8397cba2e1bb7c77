/*
 * Stand-in for the business server, written for this project: the notice service the program asks
 * over HTTP, answered from the notices of table MA_NOTICE (procedures UP_NOTICE_*):
 *   .../ErpuNoticeService/NoticeChecker.aspx?SERVER_KEY=k      notices in force, as the program
 *       decodes them: Base64 of gzip of a BinaryFormatter DataSet (table 0: SEQ, TITLE, ...)
 *   .../ErpuNoticeService/LastNoticeChecker.aspx?SERVER_KEY=k&DATE=d   "true" if one is newer than d
 *   .../ERPUUpdate2/notice2.aspx?LANG_TYPE=KOR[&SERVER_KEY=k]  the notices as an HTML page (no key: all in force)
 *   .../WebNotice/path.html, .../WebNotice/[SEQ/]notice.html    the latest popup notice (KEY:VALUE lines)
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace common
{
	internal static class NoticeService
	{
		internal static bool Answer(HttpListenerContext context, string path)
		{
			string key = context.Request.QueryString["SERVER_KEY"];
			if (path.EndsWith("/ErpuNoticeService/NoticeChecker.aspx", StringComparison.OrdinalIgnoreCase))
				Write(context, "text/plain", Packed(Notices(key)));
			else if (path.EndsWith("/ErpuNoticeService/LastNoticeChecker.aspx", StringComparison.OrdinalIgnoreCase))
			{
				DateTime since = ParseDate(context.Request.QueryString["DATE"]);
				DataTable count = SqlRunner.First(SqlRunner.Run(false, r => r.Proc("UP_NOTICE_NEW_COUNT", new object[] { key, since }, null)));
				Write(context, "text/plain", Convert.ToInt32(count.Rows[0][0]) > 0 ? "true" : "false");
			}
			else if (path.EndsWith("/notice2.aspx", StringComparison.OrdinalIgnoreCase))
				Write(context, "text/html", Html(Notices(key).Rows));
			else if (path.EndsWith("/WebNotice/path.html", StringComparison.OrdinalIgnoreCase))
			{
				DataTable popup = Popup();
				StringBuilder lines = new StringBuilder();
				if (popup.Rows.Count > 0)
				{
					DataRow row = popup.Rows[0];
					lines.AppendFormat("PATH:{0}\r\nDATE:{1}\r\n", row["SEQ"], row["DT_END"]);
					if (row["NO_WIDTH"] != DBNull.Value) lines.AppendFormat("WIDTH:{0}\r\n", row["NO_WIDTH"]);
					if (row["NO_HEIGHT"] != DBNull.Value) lines.AppendFormat("HEIGHT:{0}\r\n", row["NO_HEIGHT"]);
				}
				Write(context, "text/plain", lines.ToString());
			}
			else if (path.EndsWith("/notice.html", StringComparison.OrdinalIgnoreCase) && path.IndexOf("/WebNotice/", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				// WebNotice/notice.html or WebNotice/{SEQ}/notice.html: the latest popup notice only
				DataTable popup = Popup();
				string folder = path.Substring(0, path.Length - "/notice.html".Length);
				folder = folder.Substring(folder.LastIndexOf('/') + 1);
				if (popup.Rows.Count == 0 || (!folder.Equals("WebNotice", StringComparison.OrdinalIgnoreCase) && folder != popup.Rows[0]["SEQ"].ToString()))
					context.Response.StatusCode = 404;
				else
					Write(context, "text/html", Html(popup.Rows));
			}
			else
				return false;
			return true;
		}

		private static DataTable Notices(string key)
		{
			return SqlRunner.First(SqlRunner.Run(false, r => r.Proc("UP_NOTICE_SELECT", new object[] { key }, null)));
		}

		private static DataTable Popup()
		{
			return SqlRunner.First(SqlRunner.Run(false, r => r.Proc("UP_NOTICE_POPUP_SELECT", null, null)));
		}

		// the program sends DateTime.Now in its own culture's format
		private static DateTime ParseDate(string text)
		{
			DateTime date;
			foreach (CultureInfo culture in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture, new CultureInfo("ko-KR"), new CultureInfo("en-US") })
				if (DateTime.TryParse(text, culture, DateTimeStyles.AllowWhiteSpaces, out date)) return date;
			throw new FormatException("not a date: " + text);
		}

		private static string Packed(DataTable table)
		{
			DataSet ds = new DataSet("NOTICE");
			if (table.DataSet != null) table.DataSet.Tables.Remove(table);
			ds.Tables.Add(table);
			MemoryStream zipped = new MemoryStream();
			using (GZipStream gzip = new GZipStream(zipped, CompressionMode.Compress, true))
				new BinaryFormatter().Serialize(gzip, ds);
			return Convert.ToBase64String(zipped.ToArray());
		}

		private static string Html(DataRowCollection rows)
		{
			StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>Notice</title></head><body>");
			foreach (DataRow row in rows)
				html.AppendFormat("<h3>{0}</h3><p>{1}</p>", WebUtility.HtmlEncode(row["TITLE"].ToString()),
					WebUtility.HtmlEncode(row["CONTENTS"].ToString()).Replace("\n", "<br>"));
			return html.Append("</body></html>").ToString();
		}

		internal static void Write(HttpListenerContext context, string type, string text)
		{
			byte[] body = Encoding.UTF8.GetBytes(text);
			context.Response.ContentType = type + "; charset=utf-8";
			context.Response.OutputStream.Write(body, 0, body.Length);
		}
	}
}
