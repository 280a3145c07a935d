/*
 * A memberless class; instances of it hold no data.
 */
namespace taldario.PDFCreator.UI.Interactions
{
    public class StoreLicenseForAllUsersInteraction
    {
    }
}
