/*
 * Merges other PDF files into an already open document, either in front of its pages (covers) or
 * after them (attachments). Both public methods log, delegate to DoMergePdfs with a MergeMode, and
 * wrap any failure in a ProcessingException that carries a cover- or attachment-specific error
 * code and the original exception as its inner exception. DoMergePdfs opens each source file,
 * copies all of its pages into the target and disposes the source. The target document stays owned
 * by the caller and is not saved here.
 */
using System;
using Telranix.Pdf;
using NLog;
using taldario.PDFCreator.Conversion.Jobs;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixPdfMerger
    {
        private Logger _logger = LogManager.GetCurrentClassLogger();

        public void AddCover(Document document, string userpassword, params string[] cover)
        {
            try
            {
                _logger.Debug("Start adding cover.");
                DoMergePdfs(document, userpassword, cover, MergeMode.Prepend);
            }
            catch (Exception ex)
            {
                throw new ProcessingException($"{ex.GetType()} while adding cover.", ErrorCode.Telranix_Cover_LocateMethodError, ex);
            }
        }

        public void AddAttachment(Document document, string userpassword, params string[] attachment)
        {
            try
            {
                _logger.Debug("Start adding attachment.");
                DoMergePdfs(document, userpassword, attachment, MergeMode.Append);
            }
            catch (Exception ex)
            {
                throw new ProcessingException($"{ex.GetType()} while adding attachment.", ErrorCode.Telranix_Attachment_LocateMethodError, ex);
            }
        }

        private enum MergeMode
        {
            Prepend,
            Append

        }

        /// <summary>
        /// An empty list returns without touching the document. For Prepend, the list is walked
        /// backwards and every file is inserted at index 0, so covers [A, B] give A, B, then the
        /// original pages. For Append, each file goes in at the current page count, which grows
        /// after every insert, so the files stay in list order.
        /// </summary>
        private void DoMergePdfs(Document document, string userpassword, IList<string> pdfLocations, MergeMode position)
        {
            if (pdfLocations.Count <= 0)
                return;

            foreach (var location in position == MergeMode.Prepend ? pdfLocations.Reverse() : pdfLocations)
            {
                _logger.Trace("Merge document with: " + location);

                // The same user password is used for every source file; when it is null or empty,
                // the file is opened without a password.
                using (var doc = !String.IsNullOrEmpty(userpassword) ? Document.OpenDocument(location, userpassword) : Document.OpenDocument(location))
                {
                    var startPageNumber = position == MergeMode.Prepend ? 0 : document.GetNumPages();

                    var numPages = doc.GetNumPages();
                    // The index list 0..n-1 copies every page; for example, a 3-page source gives
                    // [0, 1, 2].
                    var sourcePageIndexes = Enumerable.Range(0, (int) numPages).Select(i => (uint) i).ToArray();
                    document.InsertPages(startPageNumber, doc, sourcePageIndexes, CancellationToken.None);
                }
            }
        }
    }
}
