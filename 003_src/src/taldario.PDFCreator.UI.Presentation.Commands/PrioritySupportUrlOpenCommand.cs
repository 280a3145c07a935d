/*
 * Declares no members and implements the empty IPrioritySupportUrlOpenCommand.
 */
namespace taldario.PDFCreator.UI.Presentation.Commands
{
    public class PrioritySupportUrlOpenCommand : IPrioritySupportUrlOpenCommand
    {
    }
}
