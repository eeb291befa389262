/*
 * Builds the Autofac container once, when ContainerConfig is first used, and registers each
 * application service against its interface. Views and tests resolve their services from
 * ContainerConfig.Container, and with Autofac's default lifetime each Resolve creates a new
 * instance.
 */
using Autofac;
using Installer.Services.ApplicationServices.AppCloser;
using Installer.Services.ApplicationServices.AppExitCodeSelector;
using Installer.Services.ApplicationServices.AppStartupPreparer;
using Installer.Services.ApplicationServices.AppUnhandledExceptionHandler;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeExecutor;
using Installer.Services.ApplicationServices.SpecialModeServices.SpecialModeFinder;

namespace Installer.Utilities
{
    /// <summary>
    /// The application's dependency injection container.
    /// </summary>
    public static class ContainerConfig
    {
        /// <summary>
        /// The container, built once, with every application service.
        /// </summary>
        public static IContainer Container { get; } = Configure();

        private static IContainer Configure()
        {
            var builder = new ContainerBuilder();
            // Autofac fills constructor parameters from these registrations: AppCloser needs
            // IAppExitCodeSelector, AppUnhandledExceptionHandler needs IAppCloser, and
            // SpecialModeExecutor needs the finder and the closer. Registration order doesn't
            // matter, but removing a registration makes resolving anything that depends on it
            // throw.
            builder.RegisterType<AppExitCodeSelector>().As<IAppExitCodeSelector>();
            builder.RegisterType<AppCloser>().As<IAppCloser>();
            builder.RegisterType<AppStartupPreparer>().As<IAppStartupPreparer>();
            builder.RegisterType<AppUnhandledExceptionHandler>().As<IAppUnhandledExceptionHandler>();
            builder.RegisterType<SpecialModeFinder>().As<ISpecialModeFinder>();
            builder.RegisterType<SpecialModeExecutor>().As<ISpecialModeExecutor>();
            return builder.Build();
        }
    }
}
