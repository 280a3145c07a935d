/*
 * Writes the job's six metadata strings into the PDF document's info dictionary under the standard
 * keys.
 */
using Telranix.Pdf;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Metadata
{
    public class TelranixMetadataUpdater
    {
        /// <summary>
        /// Reads only job.Metadata. Empty strings are passed on to the document as well, not
        /// skipped.
        /// </summary>
        public void UpdateTelranixMetadata(Document document, ConversionProfile profile, Job job)
        {
            var metadata = job.Metadata;
            document.SetInfoString("Title", metadata.Title);
            document.SetInfoString("Author", metadata.Author);
            document.SetInfoString("Subject", metadata.Subject);
            document.SetInfoString("Keywords", metadata.Keywords);
            document.SetInfoString("Creator", metadata.Creator);
            document.SetInfoString("Producer", metadata.Producer);
        }
    }
}
