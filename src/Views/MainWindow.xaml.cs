using System;
using Autofac;
using Installer.Core.Models.Enums;
using Installer.Services.ApplicationServices.AppCloser;
using Installer.Utilities;

namespace Installer.Views
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private readonly IAppCloser _appCloser = ContainerConfig.Container.Resolve<IAppCloser>();

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The app shuts down only on request, so closing the main window closes it.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _appCloser.CloseApp(showRebootPromptIfNeeded: false, WinExitCodes.Success, false);
        }
    }
}
