/*
 * Stand-in for the outside IFRS gateway client library, written for this project: makes a gateway
 * to the business server at http://{ipPort}/IFRS/Gateway. Direct database gateways are not part
 * of the stand-in.
 */
using System;
using System.Net;
using IFRS.Types;

namespace IFRS.Gateway
{
	public static class IFRSGatewayFactory
	{
		public static IFRSGateway CreateInstance(string ipPort, string certPath, WebProxy proxy)
		{
			return new IFRSGateway(string.Format("http://{0}/IFRS/Gateway", ipPort), proxy);
		}

		public static IFRSGateway CreateInstance(DBType type, string connectionString)
		{
			throw new NotSupportedException("direct database gateway");
		}
	}
}
