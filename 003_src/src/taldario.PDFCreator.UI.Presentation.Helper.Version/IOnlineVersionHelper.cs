/*
 * Interface with no members; OnlineVersionHelper is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Presentation.Helper.Version
{
    public interface IOnlineVersionHelper
    {
    }
}
