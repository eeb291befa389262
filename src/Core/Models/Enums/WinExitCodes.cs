namespace Installer.Core.Models.Enums
{
    /// <summary>
    /// Windows system error codes that the installer returns as its exit code.
    /// </summary>
    public enum WinExitCodes
    {
        Success = 0,
        ErrorFunction = 1
    }
}
