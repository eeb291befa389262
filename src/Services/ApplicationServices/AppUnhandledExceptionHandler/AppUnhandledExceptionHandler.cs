/*
 * Sets up handling for uncaught exceptions. Exceptions from the app domain and from unobserved
 * tasks are only logged, through GlobalExceptionHandler. Exceptions on the UI dispatcher are
 * logged, shown in a message box, and then end the app through the injected IAppCloser with exit
 * code 1.
 */
using System.Windows;
using Installer.Core.Models.Enums;
using Installer.Core.Utilities.GlobalException;
using Installer.Core.Utilities.Logging;
using Installer.Services.ApplicationServices.AppCloser;
using static Installer.Core.Resources.Languages.Lang;

namespace Installer.Services.ApplicationServices.AppUnhandledExceptionHandler
{
    /// <inheritdoc />
    public class AppUnhandledExceptionHandler : IAppUnhandledExceptionHandler
    {
        private readonly IAppCloser _appCloser;

        /// <summary>
        /// Creates the handler with the closer it ends the app with.
        /// </summary>
        public AppUnhandledExceptionHandler(IAppCloser appCloser)
        {
            _appCloser = appCloser;
        }

        /// <inheritdoc />
        public void SetupExceptionHandling(Application application)
        {
            GlobalExceptionHandler.Setup();
            // Each call adds another set of handlers, so this should run once per application.
            application.DispatcherUnhandledException += (sender, e) =>
            {
                Logger.Exception(e.Exception);
                // Marking the exception handled keeps WPF from ending the process itself, so
                // shutdown goes through CloseApp with the error code once the modal box is
                // dismissed.
                e.Handled = true;
                MessageBox.Show(e.Exception.ToString(), InventedName_InstallerNameLabel, MessageBoxButton.OK, MessageBoxImage.Error);
                _appCloser.CloseApp(showRebootPromptIfNeeded: false, WinExitCodes.ErrorFunction, false);
            };
        }
    }
}
