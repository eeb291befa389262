/*
 * Holds the installer's fixed values: window titles and hint messages, polling timeouts and
 * intervals, automation ids, OS version thresholds, special-mode and auto-install tokens, default
 * font settings, and identifiers, paths and command-line parameters for extra components. Most are
 * expression-bodied properties, evaluated on each access. The const members are copied into
 * calling code at compile time. The static readonly Version objects are created once.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;

namespace Installer
{
    public static class Constants
    {
        #region Installer
        public static string InstallerTitle            => "Intel(R) Graphics Driver Installer";
        public static string UninstallerTitle          => "Intel(R) Graphics Driver Uninstaller";

        /// <summary>
        /// Each hint names the command-line parameter that bypasses the check it belongs to.
        /// </summary>
        public static string DriverDigitalSignatureMissingMessage => "If you want to skip digital signature validation of the drivers, use --unsigned parameter.";
        public static string ExtrasDigitalSignatureMissingMessage => "If you want to skip additional components installation, use --noExtras parameter.";

        public static string DriverOverwriteMessage           => "If you want to skip version check, use the --overwrite parameter.";
        public static string TheSameDriverIsInstalledMessage  => "The installer's drivers are the same as the one currently installed.";
        public static string OlderDriverMessage               => "The installer's drivers are older than those currently installed.";

        /// <summary>
        /// With a 500 ms interval, a 25000 ms timeout allows up to 50 polls.
        /// </summary>
        public static int DefaultInstallerTimeoutInMs          => 25000;
        public static int DefaultInstallerIntervalInMs         =>   500;

        /// <summary>
        /// A 1000 ms timeout at 100 ms intervals allows up to 10 checks.
        /// </summary>
        public static int DefaultWhileTimeoutInMs  =>  1000;
        public static int DefaultWhileIntervalInMs =>   100;

        /// <summary>
        /// Units differ from the values above: this one is in minutes and the next is in seconds.
        /// </summary>
        public static int DefaultWaitUntilTimeoutInMin => 20;
        public static int DefaultIsElementExistsTimeoutInSec => 2;

        /// <summary>
        /// Identifiers for finding the two windows through UI automation.
        /// </summary>
        public static string StartWindowAutomationId => "StartWindow";
        public static string MainWindowAutomationId => "MainWindow";

        /// <summary>
        /// Only major and minor are set, so Build and Revision are -1; a full version such as
        /// 6.3.9600 compares greater than Windows81, so a greater-or-equal check passes.
        /// </summary>
        public static readonly Version WindowsVista = new Version(major: 6, minor: 0);
        public static readonly Version Windows81 = new Version(major: 6, minor: 3);
        public static readonly Version Windows10 = new Version(major: 10, minor: 0);

        #endregion


        #region Helper Messages

        /// <summary>
        /// Format strings: string.Format(Error_NoAutomationElementLocated, "Next") gives "Element
        /// 'Next' could not be located".
        /// </summary>
        public static string Error_NoAutomationElementLocated => "Element '{0}' could not be located";
        public static string Error_MustBeRunning => "Installer must be already running.";
        public static string Error_EitherElementCannotBeEmptyOrNull => "The '{0}' or '{1}' argument cannot be empty or null.";
        public static string Error_ElementCannotBeEmptyOrNull => "The '{0}' argument cannot be empty or null.";
        #endregion


        #region Special Modes Constants
        /// <summary>
        /// Const, so it can serve as a case label or attribute argument.
        /// </summary>
        public const int EnglishLanguageId = 1033;

        /// <summary>
        /// Const tokens compared as exact text; their case must match wherever they are compared.
        /// </summary>
        public const string NoDrv = "nodrv";
        public const string Notc = "notc";
        public const string NoGfxDrv = "nogfxdrv";

        public const string Uwd = "UWD";
        public const string NoUwdCleanup = "noUWDcleanup";

        /// <summary>
        /// Splitting text such as key=value on this separator yields key and value.
        /// </summary>
        public static string AutoInstallMode_SplitSeparator               => "=";

        /// <summary>
        /// Installation type names, compared as exact text.
        /// </summary>
        public static string AutoInstallMode_InstallationType_StartOver   => "StartOver";
        public static string AutoInstallMode_InstallationType_Update      => "Update";
        public static string AutoInstallMode_InstallationType_Uninstall   => "Uninstallation";

        /// <summary>
        /// Stage names, from initialization to either completion or failure.
        /// </summary>
        public static string AutoInstallMode_InstallationStage_StartInstallation => "Initialize";
        public static string AutoInstallMode_InstallationStage_Completed => "Completed";
        public static string AutoInstallMode_InstallationStage_Failed    => "Failed";

        /// <summary>
        /// Verbatim literal, so the backslash is a path separator rather than an escape; having no
        /// leading separator, Path.Combine appends it to a base folder.
        /// </summary>
        public const string ReverseOperationsBackupTempSubfolder = @"SmartInstallerTestData\InstallationRevertBackup";
        #endregion


        #region Localization, UI Customization
        /// <summary>
        /// Key under which language resources are looked up.
        /// </summary>
        public static string LanguageResourcesKey => "LangResources";

        public static bool DefaultIsRightToLeft => false;

        /// <summary>
        /// Fallback font sizes used when no other size is given; headers (16 to 18) are larger than
        /// body and control text (12 to 14).
        /// </summary>
        public static int DefaultComponentsListFontSize => 12;

        public static int DefaultLoadingStepFontSize => 16;

        public static int DefaultControlsFontSize => 14;

        public static int DefaultDescriptionFontSize => 14;

        public static int DefaultHeaderFontSize => 18;

        public static int DefaultInstallerNameFontSize => 18;

        public static int DefaultUniversalDialogBoxCaptionFontSize => 16;

        public static int DefaultUniversalDialogBoxControlsFontSize => 13;

        public static int DefaultUniversalDialogBoxDescriptionFontSize => 14;

        public static int DefaultUniversalDialogBoxHeaderFontSize => 18;

        public static int DefaultTermsAndConditionsFontSize => 13;

        public static int DefaultConsentHeaderFontSize => 16;

        public static int DefaultConsentDescriptionFontSize => 13;

        /// <summary>
        /// Name of the font family the UI requests by default.
        /// </summary>
        public static string DefaultFontFamilyName => "IntelClear_Rg";

        #endregion


        #region Logic

        /// <summary>
        /// Score threshold that decides whether the background video is shown.
        /// </summary>
        public static int MinCpuPerformanceCounterScoreToDisplayVideoOnBackground => 160;

        /// <summary>
        /// Time between advert changes, in seconds.
        /// </summary>
        public static int AdvertsChangeIntervalInSeconds => 7;
        #endregion


        #region Consent, IDCA, IDSA

        /// <summary>
        /// Upgrade codes are kept as braced GUID text.
        /// </summary>
        public static string IdcaUpgradeCode => "{D618940F-3EBE-49E4-8289-D99A326D82AA}";

        public static string IdcaSecondIdValue => "<IDCA_EID>";

        /// <summary>
        /// Interpolation gives "SHOWCONSENT=0 EID=&lt;IDCA_EID&gt;".
        /// </summary>
        public static string IdcaInstallParam => $"SHOWCONSENT=0 EID={IdcaSecondIdValue}";

        /// <summary>
        /// Registry subkey with no hive in it, so the caller chooses the root key.
        /// </summary>
        public static string IcipConsentRegKeySubPath => @"SOFTWARE\Intel\SUR\ICIP";
        public static string IcipConsentValueName => "Consent";

        public static string IdsaFileName =>  "Intel-Driver-and-Support-Assistant-Installer.exe";
        public static string IdsaProductName => "Intel® Driver & Support Assistant";
        
        /// <summary>
        /// Single switch passed to that installer.
        /// </summary>
        public static string IdsaInstallParam => "-s"; 
        
        #endregion


        #region Endurance Gaming

        /// <summary>
        /// Braced GUID text, in the same form as the other upgrade codes.
        /// </summary>
        public static string EnduranceGamingUpgradeCode => "{1D807CC4-8DB2-4522-A0D8-F97F061DBDFC}";

        // Querying proper name is more reliable than translation. Other names are officially used: https://docs.microsoft.com/en-us/windows/win32/perfctrs/performance-monitor-users?redirectedfrom=MSDN
        public static string EnduranceGamingPerformanceLogUsersGroupName => "Performance Log Users";

        // Note: the list can be duplicated with more user-friendly names if needed
        public static HashSet<string> EnduranceGamingSupportedDeviceIds => new HashSet<string> { @"PCI\VEN_8086&DEV_46A0", @"PCI\VEN_8086&DEV_46A1", @"PCI\VEN_8086&DEV_46A8", @"PCI\VEN_8086&DEV_4628", @"PCI\VEN_8086&DEV_46A6", @"PCI\VEN_8086&DEV_4626" };

        #endregion


        #region Intel Graphics Command Center

        public static string IgccNextMsiInstallerUpgradeCode => "{0069974A-4626-45F6-874F-3BDBEB22D5B7}";

        /// <summary>
        /// Relative folder name, to be combined with a base path.
        /// </summary>
        public static string IntelFolderSubPath => "Intel";

        public static string IgccNextLauncherFileName => "ArcControlLauncher.exe";

        public static string IgccNextExeInstallerFileName => "Setup.exe";

        /// <summary>
        /// Two switches in one string, passed together as the argument text.
        /// </summary>
        public static string IgccNextExeInstallerSilentInstallParam => "/qn /norestart";

        #endregion
    }
}
