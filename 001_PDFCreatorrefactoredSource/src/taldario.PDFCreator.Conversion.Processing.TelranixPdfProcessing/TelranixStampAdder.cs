/*
 * Stamps the profile's text onto an open PDF document through the library's stamper, using the
 * configured font, size and color, rotated by -45 degrees and anchored top-left. When the outline
 * option is on, the outline takes the stamp color and the fill color is set to 0. Any failure is
 * rethrown as a ProcessingException with the general stamp error code, keeping the original
 * exception as inner exception.
 */
using System;
using Telranix.Pdf;
using NLog;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixStampAdder
    {
        private Logger _logger = LogManager.GetCurrentClassLogger();

        public TelranixStampAdder()
        {
        }

        internal void AddStamp(Document document, ConversionProfile profile)
        {
            try
            {
                _logger.Debug("Start adding stamp.");

                DoAddStamp(document, profile);
            }
            catch (Exception ex)
            {
                throw new ProcessingException(ex.GetType() + " while adding stamp.",
                    ErrorCode.Stamp_GeneralErrorCode, ex);
            }
        }

        private void DoAddStamp(Document pdfDocument, ConversionProfile profile)
        {
            var fontInfo = new PDFontInfo
            {
                family = profile.Stamping.FontName,
                style = PDFontStyle.Normal
            };

            // Color components are scaled from 0–255 to 0–1, so 128 becomes about 0.502. They are
            // then packed back into an ARGB value with full opacity for the stamper.
            using (var stampTextColor = Color.CreateRGB(profile.Stamping.Color.R / 255f,
                profile.Stamping.Color.G / 255f,
                profile.Stamping.Color.B / 255f))
            {
                var stampTextColorUint = stampTextColor.ToARGB(1f, PDERenderingIntent.Default);

                using (var stamper = Stamper.Create(PDFStampSizeMode.FixedFontSize, profile.Stamping.FontSize))
                {
                    stamper.SetFont(fontInfo);
                    stamper.SetFontColor(stampTextColorUint);
                    stamper.SetRotation(-45);

                    // The outline uses the stamp color and FontOutlineWidth, and the fill color
                    // set just above is overridden with 0.
                    if (profile.Stamping.FontAsOutline)
                    {
                        stamper.SetTextOutline(stampTextColorUint, profile.Stamping.FontOutlineWidth);
                        stamper.SetFontColor(0);
                    }

                    stamper.SetAlignment(PDFStampHAlign.Left, PDFStampVAlign.Top);
                    stamper.SetTextAlignment(PDFStampTextAlign.Left);
                    stamper.StampText(pdfDocument, profile.Stamping.StampText);
                }
            }
        }
    }
}
