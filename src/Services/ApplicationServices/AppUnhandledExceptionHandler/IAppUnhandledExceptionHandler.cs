using System.Windows;

namespace Installer.Services.ApplicationServices.AppUnhandledExceptionHandler
{
    /// <summary>
    /// Handles exceptions that no code catches.
    /// </summary>
    public interface IAppUnhandledExceptionHandler
    {
        /// <summary>
        /// Logs unhandled exceptions, and shows those of the application's dispatcher and closes the app.
        /// </summary>
        void SetupExceptionHandling(Application application);
    }
}
