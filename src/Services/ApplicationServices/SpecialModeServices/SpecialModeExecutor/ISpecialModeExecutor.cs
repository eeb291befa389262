using System.Threading.Tasks;
using Installer.Views;

namespace Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeExecutor
{
    /// <summary>
    /// Runs the special mode that the command line asks for.
    /// </summary>
    public interface ISpecialModeExecutor
    {
        /// <summary>
        /// Runs the auto-install mode unattended, from the start window to the app's close, when it is asked for.
        /// </summary>
        Task StartSpecialModeIfNeededAsync(StartWindow startWindow);
    }
}
