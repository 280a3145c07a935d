/*
 * Runs an install with no window from the collected user input: an optional licence activation
 * first, then the setup runner, with the outcome written into the shared SetupStatus. A refused
 * activation stops before anything is installed and reports LicenseInvalid. Otherwise the runner's
 * exit code, reason and status are copied into the context, and the runner's reason is returned.
 */
using System.Threading.Tasks;
using NLog;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.GUI.Installer
{
    public interface IVerySilentInstaller
    {
        Task<ExitReason> Run(SetupWorkflowContext context);
    }

    /// <summary>Installs without a window: the licence key from the command line is activated first, unless /DeferLicenseCheck leaves that to the program.</summary>
    public class VerySilentInstaller : IVerySilentInstaller
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly ISetupRunner _setupRunner;
        private readonly ILicenseCheckerBuilder _licenseCheckerBuilder;

        public VerySilentInstaller(ISetupRunner setupRunner, ILicenseCheckerBuilder licenseCheckerBuilder)
        {
            _setupRunner = setupRunner;
            _licenseCheckerBuilder = licenseCheckerBuilder;
        }

        public async Task<ExitReason> Run(SetupWorkflowContext context)
        {
            var userInput = context.UserInput;
            var status = context.SetupStatus;

            // Activation is also skipped when the builder is the empty one, which Program
            // registers for the Free edition.
            if (!userInput.DeferLicenseCheck && !(_licenseCheckerBuilder is EmptyLicenseCheckerBuilder))
            {
                var licenseChecker = _licenseCheckerBuilder.GetLicenseChecker(userInput.ProxySettings, userInput.InternalLicenseServerUrl);
                var activation = licenseChecker.ActivateWithKey(userInput.LicenseKey);
                // With no activation value the run ends here: RunInstall is not called and
                // IsCompleted stays unchanged.
                if (!activation.HasValue)
                {
                    Logger.Error("The license key could not be activated");
                    status.ExitReason = ExitReason.LicenseInvalid;
                    return status.ExitReason;
                }

                activation.MatchSome(licenseChecker.SaveActivation);
            }

            var result = await _setupRunner.RunInstall(userInput);
            status.MsiExitCode = result.ExitCode;
            status.ExitReason = result.ExitReason;
            status.ExitStatus = result.ExitStatus;
            // IsCompleted is set only on this path, after the runner returns, whatever its result
            // was.
            status.IsCompleted = true;
            return result.ExitReason;
        }
    }
}
