/*
 * Builds the visible signature's text from the signer name, the current local time and the
 * optional reason and location.
 */
using System;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing
{
    public static class SigningHelper
    {
        /// <summary>The text a visible signature shows.</summary>
        public static string BuildSignatureText(Signature signatureSettings, string certificateName)
        {
            // The date uses the local clock with its UTC offset in the yyyy-MM-dd HH:mm:ss zzz
            // pattern, so the same moment reads differently on machines in other time zones.
            var signatureText = "Signed by " + certificateName + Environment.NewLine + "Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss zzz");
            // A blank or whitespace-only value adds no line, so the text has two to four lines.
            if (!string.IsNullOrWhiteSpace(signatureSettings.SignReason))
                signatureText += Environment.NewLine + "Reason: " + signatureSettings.SignReason;
            if (!string.IsNullOrWhiteSpace(signatureSettings.SignLocation))
                signatureText += Environment.NewLine + "Location: " + signatureSettings.SignLocation;
            return signatureText;
        }
    }
}
