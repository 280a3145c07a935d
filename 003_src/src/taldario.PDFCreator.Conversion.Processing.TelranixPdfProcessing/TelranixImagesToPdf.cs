/*
 * Implements the memberless IImagesToPdf with an empty class body.
 */
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface.ImagesToPdf;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixImagesToPdf : IImagesToPdf
    {
    }
}
