/*
 * Declares nothing, so any instance of it holds no state.
 */
namespace taldario.PDFCreator.UI.Interactions
{
    public class LicenseInvalidInteraction
    {
    }
}
