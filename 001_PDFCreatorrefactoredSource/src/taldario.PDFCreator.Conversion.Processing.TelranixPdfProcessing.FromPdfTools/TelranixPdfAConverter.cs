/*
 * Ends a document context with a PDF/A write in place of the normal save. The conversion writes to
 * the context's target, then the document is disposed and the temporary file is deleted.
 */
using System.IO;
using Telranix.Pdf;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.FromPdfTools
{
    public class TelranixPdfAConverter
    {
        /// <summary>Writes the context's document as PDF/A of the job's output format, in place of the helper's write.</summary>
        public void ConvertToPdfA(DocumentContext documentContext, Job job)
        {
            try
            {
                // The context's Version is not used on this path.
                pdf2pdfa.ConvertPdfToPdfA(documentContext.TelranixDocument, documentContext.OriginalFileName, GetFlavor(job.Profile.OutputFormat));
            }
            finally
            {
                documentContext.TelranixDocument.Dispose();
            }
            File.Delete(documentContext.TempFileName);
        }

        private static PDFAFlavor GetFlavor(OutputFormat outputFormat)
        {
            // PdfA1B maps to 1b and PdfA2B to 2b; every other format, PdfA3B included, falls
            // through to 3b.
            switch (outputFormat)
            {
                case OutputFormat.PdfA1B:
                    return PDFAFlavor.kPDFAFlavor_PDFA1b;
                case OutputFormat.PdfA2B:
                    return PDFAFlavor.kPDFAFlavor_PDFA2b;
                default:
                    return PDFAFlavor.kPDFAFlavor_PDFA3b;
            }
        }
    }
}
