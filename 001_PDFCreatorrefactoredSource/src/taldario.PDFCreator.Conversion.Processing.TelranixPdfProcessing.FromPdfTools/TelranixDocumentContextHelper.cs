/*
 * Prepares a job's PDF for editing with the Telranix library and writes it back afterwards.
 * BuildDocumentContextForTelranix moves the PDF to a temporary name beside its target, opens it
 * from there and fixes the PDF version. The caller then changes the document.
 * WriteDocumentContextForTelranix saves it to the target, disposes it and deletes the temporary
 * file. Once the context is built, the job's PdfFile already names the target, even though nothing
 * has been written there yet.
 */
using System;
using System.IO;
using System.Threading;
using SystemInterface.IO;
using Telranix.Pdf;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.FromPdfTools
{
    public class TelranixDocumentContextHelper
    {
        /// <summary>
        /// Maps a profile to a version string of the form "major.minor", such as "1.7".
        /// </summary>
        private readonly Func<ConversionProfile, string> _determinePdfVersion;

        public TelranixDocumentContextHelper(Func<ConversionProfile, string> determinePdfVersion)
        {
            _determinePdfVersion = determinePdfVersion;
        }

        /// <summary>
        /// Moves the job's PDF aside (its name with the tail) and opens it from there. The document is to be written
        /// to the job's PDF, or with useOutputFileName to the job's output file, which from then on is the job's PDF.
        /// </summary>
        public DocumentContext BuildDocumentContextForTelranix(Job job, string tail, bool useOutputFileName)
        {
            var documentContext = new DocumentContext();
            documentContext.OriginalFileName = useOutputFileName ? job.OutputFile : job.PdfFile;
            documentContext.TempFileName = AddTailToFile(documentContext.OriginalFileName, tail);
            // The source is always the job's PDF, even when the target is the output file; a file
            // already at the temporary name is overwritten.
            File.Move(job.PdfFile, documentContext.TempFileName, true);
            job.PdfFile = documentContext.OriginalFileName;

            var userPassword = job.Passwords.PdfUserPassword;
            documentContext.TelranixDocument = !string.IsNullOrEmpty(userPassword)
                ? Document.OpenDocument(documentContext.TempFileName, userPassword)
                : Document.OpenDocument(documentContext.TempFileName);

            // "1.7" splits into major 1 and minor 7; a string without a dot, or with non-digit
            // parts, makes the indexing or the parse throw.
            var version = _determinePdfVersion(job.Profile).Split('.');
            documentContext.Version = new PDVersion { major = ushort.Parse(version[0]), minor = ushort.Parse(version[1]) };

            return documentContext;
        }

        public void WriteDocumentContextForTelranix(DocumentContext documentContext)
        {
            try
            {
                documentContext.TelranixDocument.Save(documentContext.OriginalFileName, 0, CancellationToken.None, null, documentContext.Version);
            }
            finally
            {
                // Runs even when Save throws; the exception then passes on and the delete below is
                // not reached, so the temporary file stays.
                documentContext.TelranixDocument.Dispose();
            }
            File.Delete(documentContext.TempFileName);
        }

        private static string AddTailToFile(string file, string tail)
        {
            // "C:\out\doc.pdf" with tail "_tmp" gives "C:\out\doc_tmp.pdf".
            var newName = PathSafe.GetFileNameWithoutExtension(file) + tail + PathSafe.GetExtension(file);
            return PathSafe.Combine(PathSafe.GetDirectoryName(file), newName);
        }
    }
}
