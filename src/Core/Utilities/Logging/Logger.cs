using System;
using System.IO;

namespace Installer.Core.Utilities.Logging
{
    /// <summary>
    /// Appends timestamped entries to the installer's log file.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// The log file, in the user's temp folder.
        /// </summary>
        public static string LogFilePath { get; } = Path.Combine(Path.GetTempPath(), "Installer.log");

        /// <summary>
        /// Logs an informational message.
        /// </summary>
        public static void Info(string message)
        {
            Write("INFO", message);
        }

        /// <summary>
        /// Logs an exception with its stack trace.
        /// </summary>
        public static void Exception(Exception exception)
        {
            Write("ERROR", exception.ToString());
        }

        private static void Write(string level, string message)
        {
            // Exceptions may be reported from other threads (finalizer, thread pool).
            lock (_lock)
            {
                File.AppendAllText(LogFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}");
            }
        }
    }
}
