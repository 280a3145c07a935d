/*
 * Stamps a number on every page of an open document, styled by the profile's page number settings.
 * AddPageNumbers is the entry point and turns any failure into a ProcessingException.
 * DoAddPageNumbers sets font, color, alignment and offset once on a single stamper and reuses it
 * for each page.
 */
using System;
using Telranix.Pdf;
using NLog;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixPageNumbersAdder
    {
        private const float Margin = 20;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        internal void AddPageNumbers(Document document, ConversionProfile profile)
        {
            try
            {
                _logger.Debug("Start adding page numbers.");

                DoAddPageNumbers(document, profile.PageNumbers);
            }
            catch (Exception ex)
            {
                // The message starts with the full type name, for example "System.IO.IOException
                // while adding page numbers."
                throw new ProcessingException(ex.GetType() + " while adding page numbers.",
                    ErrorCode.PageNumbers_GeneralErrorCode, ex);
            }
        }

        private void DoAddPageNumbers(Document pdfDocument, PageNumbers pageNumbers)
        {
            // Channels from 0 to 255 are scaled to 0 to 1, so R=255 gives 1.0; the three using
            // blocks dispose the stamper, the color and the font info, in that order.
            using (var fontInfo = new PDFontInfo { family = pageNumbers.FontName, style = PDFontStyle.Normal })
            using (var color = Color.CreateRGB(pageNumbers.Color.R / 255f, pageNumbers.Color.G / 255f, pageNumbers.Color.B / 255f))
            using (var stamper = Stamper.Create(PDFStampSizeMode.FixedFontSize, pageNumbers.FontSize))
            {
                stamper.SetFont(fontInfo);
                stamper.SetFontColor(color.ToARGB(1f, PDERenderingIntent.Default));

                // Left positions align left and right positions align right; the center positions
                // and any other value align center.
                var hAlign = pageNumbers.Position switch
                {
                    PageNumberPosition.TopLeft or PageNumberPosition.BottomLeft => PDFStampHAlign.kPDFStampHAlignLeft,
                    PageNumberPosition.TopRight or PageNumberPosition.BottomRight => PDFStampHAlign.kPDFStampHAlignRight,
                    _ => PDFStampHAlign.kPDFStampHAlignCenter
                };
                var vAlign = pageNumbers.Position is PageNumberPosition.TopLeft or PageNumberPosition.TopCenter or PageNumberPosition.TopRight
                    ? PDFStampVAlign.kPDFStampVAlignTop
                    : PDFStampVAlign.kPDFStampVAlignBottom;
                stamper.SetAlignment(hAlign, vAlign);
                stamper.SetTextAlignment(PDFStampTextAlign.kPDFStampTextAlignCenter);
                // A centered number gets no horizontal offset, so it stays in the middle; left and
                // right ones sit Margin in from the edge, and every number sits Margin from the
                // top or bottom.
                stamper.SetPosition(hAlign == PDFStampHAlign.kPDFStampHAlignCenter ? 0 : Margin, Margin);

                var numPages = pdfDocument.GetNumPages();
                // Indices are 0-based but labels are 1-based: a 3-page document gets "1", "2" and
                // "3", one page per stamp call, and a document with no pages gets none.
                for (uint pageIndex = 0; pageIndex < numPages; pageIndex++)
                    stamper.StampText(pdfDocument, (pageIndex + 1).ToString(), new[] { pageIndex });
            }
        }
    }
}
