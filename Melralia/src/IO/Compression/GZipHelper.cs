/*
 * gzip check and decompression of a byte array.
 */
using System.IO;
using System.IO.Compression;

namespace Melralia.IO.Compression
{
	public static class GZipHelper
	{
		/// <summary>
		/// true when the bytes start with the gzip magic number 1F 8B.
		/// </summary>
		public static bool IsGzipFile(byte[] bytes)
		{
			return bytes != null && bytes.Length > 2 && bytes[0] == 0x1F && bytes[1] == 0x8B;
		}

		/// <summary>
		/// The decompressed bytes, or null when they cannot be decompressed.
		/// </summary>
		public static byte[] GetDecompressGzipBytes(byte[] bytes)
		{
			try
			{
				using (GZipStream gzip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
				using (MemoryStream result = new MemoryStream())
				{
					gzip.CopyTo(result);
					return result.ToArray();
				}
			}
			catch (InvalidDataException)
			{
				return null;
			}
		}
	}
}
