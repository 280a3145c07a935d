/*
 * Interface with no members; SetupDownloadHelper is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Presentation.Helper.SetupDownloadHelper
{
    public interface ISetupDownloadHelper
    {
    }
}
