/*
 * Drives the client and server remoting sinks without a real channel by placing hand-made sinks at
 * the ends of the chain. A MethodCall built by HelloCall enters the client formatter sink. The
 * tests expect that sink to serialize the call and hand it to AnsweringSink, which deserializes
 * it, runs Echo in place and serializes a ReturnMessage back, gzipped when asked. FailingSink
 * replaces that transport step with an IOException. RecordingServerSink stands after the server
 * sink and records the message that reaches it.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using ZenroBex;

namespace Melralia.Tests
{
    public class RemotingSinkTests
    {
        public class Echo : MarshalByRefObject
        {
            public string Hello(string name) { return "hi " + name; }
        }

        /// <summary>
        /// The transport end of the chain: it answers the call in place, compressed when asked to.
        /// </summary>
        private class AnsweringSink : IClientChannelSink
        {
            /// <summary>
            /// When set, the reply body is gzipped and marked with X-Compress, so one sink covers
            /// both theory cases.
            /// </summary>
            public bool Compress;
            /// <summary>
            /// Kept from the last request so the test can check the headers the formatter sink
            /// attached.
            /// </summary>
            public ITransportHeaders Headers;

            public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
                out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                Headers = requestHeaders;
                BinaryFormatter formatter = new BinaryFormatter();
                // The request stream is read as BinaryFormatter output, so the test passes only if
                // the formatter sink writes the call in that format.
                IMethodCallMessage call = (IMethodCallMessage)formatter.Deserialize(requestStream);
                // The first in-argument is the name: "kim" gives "hi kim".
                object ret = new Echo().Hello((string)call.InArgs[0]);
                MemoryStream body = new MemoryStream();
                // The ReturnMessage has no out arguments and is tied to the incoming call, so the
                // reply belongs to that method.
                formatter.Serialize(body, new ReturnMessage(ret, null, 0, null, call));
                byte[] bytes = body.ToArray();
                responseHeaders = new TransportHeaders();
                if (Compress)
                {
                    MemoryStream packed = new MemoryStream();
                    // With leaveOpen true, packed stays usable after the using block. Disposing
                    // the gzip stream first writes its final block, so ToArray below sees complete
                    // gzip data.
                    using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress, true))
                        gzip.Write(bytes, 0, bytes.Length);
                    bytes = packed.ToArray();
                    responseHeaders["X-Compress"] = "True";
                }
                responseStream = new MemoryStream(bytes);
            }

            /// <summary>
            /// Only the synchronous path is exercised; the async members and the chain properties
            /// are inert.
            /// </summary>
            public void AsyncProcessRequest(IClientChannelSinkStack s, IMessage m, ITransportHeaders h, Stream st) { throw new NotSupportedException(); }
            public void AsyncProcessResponse(IClientResponseChannelSinkStack s, object o, ITransportHeaders h, Stream st) { throw new NotSupportedException(); }
            public Stream GetRequestStream(IMessage msg, ITransportHeaders headers) { return null; }
            public IClientChannelSink NextChannelSink { get { return null; } }
            public IDictionary Properties { get { return null; } }
        }

        /// <summary>
        /// Runs once before the class is first used and registers Echo under echo.rem, the URI
        /// every HelloCall names.
        /// </summary>
        static RemotingSinkTests()
        {
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(Echo), "echo.rem", WellKnownObjectMode.Singleton);
        }

        /// <summary>
        /// Builds a call from remoting headers alone: the target URI, method name, type, a
        /// one-string signature and the single argument.
        /// </summary>
        private static IMessage HelloCall(string name)
        {
            return new MethodCall(new[] {
                new Header("__Uri", "/echo.rem"),
                new Header("__MethodName", "Hello"),
                new Header("__TypeName", typeof(Echo).AssemblyQualifiedName),
                new Header("__MethodSignature", new[] { typeof(string) }),
                new Header("__Args", new object[] { name }) });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClientFormatterSink_SendsTheCallAndReadsThePlainOrCompressedReply(bool compress)
        {
            AnsweringSink transport = new AnsweringSink { Compress = compress };
            // FixedProvider ends the provider chain at the answering sink. Port 1 in the URL is
            // never dialed, because the call is answered in memory.
            IMessageSink sink = (IMessageSink)new SelnezaClientFormatterSinkProvider { Next = new FixedProvider(transport) }
                .CreateSink(null, "tcp://127.0.0.1:1/echo.rem", null);

            IMethodReturnMessage reply = (IMethodReturnMessage)sink.SyncProcessMessage(HelloCall("kim"));

            Assert.Null(reply.Exception);
            Assert.Equal("hi kim", reply.ReturnValue);
            // The object URI comes from the sink's URL, so "/echo.rem" must appear as the request
            // URI header.
            Assert.Equal("/echo.rem", transport.Headers[CommonTransportKeys.RequestUri]);
            // Expected in both theory cases, so the request asks for compression whatever form the
            // reply takes.
            Assert.Equal("True", transport.Headers["X-Compress"]);
        }

        [Fact]
        public void ClientFormatterSink_TurnsATransportFailureIntoAnExceptionReply()
        {
            // The sink is built directly on a transport that throws, without going through a
            // provider.
            IMessageSink sink = new SelnezaClientFormatterSink(new FailingSink());
            IMethodReturnMessage reply = (IMethodReturnMessage)sink.SyncProcessMessage(HelloCall("lee"));
            // The failure must come back inside the reply message rather than escape from
            // SyncProcessMessage.
            Assert.IsType<IOException>(reply.Exception);
        }

        /// <summary>
        /// Reimplements only ProcessMessage, explicitly. Calls through IClientChannelSink reach
        /// this version, and the other members come from AnsweringSink.
        /// </summary>
        private class FailingSink : AnsweringSink, IClientChannelSink
        {
            void IClientChannelSink.ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
                out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                throw new IOException("connection refused");
            }
        }

        /// <summary>
        /// Hands back the same sink for every channel and URL.
        /// </summary>
        private class FixedProvider : IClientChannelSinkProvider
        {
            private readonly IClientChannelSink _sink;
            public FixedProvider(IClientChannelSink sink) { _sink = sink; }
            public IClientChannelSink CreateSink(IChannelSender channel, string url, object data) { return _sink; }
            public IClientChannelSinkProvider Next { get; set; }
        }

        private class RecordingServerSink : IServerChannelSink
        {
            public IMessage Received;

            public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg,
                ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg,
                out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                Received = requestMsg;
                responseMsg = new ReturnMessage("done", null, 0, null, (IMethodCallMessage)requestMsg);
                responseHeaders = new TransportHeaders();
                responseStream = null;
                return ServerProcessing.Complete;
            }

            public void AsyncProcessResponse(IServerResponseChannelSinkStack s, object o, IMessage m, ITransportHeaders h, Stream st) { }
            public Stream GetResponseStream(IServerResponseChannelSinkStack s, object o, IMessage m, ITransportHeaders h) { return null; }
            public IServerChannelSink NextChannelSink { get { return null; } }
            public IDictionary Properties { get { return null; } }
        }

        [Fact]
        public void ServerChannelSink_HandsTheMessageOnToTheNextSink()
        {
            RecordingServerSink next = new RecordingServerSink();
            SelnezaServerChannelSink sink = new SelnezaServerChannelSink(next);
            IMessage call = HelloCall("park");
            TransportHeaders headers = new TransportHeaders();
            // A compress flag on the request, with a null stream, checks that the server sink
            // passes the already deserialized message on untouched.
            headers["X-Compress"] = "True";

            IMessage response;
            ITransportHeaders responseHeaders;
            Stream responseStream;
            ServerProcessing processing = sink.ProcessMessage(new ServerChannelSinkStack(), call, headers, null,
                out response, out responseHeaders, out responseStream);

            Assert.Equal(ServerProcessing.Complete, processing);
            // The next sink must get the same instance, not a copy.
            Assert.Same(call, next.Received);
            Assert.Equal("done", ((IMethodReturnMessage)response).ReturnValue);
        }
    }
}
