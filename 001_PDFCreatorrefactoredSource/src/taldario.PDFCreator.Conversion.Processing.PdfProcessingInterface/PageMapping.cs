namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface
{
    /// <summary>What the preview does to one page of the document.</summary>
    public class PageMapping
    {
        /// <summary>1-based.</summary>
        public int SourcePageNumber { get; set; }

        public bool IsExcluded { get; set; }

        /// <summary>Clockwise, in degrees: a multiple of 90.</summary>
        public int RotationAngle { get; set; }
    }
}
