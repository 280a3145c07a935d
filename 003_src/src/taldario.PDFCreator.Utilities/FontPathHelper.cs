/*
 * Implements IFontPathHelper with no members; the bootstrapper registers it as a singleton.
 */
using taldario.PDFCreator.Conversion.ActionsInterface;

namespace taldario.PDFCreator.Utilities
{
    public class FontPathHelper : IFontPathHelper
    {
    }
}
