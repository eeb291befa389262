using System.Threading.Tasks;
using Installer.Core.Models.Enums;
using Installer.Core.Utilities.Logging;
using Installer.Services.ApplicationServices.AppCloser;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeFinder;
using Installer.Views;
using static Installer.Constants;

namespace Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeExecutor
{
    /// <inheritdoc />
    public class SpecialModeExecutor : ISpecialModeExecutor
    {
        private readonly ISpecialModeFinder _specialModeFinder;
        private readonly IAppCloser _appCloser;

        /// <summary>
        /// Creates the executor with the finder of the mode and the closer it ends the app with.
        /// </summary>
        public SpecialModeExecutor(ISpecialModeFinder specialModeFinder, IAppCloser appCloser)
        {
            _specialModeFinder = specialModeFinder;
            _appCloser = appCloser;
        }

        /// <inheritdoc />
        public async Task StartSpecialModeIfNeededAsync(StartWindow startWindow)
        {
            var installationType = _specialModeFinder.GetAutoInstallationType();
            if (installationType == null)
            {
                return;
            }

            Logger.Info($"{installationType}: {AutoInstallMode_InstallationStage_StartInstallation}");

            // The start window's ContentRendered handler brings up the main window as in a normal start.
            var mainWindowRendered = new TaskCompletionSource<bool>();
            App.InstallerMainWindow.ContentRendered += (sender, e) => mainWindowRendered.TrySetResult(true);
            startWindow.Show();
            await mainWindowRendered.Task;

            Logger.Info($"{installationType}: {AutoInstallMode_InstallationStage_Completed}");
            _appCloser.CloseApp(showRebootPromptIfNeeded: false, WinExitCodes.Success, false);
        }
    }
}
