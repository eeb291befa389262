using System.Windows;
using Installer.Core.Models.Enums;
using Installer.Services.ApplicationServices.AppExitCodeSelector;

namespace Installer.Services.ApplicationServices.AppCloser
{
    /// <inheritdoc />
    public class AppCloser : IAppCloser
    {
        private readonly IAppExitCodeSelector _appExitCodeSelector;

        /// <summary>
        /// Creates the closer with the selector of its exit codes.
        /// </summary>
        public AppCloser(IAppExitCodeSelector appExitCodeSelector)
        {
            _appExitCodeSelector = appExitCodeSelector;
        }

        /// <inheritdoc />
        /// <remarks>No step of this installer requires a reboot, so no reboot prompt is shown.</remarks>
        public void CloseApp(bool showRebootPromptIfNeeded, WinExitCodes exitCode, bool isRebootRequired)
        {
            Application.Current.Shutdown(_appExitCodeSelector.GetExitCode(exitCode));
        }
    }
}
