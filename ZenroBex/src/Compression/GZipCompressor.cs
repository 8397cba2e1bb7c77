/*
 * Copies the whole gzip-decoded input into a new memory stream and rewinds it for the caller;
 * disposing the GZipStream also closes the source stream.
 */
using System.IO;
using System.IO.Compression;

namespace ZenroBex.Compression
{
    /// <summary>
    /// 압축된 (X-Compress) 응답 스트림을 푼다.
    /// </summary>
    public static class GZipCompressor
    {
        public static Stream Decompress(Stream stream)
        {
            MemoryStream result = new MemoryStream();
            using (GZipStream gzip = new GZipStream(stream, CompressionMode.Decompress))
                gzip.CopyTo(result);
            result.Position = 0;
            return result;
        }
    }
}
