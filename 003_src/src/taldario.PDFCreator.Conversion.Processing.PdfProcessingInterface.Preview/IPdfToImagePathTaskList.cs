/*
 * Empty interface that PdfToImagePathTaskListTelranix implements; it defines no members.
 */
namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface.Preview
{
    public interface IPdfToImagePathTaskList
    {
    }
}
