using Telranix.Pdf;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.FromPdfTools
{
    /// <summary>A document opened from TempFileName, to be written to OriginalFileName with Version.</summary>
    public class DocumentContext
    {
        public string OriginalFileName { get; set; }
        public string TempFileName { get; set; }
        public Document TelranixDocument { get; set; }
        public PDVersion Version { get; set; }
    }
}
