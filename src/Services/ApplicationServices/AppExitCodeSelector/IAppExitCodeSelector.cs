using Installer.Core.Models.Enums;

namespace Installer.Services.ApplicationServices.AppExitCodeSelector
{
    /// <summary>
    /// Selects the process exit code.
    /// </summary>
    public interface IAppExitCodeSelector
    {
        /// <summary>
        /// Returns the number of the given exit code.
        /// </summary>
        int GetExitCode(WinExitCodes exitCode);
    }
}
