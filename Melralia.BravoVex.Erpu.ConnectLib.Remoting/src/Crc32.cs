/*
 * CRC-32 (polynomial 0xEDB88320) of the bytes given one at a time, as GZipHelper checks a gzip
 * header with it.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.Remoting
{
    public class Crc32
    {
        private uint _crc = 0xffffffff;

        public long Value
        {
            get { return (long)(_crc ^ 0xffffffff); }
        }

        public void Update(int b)
        {
            _crc ^= (uint)(b & 0xff);
            for (int k = 0; k < 8; k++)
                _crc = (_crc & 1) != 0 ? (_crc >> 1) ^ 0xEDB88320 : _crc >> 1;
        }
    }
}
