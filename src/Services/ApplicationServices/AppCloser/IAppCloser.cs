using Installer.Core.Models.Enums;

namespace Installer.Services.ApplicationServices.AppCloser
{
    /// <summary>
    /// Closes the application.
    /// </summary>
    public interface IAppCloser
    {
        /// <summary>
        /// Shuts the application down with the given exit code.
        /// </summary>
        void CloseApp(bool showRebootPromptIfNeeded, WinExitCodes exitCode, bool isRebootRequired);
    }
}
