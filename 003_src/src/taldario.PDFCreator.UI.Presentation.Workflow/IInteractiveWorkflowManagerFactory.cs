/*
 * Interface with no members; InteractiveWorkflowManagerFactory is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Presentation.Workflow
{
    public interface IInteractiveWorkflowManagerFactory
    {
    }
}
