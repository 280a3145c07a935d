/*
 * Declares no members and implements the empty ISetupDownloadHelper interface.
 */
namespace taldario.PDFCreator.UI.Presentation.Helper.SetupDownloadHelper
{
    public class SetupDownloadHelper : ISetupDownloadHelper
    {
    }
}
