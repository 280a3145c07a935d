/*
 * Tests the stamp, background, watermark and page-number steps of the PDF processor. Each test
 * builds small PDFs with PdfSharp, runs one step on a job, and reads the result back with PdfPig.
 * MakeJob makes black-filled pages, and PaintedColors lists each page's fills in paint order, so
 * the position of a colour within a page shows whether an overlay went under or over the page's
 * own square. The final theory checks the watermark page mapper on its own, with no file involved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using SystemWrapper.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Conversion.Settings.Enums;
using Xunit;
using PdfPigDocument = UglyToad.PdfPig.PdfDocument;

namespace PDFCreator.Conversion.Tests
{
    // Each page made here is filled with one colour, which tells the pages apart when read back.
    public class StampTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own temporary folder,
        /// and Dispose deletes it with all its contents.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        private readonly TelranixPdfProcessor _processor = new TelranixPdfProcessor(new FileWrap(), () => new TelranixStampAdder(), () => new TelranixPageNumbersAdder(), null);

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Each colour gives one page with a 200 by 200 square at (100, 100) filled in that colour,
        /// so the page count equals the number of colours passed.
        /// </summary>
        private string MakePdf(string name, params XColor[] pageColors)
        {
            var document = new PdfSharp.Pdf.PdfDocument();
            foreach (var color in pageColors)
            {
                var page = document.AddPage();
                // The using declaration disposes the graphics at the end of each loop pass, before
                // the next page is added and before Save.
                using var gfx = XGraphics.FromPdfPage(page);
                gfx.DrawRectangle(new XSolidBrush(color), 100, 100, 200, 200);
            }
            var file = Path.Combine(_folder, name);
            document.Save(file);
            return file;
        }

        private Job MakeJob(int pages)
        {
            // All job pages are black, so any red or lime fill read back must come from the
            // background or watermark file; every job in a test is written to job.pdf.
            return new Job { PdfFile = MakePdf("job.pdf", Enumerable.Repeat(XColors.Black, pages).ToArray()), OutputFile = Path.Combine(_folder, "output.pdf") };
        }

        // The fill colours of each page, in the order they are painted.
        private static string[][] PaintedColors(string file)
        {
            using var pdf = PdfPigDocument.Open(file);
            // Only filled paths count, and each component is formatted with at most two decimals,
            // so pure red reads "1 0 0"; the outer array keeps page order.
            return pdf.GetPages().Select(page => page.ExperimentalAccess.Paths.Where(path => path.IsFilled)
                .Select(path => path.FillColor.ToRGBValues()).Select(rgb => $"{rgb.r:0.##} {rgb.g:0.##} {rgb.b:0.##}").ToArray()).ToArray();
        }

        /// <summary>
        /// These are the strings PaintedColors produces for the three XColors used here.
        /// </summary>
        private const string Black = "0 0 0", Red = "1 0 0", Lime = "0 1 0";

        [Fact]
        public void AddStamp_DrawsTheStampTextOnEveryPage()
        {
            var job = MakeJob(2);
            job.Profile.Stamping.Enabled = true;
            job.Profile.Stamping.StampText = "CONFIDENTIAL";
            job.Profile.Stamping.Color = Color.Blue;

            // The result is read back from job.PdfFile, so the step is expected to leave its
            // output at that path.
            _processor.AddStamp(job);

            using var pdf = PdfPigDocument.Open(job.PdfFile);
            Assert.All(pdf.GetPages(), page =>
            {
                Assert.Equal("CONFIDENTIAL", page.Text);
                // Every letter must be pure blue, taken from System.Drawing's Color.Blue.
                Assert.All(page.Letters, letter => Assert.Equal((0.0, 0.0, 1.0), letter.Color.ToRGBValues()));
            });
        }

        [Fact]
        public void AddBackground_PutsTheFilePagesUnderThePages_RepeatingItsLastPage()
        {
            var job = MakeJob(3);
            job.Profile.BackgroundPage.Enabled = true;
            job.Profile.BackgroundPage.File = MakePdf("background.pdf", XColors.Red, XColors.Lime);

            _processor.AddBackground(job);

            // The background has two pages and the job has three: page 1 gets red, page 2 gets
            // lime, and page 3 gets lime again because the last background page repeats; the
            // background colour comes first, so it is painted beneath the black square.
            Assert.Equal(new[] { new[] { Red, Black }, new[] { Lime, Black }, new[] { Lime, Black } }, PaintedColors(job.PdfFile));
        }

        [Fact]
        public void AddWatermark_PutsTheFilePagesOverThePages_RepeatingAllPages()
        {
            var job = MakeJob(3);
            job.Profile.Watermark.Enabled = true;
            job.Profile.Watermark.File = MakePdf("watermark.pdf", XColors.Red, XColors.Lime);
            job.Profile.Watermark.Repetition = WatermarkRepetition.RepeatAllPages;

            _processor.AddWatermark(job);

            // The watermark colour comes after black, so it is painted on top; with
            // RepeatAllPages, page 3 cycles back to watermark page 1, which is red.
            Assert.Equal(new[] { new[] { Black, Red }, new[] { Black, Lime }, new[] { Black, Red } }, PaintedColors(job.PdfFile));
        }

        [Fact]
        public void AddPageNumbers_ShowsEachPagesNumber()
        {
            var job = MakeJob(3);
            job.Profile.PageNumbers.Enabled = true;

            _processor.AddPageNumbers(job);

            using var pdf = PdfPigDocument.Open(job.PdfFile);
            // With only Enabled set, each page's whole text is expected to be its own 1-based
            // number.
            Assert.Equal(new[] { "1", "2", "3" }, pdf.GetPages().Select(page => page.Text));
        }

        [Fact]
        public void AddWatermark_WithAMissingFile_FailsWithTheWatermarkError()
        {
            var job = MakeJob(1);
            job.Profile.Watermark.Enabled = true;
            job.Profile.Watermark.File = Path.Combine(_folder, "missing.pdf");

            // A missing watermark file is expected to surface as a ProcessingException with the
            // watermark's general error code.
            var exception = Assert.Throws<ProcessingException>(() => _processor.AddWatermark(job));

            Assert.Equal(ErrorCode.Watermark_GeneralErrorCode, exception.ErrorCode);
        }

        [Theory]
        [InlineData(WatermarkRepetition.RepeatAllPages, new[] { 1, 2, 1 })]
        [InlineData(WatermarkRepetition.RepeatLastPage, new[] { 1, 2, 2 })]
        [InlineData(WatermarkRepetition.NoRepetition, new[] { 1, 2, 0 })]
        public void WatermarkPageMapper_MapsATwoPageFileOnThreePages(WatermarkRepetition repetition, int[] expectedPages)
        {
            var mapper = new WatermarkPageMapper(2, new WatermarkSettings { Repetition = repetition });

            // GetWatermarkPageNumber returns false when no watermark page applies, which is shown
            // here as 0; for example, NoRepetition gives job page 3 no page of the two-page file.
            var pages = Enumerable.Range(1, 3).Select(page => mapper.GetWatermarkPageNumber(page, out var wmPage) ? wmPage : 0);

            Assert.Equal(expectedPages, pages);
        }
    }
}
