/*
 * Turns a WinExitCodes value into the integer exit code that AppCloser hands to
 * Application.Shutdown.
 */
using Installer.Core.Models.Enums;

namespace Installer.Services.ApplicationServices.AppExitCodeSelector
{
    /// <inheritdoc />
    public class AppExitCodeSelector : IAppExitCodeSelector
    {
        /// <inheritdoc />
        public int GetExitCode(WinExitCodes exitCode)
        {
            return (int)exitCode;
        }
    }
}
