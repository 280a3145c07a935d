/*
 * Declares an interface with no members, so any class can implement it.
 */
namespace taldario.PDFCreator.Conversion.ActionsInterface
{
    public interface IFontPathHelper
    {
    }
}
