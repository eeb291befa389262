using System.Threading.Tasks;
using System.Windows;
using static Installer.Core.Resources.Languages.Lang;
using static Installer.Utilities.UiHelper;

namespace Installer.ViewModels
{
    /// <summary>
    /// The main window's view model.
    /// </summary>
    public class MainWindowViewModel
    {
        private MainWindowViewModel()
        {
        }

        /// <summary>
        /// The one shared instance.
        /// </summary>
        public static MainWindowViewModel Instance { get; } = new MainWindowViewModel();

        /// <summary>
        /// The installer's name.
        /// </summary>
        public string InstallerName => InventedName_InstallerNameLabel;

        /// <summary>
        /// Queues the main window's display, so the caller returns before the start window closes.
        /// </summary>
        public Task InitializeViewModelAsync()
        {
            return Application.Current.Dispatcher.InvokeAsync(ShowMainWindow).Task;
        }
    }
}
