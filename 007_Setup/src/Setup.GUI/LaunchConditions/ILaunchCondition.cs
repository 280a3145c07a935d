/*
 * A setup prerequisite check that returns Success when met; isInteractive allows showing messages.
 */
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI.LaunchConditions
{
    public interface ILaunchCondition
    {
        ExitReason CheckCondition(bool isInteractive, SetupWorkflowContext context);
    }
}
