namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.FromPdfTools
{
    /// <summary>
    /// Font constants shared by the Telranix PDF tools.
    /// </summary>
    public static class FontHelper
    {
        /// <summary>A family that both System.Drawing and the PDF library know.</summary>
        public const string DEFAULT_FONT_NAME = "Arial";
    }
}
