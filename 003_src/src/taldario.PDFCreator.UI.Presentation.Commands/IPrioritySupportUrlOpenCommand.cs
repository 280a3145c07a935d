/*
 * Interface with no members; PrioritySupportUrlOpenCommand is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Presentation.Commands
{
    public interface IPrioritySupportUrlOpenCommand
    {
    }
}
