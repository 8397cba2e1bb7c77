/*
 * Stand-in for the business server, written for this project: the server sink provider that puts
 * 003's ZenroBex.SelnezaServerChannelSink in the remoting chain (003 has the sink, no provider).
 */
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace ZenroBex
{
	public class SelnezaServerChannelSinkProvider : IServerChannelSinkProvider
	{
		public SelnezaServerChannelSinkProvider()
		{
		}

		public SelnezaServerChannelSinkProvider(IDictionary properties, ICollection providerData)
		{
		}

		public IServerChannelSinkProvider Next { get; set; }

		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			return new SelnezaServerChannelSink(Next == null ? null : Next.CreateSink(channel));
		}

		public void GetChannelData(IChannelDataStore channelData)
		{
		}
	}
}
