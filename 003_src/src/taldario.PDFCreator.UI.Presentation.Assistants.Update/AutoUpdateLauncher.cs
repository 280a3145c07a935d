/*
 * Empty class that implements IUpdateLauncher and declares nothing else.
 */
namespace taldario.PDFCreator.UI.Presentation.Assistants.Update
{
    public class AutoUpdateLauncher : IUpdateLauncher
    {
    }
}
