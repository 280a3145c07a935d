/*
 * Output formats: plain PDF and three PDF/A levels. IsPdfA is true for the three PDF/A values
 * only.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum OutputFormat
    {
        Pdf,
        PdfA1B,
        PdfA2B,
        PdfA3B
    }

    public static class OutputFormatExtensions
    {
        public static bool IsPdfA(this OutputFormat outputFormat)
        {
            return outputFormat == OutputFormat.PdfA1B || outputFormat == OutputFormat.PdfA2B || outputFormat == OutputFormat.PdfA3B;
        }
    }
}
