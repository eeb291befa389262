namespace Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeFinder
{
    /// <summary>
    /// Finds the special mode that the command line asks for.
    /// </summary>
    public interface ISpecialModeFinder
    {
        /// <summary>
        /// Whether the command line asks for a special mode.
        /// </summary>
        bool IsAnySpecialModeToExecute();

        /// <summary>
        /// The auto-install mode's installation type, or null when none is asked for.
        /// </summary>
        string GetAutoInstallationType();
    }
}
