/*
 * Tests the application services through the same static container the app uses. They check that
 * every service resolves and that the error code maps to 1, that startup preparation rejects
 * systems older than Windows 10 and logs why, which command-line arguments select an auto-install
 * type, and that exceptions reach the log file.
 */
using System;
using System.IO;
using Autofac;
using Installer.Core.Models.Enums;
using Installer.Core.Utilities.Logging;
using Installer.Services.ApplicationServices.AppCloser;
using Installer.Services.ApplicationServices.AppExitCodeSelector;
using Installer.Services.ApplicationServices.AppStartupPreparer;
using Installer.Services.ApplicationServices.AppUnhandledExceptionHandler;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeExecutor;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeFinder;
using Installer.Utilities;
using Xunit;

namespace Installer.Tests
{
    public class ApplicationServicesTests
    {
        [Fact]
        public void ContainerResolvesEveryServiceAppUsesAndSelectsTheErrorExitCode()
        {
            var container = ContainerConfig.Container;

            Assert.NotNull(container.Resolve<ISpecialModeFinder>());
            Assert.NotNull(container.Resolve<ISpecialModeExecutor>());
            Assert.NotNull(container.Resolve<IAppUnhandledExceptionHandler>());
            Assert.NotNull(container.Resolve<IAppCloser>());
            Assert.NotNull(container.Resolve<IAppStartupPreparer>());
            Assert.Equal(1, container.Resolve<IAppExitCodeSelector>().GetExitCode(WinExitCodes.ErrorFunction));
        }

        [Fact]
        public void StartupPreparationFailsBelowWindows10AndLogsWhy()
        {
            var preparer = ContainerConfig.Container.Resolve<IAppStartupPreparer>();

            Assert.Null(preparer.ExecuteOperations());
            // The log file is only ever appended to, so Contains passes if any entry in it carries
            // the expected message.
            Assert.Contains($"is required; this system is {Environment.OSVersion}", File.ReadAllText(Logger.LogFilePath));
        }

        /// <summary>
        /// Because args is a params array, the second case passes no arguments at all, and Repair
        /// is not one of the finder's known types. An argument with two separators splits into
        /// three parts and one without a separator stays whole, so both fail the two-part check.
        /// </summary>
        [Theory]
        [InlineData("Update", "InstallationType=Update")]
        [InlineData(null)]
        [InlineData(null, "InstallationType=Repair")]
        [InlineData(null, "InstallationType=Update=StartOver", "InstallationType")]
        public void FinderFindsOnlyAKnownInstallationType(string expected, params string[] args)
        {
            Assert.Equal(expected, SpecialModeFinder.GetAutoInstallationType(args));
        }

        [Fact]
        public void LoggerWritesExceptionsToTheLogFile()
        {
            // A new Guid as the message makes the text unique, so a match cannot come from an
            // earlier run's entries.
            var exception = new InvalidOperationException(Guid.NewGuid().ToString());

            Logger.Exception(exception);

            Assert.Contains(exception.ToString(), File.ReadAllText(Logger.LogFilePath));
        }
    }
}
