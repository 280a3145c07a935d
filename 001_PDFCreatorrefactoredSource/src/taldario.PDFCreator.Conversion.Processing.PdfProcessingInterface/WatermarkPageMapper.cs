/*
 * Maps each document page to a page of a watermark or background file according to the repetition
 * mode, given that file's page count at construction.
 */
using System;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface
{
    public class WatermarkPageMapper
    {
        private readonly int _sourcePageCount;
        private readonly IWatermarkSettings _watermarkSettings;

        public WatermarkPageMapper(int sourcePageCount, IWatermarkSettings watermarkSettings)
        {
            _sourcePageCount = sourcePageCount;
            _watermarkSettings = watermarkSettings;
        }

        /// <summary>The page of the watermark file (1-based) that goes on the document page (1-based); false if none goes there.</summary>
        public bool GetWatermarkPageNumber(int docPage, out int wmPage)
        {
            switch (_watermarkSettings.Repetition)
            {
                case WatermarkRepetition.RepeatAllPages:
                    // Cycles through the file. With 3 watermark pages, document page 5 gives (4 %
                    // 3) + 1 = 2; a page count of 0 makes the modulo throw DivideByZeroException.
                    wmPage = (docPage - 1) % _sourcePageCount + 1;
                    return true;

                case WatermarkRepetition.RepeatLastPage:
                    // Pages past the end reuse the last page: with 3 pages, document page 5 gives
                    // 3.
                    wmPage = Math.Min(docPage, _sourcePageCount);
                    return true;

                // NoRepetition and any other value: page 5 of a 3-page file still sets wmPage to 5
                // but returns false, so callers must check the result before using wmPage.
                default:
                    wmPage = docPage;
                    return docPage <= _sourcePageCount;
            }
        }
    }
}
