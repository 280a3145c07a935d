/*
 * Tests how user tokens are found in page text and removed from it. A token is wrapped in the
 * delimiters given to the parser factory and holds a name:value pair or a delete or split command.
 * MakePdf writes raw content streams in a standard Type 1 font, so each test controls exactly how
 * text is cut across show operators. PageTexts reads the saved file back with PdfSharp's content
 * reader and returns what text remains on each page. Every file lives in the per-test temporary
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using taldario.PDFCreator.Conversion.Jobs;
using taldario.PDFCreator.Conversion.Jobs.Jobs;
using taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;
using Xunit;

namespace PDFCreator.Conversion.Tests
{
    // The pages are written by hand in Helvetica (WinAnsi), so each shown string is the text it shows.
    public class TelranixPdfParserTests : IDisposable
    {
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// These are the same delimiters that the token strings in the tests below use.
        /// </summary>
        private readonly IPdfParser _parser = new TelranixPdfParserFactory().BuildPdfParser("[[[", "]]]");

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string MakePdf(params string[] pageTexts)
        {
            var document = new PdfDocument();
            // One font dictionary is shared by all pages; AddObject makes it indirect, so each
            // page's /F1 entry can hold its reference.
            var font = new PdfDictionary(document);
            font.Elements.SetName("/Type", "/Font");
            font.Elements.SetName("/Subtype", "/Type1");
            font.Elements.SetName("/BaseFont", "/Helvetica");
            font.Elements.SetName("/Encoding", "/WinAnsiEncoding");
            document.Internals.AddObject(font);
            foreach (var pageText in pageTexts)
            {
                var page = document.AddPage();
                var fonts = new PdfDictionary(document);
                fonts.Elements["/F1"] = font.Reference;
                page.Resources.Elements["/Font"] = fonts;
                // Each test string is placed inside BT and ET after selecting /F1 at 12 points at
                // (72, 700), so test cases pass only show operators; Latin1 writes one byte per
                // character.
                page.Contents.AppendContent().CreateStream(Encoding.Latin1.GetBytes("BT /F1 12 Tf 72 700 Td " + pageText + " ET"));
            }
            // Every call writes the same file name, so a second call within a test overwrites the
            // first.
            var file = Path.Combine(_folder, "tokens.pdf");
            document.Save(file);
            return file;
        }

        private static string[] PageTexts(string file)
        {
            // All shown strings of a page are joined with no spaces or positions, so "Dear " and
            // ", hello" read back as "Dear , hello".
            return PdfReader.Open(file, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>()
                .Select(page => string.Concat(Strings(ContentReader.ReadContent(page)))).ToArray();
        }

        private static IEnumerable<string> Strings(CSequence sequence)
        {
            // This recurses into operator operands and nested arrays, so the pieces of a TJ array
            // such as [(Ja) -20 (ne)] yield "Ja" and "ne" in content order; numbers and names are
            // dropped.
            return sequence.SelectMany(item => item is CString text ? new[] { text.Value }
                : item is COperator op ? Strings(op.Operands) : item is CSequence array ? Strings(array) : Enumerable.Empty<string>());
        }

        [Fact]
        public void ExtractUserTokens_FindsTheToken_AndRemovesItsTextFromTheSavedPage()
        {
            // The extractor runs on a whole job; the test expects one pair, a page count of 1, no
            // split document, and the token text gone from the saved page.
            var job = new Job { PdfFile = MakePdf("(Dear ) Tj ([[[author:Jane Doe]]]) Tj (, hello) Tj") };

            new UserTokenExtractor(new TelranixPdfParserFactory()).ExtractUserTokens(job);

            Assert.Equal("Jane Doe", job.UserToken.KeyValuePairs["author"]);
            Assert.Single(job.UserToken.KeyValuePairs);
            Assert.Equal(1, job.NumberOfPages);
            Assert.Null(job.SplitDocument);
            Assert.Equal(new[] { "Dear , hello" }, PageTexts(job.PdfFile));
        }

        [Fact]
        public void ParseDocument_RemovesThePagesMarkedDelete()
        {
            // A delete command removes its entire page, including the other text on it such as
            // "two".
            var parsedFile = _parser.ParseDocument(MakePdf("(one) Tj", "(two [[[delete]]]) Tj", "(three) Tj"));

            Assert.Equal(2, parsedFile.NumberOfPages);
            Assert.Equal(new[] { "one", "three" }, PageTexts(parsedFile.Filename));
        }

        [Fact]
        public void ParseDocument_MovesThePagesAfterASplitIntoTheSplitDocument()
        {
            // A split command on page 1 ends the main document after that page, and the remaining
            // pages are expected in a separate file at SplitDocument.
            var parsedFile = _parser.ParseDocument(MakePdf("(one) Tj ([[[split]]]) Tj", "(two) Tj", "(three) Tj"));

            Assert.Equal(1, parsedFile.NumberOfPages);
            Assert.Equal(new[] { "one" }, PageTexts(parsedFile.Filename));
            Assert.Equal(new[] { "two", "three" }, PageTexts(parsedFile.SplitDocument));
        }

        [Fact]
        public void ParseDocument_WhenEveryPageIsDeleted_Throws()
        {
            // The second page uses upper case and is still expected to count as a delete command;
            // deleting every page gives the RemoveBlankPages error code.
            var file = MakePdf("([[[delete]]]) Tj", "([[[DELETE]]]) Tj");

            var exception = Assert.Throws<ProcessingException>(() => _parser.ParseDocument(file));

            Assert.Equal(ErrorCode.TelranixPdfProcessing_RemoveBlankPages, exception.ErrorCode);
        }

        /// <summary>
        /// Escapes work in two layers: PDF string escaping and then token escaping. In the first
        /// case, "\\\\" becomes two backslashes in the shown text, which the token reads as one,
        /// giving "C:\temp"; "\\]" becomes "\]", an escaped bracket, giving "a]b". In the second
        /// case, the escaped colon stays in the name "a:b". In the third, "x\y" keeps its backslash
        /// because it precedes an ordinary character.
        /// </summary>
        [Theory]
        [InlineData(@"([[[path:C:\\\\temp\\\\a\\]b]]]) Tj", "path", @"C:\temp\a]b")]
        [InlineData(@"([[[a\\:b:c\\:d]]]) Tj", "a:b", "c:d")]
        [InlineData(@"([[[name:x\\y]]]) Tj", "name", @"x\y")]
        public void EscapedCharacters_AreTakenIntoNameAndValue(string pageText, string name, string value)
        {
            var parsedFile = _parser.ParseDocument(MakePdf(pageText));

            Assert.Equal(value, parsedFile.UserToken.KeyValuePairs[name]);
            Assert.Equal(new[] { "" }, PageTexts(parsedFile.Filename));
        }

        [Theory]
        [InlineData("([[[au) Tj (thor:Jane]) Tj (]]) Tj", true, "")]
        [InlineData("(before ) Tj ([[[author:) Tj [(Ja) -20 (ne]]]) ] TJ", true, "before ")]
        [InlineData("([[[author:) Tj (Jane]]]) '", false, "[[[author:Jane]]]")]
        public void ATokenBrokenAcrossTextRuns_IsFoundWithinOneLine(string pageText, bool found, string remainingText)
        {
            // "14 TL" sets the leading, so the ' operator in the third case starts a new line; a
            // token cut across that line break is expected to be ignored and kept. In the second
            // case, the TJ array pieces join into one token and "before " remains.
            var parsedFile = _parser.ParseDocument(MakePdf("14 TL " + pageText));

            Assert.Equal(found, parsedFile.UserToken.KeyValuePairs.ContainsKey("author"));
            Assert.Equal(new[] { remainingText }, PageTexts(parsedFile.Filename));
        }

        [Theory]
        [InlineData("(before) Tj ET BT ET BT 72 680 Td ([[[a:1]]]) Tj", "before")]
        [InlineData("(before) Tj 0 -20 Td ([[[a:1]]] [[[b:2]]]) Tj", "before")]
        [InlineData("([[[a:) Tj () Tj (1]]]) Tj (after) Tj", "after")]
        [InlineData("(before) Tj ET q BT /F1 12 Tf ([[[a:1]]]) Tj ET Q BT", "before")]
        public void RemovingTokens_LeavesTheOtherTextOfThePage(string pageText, string remainingText)
        {
            var parsedFile = _parser.ParseDocument(MakePdf(pageText));

            Assert.Equal("1", parsedFile.UserToken.KeyValuePairs["a"]);
            Assert.Equal(new[] { remainingText }, PageTexts(parsedFile.Filename));
        }

        [Theory]
        [InlineData("([[author:Jane]]]) Tj")]
        [InlineData("([[[author Jane]]]) Tj")]
        [InlineData("([[[:Jane]]]) Tj")]
        [InlineData("([[[author:]]]) Tj")]
        [InlineData("([[[author:Jane]]) Tj")]
        [InlineData("([[[split:now]]]) Tj")]
        public void TextThatOnlyLooksLikeAToken_StaysOnThePage(string pageText)
        {
            var parsedFile = _parser.ParseDocument(MakePdf(pageText));

            Assert.Empty(parsedFile.UserToken.KeyValuePairs);
            // The Substring drops the leading "(" and the trailing ") Tj", five characters in all,
            // so the whole shown string is expected back unchanged.
            Assert.Equal(new[] { pageText.Substring(1, pageText.Length - 5) }, PageTexts(parsedFile.Filename));
        }
    }
}
