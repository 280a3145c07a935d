/*
 * Entry point of the setup: it wires services, views and workflow steps into a SimpleInjector
 * container, resolves SetupWorkflow and returns its ExitReason as the process exit code. The
 * edition is read once. It decides which licence checker, service configuration view model and
 * final view model are used, and whether the service configuration step appears. Workflow steps
 * are created lazily as singleton registrations in a fixed order, with the error step last.
 * Interaction types are mapped to the views, or the message box, that show them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SimpleInjector;
using SystemInterface;
using SystemWrapper;
using taldario.Banners.Helper;
using taldario.LicenseValidator.Interface.Tools;
using taldario.Obsidian;
using taldario.Obsidian.Interaction;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Banners;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;
using taldario.PDFCreator.Setup.GUI.ViewModels;
using taldario.PDFCreator.Setup.GUI.Views;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Interfaces;
using taldario.PDFCreator.Setup.Shared.Translations;
using taldario.PDFCreator.Setup.Shared.Utilities.WindowsApi;

namespace taldario.PDFCreator.Setup.GUI
{
    public static class Program
    {
        /// <summary>
        /// WPF windows and message boxes need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // The numeric value of the ExitReason returned by Run becomes the process exit code.
            return (int)BuildContainer().GetInstance<SetupWorkflow>().Run(args);
        }

        private static Container BuildContainer()
        {
            var container = new Container();
            // Registrations without an explicit lifestyle are singletons, so each registered
            // service is created once and shared by everything that depends on it.
            container.Options.DefaultLifestyle = Lifestyle.Singleton;
            // Lets views and view models that are not registered, such as StartView or
            // FinalViewModel, be resolved by their concrete type.
            container.Options.ResolveUnregisteredConcreteTypes = true;

            container.Register<IEditionProperties, EditionProperties>();
            container.Register<IDefaultInstallPathProvider, DefaultInstallPathProvider>();
            container.Register<ICommandLineHelper, CommandLineHelper>();
            container.Register<IUserInputHelper, UserInputHelper>();
            container.Register<ILoggingHelper, LoggingHelper>();
            container.Register<ISetupRunner, SetupRunner>();
            container.Register<IVerySilentInstaller, VerySilentInstaller>();
            container.Register<IMainWindowLauncher, MainWindowLauncher>();
            container.Register<ICurrentVersionHelper, CurrentVersionHelper>();
            container.Register<IPDFCreatorRegistryHelper, PDFCreatorRegistryHelper>();
            container.Register<IGuiInstallCheckRunner, GuiInstallCheckRunner>();
            container.Register<IGuiInstallCheckMetricBuilder, GuiInstallCheckMetricBuilder>();
            container.Register<IInstallCheckSender, InstallCheckSender>();
            container.Register<IBeaconInstallCheckSender, BeaconInstallCheckSender>();
            container.Register<IMachineInfoHelper, MachineInfoHelper>();
            container.Register<IDomainDetector, DomainDetector>();
            container.Register<ITerminalServerDetection, TerminalServerDetection>();
            container.Register<IArchitectureHelper, ArchitectureHelper>();
            container.Register<IInstallIdGenerator, InstallIdGenerator>();
            container.Register<IBlockedInEnvironmentHelper, BlockedInEnvironmentHelper>();
            container.Register<IPdfArchitectHelper, PdfArchitectHelper>();
            container.Register<IKernel32Wrapper, Kernel32Wrapper>();
            container.Register<ITranslationUpdater, TranslationUpdater>();
            container.Register<ITranslationHelper, TranslationHelper>();
            container.Register<IMutexHelper, MutexHelper>();
            container.Register<IPDFCreatorShutdownHelper, PDFCreatorShutdownHelper>();
            container.Register<IProcessStarter, ProcessStarter>();
            container.Register<IEmailHelper, EmailHelper>();
            container.Register<ITrialExpirationHelper, TrialExpirationHelper>();
            container.Register<ILicenseStatusHelper, LicenseStatusHelper>();
            container.Register<ILicenseKeySyntaxChecker, LicenseKeySyntaxChecker>();
            container.Register<IRequestHelper, RequestHelper>();
            container.Register<IInstallDirectoryHelper, InstallDirectoryHelper>();
            container.Register<IUpdateManager, UpdateManager>();
            container.Register<ISetupDownloadHelper, SetupDownloadHelper>();
            container.Register<IDirectoryObjectPicker, DirectoryObjectPicker>();
            container.Register<IServiceLogonCheckHelper, ServiceLogonCheckHelper>();
            container.Register<IBannerManagerFactory, BannerManagerFactory>();
            container.Register<IWindowHandleProvider, WindowHandleProvider>();
            container.Register<IUrlOpenCommand, UrlOpenCommand>();
            container.Register<IEnvironment, EnvironmentWrap>();
            container.Register<IInteractionRequest, InteractionRequest>();
            // The invoker receives container.GetInstance as a resolver delegate; as an instance
            // registration it is shared by all dependents.
            container.RegisterInstance<IInteractionInvoker>(new InteractionInvoker(container.GetInstance));

            // The edition is read once, while registration is still under way, and the lambdas
            // below capture this value instead of asking the container.
            var edition = new EditionProperties().PDFCreatorEdition;
            // Free uses the empty licence checker builder, which VerySilentInstaller treats as a
            // reason to skip activation.
            if (edition == Edition.Free)
                container.Register<ILicenseCheckerBuilder, EmptyLicenseCheckerBuilder>();
            else
                container.Register<ILicenseCheckerBuilder, LicenseCheckerBuilder>();

            container.Collection.Register<ILaunchCondition>(typeof(ArchitectureCondition), typeof(HigherVersionInstalledCondition));
            // For any edition other than Server the Terminal Server view model is chosen; the view
            // only becomes a step for Server and TerminalServer below.
            container.Register(() => new ServiceConfigView(edition == Edition.Server
                ? container.GetInstance<ServiceConfigViewModelServer>()
                : container.GetInstance<ServiceConfigViewModelTerminalServer>()));
            // Free gets FreeFinalViewModel and every other edition gets FinalViewModel; the former
            // has to derive from FinalViewModel to fit the view's constructor.
            container.Register(() => new FinalView(edition == Edition.Free ? container.GetInstance<FreeFinalViewModel>() : container.GetInstance<FinalViewModel>()));
            // The last entry of the step list below resolves this same singleton, so the error
            // step and the final workflow step share one adapter and one ErrorView.
            container.Register<IErrorStep>(() => new WorkflowStepAdapter(WorkflowStep.Error, container.GetInstance<ErrorView>()));

            // The collection keeps this order; each registration creates its adapter and view only
            // when it is first resolved.
            var steps = new List<Registration>
            {
                Step<TrialExpiredView>(container, WorkflowStep.TrialExpired),
                Step<CheckForRunningAppsView>(container, WorkflowStep.CheckForRunningApps),
                Step<StartView>(container, WorkflowStep.Start),
                Step<OfflineActivationView>(container, WorkflowStep.OfflineActivation),
                Step<ArchitectBusinessView>(container, WorkflowStep.ArchitectBusiness),
                Step<ArchitectSecondChanceView>(container, WorkflowStep.ArchitectSecondChance)
            };
            // Example: a Server or TerminalServer build gets ServiceConfig between
            // ArchitectSecondChance and Progress, while a Free build lists Progress right after
            // ArchitectSecondChance.
            if (edition == Edition.Server || edition == Edition.TerminalServer)
                steps.Add(Step<ServiceConfigView>(container, WorkflowStep.ServiceConfig));
            steps.Add(Step<ProgressView>(container, WorkflowStep.Progress));
            steps.Add(Step<FinalView>(container, WorkflowStep.Final));
            // The cast works because WorkflowStepAdapter implements both IErrorStep and
            // IWorkflowStep.
            steps.Add(Lifestyle.Singleton.CreateRegistration(() => (IWorkflowStep)container.GetInstance<IErrorStep>(), container));
            container.Collection.Register<IWorkflowStep>(steps);

            ViewRegistry.RegisterInteraction(typeof(ShowMarkdownInteraction), typeof(MarkdownView));
            ViewRegistry.RegisterInteraction(typeof(UpdateDownloadInteraction), typeof(UpdateDownloadView));
            ViewRegistry.RegisterInteraction(typeof(ProxySettingsInteraction), typeof(ProxySettingsView));
            // Message interactions need no view. The enums carry the same numbers as WPF's
            // MessageBoxButton, MessageBoxImage and MessageBoxResult, so the casts pass the values
            // through unchanged; the box title is fixed.
            ViewRegistry.RegisterInteraction<MessageInteraction>(m =>
                m.Response = (MessageResponse)MessageBox.Show(m.Text, "PDFCreator", (MessageBoxButton)m.Buttons, (MessageBoxImage)m.Icon));

            return container;
        }

        /// <summary>
        /// Wraps the container's TView in an adapter tagged with stepId; the view's DataContext
        /// must implement IWorkflowViewModel for the adapter to accept it.
        /// </summary>
        private static Registration Step<TView>(Container container, WorkflowStep stepId) where TView : UserControl
        {
            return Lifestyle.Singleton.CreateRegistration<IWorkflowStep>(() => new WorkflowStepAdapter(stepId, container.GetInstance<TView>()), container);
        }
    }
}
