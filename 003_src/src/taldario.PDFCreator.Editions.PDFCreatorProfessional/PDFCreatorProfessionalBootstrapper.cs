/*
 * Sets up the Professional edition by filling the base bootstrapper's hooks with SimpleInjector
 * registrations. These cover settings (with shared and group-policy settings), updates, licensing
 * and activation, PDF processing, notifications and blocked-environment helpers. One license
 * configuration is built and shared by the checker, the offline activator and the online
 * validator. A terminal-server detector held in a field sets a flag on the license view models
 * through initializers. Startup also adds license and environment conditions, maps interactions to
 * views, adds a banner view, and applies the PDF library licensing once registrations exist.
 */
using System.Collections.Generic;
using System.Windows.Media;
using taldario.Obsidian.Helper;
using taldario.PDFCreator.Conversion.ActionsInterface;
using taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Preview;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface.ImagesToPdf;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface.Preview;
using taldario.PDFCreator.Conversion.Settings.GroupPolicies;
using taldario.PDFCreator.Core.Services;
using taldario.PDFCreator.Core.Services.LicenseStatusHelper;
using taldario.PDFCreator.Core.Services.Licensing;
using taldario.PDFCreator.Core.Services.Update;
using taldario.PDFCreator.Core.SettingsManagement;
using taldario.PDFCreator.Core.SettingsManagement.DefaultSettings;
using taldario.PDFCreator.Core.SettingsManagement.GPO;
using taldario.PDFCreator.Core.SettingsManagement.GPO.Settings;
using taldario.PDFCreator.Core.SettingsManagement.SettingsLoading;
using taldario.PDFCreator.Core.Startup.StartConditions;
using taldario.PDFCreator.Core.Workflow;
using taldario.PDFCreator.Editions.EditionBase;
using taldario.PDFCreator.UI.Interactions;
using taldario.PDFCreator.UI.Notifications;
using taldario.PDFCreator.UI.Presentation;
using taldario.PDFCreator.UI.Presentation.Assistants.Update;
using taldario.PDFCreator.UI.Presentation.Commands;
using taldario.PDFCreator.UI.Presentation.Helper;
using taldario.PDFCreator.UI.Presentation.Helper.Interfaces;
using taldario.PDFCreator.UI.Presentation.Helper.SetupDownloadHelper;
using taldario.PDFCreator.UI.Presentation.Helper.Version;
using taldario.PDFCreator.UI.Presentation.Services;
using taldario.PDFCreator.UI.Presentation.UserControls;
using taldario.PDFCreator.UI.Presentation.UserControls.Misc;
using taldario.PDFCreator.UI.Presentation.UserControls.Settings.License;
using taldario.PDFCreator.UI.Presentation.Windows.BlockedInEnvironment;
using taldario.PDFCreator.UI.Presentation.Windows.LicenseInvalid;
using taldario.PDFCreator.UI.Presentation.Windows.TrialExpired;
using taldario.PDFCreator.UI.Presentation.Workflow;
using taldario.PDFCreator.UI.PrismHelper.Prism.SimpleInjector;
using taldario.PDFCreator.Utilities;
using taldario.PDFCreator.Utilities.Process;
using taldario.PDFCreator.Utilities.Update;
using taldario.PDFCreator.Utilities.WindowsApi;
using SimpleInjector;
using System;
using taldario.DataStorage;
using taldario.LicenseValidator.Bootstrapping;
using taldario.LicenseValidator.Data;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.ContinuousValidation;
using taldario.LicenseValidator.Interface.Data;
using taldario.PDFCreator.Core.SettingsManagement.Helper;
using taldario.Obsidian.Interaction;

namespace taldario.PDFCreator.Editions.PDFCreatorProfessional
{
    public class PDFCreatorProfessionalBootstrapper : Bootstrapper
    {
        /// <summary>
        /// Created once per bootstrapper and read by the view-model initializers below, so each new
        /// view model queries the current session type when it is built.
        /// </summary>
        private readonly ITerminalServerDetection _terminalServerDetection = new TerminalServerDetection(new Kernel32Wrapper());

        protected override string EditionName => "Professional";
        protected override Color EditionHighlightColor => Color.FromRgb(49, 100, 137);
        protected override bool HideLicensing => false;
        protected override string BannerProductName => "pdfcreator_professional";
        /// <summary>
        /// Expression-bodied, so every read constructs a new EditionHelper rather than reusing one.
        /// </summary>
        protected override EditionHelper EditionHelper => new EditionHelper(Edition.Professional, true);

        public override void InitializeServices(Container container)
        {
            // Resolves the licensing registered in RegisterPdfProcessor and applies it; the
            // container must already hold that registration, otherwise GetInstance throws.
            container.GetInstance<ITelranixLicensing>().Apply();
        }

        protected override void RegisterSettingsLoader(Container container)
        {
            // Singletons: one builder and loader instance per container, so shared settings are
            // built and loaded through the same objects everywhere.
            container.RegisterSingleton<IBaseSettingsBuilder, BaseSettingsBuilderWithSharedSettings>();
            container.RegisterSingleton<ISettingsLoader, PDFCreatorSettingsLoader>();
            container.RegisterSingleton<ISharedSettingsLoader, SharedSettingsLoader>();
        }

        protected override void RegisterUpdateAssistant(Container container)
        {
            container.RegisterSingleton<IUpdateHelper, UpdateHelper>();
            // Transient, unlike the helpers around it, so each resolve gets a fresh launcher.
            container.Register<IUpdateLauncher, AutoUpdateLauncher>();
            container.RegisterSingleton<IOnlineVersionHelper, OnlineVersionHelper>();

            // Registered through a delegate, so the provider is created on first request and that
            // instance is then reused.
            container.RegisterSingleton(() => new UpdateInformationProvider("https://update.example/pdfcreator-professional/update-info.txt", "PDFCreatorProfessional", "https://update.example/pdfcreator-professional/updates"));

            container.RegisterSingleton<IPdfToImagePathTaskList, PdfToImagePathTaskListTelranix>();
        }

        protected override void RegisterJobBuilder(Container container)
        {
            container.Register<IJobBuilder, JobBuilderProfessional>();
        }

        protected override void RegisterInteractiveWorkflowManagerFactory(Container container)
        {
            container.Register<IInteractiveWorkflowManagerFactory, InteractiveWorkflowManagerFactory>();
        }

        private void RegisterLicenseValidator(Container container)
        {
            var licConfigBuilder = new LicenseConfigurationBuilder();
            // Builds the configuration once against the current-user registry hive; the same
            // object is captured by every factory below.
            var licConfig = licConfigBuilder.BuildLicenseCheckerConfiguration(Products.PdfCreatorProfessional, RegistryHive.CurrentUser, InstallationPathProviders.PDFCreatorProvider, true);
            // Exposes the configuration itself so other services can depend on it directly.
            container.RegisterInstance<Configuration>(licConfig);
            container.RegisterSingleton<ILicenseChecker>(() => LicenseCheckerFactory.BuildLicenseChecker(licConfig));
            // Transient, so each resolve builds a new offline activator, while the checker and
            // online validator are created once and shared.
            container.Register<IOfflineActivator>(() => LicenseCheckerFactory.BuildOfflineActivator(licConfig));
            container.RegisterSingleton<IActivationValidator>(() => LicenseCheckerFactory.BuildOnlineValidator(licConfig));
        }

        protected override void RegisterActivationHelper(Container container)
        {
            RegisterLicenseValidator(container);

            container.Register<IPrioritySupportUrlOpenCommand, PrioritySupportUrlOpenCommand>();
            container.RegisterInitializer<LicenseSettingsViewModel>(vm =>
            {
                // Runs on every created LicenseSettingsViewModel: when the OS reports Enterprise
                // multi-session (true), the comparison gives false and sharing the license for all
                // users is disabled.
                vm.ShareLicenseForAllUsersEnabled = _terminalServerDetection.IsWindowsEnterpriseMultiSession() == false;
            });
            container.RegisterInitializer<LicenseInvalidViewModel>(vm =>
            {
                // Same rule for the license-invalid dialog, so both places offer or hide sharing
                // consistently.
                vm.ShareLicenseForAllUsersEnabled = _terminalServerDetection.IsWindowsEnterpriseMultiSession() == false;
            });
            container.Register<ILicenseStatusHelper, LicenseStatusHelper>();

            container.RegisterTypeForNavigation<LicenseSettingsView>(null);
            container.Register<ILicenseExpirationReminderViewModel, LicenseExpirationReminderViewModel>();
            container.Register<ILicenseActivationService, LicenseActivationService>();
        }

        protected override void RegisterUserTokenExtractor(Container container)
        {
            container.Register<IPdfParserFactory, TelranixPdfParserFactory>();
            container.Register<IUserTokenExtractor, UserTokenExtractor>();
        }

        /// <summary>
        /// Mutates and returns the caller's list, so these three conditions run after whatever
        /// defaults it already held.
        /// </summary>
        protected override IList<Type> GetStartupConditions(IList<Type> defaultConditions)
        {
            defaultConditions.Add(typeof(BlockedInEnvironmentCondition));
            defaultConditions.Add(typeof(LicenseCondition));
            defaultConditions.Add(typeof(TelranixLicensingStartUpCondition));

            return defaultConditions;
        }

        protected override void RegisterObsidianLicenseInteractions()
        {
            // Maps each interaction type to the view shown for it, so raising the interaction
            // opens that view.
            ViewRegistry.RegisterInteraction(typeof(LicenseInteraction), typeof(LicenseUpdateControl));
            ViewRegistry.RegisterInteraction(typeof(OfflineActivationInteraction), typeof(OfflineActivationUserControl));
            ViewRegistry.RegisterInteraction(typeof(StoreLicenseForAllUsersInteraction), typeof(MessageView));
            // The license-invalid and blocked-environment windows open with a fixed size.
            ViewRegistry.RegisterInteraction(typeof(LicenseInvalidInteraction), typeof(LicenseInvalidView), new WindowOptions { ResizeMode = System.Windows.ResizeMode.NoResize });
            ViewRegistry.RegisterInteraction(typeof(BlockedInEnvironmentInteraction), typeof(BlockedInEnvironmentView), new WindowOptions { ResizeMode = System.Windows.ResizeMode.NoResize });
        }

        protected override Type[] GetStartupActions()
        {
            return base.GetStartupActions();
        }

        protected override void RegisterPdfProcessor(Container container)
        {
            container.Register<IPdfProcessor, TelranixPdfProcessor>();
            // Registers factory delegates, so consumers can resolve a stamp or page-number adder
            // on demand instead of receiving one at construction.
            container.RegisterInstance(() => container.GetInstance<TelranixStampAdder>());
            container.RegisterInstance(() => container.GetInstance<TelranixPageNumbersAdder>());
            // Transient: each resolve, including the one in InitializeServices, constructs a new
            // licensing object.
            container.Register<ITelranixLicensing>(() => new TelranixLicensing(Data.Decrypt));
            container.RegisterSingleton<ILibPathHelper, LibPathHelper>();
        }

        protected override SettingsProvider CreateSettingsProvider()
        {
            // Group-policy settings are read once, when the provider is created, and the provider
            // is built around them.
            return new GpoAwareSettingsProvider(GetGpoSettings());
        }

        protected override IGpoSettings GetGpoSettings()
        {
            // Reads policy values under this path into a fresh GpoSettings object and wraps the
            // result for the settings code.
            var gpoReader = new GpoReader<GpoSettings>(@"taldario\PDFCreator\Settings");
            return new GpoReaderSettings(gpoReader.ReadGpoSettings(new GpoSettings()));
        }

        /// <summary>
        /// No edition-specific regions here; the banner view is added in PrintJobShellViewRegister
        /// instead.
        /// </summary>
        public override void RegisterEditionDependentRegions(Prism.Regions.IRegionManager regionManager)
        {
        }

        protected override void RegisterNotificationService(Container container)
        {
            container.RegisterSingleton<INotificationService, NotificationService>();
        }

        protected override void RegisterDirectImageConversion(Container container)
        {
            container.Register<IImagesToPdf, TelranixImagesToPdf>();
        }

        protected override void RegisterBlockedInEnvironmentHelpers(Container container)
        {
            container.Register<IRequestHelper, RequestHelper>();
            container.Register<ISetupDownloadHelper, SetupDownloadHelper>();
        }

        protected override List<(string regionName, Type viewType)> PrintJobShellViewRegister()
        {
            // Starts from the base registrations and appends the expiration reminder to the banner
            // region, keeping all base views.
            var r = base.PrintJobShellViewRegister();
            r.Add((PrintJobRegionNames.PrintJobViewBannerRegion, typeof(LicenseExpirationReminderControl)));

            return r;
        }
    }
}
