/*
 * Caches loaded certificates by file path so repeated signing calls reuse them.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing
{
    /// <summary>Loads a PKCS#12 certificate file with its private key once and keeps it by path.</summary>
    public class CertificateManager : ICertificateManager
    {
        private readonly Dictionary<string, X509Certificate2> _certificates = new Dictionary<string, X509Certificate2>();

        public X509Certificate2 GetOrRegisterCertificate(string certificateFile, string password)
        {
            // The path alone is the key: a later call with the same path returns the cached
            // certificate and ignores its password argument.
            if (!_certificates.TryGetValue(certificateFile, out var certificate))
            {
                // A load failure, such as a wrong password, throws here before anything is cached,
                // so the next call tries again. Exportable lets the private key parameters be
                // exported, which DotNetUtilities.GetKeyPair does when SigningHelperTelranix
                // signs.
                certificate = X509CertificateLoader.LoadPkcs12FromFile(certificateFile, password, X509KeyStorageFlags.Exportable);
                _certificates[certificateFile] = certificate;
            }

            return certificate;
        }
    }
}
