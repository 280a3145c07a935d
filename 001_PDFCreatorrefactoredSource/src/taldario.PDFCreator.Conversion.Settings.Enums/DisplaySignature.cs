/*
 * Ways a signature can appear on the page, or not appear at all.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum DisplaySignature
    {
        NoVisualSignature,
        NameAndDescription,
        GraphicAndName,
        GraphicAndDescription
    }
}
