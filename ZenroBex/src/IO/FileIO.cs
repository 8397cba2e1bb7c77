/*
 * Appends one timestamped line per call to ZenroBex.log in the application base folder. The lock
 * stops concurrent writers in this process from interleaving lines, and any exception from the
 * write is discarded.
 */
using System;
using System.IO;

namespace ZenroBex.IO
{
    /// <summary>
    /// 채널 싱크의 오류 기록 (프로그램 폴더의 ZenroBex.log)
    /// </summary>
    public static class FileIO
    {
        private static readonly object _lock = new object();

        public static void Write(string text)
        {
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenroBex.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
