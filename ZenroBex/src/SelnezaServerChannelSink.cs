using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

using System.Runtime.Remoting.Messaging;
using System.Collections;
using System.IO;
using ZenroBex.Compression;
using ZenroBex.IO;
using System.Security.Cryptography;

namespace ZenroBex
{
    /// <summary>
    /// Server-side sink that passes each request unchanged to the next sink. It pushes itself on
    /// the sink stack so that responses to asynchronously handled calls come back through
    /// AsyncProcessResponse.
    /// </summary>
    public class SelnezaServerChannelSink : BaseChannelSinkWithProperties, IServerChannelSink
    {
        /// <summary>
        /// The next sink in the server chain. Every request is forwarded to it, and NextChannelSink
        /// returns it.
        /// </summary>
        private IServerChannelSink _nextSink;

        public SelnezaServerChannelSink(IServerChannelSink next)
        {
            try
            {
                _nextSink = next;
            }
            catch (Exception ex)
            {
                FileIO.Write("SelnezaServerChannelSink => SelnezaServerChannelSink => "+ex.ToString());
                throw new Exception("Exception is occurred at Stream2MemStream in SelnezaServerChannelSink", ex);
            }
        }

        public IServerChannelSink NextChannelSink
        {
            get { return _nextSink; }
        }

        /// <summary>
        /// Handles the response to an asynchronously handled call. The state is the value pushed in
        /// ProcessMessage, and the response goes unchanged to the next sink on the stack.
        /// </summary>
        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state,
            IMessage msg, ITransportHeaders headers, Stream stream)
        {
            try
            {
                // The cast expects the boxed bool pushed in ProcessMessage; any other state throws
                // here, and the exception is logged and wrapped below.
                bool compress = (bool)state;
                sinkStack.AsyncProcessResponse(msg, headers, stream);
            }
            catch (Exception ex)
            {
                FileIO.Write("SelnezaServerChannelSink => AsyncProcessResponse => "+ex.ToString());
                throw new Exception("Exception is occurred at AsyncProcessResponse in SelnezaServerChannelSink", ex);
            }
        }

        /// <summary>
        /// Returning null leaves creation of the response stream to the caller rather than to this
        /// sink.
        /// </summary>
        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack,
            object state, IMessage msg, ITransportHeaders headers)
        {
            return null;
        }

        /// <summary>
        /// Forwards the request and returns whatever processing status the next sink reports.
        /// </summary>
        public ServerProcessing ProcessMessage(
            IServerChannelSinkStack sinkStack,
            IMessage requestMsg,
            ITransportHeaders requestHeaders, Stream requestStream,
            out IMessage responseMsg, out ITransportHeaders responseHeaders,
            out Stream responseStream)
        {
            // The out parameters must be assigned before the try block, because an exception
            // leaves the method before the forwarding call assigns them.
            responseMsg = null;
            responseHeaders = null;
            responseStream = null;

            ServerProcessing processing = ServerProcessing.OneWay;
            try
            {
                bool compress = false;
                string compressString = (string)requestHeaders["X-Compress"];
               
                // Pushing this sink with a state value registers it for the asynchronous response
                // path; that same value arrives as state in AsyncProcessResponse.
                sinkStack.Push(this, compress);
                processing = _nextSink.ProcessMessage(sinkStack,
                    requestMsg, requestHeaders, requestStream,
                    out responseMsg, out responseHeaders, out responseStream);
            }
            catch (Exception ex)
            {
                // The failure is written to the log through FileIO, then rethrown wrapped, with
                // the original kept as the inner exception.
                FileIO.Write("SelnezaServerChannelSink => ProcessMessage => "+ex.ToString());
                throw new Exception("Exception is occurred at ProcessMessage in SelnezaServerChannelSink", ex);
            }
            return processing;
        }
    }

    /// <summary>
    /// Client provider that builds a SelnezaClientFormatterSink on top of whatever sink chain its
    /// Next provider creates.
    /// </summary>
    public class SelnezaClientFormatterSinkProvider : IClientFormatterSinkProvider
    {
        private IClientChannelSinkProvider m_next = null;

        public SelnezaClientFormatterSinkProvider()
        {
        }

        public SelnezaClientFormatterSinkProvider(IDictionary inDic, ICollection col)
        {
        }

        /// <summary>
        /// Builds the chain from the far end first: the next provider creates its sink, and the
        /// formatter sink then wraps it.
        /// </summary>
        public IClientChannelSink CreateSink(IChannelSender channel, string url,
            object remoteChannelData)
        {
            try
            {
                // With no next provider, the formatter sink is given a null next sink.
                IClientChannelSink nextSink = null;
                if (m_next != null)
                {
                    nextSink = m_next.CreateSink(channel, url, remoteChannelData);
                    // If a next provider exists but returns null for this channel or URL, no
                    // formatter sink is built, so the whole chain is declined.
                    if (nextSink == null) return null;
                }
                return new SelnezaClientFormatterSink(nextSink);
            }
            catch (Exception ex)
            {
                FileIO.Write("SelnezaClientFormatterSinkProvider => CreateSink => "+ex.ToString());
                throw new Exception("Exception is occurred at CreateSink in SelnezaClientFormatterSinkProvider", ex);
            }
        }

        public IClientChannelSinkProvider Next
        {
            get { return m_next; }
            // This must be set before CreateSink is called; otherwise the formatter sink is
            // created with no next sink.
            set { m_next = value; }
        }
    }
}
