/*
 * Where a signature goes: the first page, the last page or a custom page.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum SignaturePage
    {
        FirstPage,
        LastPage,
        CustomPage
    }
}
