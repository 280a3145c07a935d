/*
 * Supplies the PDF SDK's signing callbacks: filter names, extra signature dictionary entries, the
 * single certificate, a size estimate and the signature bytes. Sign asks the injected
 * TimestampHandler for a token, so every signing depends on that handler answering.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities.Collections;
using Telranix.Pdf;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing
{
    /// <summary>Signs the signed byte range of a PDF: a detached CMS with the signer's certificate and a time stamp over the signature value.</summary>
    public class SigningHelperTelranix : SignHandler
    {
        private readonly X509Certificate2 _certificate;
        private readonly TimestampHandler _timestampHandler;
        private readonly string _signLocation;
        private readonly string _signContact;

        public SigningHelperTelranix(X509Certificate2 certificate, TimestampHandler timestampHandler, string signLocation, string signContact)
        {
            _certificate = certificate;
            _timestampHandler = timestampHandler;
            _signLocation = signLocation;
            _signContact = signContact;
        }

        /// <summary>
        /// Adobe.PPKLite with adbe.pkcs7.detached declares a detached PKCS#7 signature, which
        /// matches the CMS that Sign builds without the signed content.
        /// </summary>
        public override string GetFilter()
        {
            return "Adobe.PPKLite";
        }

        public override string GetSubFilter()
        {
            return "adbe.pkcs7.detached";
        }

        public override void CustomizeSigDict(Telranix.Pdf.Object dict)
        {
            // Location and ContactInfo are written only when set, so empty profile values leave
            // them out of the dictionary.
            if (!string.IsNullOrEmpty(_signLocation))
                dict.DictPutStringUnicode("Location", _signLocation);
            if (!string.IsNullOrEmpty(_signContact))
                dict.DictPutStringUnicode("ContactInfo", _signContact);
        }

        /// <summary>
        /// Only the signer's own certificate is reported; GetCertData ignores the index and returns
        /// that certificate for any value.
        /// </summary>
        public override uint GetNumCerts()
        {
            return 1;
        }

        public override byte[] GetCertData(uint index)
        {
            return _certificate.RawData;
        }

        public override uint EstimateMaxSize()
        {
            // Room for the encoded CMS: the certificate plus 16384 bytes for the signature,
            // attributes and time stamp token. A 1500-byte certificate gives 17884.
            return (uint)_certificate.RawData.Length + 16384;
        }

        public override byte[] Sign(ReadOnlySpan<byte> data)
        {
            var certificate = DotNetUtilities.FromX509Certificate(_certificate);
            // The key is read as an RSA key and converted to a BouncyCastle key pair.
            var privateKey = DotNetUtilities.GetKeyPair(_certificate.GetRSAPrivateKey()).Private;

            var generator = new CmsSignedDataGenerator();
            generator.AddSigner(privateKey, certificate, CmsSignedGenerator.DigestSha256);
            generator.AddCertificates(CollectionUtilities.CreateStore(new[] { certificate }));
            // Passing false leaves the signed bytes out of the CMS, which gives the detached form;
            // the bytes stay in the PDF's byte range.
            var signedData = generator.Generate(new CmsProcessableByteArray(data.ToArray()), false);

            // Exactly one signer was added, so index 0 is that signer.
            var signer = signedData.GetSignerInfos().GetSigners()[0];
            // A signature time stamp covers the signature value, so the request carries the
            // SHA-256 hash of the signer's signature, not of the document.
            var signatureDigest = DigestUtilities.CalculateDigest("SHA-256", signer.GetSignature());
            var requestGenerator = new TimeStampRequestGenerator();
            // Asks the server to include its certificate in the token, so the time stamp can be
            // checked without fetching that certificate separately.
            requestGenerator.SetCertReq(true);
            // The current UTC tick count serves as nonce; TimeServerTimestampHandler checks it
            // against the reply through Validate.
            var request = requestGenerator.Generate(TspAlgorithms.Sha256, signatureDigest, BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            var timestampToken = _timestampHandler.GetTimestampToken(request.GetEncoded());

            var timestampAttribute = new Org.BouncyCastle.Asn1.Cms.Attribute(PkcsObjectIdentifiers.IdAASignatureTimeStampToken,
                new DerSet(Asn1Object.FromByteArray(timestampToken)));
            // The token goes in as an unsigned attribute, so adding it after signing leaves the
            // signature valid. This replaces any unsigned attributes the signer had.
            signer = SignerInformation.ReplaceUnsignedAttributes(signer, new AttributeTable(new Asn1EncodableVector(timestampAttribute)));

            // Rebuilds the signed data around the updated signer and encodes it as DER for the
            // signature contents.
            return CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(signer)).GetEncoded(Asn1Encodable.Der);
        }
    }
}
