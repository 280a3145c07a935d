/*
 * Declares no members and implements the empty IOnlineVersionHelper interface.
 */
namespace taldario.PDFCreator.UI.Presentation.Helper.Version
{
    public class OnlineVersionHelper : IOnlineVersionHelper
    {
    }
}
