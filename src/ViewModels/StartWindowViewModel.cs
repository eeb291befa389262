using static Installer.Core.Resources.Languages.Lang;

namespace Installer.ViewModels
{
    /// <summary>
    /// The start window's view model.
    /// </summary>
    public class StartWindowViewModel
    {
        /// <summary>
        /// The installer's name.
        /// </summary>
        public string InstallerName => InventedName_InstallerNameLabel;
    }
}
