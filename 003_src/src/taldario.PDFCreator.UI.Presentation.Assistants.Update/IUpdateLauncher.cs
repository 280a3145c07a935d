/*
 * Interface with no members; AutoUpdateLauncher is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Presentation.Assistants.Update
{
    public interface IUpdateLauncher
    {
    }
}
