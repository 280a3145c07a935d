/*
 * Base for each edition's startup wiring, which the entry point calls in a fixed order:
 * ConfigureContainer, CheckStartupConditions, RunStartupActions, then CreatePrintJobShell.
 * ConfigureContainer registers the shared services and calls each Register hook the edition
 * supplies. It then verifies the container, and only after that calls InitializeServices. The
 * edition also chooses which condition and action types run and which views fill the shell's
 * regions. All of these types are resolved from the same container, so concrete classes among them
 * need no explicit registration.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using NLog;
using SimpleInjector;
using SystemInterface.IO;
using SystemWrapper.IO;
using taldario.Obsidian;
using taldario.PDFCreator.Conversion.ActionsInterface;
using taldario.PDFCreator.Conversion.Settings.GroupPolicies;
using taldario.PDFCreator.Core.SettingsManagement;
using taldario.PDFCreator.Core.Startup;
using taldario.PDFCreator.UI.Presentation;
using taldario.PDFCreator.UI.Presentation.Helper;
using taldario.PDFCreator.UI.PrismHelper.Prism.SimpleInjector;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.Utilities.WindowsApi;

namespace taldario.PDFCreator.Editions.EditionBase
{
    public abstract class Bootstrapper
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// EditionName goes into the log line and the shell title, and EditionHighlightColor tints
        /// the shell header; in this class BannerProductName and HideLicensing are only logged.
        /// </summary>
        protected abstract string EditionName { get; }
        protected abstract Color EditionHighlightColor { get; }
        protected abstract bool HideLicensing { get; }
        protected abstract string BannerProductName { get; }
        /// <summary>
        /// Registered below as a ready-made instance, so every consumer receives this same object.
        /// </summary>
        protected abstract EditionHelper EditionHelper { get; }

        public void ConfigureContainer(Container container)
        {
            _logger.Info($"Starting PDFCreator {EditionName} (banner product: {BannerProductName}, licensing hidden: {HideLicensing})");

            // Lets the container build concrete classes that were never registered, so the
            // condition, action and view types named by the edition can be resolved without
            // registration.
            container.Options.ResolveUnregisteredConcreteTypes = true;
            container.RegisterInstance(EditionHelper);
            container.RegisterSingleton<IFile, FileWrap>();
            container.RegisterSingleton<IFontPathHelper, FontPathHelper>();
            // A delegate registration: the detection object and its kernel32 wrapper are built on
            // first request and reused after that as a singleton.
            container.RegisterSingleton<ITerminalServerDetection>(() => new TerminalServerDetection(new Kernel32Wrapper()));
            // The invoker receives the container's GetInstance as a delegate, which gives it a way
            // to resolve types from the container; as a fixed instance it is shared by all
            // consumers.
            container.RegisterInstance<IInteractionInvoker>(new InteractionInvoker(container.GetInstance));
            // Both edition factories run once, here, and their results are registered under the
            // declared return types SettingsProvider and IGpoSettings, so consumers must ask for
            // those types to receive these objects.
            container.RegisterInstance(CreateSettingsProvider());
            container.RegisterInstance(GetGpoSettings());

            // Every hook must register before Verify below, because SimpleInjector locks a
            // container once it has been verified or used to resolve.
            RegisterSettingsLoader(container);
            RegisterUpdateAssistant(container);
            RegisterJobBuilder(container);
            RegisterInteractiveWorkflowManagerFactory(container);
            RegisterActivationHelper(container);
            RegisterUserTokenExtractor(container);
            RegisterPdfProcessor(container);
            RegisterNotificationService(container);
            RegisterDirectImageConversion(container);
            RegisterBlockedInEnvironmentHelpers(container);

            // Unlike the other hooks, this one receives no container.
            RegisterObsidianLicenseInteractions();

            // Verify builds every registration and throws if any cannot be created, so
            // configuration errors appear here rather than at first use.
            container.Verify();
            // Runs after verification, so the edition can resolve services here but can no longer
            // add registrations.
            InitializeServices(container);
        }

        /// <summary>
        ///     Checks the start-up conditions in order and returns the result of the first that fails, or a success.
        /// </summary>
        public StartupConditionResult CheckStartupConditions(Container container)
        {
            // An empty list is passed as the defaults, so the edition supplies every condition
            // type and their order; an empty result means success with nothing checked.
            foreach (var conditionType in GetStartupConditions(new List<Type>()))
            {
                // Each type is resolved from the container and must implement IStartupCondition,
                // or the cast throws; conditions after the first failure are neither resolved nor
                // checked.
                var result = ((IStartupCondition)container.GetInstance(conditionType)).Check();
                if (!result.IsSuccessful)
                    return result;
            }

            return StartupConditionResult.BuildSuccess();
        }

        public void RunStartupActions(Container container)
        {
            // Actions run in the returned order and none run by default; an exception from one
            // propagates and the rest do not run.
            foreach (var actionType in GetStartupActions())
                ((IStartupAction)container.GetInstance(actionType)).Execute();
        }

        public Window CreatePrintJobShell(Container container)
        {
            // The window title and header show the edition name after a fixed prefix.
            var shell = new PrintJobShell("PDFCreator " + EditionName, EditionHighlightColor);
            // Regions are created inside the shell's region panel in the order their names first
            // appear.
            var regionManager = new SimpleInjectorRegionManager(container, shell.RegionPanel);
            // The base view list is empty unless the edition overrides it; edition-dependent
            // regions are added after it, so a region name first used there comes after the base
            // regions in the panel.
            foreach (var (regionName, viewType) in PrintJobShellViewRegister())
                regionManager.RegisterViewWithRegion(regionName, viewType);

            RegisterEditionDependentRegions(regionManager);
            return shell;
        }

        public abstract void InitializeServices(Container container);

        public abstract void RegisterEditionDependentRegions(Prism.Regions.IRegionManager regionManager);

        protected abstract void RegisterSettingsLoader(Container container);

        protected abstract void RegisterUpdateAssistant(Container container);

        protected abstract void RegisterJobBuilder(Container container);

        protected abstract void RegisterInteractiveWorkflowManagerFactory(Container container);

        protected abstract void RegisterActivationHelper(Container container);

        protected abstract void RegisterUserTokenExtractor(Container container);

        protected abstract void RegisterPdfProcessor(Container container);

        protected abstract void RegisterNotificationService(Container container);

        protected abstract void RegisterDirectImageConversion(Container container);

        protected abstract void RegisterBlockedInEnvironmentHelpers(Container container);

        protected abstract void RegisterObsidianLicenseInteractions();

        /// <summary>
        /// The returned list is read in order, and the argument passed in is always a new empty
        /// list.
        /// </summary>
        protected abstract IList<Type> GetStartupConditions(IList<Type> defaultConditions);

        protected abstract SettingsProvider CreateSettingsProvider();

        protected abstract IGpoSettings GetGpoSettings();

        protected virtual Type[] GetStartupActions()
        {
            return Array.Empty<Type>();
        }

        protected virtual List<(string regionName, Type viewType)> PrintJobShellViewRegister()
        {
            return new List<(string regionName, Type viewType)>();
        }
    }
}
