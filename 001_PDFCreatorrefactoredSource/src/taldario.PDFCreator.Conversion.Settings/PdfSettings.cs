namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>
    /// Security and Signature start as new instances, so neither is null by default.
    /// </summary>
    public class PdfSettings
    {
        /// <summary>The page a viewer opens the document on, 1-based; 0 for none.</summary>
        public int ViewerStartsOnPage { get; set; }

        public Security Security { get; set; } = new Security();
        public Signature Signature { get; set; } = new Signature();
    }
}
