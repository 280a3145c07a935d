/*
 * Per-job passwords for PDF user access, owner rights and the signing certificate.
 */
namespace taldario.PDFCreator.Conversion.Jobs
{
    public class JobPasswords
    {
        public string PdfUserPassword { get; set; }
        public string PdfOwnerPassword { get; set; }
        public string PdfSignaturePassword { get; set; }
    }
}
