/*
 * Stand-in for the business server, written for this project: the assembly (update) server. Under
 * .../assemblies/ it serves the files of the folder named by App.config's AssemblyFolder as they
 * are (page assemblies {dir}/P_xx.dll, interfaces/I{name}, integrate/{name}.dll ...), and
 * .../assemblies/shared/componentinfo/AssemblyInfo.txt computed from the files under
 * shared/browser/: one line "#name|shared/browser/{sub/}|{sub}|yyyyMMddHHmmss|length" a file, as
 * the program's UAssemblyChecker reads it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace common
{
	internal static class AssemblyServer
	{
		private const string Prefix = "/assemblies/";

		private static string Root
		{
			get
			{
				string folder = ConfigurationManager.AppSettings["AssemblyFolder"] ?? "assemblies";
				return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
			}
		}

		internal static bool Answer(HttpListenerContext context, string path)
		{
			int at = path.IndexOf(Prefix, StringComparison.OrdinalIgnoreCase);
			if (at < 0) return false;
			string relative = path.Substring(at + Prefix.Length).Trim('/');
			if (relative.Equals("shared/componentinfo/AssemblyInfo.txt", StringComparison.OrdinalIgnoreCase))
			{
				NoticeService.Write(context, "text/plain", List());
				return true;
			}
			string file = Path.GetFullPath(Path.Combine(Root, relative));
			if (!file.StartsWith(Root + Path.DirectorySeparatorChar) || !File.Exists(file))
			{
				context.Response.StatusCode = 404;
				return true;
			}
			byte[] body = File.ReadAllBytes(file);
			context.Response.ContentType = "application/octet-stream";
			context.Response.OutputStream.Write(body, 0, body.Length);
			return true;
		}

		private static string List()
		{
			StringBuilder list = new StringBuilder();
			string browser = Path.Combine(Root, Path.Combine("shared", "browser"));
			if (!Directory.Exists(browser)) return string.Empty;
			string[] files = Directory.GetFiles(browser, "*", SearchOption.AllDirectories);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
			{
				FileInfo info = new FileInfo(file);
				string sub = info.DirectoryName.Length > browser.Length
					? info.DirectoryName.Substring(browser.Length + 1).Replace(Path.DirectorySeparatorChar, '/') + "/" : string.Empty;
				list.AppendFormat("#{0}|shared/browser/{1}|{1}|{2:yyyyMMddHHmmss}|{3}\r\n", info.Name, sub, info.LastWriteTime, info.Length);
			}
			return list.ToString();
		}
	}
}
