/*
 * Each remoting call is serialized with BinaryFormatter and passed with transport headers to the
 * next channel sink. The response is rebuilt from the returned stream and gunzipped first when its
 * headers ask for that. Only the synchronous path does the work. The asynchronous path runs it on
 * the calling thread, and the channel-sink entry points either throw or return null.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using ZenroBex.Compression;
using ZenroBex.IO;

namespace ZenroBex
{
    /// <summary>
    /// 클라이언트 포맷터 싱크: 호출 메시지를 바이너리로 직렬화해 다음 채널 싱크로 보내고,
    /// 압축 가능함을 X-Compress 헤더로 알린다. 서버가 압축해 보낸 응답(X-Compress = True)은 풀어서 읽는다.
    /// </summary>
    public class SelnezaClientFormatterSink : IClientFormatterSink
    {
        private IClientChannelSink _nextSink;

        public SelnezaClientFormatterSink(IClientChannelSink next)
        {
            _nextSink = next;
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            // The cast is outside the try. A message that is not a method call therefore throws
            // InvalidCastException to the caller instead of becoming a ReturnMessage.
            IMethodCallMessage call = (IMethodCallMessage)msg;
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream requestStream = new MemoryStream();
                formatter.Serialize(requestStream, msg);
                // The stream is rewound so the next sink reads the payload from its start.
                requestStream.Position = 0;

                TransportHeaders requestHeaders = new TransportHeaders();
                requestHeaders[CommonTransportKeys.RequestUri] = call.Uri;
                requestHeaders["Content-Type"] = "application/octet-stream";
                requestHeaders["X-Compress"] = bool.TrueString;

                ITransportHeaders responseHeaders;
                Stream responseStream;
                _nextSink.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);

                // The header value is matched without regard to case, so "true" also triggers
                // decompression; a missing header gives null and leaves the stream as sent.
                if (bool.TrueString.Equals(responseHeaders["X-Compress"] as string, StringComparison.OrdinalIgnoreCase))
                    responseStream = GZipCompressor.Decompress(responseStream);

                // Passing the original call lets the formatter match the response to that method's
                // signature.
                return (IMessage)formatter.DeserializeMethodResponse(responseStream, null, call);
            }
            catch (Exception ex)
            {
                FileIO.Write("SelnezaClientFormatterSink => SyncProcessMessage => " + ex.ToString());
                // Any failure is logged and returned as an exception ReturnMessage, which the
                // remoting proxy rethrows to the caller.
                return new ReturnMessage(ex, call);
            }
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            // The reply is delivered to replySink before this returns. The null result gives the
            // caller no handle to cancel the call.
            IMessage reply = SyncProcessMessage(msg);
            if (replySink != null) replySink.SyncProcessMessage(reply);
            return null;
        }

        public IMessageSink NextSink
        {
            get { return null; }
        }

        public IClientChannelSink NextChannelSink
        {
            get { return _nextSink; }
        }

        public IDictionary Properties
        {
            get { return null; }
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
            out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            throw new NotSupportedException();
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return null;
        }
    }
}
