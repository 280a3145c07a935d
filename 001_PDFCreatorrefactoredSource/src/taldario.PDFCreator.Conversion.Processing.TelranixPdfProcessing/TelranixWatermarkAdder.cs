/*
 * Copies pages of a separate PDF file onto the pages of an open document, either behind the
 * existing content as a background or over it as a watermark. AddBackground and AddForeground
 * differ only in three things: the settings object they pass, the error code that wraps failures
 * and the flag that tells DoAddWatermark to place the stamp behind the content. DoAddWatermark
 * opens the source file once. For each target page it asks a WatermarkPageMapper which source
 * page, if any, belongs there. It stamps that page with the configured opacity and sizing at the
 * top-left corner.
 */
using System;
using System.IO;
using Telranix.Pdf;
using NLog;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    internal class TelranixWatermarkAdder
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        internal void AddBackground(Document pdfDocument, ConversionProfile profile)
        {
            try
            {
                _logger.Debug("Start adding background.");

                DoAddWatermark(pdfDocument, profile.BackgroundPage, false);
            }
            catch (Exception ex)
            {
                throw new ProcessingException(ex.GetType() + " while adding background.",
                    ErrorCode.Background_GeneralErrorCode, ex);
            }
        }

        internal void AddForeground(Document pdfDocument, ConversionProfile profile)
        {
            try
            {
                _logger.Debug("Start adding watermark.");

                DoAddWatermark(pdfDocument, profile.Watermark, true);
            }
            catch (Exception ex)
            {
                throw new ProcessingException(ex.GetType() + " while adding watermark.",
                    ErrorCode.Watermark_GeneralErrorCode, ex);
            }
        }

        private void DoAddWatermark(Document pdfDocument, IWatermarkSettings watermarkSettings,
            bool isWatermark)
        {
            // Disabled settings leave the document untouched, and the source file is not opened.
            if (!watermarkSettings.Enabled)
                return;

            _logger.Debug("File: " + Path.GetFullPath(watermarkSettings.File));

            var numPages = pdfDocument.GetNumPages();

            using (var stampDocument = Document.OpenDocument(watermarkSettings.File))
            {
                var sourcePageCount = stampDocument.GetNumPages();
                // Opacity is configured in percent and converted to a fraction, so 50 becomes 0.5.
                var opacity = watermarkSettings.Opacity / 100f;
                var pageMapper = new WatermarkPageMapper((int)sourcePageCount, watermarkSettings);

                // Target pages are numbered from 1 for the mapper, and a page for which the mapper
                // returns false gets no stamp. Both page numbers are then converted to zero-based
                // indexes for the library.
                for (var pageNumberInUpdateDocument = 1; pageNumberInUpdateDocument <= numPages;
                     pageNumberInUpdateDocument++)
                    if (pageMapper.GetWatermarkPageNumber(pageNumberInUpdateDocument, out var pageNumberInStampDocument))
                    {
                        var srcPage = (uint)(pageNumberInUpdateDocument - 1);
                        var stampPage = (uint)(pageNumberInStampDocument - 1);

                        using (var page = pdfDocument.GetPage(srcPage))
                        {
                            var cropBox = page.GetCropBox();

                            // With FitToPage the source page is scaled to the target page's crop
                            // box; otherwise it keeps its original size. In both cases it is
                            // anchored at position 0,0 from the top-left.
                            using (var stamper = watermarkSettings.FitToPage
                                                     ? Stamper.Create(PDFStampSizeMode.FitToDestination, cropBox.GetWidth(),
                                                         cropBox.GetHeight())
                                                     : Stamper.Create(PDFStampSizeMode.Original))
                            {
                                stamper.SetOpacity(opacity);
                                stamper.SetAlignment(PDFStampHAlign.Left, PDFStampVAlign.Top);
                                stamper.SetPosition(0, 0);

                                // Only backgrounds set this flag to go behind the existing
                                // content; watermarks are stamped without it.
                                if (!isWatermark)
                                    stamper.SetAsBackground(true);

                                stamper.StampPage(pdfDocument, stampDocument, stampPage, new[] { srcPage });
                            }
                        }
                    }
            }
        }
    }
}
