/*
 * Checks the file that TelranixPdfProcessor writes in SignEncryptConvertPdfAAndWriteFile. It
 * covers the encryption strength and permission bits read back from the encryption dictionary, the
 * failure when no owner password is set, and the PDF/A-2b markers and metadata. Each test builds a
 * one-page PDF with MakeJob, sets profile settings on the Job, runs the processor once and opens
 * the output with PdfSharp's PdfReader. Every test has a temporary folder of its own, and Dispose
 * deletes it.
 */
using System;
using System.IO;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using SystemWrapper.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using taldario.PDFCreator.Conversion.Settings.Enums;
using Xunit;

namespace PDFCreator.Conversion.Tests
{
    // The final write with the profile's security settings, or as PDF/A with the job's metadata.
    public class FinalWriteTests : IDisposable
    {
        // The permission bits of P (ISO 32000-1, table 22): print, modify, copy, annotate, fill in, accessibility, assemble, print high quality.
        private const int PermissionBits = 4 | 8 | 16 | 32 | 256 | 512 | 1024 | 2048;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh folder, and
        /// Dispose removes it together with everything the processor wrote into it.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        private readonly TelranixPdfProcessor _processor = new TelranixPdfProcessor(new FileWrap(), () => new TelranixStampAdder(), () => new TelranixPageNumbersAdder(), null);

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Saves a blank one-page PDF as the job's PdfFile and points OutputFile into the same
        /// folder. The rest of the Job, its Profile included, keeps its defaults until a test
        /// changes them.
        /// </summary>
        private Job MakeJob()
        {
            var document = new PdfDocument();
            document.AddPage();
            var job = new Job { PdfFile = Path.Combine(_folder, "job.pdf"), OutputFile = Path.Combine(_folder, "output.pdf") };
            document.Save(job.PdfFile);
            return job;
        }

        /// <summary>
        /// Turns security on with the given level and the owner password "owner", and returns the
        /// same job so it can wrap MakeJob. The user password and the permissions stay at their
        /// defaults unless a test sets them.
        /// </summary>
        private static Job WithSecurity(Job job, EncryptionLevel encryptionLevel)
        {
            job.Profile.PdfSettings.Security.Enabled = true;
            job.Profile.PdfSettings.Security.EncryptionLevel = encryptionLevel;
            job.Profile.PdfSettings.Security.OwnerPassword = "owner";
            return job;
        }

        /// <summary>
        /// With a user password required, the file cannot be read without a password or with a
        /// wrong one. /V 5 with /R 6 is the AES-256 security handler of ISO 32000-2.
        /// </summary>
        [Fact]
        public void FinalWrite_Aes256_OpensOnlyWithTheUserPassword_WithThePermissionsAsked()
        {
            var job = WithSecurity(MakeJob(), EncryptionLevel.Bit256Aes);
            job.Profile.PdfSettings.Security.RequireUserPassword = true;
            job.Passwords.PdfUserPassword = "user";
            job.Profile.PdfSettings.Security.RestrictPrintingToLowQuality = true;
            job.Profile.PdfSettings.Security.AllowToCopyContent = false;
            job.Profile.PdfSettings.Security.AllowToEditTheDocument = false;

            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            Assert.ThrowsAny<Exception>(() => PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Import));
            Assert.ThrowsAny<Exception>(() => PdfReader.Open(job.OutputFile, "wrong", PdfDocumentOpenMode.Import));
            var encryption = PdfReader.Open(job.OutputFile, "user", PdfDocumentOpenMode.Import).SecurityHandler.Elements;
            Assert.Equal(5, encryption.GetInteger("/V"));
            Assert.Equal(6, encryption.GetInteger("/R"));
            // Masking with PermissionBits drops the reserved bits of /P. Of 3900, low-quality
            // printing clears 2048, no copying clears 16 and no editing clears 8, which leaves 4 +
            // 32 + 256 + 512 + 1024 = 1828.
            Assert.Equal(4 | 32 | 256 | 512 | 1024, encryption.GetInteger("/P") & PermissionBits);
        }

        /// <summary>
        /// 40-bit RC4 is written as /V 1 and /R 2. Only the copy bit is expected to be cleared:
        /// 3900 &amp; ~16 = 3884. The fill-in bit 256 stays set although AllowToFillForms is false,
        /// since the standard gives bits 9 to 12 a meaning only from revision 3.
        /// </summary>
        [Fact]
        public void FinalWrite_Rc4With40Bits_WithTheOwnerPasswordOnly_GrantsTheRevision3Permissions()
        {
            var job = WithSecurity(MakeJob(), EncryptionLevel.Bit40);
            job.Profile.PdfSettings.Security.AllowToCopyContent = false;
            job.Profile.PdfSettings.Security.AllowToFillForms = false;

            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            // No user password is set, so the file opens for import without any password.
            var encryption = PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Import).SecurityHandler.Elements;
            Assert.Equal(1, encryption.GetInteger("/V"));
            Assert.Equal(2, encryption.GetInteger("/R"));
            Assert.Equal(PermissionBits & ~16, encryption.GetInteger("/P") & PermissionBits);
            // Opening for modification needs the owner password, so it fails without one and
            // succeeds with "owner".
            Assert.Throws<PdfReaderException>(() => PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Modify));
            PdfReader.Open(job.OutputFile, "owner", PdfDocumentOpenMode.Modify);
        }

        /// <summary>
        /// An empty owner password must stop the processor with Telranix_Encryption_NoOwnerPw
        /// before any output exists, while the job's input PDF stays in place.
        /// </summary>
        [Fact]
        public void FinalWrite_WithoutOwnerPassword_FailsAndLeavesTheJobsPdf()
        {
            var job = WithSecurity(MakeJob(), EncryptionLevel.Bit128Aes);
            job.Profile.PdfSettings.Security.OwnerPassword = "";
            // Taken before the call, so the check below looks at the file the job started with.
            var pdfFile = job.PdfFile;

            var exception = Assert.Throws<ProcessingException>(() => _processor.SignEncryptConvertPdfAAndWriteFile(job));

            Assert.Equal(ErrorCode.Telranix_Encryption_NoOwnerPw, exception.ErrorCode);
            Assert.True(File.Exists(pdfFile));
            Assert.False(File.Exists(job.OutputFile));
        }

        /// <summary>
        /// The title and author must reach both the Info dictionary and the XMP. Version 17 is how
        /// PdfSharp reports PDF 1.7. /GTS_PDFA1 is the output intent subtype that PDF/A also uses
        /// for part 2, while the XMP identification names part 2 and conformance B.
        /// </summary>
        [Fact]
        public void FinalWrite_PdfA2B_CarriesTheIdentificationAndTheJobsMetadata()
        {
            var job = MakeJob();
            job.Profile.OutputFormat = OutputFormat.PdfA2B;
            job.Metadata.Title = "Quarterly report";
            job.Metadata.Author = "Jane Doe";

            _processor.SignEncryptConvertPdfAAndWriteFile(job);

            var output = PdfReader.Open(job.OutputFile, PdfDocumentOpenMode.Import);
            Assert.Equal("Quarterly report", output.Info.Title);
            Assert.Equal("Jane Doe", output.Info.Author);
            Assert.Equal(17, output.Version);
            Assert.Equal("/GTS_PDFA1", output.Internals.Catalog.Elements.GetArray("/OutputIntents").Elements.GetDictionary(0).Elements.GetName("/S"));
            // The catalog's /Metadata is an indirect stream, hence the reference and the cast; its
            // bytes are read as UTF-8 text to search the XMP.
            var xmp = Encoding.UTF8.GetString(((PdfDictionary)output.Internals.Catalog.Elements.GetReference("/Metadata").Value).Stream.Value);
            Assert.Contains("<pdfaid:part>2</pdfaid:part>", xmp);
            Assert.Contains("<pdfaid:conformance>B</pdfaid:conformance>", xmp);
            Assert.Contains("Quarterly report", xmp);
        }
    }
}
