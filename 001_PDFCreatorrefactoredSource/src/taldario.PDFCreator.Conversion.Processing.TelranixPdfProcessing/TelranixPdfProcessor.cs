/*
 * Implements the PDF processing steps of PdfProcessorBase on top of the Telranix library: covers,
 * attachments, stamps, backgrounds, page numbers, watermarks, merging, preview edits, and a final
 * pass for security, PDF/A, metadata and signing. Most steps follow one pattern: skip when the
 * profile option is disabled, ask TelranixDocumentContextHelper for a document context tagged with
 * a step-specific suffix, change its TelranixDocument through a helper class, then hand the
 * context back to the helper to be written. The context helper, PDF/A converter and certificate
 * manager are created once per processor and shared across calls, while the stamp and page-number
 * adders come from factories on each call.
 */
using Telranix.Pdf;
using NLog;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using System;
using System.Collections.Generic;
using System.IO;
using SystemInterface.IO;
using taldario.PDFCreator.Conversion.ActionsInterface;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.FromPdfTools;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Metadata;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixPdfProcessor : PdfProcessorBase
    {
        private readonly ILogger _logger;
        private readonly Func<TelranixStampAdder> _stampAdderFactory;
        private readonly Func<TelranixPageNumbersAdder> _pageNumbersAdderFactory;
        private readonly IFontPathHelper _fontPathHelper;

        private readonly TelranixDocumentContextHelper _telranixDocumentContextHelper;
        private readonly TelranixPdfAConverter _telranixPdfAConverter;
        private readonly ICertificateManager _certificateManager;

        /// <summary>
        /// DeterminePdfVersion is passed to the context helper as a delegate rather than as a
        /// computed value.
        /// </summary>
        public TelranixPdfProcessor(IFile file, Func<TelranixStampAdder> stampAdderFactory, Func<TelranixPageNumbersAdder> pageNumbersAdderFactory, IFontPathHelper fontPathHelper) : base(file)
        {
            _logger = LogManager.GetCurrentClassLogger();
            _stampAdderFactory = stampAdderFactory;
            _pageNumbersAdderFactory = pageNumbersAdderFactory;
            _fontPathHelper = fontPathHelper;

            _telranixDocumentContextHelper = new TelranixDocumentContextHelper(DeterminePdfVersion);
            _telranixPdfAConverter = new TelranixPdfAConverter();
            _certificateManager = new CertificateManager();
        }

        /// <summary>
        /// Any failure, such as a missing file or a wrong password, is logged at trace level and
        /// reported as 0 pages instead of being thrown.
        /// </summary>
        public override int GetNumberOfPages(string pdfFile, string? password = null)
        {
            try
            {
                using var doc = !String.IsNullOrEmpty(password) ? Document.OpenDocument(pdfFile, password) : Document.OpenDocument(pdfFile);
                return (int)doc.GetNumPages();
            }
            catch (Exception ex)
            {
                _logger.Trace(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Inserts the tail between the file name and its extension in the same directory; for
        /// example, "out/doc.pdf" with tail "_x" gives "out/doc_x.pdf". Null or empty input returns
        /// "" rather than a path.
        /// </summary>
        private string AddTailToFile(string file, string tail)
        {
            if (String.IsNullOrEmpty(file))
                return "";

            var newName = PathSafe.GetFileNameWithoutExtension(file) + tail + PathSafe.GetExtension(file);
            return PathSafe.Combine(PathSafe.GetDirectoryName(file), newName);
        }

        /// <summary>
        /// Each Add* step returns early when its profile section is disabled, then builds a context
        /// with its own suffix, changes that context's document, and writes the context back
        /// through the same helper.
        /// </summary>
        public override void AddAttachment(Job job)
        {
            if (!job.Profile.AttachmentPage.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_attachment", useOutputFileName: false);
            var merger = new TelranixPdfMerger();
            // Attachment files are appended after the existing pages and opened with the job's PDF
            // user password.
            merger.AddAttachment(documentContext.TelranixDocument, job.Passwords.PdfUserPassword, job.Profile.AttachmentPage.Files.ToArray());

            _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
        }

        public override void AddCover(Job job)
        {
            if (!job.Profile.CoverPage.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_cover", useOutputFileName: false);
            var merger = new TelranixPdfMerger();
            // Cover files are placed before the existing pages and keep their list order.
            merger.AddCover(documentContext.TelranixDocument, job.Passwords.PdfUserPassword, job.Profile.CoverPage.Files.ToArray());

            _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
        }

        public override void AddStamp(Job job)
        {
            if (!job.Profile.Stamping.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_stamp", useOutputFileName: false);

            // A fresh stamp adder is taken from the factory on every call; the page-number step
            // below works the same way.
            _stampAdderFactory().AddStamp(documentContext.TelranixDocument, job.Profile);

            _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
        }

        public override void AddBackground(Job job)
        {
            if (!job.Profile.BackgroundPage.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_background", useOutputFileName: false);

            var watermarkAdder = new TelranixWatermarkAdder();
            watermarkAdder.AddBackground(documentContext.TelranixDocument, job.Profile);

            _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
        }

        public override void AddPageNumbers(Job job)
        {
            if (!job.Profile.PageNumbers.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_page-numbers", useOutputFileName: false);

            _pageNumbersAdderFactory().AddPageNumbers(documentContext.TelranixDocument, job.Profile);

            _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
        }

        public override void AddWatermark(Job job)
        {
            if (!job.Profile.Watermark.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_watermark", useOutputFileName: false);

            var watermarkAdder = new TelranixWatermarkAdder();
            watermarkAdder.AddForeground(documentContext.TelranixDocument, job.Profile);

            _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
        }

        /// <summary>
        /// Appends sourcePdf to targetPdf in place: the target is first renamed to a temp file with
        /// a GUID tail, read from there, and the merged result is written to the original path.
        /// </summary>
        public override void MergePDFs(string targetPdf, string sourcePdf, JobPasswords jobPasswords)
        {
            DocumentContext documentContext = new DocumentContext();
            documentContext.OriginalFileName = targetPdf;
            documentContext.TempFileName = AddTailToFile(targetPdf, Guid.NewGuid().ToString());
            // If this move throws, nothing has changed yet, and the exception leaves the method
            // before the try block.
            File.Move(targetPdf, documentContext.TempFileName);

            try
            {
                using Document targetDocument = Document.OpenDocument(documentContext.TempFileName, jobPasswords.PdfUserPassword);
                TelranixPdfMerger telranixPdfMerger = new TelranixPdfMerger();
                telranixPdfMerger.AddAttachment(targetDocument, jobPasswords.PdfUserPassword, new string[] { sourcePdf });
                using FileStream fileStream = new FileStream(documentContext.OriginalFileName, FileMode.Create, FileAccess.ReadWrite);
                targetDocument.SaveToStream(fileStream);
                // Disposed explicitly so that the document opened from the temp file is closed
                // before that file is deleted; the using declaration alone would dispose it only
                // at the end of the block.
                targetDocument.Dispose();
                File.Delete(documentContext.TempFileName);
            }
            catch (Exception ex)
            {
                // On failure, the temp file, if still present, is moved back to the original path,
                // with overwrite set so any partial output is replaced, and the exception is
                // rethrown unchanged.
                if (File.Exists(documentContext.TempFileName))
                {
                    File.Move(documentContext.TempFileName, documentContext.OriginalFileName, true);
                }
                Logger.Trace(ex.Message);
                throw;
            }
        }

        protected override void DoSignEncryptAndConvertPdfAAndWritePdf(Job job)
        {
            // The security params are built before any writing, so both the unsigned write path
            // and SignPdf use the same values; they are disposed when the method ends, after
            // SignPdf.
            using var securityParams = new StdSecurityParams();
            new Encrypter().SetEncryption(securityParams, job.Profile, job.Passwords);
            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_updateMetadata-SetStartPage", useOutputFileName: true);

            UpdateMetadata(documentContext.TelranixDocument, job);
            SetStartPage(documentContext.TelranixDocument, job);
            // With signing enabled, the params are not applied here; SignPdf applies them to the
            // document it signs instead.
            if (!job.Profile.PdfSettings.Signature.Enabled) documentContext.TelranixDocument.SetStandardSecurityParams(securityParams);

            // PDF/A output goes through the converter instead of the plain write; either way,
            // signing comes afterwards.
            if (job.Profile.OutputFormat.IsPdfA())
            {
                _telranixPdfAConverter.ConvertToPdfA(documentContext, job);
            }
            else
            {
                _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
            }
            SignPdf(job, securityParams);
        }

        private static void SetStartPage(Document document, Job job)
        {
            // ViewerStartsOnPage is 1-based, so 0 and 1 both map to index 0, and values past the
            // end are clamped to the last page. For example, 5 on a 3-page document becomes 4,
            // which is clamped to 2.
            uint startPageNumber = (uint)job.Profile.PdfSettings.ViewerStartsOnPage;
            if (startPageNumber != 0) startPageNumber--; // startPage is 0 based
            startPageNumber = Math.Clamp(startPageNumber, 0, document.GetNumPages() - 1);
            using var startPage = document.GetPage(startPageNumber);
            var pageDest = document.CreateDestFit(startPageNumber);
            document.SetOpenDestination(pageDest);
        }

        /// <summary>
        /// Builds a new context, applies the security params to its document, signs into
        /// OriginalFileName with the context's version, then deletes the context's temp file.
        /// </summary>
        private void SignPdf(Job job, StdSecurityParams securityParams)
        {
            if (!job.Profile.PdfSettings.Signature.Enabled)
                return;

            var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_signed", useOutputFileName: false);
            var signer = new TelranixPdfSigner(_certificateManager, new TimeServerTelranix());
            documentContext.TelranixDocument.SetStandardSecurityParams(securityParams);

            signer.SignPdfFile(documentContext.TelranixDocument, job.Profile, job.Passwords, job.Accounts, documentContext.OriginalFileName,
                documentContext.Version);

            File.Delete(documentContext.TempFileName);
        }

        /// <summary>
        /// Metadata is updated only for PDF/A output formats; other formats return immediately.
        /// </summary>
        private void UpdateMetadata(Document document, Job job)
        {
            if (!job.Profile.OutputFormat.IsPdfA())
                return;

            var metadataUpdater = new TelranixMetadataUpdater();
            metadataUpdater.UpdateTelranixMetadata(document, job.Profile, job);
        }

        /// <summary>
        /// Copies the six standard info entries from source to target, each read and written under
        /// the same key.
        /// </summary>
        private void CopyTelranixMetadata(Document targetDocument, Document sourceDocument)
        {
            var author = sourceDocument.GetInfoString("Author");
            targetDocument.SetInfoString("Author", author);
            var title = sourceDocument.GetInfoString("Title");
            targetDocument.SetInfoString("Title", title);
            var subject = sourceDocument.GetInfoString("Subject");
            targetDocument.SetInfoString("Subject", subject);
            var keywords = sourceDocument.GetInfoString("Keywords");
            targetDocument.SetInfoString("Keywords", keywords);
            var creator = sourceDocument.GetInfoString("Creator");
            targetDocument.SetInfoString("Creator", creator);
            var producer = sourceDocument.GetInfoString("Producer");
            targetDocument.SetInfoString("Producer", producer);
        }

        /// <summary>
        /// Deletions are collected and run in one call after the loop, so each mapping's page
        /// number still refers to the page's original position; deleting inside the loop would
        /// shift the later indexes.
        /// </summary>
        private void DoApplyPreviewChanges(Document document, IList<PageMapping> pageMappings)
        {
            var deleteList = new List<uint>();
            foreach (var pageMapping in pageMappings)
            {
                // SourcePageNumber is 1-based, so page 1 becomes index 0.
                var docPageNumber = (uint)(pageMapping.SourcePageNumber - 1);

                using (var page = document.GetPage(docPageNumber))
                {
                    if (pageMapping.IsExcluded)
                    {
                        deleteList.Add(docPageNumber);
                        continue;
                    }

                    if (pageMapping.RotationAngle != 0)
                    {
                        // The C# remainder keeps the sign, so 450 becomes 90 and 360 becomes 0,
                        // but -90 stays -90. Like any angle that is not a multiple of 90, it
                        // reaches the default case and throws.
                        var rotationAngle = pageMapping.RotationAngle % 360;

                        PDRotate rotateSettings = PDRotate.Rotate0;
                        switch (rotationAngle)
                        {
                            case 0: rotateSettings = PDRotate.Rotate0; break;
                            case 90: rotateSettings = PDRotate.Rotate90; break;
                            case 180: rotateSettings = PDRotate.Rotate180; break;
                            case 270: rotateSettings = PDRotate.Rotate270; break;
                            default: throw new ArgumentException("Invalid rotation angle");
                        }

                        page.SetRotate(rotateSettings);
                    }
                }
            }

            if (deleteList.Count > 0)
                document.DeletePages(deleteList.ToArray());
        }

        /// <summary>
        /// Any failure, including an invalid rotation angle, is logged and rethrown as a
        /// ProcessingException with ErrorCode.Unknown_Error and the original exception as its inner
        /// exception.
        /// </summary>
        public override void ApplyPreviewChanges(Job job, IList<PageMapping> pageMappings)
        {
            try
            {
                var documentContext = _telranixDocumentContextHelper.BuildDocumentContextForTelranix(job, "_preview", useOutputFileName: false);

                DoApplyPreviewChanges(documentContext.TelranixDocument, pageMappings);

                _telranixDocumentContextHelper.WriteDocumentContextForTelranix(documentContext);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error applying preview changes");
                throw new ProcessingException("Failed to apply preview changes", ErrorCode.Unknown_Error, ex);
            }
        }
    }
}
