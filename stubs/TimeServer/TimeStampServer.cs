// Stands in for the RFC 3161 time-stamp server that a time-server account names: answers time stamp queries
// (application/timestamp-query) posted to http://127.0.0.1:<port>/ with tokens signed by a key made at start.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;

namespace TimeServer
{
    public class TimeStampServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly TimeStampResponseGenerator _responseGenerator;
        private long _serialNumber;

        public TimeStampServer(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);

            // Each start makes a new RSA key and a self-signed certificate for it, so tokens from
            // different runs are signed by different keys, and none chain to an authority that a
            // verifier already knows, as the certificate of a public time-stamp server does.
            var keyPairGenerator = new RsaKeyPairGenerator();
            keyPairGenerator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            var keyPair = keyPairGenerator.GenerateKeyPair();

            var name = new X509Name("CN=Time Server 127.0.0.1");
            var certificateGenerator = new X509V3CertificateGenerator();
            certificateGenerator.SetSerialNumber(BigInteger.One);
            certificateGenerator.SetIssuerDN(name);
            certificateGenerator.SetSubjectDN(name);
            certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificateGenerator.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certificateGenerator.SetPublicKey(keyPair.Public);
            certificateGenerator.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.id_kp_timeStamping));
            var certificate = certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keyPair.Private));

            var tokenGenerator = new TimeStampTokenGenerator(keyPair.Private, certificate, TspAlgorithms.Sha256, "1.2.3.4.1");
            tokenGenerator.SetCertificates(CollectionUtilities.CreateStore(new[] { certificate }));
            _responseGenerator = new TimeStampResponseGenerator(tokenGenerator, TspAlgorithms.Allowed);
        }

        /// <summary>The address a time-server account names to reach this server.</summary>
        public string Url { get; }

        public void Start()
        {
            _listener.Start();
            Task.Run(Listen);
        }

        private async Task Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }

                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            using (var response = context.Response)
            {
                byte[] answer;
                try
                {
                    var body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    var request = new TimeStampRequest(body.ToArray());
                    lock (_responseGenerator)
                        answer = _responseGenerator.Generate(request, BigInteger.ValueOf(++_serialNumber), DateTime.UtcNow).GetEncoded();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Refused a request: " + ex.Message);
                    response.StatusCode = 400;
                    return;
                }

                response.ContentType = "application/timestamp-reply";
                response.OutputStream.Write(answer, 0, answer.Length);
            }
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }
    }
}
