/*
 * Stand-in for the business server, written for this project: the EFIS SOAP service of the Java
 * web-service agent (not answered yet: 501).
 */
using System.Net;

namespace common
{
	internal static class EfisService
	{
		internal static void Answer(HttpListenerContext context)
		{
			context.Response.StatusCode = 501;
		}
	}
}
