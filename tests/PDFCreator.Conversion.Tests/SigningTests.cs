/*
 * Signs PDFs through SignEncryptConvertPdfAAndWriteFile and checks the result with PdfSharp and
 * BouncyCastle. It tests the single signature field and its page, that the CMS signature covers
 * the whole written file apart from its own /Contents, and the RFC 3161 time stamp over the
 * signature. It also tests signing an encrypted output and the error code when the certificate,
 * its password, a time server account or a reachable time server is missing. MakeSigningJob writes
 * the input PDF and a fresh self-signed certificate into the test's temporary folder and points
 * the job at the one TimeStampServer all tests share. Dispose deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using SystemWrapper.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using TimeServer;
using Xunit;

namespace PDFCreator.Conversion.Tests
{
    // Signing in the final write, with a certificate made here and the time server on a free loopback port.
    public class SigningTests : IDisposable
    {
        /// <summary>
        /// Static, so it starts once when the class is first used and serves every test, on a
        /// loopback port that FreePort found free.
        /// </summary>
        private static readonly TimeStampServer TimeStampServer = StartTimeStampServer();

        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        private readonly TelranixPdfProcessor _processor = new TelranixPdfProcessor(new FileWrap(), () => new TelranixStampAdder(), () => new TelranixPageNumbersAdder(), null);

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Port 0 makes the system pick an unused port. The listener is stopped at once so the port
        /// is free again, either for the time server or, in the error test, as an address where
        /// nothing listens.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static TimeStampServer StartTimeStampServer()
        {
            var server = new TimeStampServer(FreePort());
            server.Start();
            return server;
        }

        private Job MakeSigningJob(int pageCount)
        {
            var document = new PdfDocument();
            for (var i = 0; i < pageCount; i++)
                document.AddPage();
            var job = new Job { PdfFile = Path.Combine(_folder, "job.pdf"), OutputFile = Path.Combine(_folder, "output.pdf") };
            document.Save(job.PdfFile);

            // Each job gets a new 2048-bit RSA key and self-signed certificate. Validity from a
            // day before to a day after now keeps the certificate valid while signing runs. The
            // exported PFX holds the private key, so disposing the key and certificate afterwards
            // does not affect signing.
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=Test Signer", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            var certificateFile = Path.Combine(_folder, "signer.pfx");
            // The PFX password "secret" is the one set as PdfSignaturePassword below; the error
            // test empties that password to get Signing_NoCertificatePassword.
            File.WriteAllBytes(certificateFile, certificate.Export(X509ContentType.Pfx, "secret"));

            var signature = job.Profile.PdfSettings.Signature;
            signature.Enabled = true;
            signature.CertificateFile = certificateFile;
            // The first test expects a normal appearance (/AP /N) on the field with this display
            // setting.
            signature.DisplaySignature = DisplaySignature.NameAndDescription;
            job.Passwords.PdfSignaturePassword = "secret";
            job.Accounts.TimeServerAccounts.Add(new TimeServerAccount { Url = TimeStampServer.Url });
            return job;
        }

        /// <summary>
        /// Asserts that the AcroForm has exactly one field, the signature, and returns that field's
        /// dictionary; the page test shows that this same dictionary is the widget annotation.
        /// </summary>
        private static PdfDictionary SignatureField(PdfDocument output)
        {
            var fields = output.Internals.Catalog.Elements.GetDictionary("/AcroForm").Elements.GetArray("/Fields");
            Assert.Single(fields.Elements);
            return fields.Elements.GetDictionary(0);
        }

        [Fact]
        public void FinalWrite_SignsTheWholeOutput_WithTheCertificate_AndATimeStampOverTheSignature()
        {
            var job = MakeSigningJob(1);

            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            var file = File.ReadAllBytes(job.OutputFile);
            var field = SignatureField(PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Import));
            Assert.Equal("/Sig", field.Elements.GetName("/FT"));
            Assert.NotNull(field.Elements.GetDictionary("/AP").Elements.GetDictionary("/N"));
            // ByteRange is [start1, length1, start2, length2]. A first start of 0 and start2 +
            // length2 equal to the file length mean the signature covers the file from its first
            // to its last byte, except the gap between the two ranges.
            var byteRange = field.Elements.GetDictionary("/V").Elements.GetArray("/ByteRange").Elements.Select(item => ((PdfInteger)item).Value).ToArray();
            Assert.Equal(0, byteRange[0]);
            Assert.Equal(file.Length, byteRange[2] + byteRange[3]);

            // The gap holds /Contents as <hex>, so +1 and -2 drop the angle brackets. For
            // ByteRange [0, 1000, 9194, 806] of a 10000-byte file, bytes 0 to 999 and 9194 to 9999
            // are signed, and bytes 1001 to 9192 hold 8192 hex digits.
            var signedBytes = file.Take(byteRange[1]).Concat(file.Skip(byteRange[2])).ToArray();
            var contents = Convert.FromHexString(Encoding.ASCII.GetString(file, byteRange[1] + 1, byteRange[2] - byteRange[1] - 2));
            // The signature is detached, so the signed bytes are supplied here. ReadObject reads
            // one DER object and leaves any bytes after it in the reserved space unread.
            var cms = new CmsSignedData(new CmsProcessableByteArray(signedBytes), Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(new Asn1InputStream(contents).ReadObject()));
            var signer = cms.GetSignerInfos().GetSigners().Single();
            var certificate = cms.GetCertificates().EnumerateMatches(signer.SignerID).Single();
            // Verify recomputes the digest of the signed bytes and checks the signature with the
            // certificate matched by the signer's ID; the subject shows it is the certificate
            // MakeSigningJob made.
            Assert.True(signer.Verify(certificate));
            Assert.Equal("CN=Test Signer", certificate.SubjectDN.ToString());

            // The time stamp sits in the unsigned attribute id-aa-signatureTimeStampToken. Its
            // message imprint must equal the SHA-256 of the signature value, so it stamps the
            // signature rather than the document. Validate checks the token against the
            // certificate it carries.
            var timeStampToken = signer.UnsignedAttributes[PkcsObjectIdentifiers.IdAASignatureTimeStampToken].AttrValues[0];
            var token = new TimeStampToken(new CmsSignedData(timeStampToken.GetEncoded()));
            token.Validate(token.GetCertificates().EnumerateMatches(token.SignerID).Single());
            Assert.Equal(DigestUtilities.CalculateDigest("SHA-256", signer.GetSignature()), token.TimeStampInfo.GetMessageImprintDigest());
        }

        [Fact]
        public void FinalWrite_WithSecurityAndSignature_EncryptsAndSignsTheOneOutput()
        {
            var job = MakeSigningJob(1);
            job.Profile.PdfSettings.Security.Enabled = true;
            job.Profile.PdfSettings.Security.EncryptionLevel = EncryptionLevel.Bit256Aes;
            job.Profile.PdfSettings.Security.OwnerPassword = "owner";
            job.Profile.PdfSettings.Security.RequireUserPassword = true;
            job.Passwords.PdfUserPassword = "user";

            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            // Without the user password the output does not open; with it, the handler shows /V 5,
            // the AES-256 one.
            Assert.ThrowsAny<Exception>(() => PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Import));
            var output = PdfReader.Open(job.OutputFile, "user", PdfDocumentOpenMode.Import);
            Assert.Equal(5, output.SecurityHandler.Elements.GetInteger("/V"));
            // The byte range still ending at the end of the encrypted file shows that signing and
            // encryption went into one output. The hex can be read straight from the file because
            // ISO 32000 leaves a signature's /Contents string unencrypted.
            var file = File.ReadAllBytes(job.OutputFile);
            var byteRange = SignatureField(output).Elements.GetDictionary("/V").Elements.GetArray("/ByteRange").Elements.Select(item => ((PdfInteger)item).Value).ToArray();
            Assert.Equal(file.Length, byteRange[2] + byteRange[3]);
            var signedBytes = file.Take(byteRange[1]).Concat(file.Skip(byteRange[2])).ToArray();
            var contents = Convert.FromHexString(Encoding.ASCII.GetString(file, byteRange[1] + 1, byteRange[2] - byteRange[1] - 2));
            var cms = new CmsSignedData(new CmsProcessableByteArray(signedBytes), Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(new Asn1InputStream(contents).ReadObject()));
            var signer = cms.GetSignerInfos().GetSigners().Single();
            Assert.True(signer.Verify(cms.GetCertificates().EnumerateMatches(signer.SignerID).Single()));
        }

        /// <summary>
        /// The three pages have indexes 0 to 2. LastPage ignores the custom number, so 1 gives
        /// index 2. CustomPage counts from 1, so 2 gives index 1. A custom page past the end, 9 of
        /// 3, falls back to the last page, index 2.
        /// </summary>
        [Theory]
        [InlineData(SignaturePage.LastPage, 1, 2)]
        [InlineData(SignaturePage.CustomPage, 2, 1)]
        [InlineData(SignaturePage.CustomPage, 9, 2)]
        public void FinalWrite_PutsTheSignatureOnThePageOfTheSetting(SignaturePage signaturePage, int signatureCustomPage, int expectedPageIndex)
        {
            var job = MakeSigningJob(3);
            job.Profile.PdfSettings.Signature.SignaturePage = signaturePage;
            job.Profile.PdfSettings.Signature.SignatureCustomPage = signatureCustomPage;

            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            var output = PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Import);
            var widget = SignatureField(output);
            // Only the expected page may have /Annots, and its first annotation must be the very
            // field object, so the field and its widget are one dictionary.
            var pagesWithAnnotations = Enumerable.Range(0, output.PageCount).Where(index => output.Pages[index].Elements.GetArray("/Annots") != null);
            Assert.Equal(new[] { expectedPageIndex }, pagesWithAnnotations);
            Assert.Same(widget, output.Pages[expectedPageIndex].Elements.GetArray("/Annots").Elements.GetDictionary(0));
        }

        /// <summary>
        /// Each case takes away one thing MakeSigningJob set up: the PFX file, its password, the
        /// only time server account, or a reachable time server.
        /// </summary>
        [Theory]
        [InlineData("certificate file", ErrorCode.Signing_CertificateFileMissing)]
        [InlineData("password", ErrorCode.Signing_NoCertificatePassword)]
        [InlineData("time server account", ErrorCode.Signing_Timeserver_NoAccount)]
        [InlineData("time server", ErrorCode.Signing_Timeserver_WebError)]
        public void FinalWrite_WithoutWhatSigningNeeds_EndsInItsErrorCode(string missing, ErrorCode expectedErrorCode)
        {
            var job = MakeSigningJob(1);
            switch (missing)
            {
                case "certificate file":
                    File.Delete(job.Profile.PdfSettings.Signature.CertificateFile);
                    break;
                case "password":
                    job.Passwords.PdfSignaturePassword = "";
                    break;
                case "time server account":
                    job.Accounts.TimeServerAccounts.Clear();
                    break;
                case "time server":
                    // FreePort hands back a port it has just released, so nothing answers at this
                    // address and the time stamp request fails.
                    job.Accounts.TimeServerAccounts[0].Url = "http://127.0.0.1:" + FreePort() + "/";
                    break;
            }

            var exception = Assert.Throws<ProcessingException>(() => _processor.SignEncryptConvertPdfAAndWriteFile(job));

            Assert.Equal(expectedErrorCode, exception.ErrorCode);
        }
    }
}
