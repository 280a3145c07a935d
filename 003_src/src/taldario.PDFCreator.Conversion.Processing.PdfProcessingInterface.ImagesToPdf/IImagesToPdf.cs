/*
 * Empty interface that TelranixImagesToPdf implements; it defines no members.
 */
namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface.ImagesToPdf
{
    public interface IImagesToPdf
    {
    }
}
