/*
 * Signs an already open PDF document with a certificate and a timestamp, then writes it to a file.
 * SignPdfFile checks, in order, the signature settings, the certificate file, the job's signature
 * password, the certificate's private key and the time server account. It throws a
 * ProcessingException with a specific error code at the first failure. DoSignPdfFile then builds a
 * signature form field and widget whose appearance holds an optional background image and text
 * sized by DetermineFontSize. It adds the widget to the page chosen by GetSignaturePageNumber,
 * fetches a timestamp, signs, saves and disposes the document.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Telranix.Pdf;
using NLog;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.FromPdfTools;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing.Signing;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using taldario.PDFCreator.Core.SettingsManagementInterface;
using taldario.PDFCreator.Utilities;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixPdfSigner
    {
        private readonly ICertificateManager _certificateManager;
        private readonly IInstallationPathProvider _installationPathProvider;
        private readonly TimeServerTelranix _timeServerTelranix;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public TelranixPdfSigner(ICertificateManager certificateManager,
            TimeServerTelranix timeServerTelranix)
        {
            _certificateManager = certificateManager;
            _timeServerTelranix = timeServerTelranix;
        }

        public void SignPdfFile(Document document, ConversionProfile profile, JobPasswords jobPasswords,
            Accounts accounts, string filename, PDVersion pdfVersion)
        {
            // signatureSettings is the same object as profile.PdfSettings.Signature, so the path
            // normalisation below writes back into the caller's profile.
            var signatureSettings = profile.PdfSettings.Signature;

            if (!profile.PdfSettings.Signature.Enabled)
                return;

            _logger.Debug("Start signing file.");

            if (!File.Exists(signatureSettings.CertificateFile))
            {
                _logger.Error("Unable to find certification file: " + signatureSettings.CertificateFile);
                throw new ProcessingException("Canceled signing. Unable to find certification file.",
                    ErrorCode.Signing_CertificateFileMissing);
            }

            // A relative certificate path is resolved against the process's current directory and
            // stored back in the settings as an absolute path.
            signatureSettings.CertificateFile = Path.GetFullPath(signatureSettings.CertificateFile);

            if (string.IsNullOrEmpty(jobPasswords.PdfSignaturePassword))
            {
                _logger.Error("Launched signing without certification password.");
                throw new ProcessingException("Launched signing without certification password.",
                    ErrorCode.Signing_NoCertificatePassword);
            }

            // The certificate comes from the certificate manager, using the resolved path and the
            // job's password. It must carry a private key, which the signing step needs.
            var certificate =
                _certificateManager.GetOrRegisterCertificate(signatureSettings.CertificateFile,
                                                             jobPasswords.PdfSignaturePassword);

            if (!certificate.HasPrivateKey)
            {
                _logger.Error("Canceled signing. The certificate '" + signatureSettings.CertificateFile +
                              "' has no private key.");
                throw new ProcessingException("Canceled signing. The certificate '" +
                                              signatureSettings.CertificateFile + "' has no private key.",
                    ErrorCode.Signing_CertificateHasNoPrivateKey);
            }

            var timeServerAccount = accounts.GetTimeServerAccount(profile);

            if (timeServerAccount == null)
            {
                _logger.Error("Launched signing without available timeserver account.");
                throw new ProcessingException("Launched signing without available timeserver account.",
                    ErrorCode.Signing_Timeserver_NoAccount);
            }

            // A ProcessingException raised inside signing keeps its own error code. A WebException
            // is mapped to the time server web error. Any other exception becomes
            // ErrorCode.Unknown, with its type and message in the text and the original as inner
            // exception.
            try
            {
                DoSignPdfFile(document, signatureSettings, certificate, timeServerAccount, filename, pdfVersion);
            }
            catch (ProcessingException)
            {
                throw;
            }
            catch (WebException ex)
            {
                throw new ProcessingException(ex.GetType() + " while signing:" + Environment.NewLine + ex.Message,
                    ErrorCode.Signing_Timeserver_WebError, ex);
            }
            catch (Exception ex)
            {
                throw new ProcessingException(ex.GetType() + " while signing:" + Environment.NewLine + ex.Message,
                    ErrorCode.Unknown, ex);
            }
        }

        private void DoSignPdfFile(Document document, Signature signatureSettings,
            X509Certificate2 certificate, TimeServerAccount timeServerAccount,
            string filename, PDVersion pdfVersion)
        {
            // The page count is read once to turn the configured signature page into a zero-based
            // page index.
            uint pageCount = document.GetNumPages();
            var signaturePageNumber = GetSignaturePageNumber(signatureSettings, (int)pageCount);

            // The field, annotation, content, font info and appearance object are nested in using
            // blocks. The document is saved inside the innermost block, before any of them is
            // released.
            using (var formField = document.CreateFormField("SignatureField01", "Sig"))
            {
                // For NoVisualSignature the rectangle is zero-sized, so the widget exists but
                // covers no area.
                var rect = GetSignatureRect(signatureSettings);
                using (var annot = document.CreateWidgetAnnot(formField, rect))
                {
                    using (var content = Content.Create())
                    {
                        var certificateName = certificate.GetNameInfo(X509NameType.SimpleName, false);
                        var signatureText = SigningHelper.BuildSignatureText(signatureSettings, certificateName);

                        using (var fontInfo = new PDFontInfo())
                        {
                            fontInfo.family = signatureSettings.FontName;
                            fontInfo.style = PDFontStyle.Normal;

                            var fontSize = DetermineFontSize(signatureSettings, signatureText);

                            // Packs the configured color into a 32-bit value: 0xFF in the top
                            // byte, then red, green and blue. For example, R=255, G=128, B=0 gives
                            // 0xFFFF8000.
                            var fontColor = (uint)(0xFF000000 |
                                                   (signatureSettings.FontColor.R << 16) |
                                                   (signatureSettings.FontColor.G << 8) |
                                                   signatureSettings.FontColor.B);

                            // The | between the two mode tests binds tighter than &&. The image is
                            // therefore drawn only when a background file is set and the mode is
                            // GraphicAndDescription or GraphicAndName. It is scaled to the
                            // rectangle's width and height and appended before the text, so the
                            // text lies on top.
                            if (!string.IsNullOrWhiteSpace(signatureSettings.BackgroundImageFile) &&
                                signatureSettings.DisplaySignature == DisplaySignature.GraphicAndDescription |
                                signatureSettings.DisplaySignature == DisplaySignature.GraphicAndName)
                                using (var backgroundImage = Telranix.Pdf.Bitmap.LoadFromFile(signatureSettings.BackgroundImageFile))
                                using (var imageXObject = document.CreateImageXObject(backgroundImage))
                                using (var imageElement = Element.CreateXObject(imageXObject))
                                {
                                    imageElement.SetMatrix(Matrix.Scaling(rect.GetWidth(), rect.GetHeight()));
                                    content.AppendElement(imageElement);
                                }

                            // NameAndDescription and GraphicAndDescription lay out the full
                            // signature text, and GraphicAndName lays out only the certificate's
                            // simple name. Any other mode adds no text, leaving at most the image.
                            switch (signatureSettings.DisplaySignature)
                            {
                                case DisplaySignature.NameAndDescription:
                                    content.AppendElement(Element.LayoutText(document, signatureText,
                                        new RectF(rect.GetSize()), fontInfo, fontSize, fontColor));
                                    break;
                                case DisplaySignature.GraphicAndName:
                                    content.AppendElement(Element.LayoutText(document, certificateName,
                                        new RectF(rect.GetSize()), fontInfo, fontSize, fontColor));
                                    break;
                                case DisplaySignature.GraphicAndDescription:
                                    content.AppendElement(Element.LayoutText(document, signatureText,
                                        new RectF(rect.GetSize()), fontInfo, fontSize, fontColor));
                                    break;
                            }

                            using (var renderingElement = document.CreateFormXObject(content))
                            {
                                // The form XObject built from the content becomes the annotation's
                                // normal appearance before the annotation is attached to the page.
                                annot.SetAppearance(PDAnnotState.Normal, null, renderingElement);
                                using (var page = document.GetPage((uint)signaturePageNumber))
                                {
                                    page.AddAnnot(annot);
                                    // The timestamp is requested only once the visible part is
                                    // attached. The timestamp and the certificate go into the
                                    // signing handler together with the location and contact.
                                    var timestampToken = _timeServerTelranix.GetTimestampResponse(certificate, timeServerAccount);
                                    using (var signHandler = new SigningHelperTelranix(certificate, timestampToken, signatureSettings.SignLocation, signatureSettings.SignContact))
                                    {
                                        formField.SignApprove(signHandler, signatureSettings.SignReason);

                                        // Saving follows SignApprove. The document is disposed
                                        // here, so the caller's Document must not be used after
                                        // SignPdfFile returns.
                                        document.Save(filename, 0, CancellationToken.None, null, pdfVersion);
                                        document.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private RectF GetSignatureRect(Signature signatureSettings)
        {
            // A signature without a visual part gets an empty rectangle. Otherwise the two
            // configured corners are passed unchanged.
            if (signatureSettings.DisplaySignature == DisplaySignature.NoVisualSignature)
                return new RectF(0, 0, 0, 0);

            return new RectF(signatureSettings.LeftX, signatureSettings.LeftY,
                signatureSettings.RightX, signatureSettings.RightY);
        }

        private int GetSignaturePageNumber(Signature signatureSettings, int totalPages)
        {
            // Returns a zero-based index: FirstPage gives 0 and LastPage gives totalPages - 1. A
            // custom page beyond the document falls back to the last page. For example, custom
            // page 3 of 5 gives 2, and custom page 8 of 5 gives 4. Any other setting gives -1.
            switch (signatureSettings.SignaturePage)
            {
                case SignaturePage.FirstPage:
                    return 0;

                case SignaturePage.LastPage:
                    return totalPages - 1;

                case SignaturePage.CustomPage:
                    if (signatureSettings.SignatureCustomPage <= totalPages)
                        return signatureSettings.SignatureCustomPage - 1;
                    return totalPages - 1;
            }

            return -1;
        }

        private float DetermineFontSize(Signature signatureSettings, string text)
        {
            if (!signatureSettings.FitTextToSignatureSize)
                return signatureSettings.FontSize;

            // The box size comes from the configured corners, and a bitmap of that size supplies a
            // GDI+ Graphics object for measuring the text.
            var width = signatureSettings.RightX - signatureSettings.LeftX;
            var height = signatureSettings.RightY - signatureSettings.LeftY;

            using var bitmap = new System.Drawing.Bitmap((int)width, (int)height);
            using var g = Graphics.FromImage(bitmap);
            using var fontFamily = new FontFamily(string.IsNullOrEmpty(signatureSettings.FontName)
                                                ? FontHelper.DEFAULT_FONT_NAME
                                                : signatureSettings.FontName);
            var testFontSize = 8; // for measuring height/width ratio
            using var font = new System.Drawing.Font(fontFamily, testFontSize);
            // Measures the text at 8 points, then scales linearly by the smaller of the width and
            // height ratios, so the text fits both dimensions. For example, a 200 by 50 box with
            // text measuring 100 by 12.5 gives ratios of 2 and 4, so the size is 2 × 8 = 16.
            var textSize = g.MeasureString(text, font);
            var widthRatio = width / textSize.Width;
            var heightRatio = height / textSize.Height;
            var fitRatio = heightRatio > widthRatio ? widthRatio : heightRatio;

            return fitRatio * testFontSize;
        }
    }
}
