/*
 * Declares no members and implements the empty IInteractiveWorkflowManagerFactory.
 */
namespace taldario.PDFCreator.UI.Presentation.Workflow
{
    public class InteractiveWorkflowManagerFactory : IInteractiveWorkflowManagerFactory
    {
    }
}
