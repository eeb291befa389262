using System.Windows;

namespace Installer.Utilities
{
    /// <summary>
    /// Window handling shared by the views and view models.
    /// </summary>
    public static class UiHelper
    {
        /// <summary>
        /// Shows the installer's main window in place of the start window and closes the start window.
        /// </summary>
        public static void ShowMainWindow()
        {
            Window startWindow = Application.Current.MainWindow;
            Application.Current.MainWindow = App.InstallerMainWindow;
            App.InstallerMainWindow.Show();
            startWindow.Close();
        }
    }
}
