/*
 * Implements the memberless IPdfToImagePathTaskList with an empty class body.
 */
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface.Preview;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Preview
{
    public class PdfToImagePathTaskListTelranix : IPdfToImagePathTaskList
    {
    }
}
