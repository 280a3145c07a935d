/*
 * Codes that tell which processing step failed, grouped by step: encryption and page steps,
 * signing and time server, then the overlay steps.
 */
namespace taldario.PDFCreator.Conversion.Jobs
{
    public enum ErrorCode
    {
        Unknown,
        /// <summary>
        /// An alias with the same value as Unknown, the first member and so 0, so both names equal
        /// default(ErrorCode).
        /// </summary>
        Unknown_Error = Unknown,

        Telranix_Encryption_NoOwnerPw,
        Telranix_Encryption_NoUserPw,
        Telranix_Cover_LocateMethodError,
        Telranix_Attachment_LocateMethodError,
        TelranixPdfProcessing_RemoveBlankPages,

        Signing_CertificateFileMissing,
        Signing_NoCertificatePassword,
        Signing_CertificateHasNoPrivateKey,
        Signing_Timeserver_NoAccount,
        Signing_Timeserver_WebError,

        Stamp_GeneralErrorCode,
        Background_GeneralErrorCode,
        Watermark_GeneralErrorCode,
        PageNumbers_GeneralErrorCode
    }
}
