/*
 * Base for PDF processors. The operations stay abstract, while the public final write logs its
 * target and then hands over to the protected DoSignEncryptAndConvertPdfAAndWritePdf. The class
 * also gives derived classes a way to choose the PDF version from the profile.
 */
using System.Collections.Generic;
using NLog;
using SystemInterface.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface
{
    public abstract class PdfProcessorBase : IPdfProcessor
    {
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IFile _file;

        protected PdfProcessorBase(IFile file)
        {
            _file = file;
        }

        public abstract int GetNumberOfPages(string pdfFile, string password = null);

        public abstract void AddCover(Job job);

        public abstract void AddAttachment(Job job);

        public abstract void AddStamp(Job job);

        public abstract void AddBackground(Job job);

        public abstract void AddPageNumbers(Job job);

        public abstract void AddWatermark(Job job);

        public abstract void MergePDFs(string targetPdf, string sourcePdf, JobPasswords jobPasswords);

        public abstract void ApplyPreviewChanges(Job job, IList<PageMapping> pageMappings);

        /// <summary>
        /// The hook derived classes implement for the last step; callers go through
        /// SignEncryptConvertPdfAAndWriteFile, so every write is logged first.
        /// </summary>
        protected abstract void DoSignEncryptAndConvertPdfAAndWritePdf(Job job);

        public void SignEncryptConvertPdfAAndWriteFile(Job job)
        {
            Logger.Debug("Write " + job.OutputFile);
            DoSignEncryptAndConvertPdfAAndWritePdf(job);
        }

        /// <summary>The lowest PDF version that holds what the profile asks for.</summary>
        protected string DeterminePdfVersion(ConversionProfile profile)
        {
            // PDF/A-2b and PDF/A-3b are checked first, so they get 1.7 whatever the encryption
            // level.
            if (profile.OutputFormat == OutputFormat.PdfA2B || profile.OutputFormat == OutputFormat.PdfA3B)
                return "1.7";
            // PDF/A-1b is checked before the security settings, so PDF/A-1b with 256-bit AES still
            // yields 1.4; plain PDF without security also gives 1.4.
            if (profile.OutputFormat == OutputFormat.PdfA1B || !profile.PdfSettings.Security.Enabled)
                return "1.4";

            // Only plain PDF with security enabled reaches here. 128-bit AES gives 1.6, 256-bit
            // AES gives 1.7, and Bit40 and Bit128 fall to 1.4. With the default Bit128Aes, turning
            // security on gives 1.6.
            switch (profile.PdfSettings.Security.EncryptionLevel)
            {
                case EncryptionLevel.Bit128Aes:
                    return "1.6";
                case EncryptionLevel.Bit256Aes:
                    return "1.7";
                default:
                    return "1.4";
            }
        }
    }
}
