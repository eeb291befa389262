using System;
using System.Threading.Tasks;
using Installer.Core.Utilities.Logging;

namespace Installer.Core.Utilities.GlobalException
{
    /// <summary>
    /// Logs exceptions that no code catches, outside the UI dispatcher.
    /// </summary>
    public static class GlobalExceptionHandler
    {
        /// <summary>
        /// Logs the exceptions of the app domain and of unobserved tasks.
        /// </summary>
        public static void Setup()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Logger.Exception((Exception)e.ExceptionObject);
            TaskScheduler.UnobservedTaskException += (sender, e) => Logger.Exception(e.Exception);
        }
    }
}
