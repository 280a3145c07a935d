/*
 * Contract for getting a certificate by file path and password, loading it when not yet known.
 */
using System.Security.Cryptography.X509Certificates;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing
{
    public interface ICertificateManager
    {
        X509Certificate2 GetOrRegisterCertificate(string certificateFile, string password);
    }
}
