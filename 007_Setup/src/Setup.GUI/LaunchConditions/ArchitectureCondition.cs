/*
 * Checks the operating system architecture reported by RuntimeInformation before the setup
 * continues. x86 and x64 pass with Success and leave the context untouched. Any other value, such
 * as Arm64, is logged, shown as a translated error box when interactive, and recorded as
 * InternalError in the shared SetupStatus.
 */
using System.Runtime.InteropServices;
using NLog;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.LaunchConditions
{
    /// <summary>PDFCreator runs on Windows for x86 and x64 only.</summary>
    public class ArchitectureCondition : ILaunchCondition
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly ITranslationUpdater _translationUpdater;
        private readonly IInteractionInvoker _interactionInvoker;

        public ArchitectureCondition(ITranslationUpdater translationUpdater, IInteractionInvoker interactionInvoker)
        {
            _translationUpdater = translationUpdater;
            _interactionInvoker = interactionInvoker;
        }

        public ExitReason CheckCondition(bool isInteractive, SetupWorkflowContext context)
        {
            var architecture = RuntimeInformation.OSArchitecture;
            // OSArchitecture describes Windows itself, not this process, so a 32-bit setup on
            // 64-bit Windows still sees X64.
            if (architecture == Architecture.X86 || architecture == Architecture.X64)
                return ExitReason.Success;

            Logger.Error("Windows on " + architecture + " is not supported");
            if (isInteractive)
                _interactionInvoker.Invoke(new MessageInteraction(_translationUpdater.CreateTranslation<LaunchConditionTranslation>().FormatArchitectureNotSupported(architecture), MessageOptions.OK, MessageIcon.Error));

            // The reason is stored in the context as well as returned;
            // FinalViewModel.IsStepRequired, for one, reads it from there.
            context.SetupStatus.ExitReason = ExitReason.InternalError;
            return context.SetupStatus.ExitReason;
        }
    }
}
