/*
 * Starts the Telranix PDF SDK with a licence key decrypted by the injected function, and reports
 * the outcome through Apply's return value and ExitCode. Exceptions from decryption or from the
 * SDK are logged and turned into a false return; none leave Apply.
 */
using System;
using NLog;
using Telranix.Pdf;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixLicensing : ITelranixLicensing
    {
        // The SDK licence key of this build, encrypted; the sources carry none.
        private const string EncryptedLicenseKey = "";

        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Applied to the stored key inside Apply. A null delegate would throw there and be caught
        /// like any other failure.
        /// </summary>
        private readonly Func<string, string> _decrypt;

        public TelranixLicensing(Func<string, string> decrypt)
        {
            _decrypt = decrypt;
        }

        public int ExitCode { get; private set; }

        public bool Apply()
        {
            try
            {
                pdfcore.Initialize(_decrypt(EncryptedLicenseKey));
                ExitCode = 0;
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "The Telranix PDF SDK refused its licence.");
                // The exception's HResult becomes the exit code, so callers can tell failures
                // apart by its value.
                ExitCode = ex.HResult;
                return false;
            }
        }
    }
}
