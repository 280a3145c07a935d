/*
 * Runs the whole GUI setup. It first initializes install-check data, logging and the setup runner.
 * It then builds default user input, fills the internal license server URL from the registry,
 * applies command-line switches and then restrictions. After the launch conditions pass, it either
 * shows the main window or runs the very-silent installer for any non-interactive mode. Log files
 * are copied and the install check is sent whatever the outcome, and the final ExitReason is
 * returned.
 */
using System.Collections.Generic;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.GUI
{
    public class SetupWorkflow
    {
        private readonly IEnumerable<ILaunchCondition> _launchConditions;
        private readonly IUserInputHelper _userInputHelper;
        private readonly IGuiInstallCheckRunner _guiInstallCheckRunner;
        private readonly ICommandLineHelper _commandLineHelper;
        private readonly IMainWindowLauncher _mainWindowLauncher;
        private readonly IVerySilentInstaller _verySilentInstaller;
        private readonly ILoggingHelper _loggingHelper;
        private readonly ISetupRunner _setupRunner;
        private readonly IPDFCreatorRegistryHelper _registryHelper;

        public SetupWorkflow(IEnumerable<ILaunchCondition> launchConditions, ISetupRunner setupRunner,
            IUserInputHelper userInputHelper, IGuiInstallCheckRunner guiInstallCheckRunner, ICommandLineHelper commandLineHelper, IMainWindowLauncher mainWindowLauncher,
            IVerySilentInstaller verySilentInstaller, ILoggingHelper loggingHelper, IPDFCreatorRegistryHelper registryHelper)
        {
            _launchConditions = launchConditions;
            _setupRunner = setupRunner;
            _userInputHelper = userInputHelper;
            _guiInstallCheckRunner = guiInstallCheckRunner;
            _commandLineHelper = commandLineHelper;
            _mainWindowLauncher = mainWindowLauncher;
            _verySilentInstaller = verySilentInstaller;
            _loggingHelper = loggingHelper;
            _registryHelper = registryHelper;
        }

        public ExitReason Run(string[] commandLineArgs)
        {
            // Called first so that the install-check start time covers every step below.
            _guiInstallCheckRunner.InitializeInstallCheckData();
            _loggingHelper.InitLogging();
            _setupRunner.InitSetup();

            var userInput = _userInputHelper.GenerateDefaultUserInput();
            // Set before Evaluate so that an InternalLicenseServerUrl switch overrides the
            // registry value.
            userInput.InternalLicenseServerUrl = _registryHelper.GetInternalLicenseServerUrl();

            _commandLineHelper.Evaluate(userInput, commandLineArgs);
            // Applied after the command line, so restrictions constrain user-supplied switches as
            // well as defaults.
            _userInputHelper.ApplyRestrictions(userInput);

            // Silent as well as VerySilent counts as non-interactive and goes to the very-silent
            // installer.
            bool isInteractive = userInput.SetupMode == SetupMode.Interactive;

            var workflowContext = new SetupWorkflowContext(userInput, new SetupStatus());

            ExitReason exitReason = CheckLaunchConditions(isInteractive, workflowContext);

            if (exitReason.IsSuccess())
            {
                if (isInteractive)
                {
                    exitReason = _mainWindowLauncher.LaunchMainWindow(workflowContext);
                }
                else
                {
                    // Blocks on the async installer, and GetResult rethrows the installer's own
                    // exception rather than an AggregateException.
                    exitReason = _verySilentInstaller.Run(workflowContext).GetAwaiter().GetResult();
                }
            }

            // Reached whether or not the launch conditions passed, so failed launches still get
            // logs copied and an install check sent.
            var logFile = _setupRunner.LogFile;
            _loggingHelper.CopyLogFilesToFolder(userInput, exitReason, logFile);

            // Runs last so the metric sees the final SetupStatus, and its bool result is ignored.
            _guiInstallCheckRunner.Run(workflowContext);

            return exitReason;
        }

        /// <summary>
        /// Checks conditions in enumeration order and stops at the first failure, so later
        /// conditions are not evaluated. An empty collection yields Success.
        /// </summary>
        private ExitReason CheckLaunchConditions(bool isInteractive, SetupWorkflowContext workflowContext)
        {
            foreach (var launchCondition in _launchConditions)
            {
                var reason = launchCondition.CheckCondition(isInteractive, workflowContext);
                if (!reason.IsSuccess())
                    return reason;
            }
            return ExitReason.Success;
        }
    }
}
