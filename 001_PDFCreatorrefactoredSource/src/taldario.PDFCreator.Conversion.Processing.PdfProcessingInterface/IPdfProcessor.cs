/*
 * The PDF operations a job goes through: counting pages, adding the cover, attachment, stamp,
 * background, page numbers and watermark, merging files, applying preview edits, and a final
 * write. Following Job's own documentation, the Job-taking steps work on its PdfFile, and the last
 * step puts the result at OutputFile.
 */
using System.Collections.Generic;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;

namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface
{
    public interface IPdfProcessor
    {
        int GetNumberOfPages(string pdfFile, string password = null);

        void AddCover(Job job);

        void AddAttachment(Job job);

        void AddStamp(Job job);

        void AddBackground(Job job);

        void AddPageNumbers(Job job);

        void AddWatermark(Job job);

        void MergePDFs(string targetPdf, string sourcePdf, JobPasswords jobPasswords);

        void ApplyPreviewChanges(Job job, IList<PageMapping> pageMappings);

        /// <summary>The last step: metadata, start page, PDF/A, encryption and signature, written to the job's output file.</summary>
        void SignEncryptConvertPdfAAndWriteFile(Job job);
    }
}
