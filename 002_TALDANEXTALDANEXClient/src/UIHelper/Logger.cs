using System;
using System.IO;
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// Writes the client's log: one timestamped line per message, appended to a single log file
    /// shared by every thread.
    /// </summary>
    public class Logger
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Stays null until a Logger names a file or the first message is written; then it is
        /// ClientLog.txt next to the executable.
        /// </summary>
        private static string _logFile;

        /// <summary>
        /// Every later message, from any caller, goes to this file.
        /// </summary>
        public Logger(string folder, string fileName)
        {
            lock (_lock)
            {
                _logFile = Path.Combine(folder, fileName);
            }
        }

        /// <summary>
        /// Called from catch blocks and worker threads, so it never throws: a line that cannot be
        /// written is dropped.
        /// </summary>
        public static void Log(string message)
        {
            try
            {
                lock (_lock)
                {
                    if (_logFile == null)
                    {
                        _logFile = Path.Combine(Application.StartupPath, "ClientLog.txt");
                    }
                    File.AppendAllText(_logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
