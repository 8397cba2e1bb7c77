/*
 * Stand-in for the business server, written for this project: hosts the ComBasic objects over
 * .NET remoting (TCP channel, binary formatter behind 003's SelnezaServerChannelSink) and the web
 * services over HTTP, both on the address and ports of BusinessServer.exe.config, until killed.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using ZenroBex;

namespace common
{
	internal static class Program
	{
		private static void Main()
		{
			string address = ConfigurationManager.AppSettings["Address"];
			string port = ConfigurationManager.AppSettings["Port"];
			string httpPort = ConfigurationManager.AppSettings["HttpPort"];

			Hashtable properties = new Hashtable();
			properties["port"] = int.Parse(port);
			properties["bindTo"] = address;
			BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
			formatter.TypeFilterLevel = TypeFilterLevel.Full;
			SelnezaServerChannelSinkProvider sink = new SelnezaServerChannelSinkProvider();
			sink.Next = formatter;
			ChannelServices.RegisterChannel(new TcpChannel(properties, null, sink), false);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(ComBasicNonTransaction), "CC_CM_UseSP_NTX.rem", WellKnownObjectMode.SingleCall);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(ComBasicTransaction), "CC_CM_UseSP_TX.rem", WellKnownObjectMode.SingleCall);

			HttpHost.Start(string.Format("http://{0}:{1}/", address, httpPort));
			Console.WriteLine("business server: tcp://{0}:{1} and http://{0}:{2}/", address, port, httpPort);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
