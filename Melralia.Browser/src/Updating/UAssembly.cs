/*
 * A plain record for one assembly: its name, client and server directories, last write time and
 * length.
 */
namespace Melralia.Browser.Updating
{
    /// <summary>
    /// 한개의어셈블리 정보
    /// </summary>
    public class UAssembly
    {
        public string Name;
        public string ClientDir;
        public string ServerDir;
        public string LastWriteTime;
        public int Length = 0;
    }
}
