/*
 * Decides whether the installer may start: it logs the command line, then returns true on Windows
 * 10 or later, and otherwise logs the required and actual versions and returns null.
 */
using System;
using Installer.Core.Utilities.Logging;
using static Installer.Constants;

namespace Installer.Services.ApplicationServices.AppStartupPreparer
{
    /// <inheritdoc />
    public class AppStartupPreparer : IAppStartupPreparer
    {
        /// <inheritdoc />
        public bool? ExecuteOperations()
        {
            Logger.Info($"Installer started: {Environment.CommandLine}");

            if (Environment.OSVersion.Version < Windows10)
            {
                Logger.Info($"Windows {Windows10} or later is required; this system is {Environment.OSVersion}.");
                // Returning null rather than false is what the interface defines as closing with
                // an error.
                return null;
            }

            return true;
        }
    }
}
