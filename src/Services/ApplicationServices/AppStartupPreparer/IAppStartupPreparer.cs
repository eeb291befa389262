namespace Installer.Services.ApplicationServices.AppStartupPreparer
{
    /// <summary>
    /// Prepares the application's start.
    /// </summary>
    public interface IAppStartupPreparer
    {
        /// <summary>
        /// Returns true when the installer may start, null when the app must close with an error.
        /// </summary>
        bool? ExecuteOperations();
    }
}
