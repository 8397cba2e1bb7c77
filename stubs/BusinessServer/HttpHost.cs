/*
 * Stand-in for the business server, written for this project: the HTTP side. /IFRS/Gateway takes
 * a binary-serialized [method, arguments] pair from the IFRS gateway stand-in and answers with what
 * the ComBasic object of that name returns (or the exception it raised, with status 500);
 * .../EfisService the EFIS SOAP service, the notice service (NoticeService) and the assembly
 * server (AssemblyServer, under /assemblies/). Backslashes in a path count as slashes.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace common
{
	internal static class HttpHost
	{
		internal static void Start(string prefix)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Thread thread = new Thread(() =>
			{
				while (true)
				{
					HttpListenerContext context = listener.GetContext();
					ThreadPool.QueueUserWorkItem(_ => Answer(context));
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		private static void Answer(HttpListenerContext context)
		{
			try
			{
				string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Replace('\\', '/');
				if (path.EndsWith("/IFRS/Gateway", StringComparison.OrdinalIgnoreCase)) Gateway(context);
				else if (path.EndsWith("/EfisService", StringComparison.OrdinalIgnoreCase)) EfisService.Answer(context);
				else if (!AssemblyServer.Answer(context, path) && !NoticeService.Answer(context, path))
					context.Response.StatusCode = 404;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				context.Response.StatusCode = 500;
			}
			finally
			{
				context.Response.Close();
			}
		}

		private static void Gateway(HttpListenerContext context)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			object[] call = (object[])formatter.Deserialize(context.Request.InputStream);
			string method = (string)call[0];
			object target = method == "ExecSp" || method == "Save" ? (object)new ComBasicTransaction() : new ComBasicNonTransaction();
			object answer;
			try
			{
				answer = target.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, target, (object[])call[1]);
			}
			catch (TargetInvocationException ex)
			{
				answer = ex.InnerException;
				context.Response.StatusCode = 500;
			}
			MemoryStream body = new MemoryStream();
			formatter.Serialize(body, answer);
			context.Response.ContentType = "application/octet-stream";
			context.Response.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
		}
	}
}
