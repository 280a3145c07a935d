/*
 * Tests the processor's document-level steps: counting pages under a password, adding cover and
 * attachment files, MergePDFs, preview rotations and exclusions, and the final write. The PDFs
 * made here are told apart by page width in points; MakePdf sets the widths, and PageWidths reads
 * them back in page order. Every file is created in the per-test temporary folder, which Dispose
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using SystemWrapper.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using Xunit;

namespace PDFCreator.Conversion.Tests
{
    // The pages of the PDFs made here differ in width, which tells them apart when read back.
    public class TelranixPdfProcessorTests : IDisposable
    {
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        private readonly TelranixPdfProcessor _processor = new TelranixPdfProcessor(new FileWrap(), () => new TelranixStampAdder(), () => new TelranixPageNumbersAdder(), null);

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string MakePdf(string name, params int[] pageWidths)
        {
            var document = new PdfDocument();
            foreach (var width in pageWidths)
                document.AddPage().Width = XUnit.FromPoint(width);
            var file = Path.Combine(_folder, name);
            document.Save(file);
            return file;
        }

        private Job MakeJob(params int[] pageWidths)
        {
            return new Job { PdfFile = MakePdf("job.pdf", pageWidths), OutputFile = Path.Combine(_folder, "output.pdf") };
        }

        private static PdfDocument Read(string file)
        {
            // Import mode opens the file for reading and copying pages only.
            return PdfReader.Open(file, PdfDocumentOpenMode.Import);
        }

        private static double[] PageWidths(string file)
        {
            return Read(file).Pages.Cast<PdfPage>().Select(page => page.Width.Point).ToArray();
        }

        [Fact]
        public void GetNumberOfPages_OpensWithTheUserPassword_AndGivesZeroForAWrongOne()
        {
            var document = new PdfDocument();
            document.AddPage();
            document.AddPage();
            // Setting the passwords makes PdfSharp encrypt the file on Save; the test expects 2
            // with the user password and 0, not an exception, with a wrong one.
            document.SecuritySettings.UserPassword = "user";
            document.SecuritySettings.OwnerPassword = "owner";
            var file = Path.Combine(_folder, "encrypted.pdf");
            document.Save(file);

            Assert.Equal(2, _processor.GetNumberOfPages(file, "user"));
            Assert.Equal(0, _processor.GetNumberOfPages(file, "wrong"));
        }

        [Fact]
        public void AddCover_PutsTheCoverFilesBeforeTheDocument_InTheirOrder()
        {
            var job = MakeJob(300, 301);
            job.Profile.CoverPage.Enabled = true;
            job.Profile.CoverPage.Files = new List<string> { MakePdf("cover1.pdf", 100), MakePdf("cover2.pdf", 200, 201) };

            _processor.AddCover(job);

            // The cover files come first in list order, each with all its pages, and then the
            // job's pages follow.
            Assert.Equal(new double[] { 100, 200, 201, 300, 301 }, PageWidths(job.PdfFile));
            // Only job.pdf may match "job*" afterwards, so the step is expected to leave no extra
            // file starting with that name.
            Assert.Single(Directory.GetFiles(_folder, "job*"));
        }

        [Fact]
        public void AddAttachment_PutsTheAttachmentAfterTheDocument()
        {
            var job = MakeJob(300);
            job.Profile.AttachmentPage.Enabled = true;
            job.Profile.AttachmentPage.Files = new List<string> { MakePdf("attachment.pdf", 100, 101) };

            _processor.AddAttachment(job);

            Assert.Equal(new double[] { 300, 100, 101 }, PageWidths(job.PdfFile));
        }

        [Fact]
        public void MergePDFs_AppendsTheSourceToTheTarget()
        {
            var target = MakePdf("target.pdf", 300, 301);

            // The target path is changed in place, with the source's pages appended after its own.
            _processor.MergePDFs(target, MakePdf("source.pdf", 100), new JobPasswords());

            Assert.Equal(new double[] { 300, 301, 100 }, PageWidths(target));
        }

        [Fact]
        public void MergePDFs_WithAMissingSource_KeepsTheTarget()
        {
            var target = MakePdf("target.pdf", 300, 301);

            // A missing source is expected to give the attachment locate error code and to leave
            // the target's two pages untouched.
            var ex = Assert.Throws<ProcessingException>(() => _processor.MergePDFs(target, Path.Combine(Path.GetDirectoryName(target), "missing.pdf"), new JobPasswords()));

            Assert.Equal(ErrorCode.Telranix_Attachment_LocateMethodError, ex.ErrorCode);
            Assert.Equal(new double[] { 300, 301 }, PageWidths(target));
        }

        [Fact]
        public void ApplyPreviewChanges_RotatesAndExcludesPages()
        {
            var job = MakeJob(300, 301, 302);
            // A rotation of 450 is expected to read back as 90, since 450 - 360 = 90, and the
            // excluded second page to drop out, leaving widths 300 and 302.
            var pageMappings = new List<PageMapping>
            {
                new PageMapping { SourcePageNumber = 1, RotationAngle = 450 },
                new PageMapping { SourcePageNumber = 2, IsExcluded = true },
                new PageMapping { SourcePageNumber = 3, RotationAngle = 180 }
            };

            _processor.ApplyPreviewChanges(job, pageMappings);

            var pages = Read(job.PdfFile).Pages;
            Assert.Equal(new double[] { 300, 302 }, pages.Cast<PdfPage>().Select(page => page.Width.Point));
            Assert.Equal(new[] { 90, 180 }, pages.Cast<PdfPage>().Select(page => page.Rotate));
        }

        [Theory]
        [InlineData(2, 1)]
        [InlineData(9, 2)]
        public void FinalWrite_WritesTheOutputAsPdf14_OpeningOnTheStartPage(int viewerStartsOnPage, int expectedPageIndex)
        {
            var job = MakeJob(300, 301, 302);
            var intermediateFile = job.PdfFile;
            job.Profile.PdfSettings.ViewerStartsOnPage = viewerStartsOnPage;

            // Afterwards PdfFile must equal OutputFile and the intermediate job.pdf must be gone.
            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            Assert.Equal(job.OutputFile, job.PdfFile);
            Assert.False(File.Exists(intermediateFile));
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(job.OutputFile));
            var output = Read(job.OutputFile);
            // The /OpenAction array holds a page reference followed by /Fit. A start page of 2
            // maps to index 1, and 9, which is past the three pages, is expected to map to the
            // last index, 2.
            var openDestination = output.Internals.Catalog.Elements.GetArray("/OpenAction");
            var startPage = (PdfReference)openDestination.Elements[0];
            Assert.Equal(output.Pages[expectedPageIndex].Reference.ObjectID, startPage.ObjectID);
            Assert.Equal("/Fit", openDestination.Elements[1].ToString());
        }
    }
}
