/*
 * Decompresses gzip byte arrays and checks whether a byte array starts with a plausible gzip
 * header. GetDecompressGzipBytes copies the input into a memory stream, inflates it through
 * GZipStream in 4 KB chunks and turns any failure into a null result. IsGzipFile reads the header
 * byte by byte and returns false at the first mismatch or at end of data. It feeds the bytes it
 * inspects into a Crc32 so that an optional header checksum can be compared at the end. Neither
 * method keeps state between calls.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;

namespace Melralia.BravoVex.Erpu.ConnectLib.Remoting
{
    public class GZipHelper
    {
        /// <summary>
        /// Private so the class is used only through its static methods.
        /// </summary>
        private GZipHelper()
        {
        }

        /// <summary>
        /// gzip 압축된 바이트 배열의 압출을 풀고 압출을 푼 바이트 배열를 리턴한다.
        /// </summary>
        /// <param name="bytes">압출이 풀어질 gzip 파일의 바이트 배열</param>
        /// <returns>압출을 푼 바이트 배열 리턴, 실패시 null</returns>
        public static byte[] GetDecompressGzipBytes(byte[] bytes)
        {
            // Every exception ends in the catch below, so callers get null instead of an
            // exception. This includes the NullReferenceException from a null array and the errors
            // GZipStream raises on corrupt data.
            try
            {
                using (var ms = new MemoryStream())
                {
                    ms.Write(bytes, 0, bytes.Length);

                    byte[] readTemp = new byte[0x1000];
                    List<byte> retBytes = new List<byte>();

                    using (GZipStream gzipStream = new GZipStream(ms, CompressionMode.Decompress))
                    {
                        // Writing left the position at the end, so it must be rewound before the
                        // first read, or the gzip stream would see no data.
                        ms.Position = 0;

                        Int32 i = 0;
                        while ((i = gzipStream.Read(readTemp, 0, readTemp.Length)) != 0)
                        {
                            // Only the i bytes actually read are copied, so leftover bytes from a
                            // longer earlier chunk never reach the result; a final read of 100
                            // bytes adds exactly 100.
                            byte[] s = new byte[i];

                            Array.Copy(readTemp, 0, s, 0, i);
                            retBytes.AddRange(s);
                        }
                    }

                    return retBytes.ToArray();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 바이트 배열이 GZIP으로 압축된 파일의 바이트 배열이면 true를 리턴 하고, 아니면 false를 리턴한다.
        /// </summary>
        /// <param name="bytes">gzip 파일의 바이트 배열인지 검사할 바이트 배열</param>
        /// <returns>gzip 파일의 바이트 배열이면 true, 아니면 false 리턴</returns>
        public static bool IsGzipFile(byte[] bytes)
        {
            // A null array makes the MemoryStream constructor throw, and nothing here catches it,
            // so null input throws instead of returning false.
            using (var ms = new MemoryStream(bytes))
            {
                ms.Position = 0;

                Crc32 crc32 = new Crc32();

                // ReadByte returns -1 at end of data, and each such check below turns a truncated
                // header into false.
                int lData = ms.ReadByte();
                if (lData < 0)
                {
                    return false;
                }

                crc32.Update(lData);

                // The first two bytes must be the gzip signature 0x1f 0x8b, and the third byte
                // must be the deflate method 8.
                if (lData != 0x1f)
                {
                    return false;
                }

                lData = ms.ReadByte();

                if (lData < 0)
                {
                    return false;
                }

                if (lData != 0x8b)
                {
                    return false;
                }

                crc32.Update(lData);

                int nDeflate = ms.ReadByte();

                if (nDeflate < 0)
                {
                    return false;
                }

                if (nDeflate != 8)
                {
                    return false;
                }

                crc32.Update(nDeflate);

                int nFlag = ms.ReadByte();

                if (nFlag < 0)
                {
                    return false;
                }

                crc32.Update(nFlag);

                // Any flag bit in the 0xD0 mask (0x80, 0x40 or 0x10) makes the data count as not
                // gzip.
                if ((nFlag & 0xD0) != 0)
                {
                    return false;
                }

                // Skips the six fixed header bytes that follow the flags, still adding each of
                // them to the checksum.
                for (int i = 0; i < 6; ++i)
                {
                    lData = ms.ReadByte();

                    if (lData < 0)
                    {
                        return false;
                    }

                    crc32.Update(lData);
                }

                if ((nFlag & 0x04) != 0)
                {
                    for (int i = 0; i < 2; ++i)
                    {
                        lData = ms.ReadByte();

                        if (lData < 0)
                        {
                            return false;
                        }

                        crc32.Update(lData);
                    }

                    // These two bytes are read and discarded without updating the checksum, before
                    // the two length bytes are read.
                    if (ms.ReadByte() < 0 || ms.ReadByte() < 0)
                    {
                        return false;
                    }

                    int nExtraLen1 = ms.ReadByte();
                    int nExtraLen2 = ms.ReadByte();

                    if (nExtraLen1 < 0 || nExtraLen2 < 0)
                    {
                        return false;
                    }

                    crc32.Update(nExtraLen1);
                    crc32.Update(nExtraLen2);

                    // The first length byte is the high byte: 0x00 then 0x05 gives 5 bytes to
                    // skip, and 0x01 then 0x00 gives 256.
                    int nExtraLen = (nExtraLen1 << 8) | nExtraLen2;

                    for (int i = 0; i < nExtraLen; ++i)
                    {
                        lData = ms.ReadByte();

                        if (lData < 0)
                        {
                            return false;
                        }

                        crc32.Update(lData);
                    }
                }

                if ((nFlag & 0x08) != 0)
                {
                    // Reads a zero-terminated string; the loop stops on the terminating 0 or on -1
                    // at end of data, and only the 0 case goes on, with the terminator also added
                    // to the checksum.
                    while ((lData = ms.ReadByte()) > 0)
                    {
                        crc32.Update(lData);
                    }

                    if (lData < 0)
                    {
                        return false;
                    }

                    crc32.Update(lData);
                }

                if ((nFlag & 0x10) != 0)
                {
                    while ((lData = ms.ReadByte()) > 0)
                    {
                        crc32.Update(lData);
                    }

                    if (lData < 0)
                    {
                        return false;
                    }

                    crc32.Update(lData);
                }

                if ((nFlag & 0x02) != 0)
                {
                    int nHCrc = ms.ReadByte();

                    if (nHCrc < 0)
                    {
                        return false;
                    }

                    int nTmp;

                    nTmp = ms.ReadByte();

                    if (nTmp < 0)
                    {
                        return false;
                    }

                    nHCrc = (nHCrc << 8) | nTmp;

                    // The two stored bytes, first byte high, must equal the low 16 bits of the
                    // checksum over the header bytes fed so far; a Value of 0x1234ABCD requires
                    // 0xAB then 0xCD.
                    if (nHCrc != ((int)crc32.Value & 0xffff))
                    {
                        return false;
                    }
                }

                // Only the header is examined and the compressed body is never read, so true does
                // not mean the data will decompress.
                return true;
            }
        }
    }
}
