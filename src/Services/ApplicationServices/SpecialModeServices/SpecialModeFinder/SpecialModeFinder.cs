/*
 * Finds the auto-install mode in the command line. An argument made of the name InstallationType,
 * the separator and one of three known types selects that type. When no argument matches,
 * GetAutoInstallationType returns null and IsAnySpecialModeToExecute returns false, so no special
 * mode runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Installer.Constants;

namespace Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeFinder
{
    /// <inheritdoc />
    public class SpecialModeFinder : ISpecialModeFinder
    {
        private const string InstallationTypeArgumentName = "InstallationType";

        /// <inheritdoc />
        public bool IsAnySpecialModeToExecute()
        {
            return GetAutoInstallationType() != null;
        }

        /// <inheritdoc />
        public string GetAutoInstallationType()
        {
            return GetAutoInstallationType(Environment.GetCommandLineArgs());
        }

        /// <summary>
        /// The installation type of the first argument "InstallationType=type" whose type is known, or null.
        /// </summary>
        public static string GetAutoInstallationType(IEnumerable<string> args)
        {
            var installationTypes = new[]
            {
                AutoInstallMode_InstallationType_StartOver,
                AutoInstallMode_InstallationType_Update,
                AutoInstallMode_InstallationType_Uninstall
            };

            // Arguments that don't split into exactly two parts, or that carry another name, are
            // dropped. An unknown type doesn't end the search, so a later argument can still
            // match, and an empty sequence gives null.
            return args.Select(arg => arg.Split(AutoInstallMode_SplitSeparator))
                .Where(parts => parts.Length == 2 && parts[0] == InstallationTypeArgumentName)
                .Select(parts => parts[1])
                .FirstOrDefault(installationTypes.Contains);
        }
    }
}
