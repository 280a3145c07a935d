using System.Security.Cryptography.X509Certificates;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing
{
    /// <summary>
    /// Supplies the handler that gets time stamps from the account's time server for signing.
    /// </summary>
    public class TimeServerTelranix
    {
        /// <summary>The time stamps of the account's server, asked for when the signature value is known.</summary>
        public TimeServerTimestampHandler GetTimestampResponse(X509Certificate2 certificate, TimeServerAccount timeServerAccount)
        {
            return new TimeServerTimestampHandler(timeServerAccount);
        }
    }
}
