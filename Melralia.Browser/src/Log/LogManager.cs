/*
 * Appends timestamped lines to a text file that is named by the current day. The file sits in a
 * Log folder beside the executable. The static constructor computes the folder once. Each WriteLog
 * call creates the folder if needed, appends one line and closes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Melralia.Browser.Log
{
    class LogManager
    {
        private static string _logPath;

        // Log경로는 변하지 않으므로 미리 구하도록 한다.
        static LogManager()
        {
            _logPath = Application.StartupPath;
            _logPath = string.Format("{0}\\Log\\", Application.StartupPath);
        }

        /// <summary>
        /// Log 파일에 로그 기록 
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLog(string message)
        {
            if (!Directory.Exists(_logPath)) Directory.CreateDirectory(_logPath);

            // The yyyyMMdd name starts a new file each day.
            string file = string.Format("{0}\\{1:yyyyMMdd}.txt", _logPath, DateTime.Now);
            // Append mode keeps earlier entries, and disposing closes the file after every line.
            using (StreamWriter writer = new StreamWriter(file, true))
            {
                string logMessage = string.Format("{0:yyyy-MM-dd HH:mm:ss} - {1}", DateTime.Now, message);
                writer.WriteLine(logMessage);
            }
        }

        public static void WriteLog(Exception ex)
        {
            // ToString includes the exception type, message and stack trace.
            WriteLog(ex.ToString());
        }
    }
}
