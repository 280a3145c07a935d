/*
 * Posts a time stamp request to the account's server over HTTP and checks the reply against the
 * request before returning the token. Failures of the HTTP exchange surface as WebException, and a
 * reply that does not match the request throws from Validate.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Org.BouncyCastle.Tsp;
using Telranix.Pdf;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing
{
    /// <summary>Sends an RFC 3161 time stamp request to the account's server and returns the token of its answer.</summary>
    public class TimeServerTimestampHandler : TimestampHandler
    {
        private readonly TimeServerAccount _timeServerAccount;

        public TimeServerTimestampHandler(TimeServerAccount timeServerAccount)
        {
            _timeServerAccount = timeServerAccount;
        }

        public override byte[] GetTimestampToken(ReadOnlySpan<byte> tsReq)
        {
            // Parsing first rejects malformed request bytes before any network call is made.
            var request = new TimeStampRequest(tsReq.ToArray());

            using (var client = new HttpClient())
            using (var content = new ByteArrayContent(request.GetEncoded()))
            {
                content.Headers.ContentType = new MediaTypeHeaderValue("application/timestamp-query");
                // Basic authentication is sent only when IsSecured: UserName and Password joined
                // by a colon, UTF-8 encoded, then Base64.
                if (_timeServerAccount.IsSecured)
                {
                    var credentials = Encoding.UTF8.GetBytes(_timeServerAccount.UserName + ":" + _timeServerAccount.Password);
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentials));
                }

                byte[] answer;
                try
                {
                    // Waits on the async calls because this override has to return the bytes
                    // synchronously.
                    var httpResponse = client.PostAsync(_timeServerAccount.Url, content).GetAwaiter().GetResult();
                    // A non-success status throws HttpRequestException, which is caught below
                    // together with connection failures.
                    httpResponse.EnsureSuccessStatusCode();
                    answer = httpResponse.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                }
                catch (HttpRequestException ex)
                {
                    // Rethrown with the server URL in the message and the original exception kept
                    // as inner exception.
                    throw new WebException("The time server " + _timeServerAccount.Url + " did not answer: " + ex.Message, ex);
                }

                var response = new TimeStampResponse(answer);
                // Validate throws when the reply's status, imprint or nonce does not fit the
                // request, so a mismatched answer throws instead of returning a token.
                response.Validate(request);
                return response.TimeStampToken.GetEncoded();
            }
        }
    }
}
