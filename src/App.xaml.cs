/*
 * Starts the WPF application. Construction resolves six services from the shared Autofac container
 * and hooks Startup so that the unhandled-exception handler gets installed. InitialiseApp switches
 * to explicit shutdown and asks the startup preparer whether to go on. On true it builds the start
 * window, whose ContentRendered event binds the lazily created main window to the shared view
 * model. When a special mode applies, the special-mode executor receives the start window instead
 * of it being shown. A null answer closes the app with an error code, and any exception is logged,
 * shown and ends the process.
 */
using System;
using System.Windows;
using Autofac;
using Installer.Core.Models.Enums;
using Installer.Core.Utilities.GlobalException;
using Installer.Core.Utilities.Logging;
using Installer.Services.ApplicationServices.AppCloser;
using Installer.Services.ApplicationServices.AppStartupPreparer;
using Installer.Services.ApplicationServices.AppExitCodeSelector;
using Installer.Services.ApplicationServices.AppUnhandledExceptionHandler;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeExecutor;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeFinder;
using Installer.Utilities;
using Installer.ViewModels;
using Installer.Views;
using static Installer.Core.Resources.Languages.Lang;
using static Installer.Utilities.UiHelper;

namespace Installer
{
    /// <summary>
    ///     Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Static backing field, so one main window serves the whole application lifetime.
        /// </summary>
        private static MainWindow _installerMainWindow;

        /// <summary>
        /// Field initializers run before the constructor body, so the container must already be
        /// built when App is created; an unregistered service makes Resolve throw here.
        /// </summary>
        private readonly ISpecialModeFinder _specialModeFinder = ContainerConfig.Container.Resolve<ISpecialModeFinder>();
        private readonly ISpecialModeExecutor _specialModeExecutor = ContainerConfig.Container.Resolve<ISpecialModeExecutor>();
        private readonly IAppUnhandledExceptionHandler _unhandledExceptionHandler = ContainerConfig.Container.Resolve<IAppUnhandledExceptionHandler>();
        private readonly IAppExitCodeSelector _appExitCodeSelector = ContainerConfig.Container.Resolve<IAppExitCodeSelector>();
        private readonly IAppCloser _appCloser = ContainerConfig.Container.Resolve<IAppCloser>();
        private readonly IAppStartupPreparer _appStartupPreparer = ContainerConfig.Container.Resolve<IAppStartupPreparer>();

        public App()
        {
            Startup += App_Startup;
        }

        public static MainWindow InstallerMainWindow
        {
            // The first read creates the window and later reads return that same instance.
            get { return _installerMainWindow ?? (_installerMainWindow = new MainWindow()); }
        }

        private static void ShowFatalErrorDetailedMessageBox(Exception ex)
        {
            // ToString gives the exception type, message and stack trace, inner exceptions
            // included, so the box shows full detail.
            MessageBox.Show(ex.ToString(), InventedName_InstallerNameLabel, MessageBoxButton.OK, MessageBoxImage.Stop);
        }

        private static void InitializeNextWindow(object sender, EventArgs e)
        {
            MainWindowViewModel mainWindowViewModel = MainWindowViewModel.Instance;
            InstallerMainWindow.DataContext = mainWindowViewModel;
            // The task is not awaited, so the handler returns while initialization continues.
            mainWindowViewModel.InitializeViewModelAsync();
        }

        private bool RunSpecialModeIfNeeded(StartWindow startWindow)
        {
            if (!_specialModeFinder.IsAnySpecialModeToExecute())
            {
                return false;
            }

            // Not awaited; true is returned as soon as the executor has been started, and the
            // caller then skips Show.
            _specialModeExecutor.StartSpecialModeIfNeededAsync(startWindow);

            return true;
        }

        private void App_Startup(object sender, StartupEventArgs e)
        {
            _unhandledExceptionHandler.SetupExceptionHandling(this);
        }

        private void InitialiseApp(object sender, StartupEventArgs e)
        {
            try
            {
                // With explicit shutdown, closing the start window does not end the application.
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
                var shouldStartInstaller = _appStartupPreparer.ExecuteOperations();

                // Do not undo the order of "x == true" check - it is clearer that this order is intentional
                if (shouldStartInstaller == true)
                {
                    var startWindow = new StartWindow();
                    var startWindowViewModel = new StartWindowViewModel();
                    startWindow.DataContext = startWindowViewModel;
                    // The handler is attached before the window can be shown, so the event cannot
                    // fire unobserved.
                    startWindow.ContentRendered += InitializeNextWindow;

                    if (!RunSpecialModeIfNeeded(startWindow))
                    {
                        startWindow.Show();
                    }
                }
                else if (shouldStartInstaller == null)
                {
                    // Reached only for a null answer; false leaves this method with no window
                    // opened and no close call.
                    _appCloser.CloseApp(showRebootPromptIfNeeded: false, WinExitCodes.ErrorFunction, false);
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);

                ShowFatalErrorDetailedMessageBox(ex);
                // Environment.Exit ends the process at once, with the code chosen for the error
                // value.
                Environment.Exit(_appExitCodeSelector.GetExitCode(WinExitCodes.ErrorFunction));
            }
        }
    }
}
