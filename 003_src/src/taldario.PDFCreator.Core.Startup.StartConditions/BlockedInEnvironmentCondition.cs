/*
 * Startup check that stops the program on a terminal server. It asks the detection service whether
 * the machine is one, and passes if it is not. Otherwise it shows the blocked-in-environment
 * interaction and fails with exit code 1 and an empty message, so the entry point shows no second
 * message box.
 */
using taldario.Obsidian;
using taldario.PDFCreator.UI.Interactions;
using taldario.PDFCreator.Utilities.WindowsApi;

namespace taldario.PDFCreator.Core.Startup.StartConditions
{
    /// <summary>
    ///     This edition does not run on a terminal server.
    /// </summary>
    public class BlockedInEnvironmentCondition : IStartupCondition
    {
        private readonly ITerminalServerDetection _terminalServerDetection;
        private readonly IInteractionInvoker _interactionInvoker;

        public BlockedInEnvironmentCondition(ITerminalServerDetection terminalServerDetection, IInteractionInvoker interactionInvoker)
        {
            _terminalServerDetection = terminalServerDetection;
            _interactionInvoker = interactionInvoker;
        }

        public StartupConditionResult Check()
        {
            if (!_terminalServerDetection.IsTerminalServer())
                return StartupConditionResult.BuildSuccess();

            _interactionInvoker.Invoke(new BlockedInEnvironmentInteraction());
            return StartupConditionResult.BuildErrorWithoutMessage((int)ExitCode.BlockedInEnvironment);
        }
    }
}
