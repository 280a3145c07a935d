/*
 * Runs the token parser over a job's PDF and writes its results back into the job. A new parser is
 * built on each call from the profile's open and close sequences, so a change of delimiters takes
 * effect with the next job.
 */
using taldario.PDFCreator.Conversion.Jobs.Jobs;

namespace taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor
{
    public class UserTokenExtractor : IUserTokenExtractor
    {
        private readonly IPdfParserFactory _pdfParserFactory;

        public UserTokenExtractor(IPdfParserFactory pdfParserFactory)
        {
            _pdfParserFactory = pdfParserFactory;
        }

        public void ExtractUserTokens(Job job)
        {
            var userTokens = job.Profile.UserTokens;
            var pdfParser = _pdfParserFactory.BuildPdfParser(userTokens.OpenSequence, userTokens.CloseSequence);
            var parsedFile = pdfParser.ParseDocument(job.PdfFile);

            // From here on the job works on the parsed copy, which no longer holds the token texts
            // or any removed or split off pages.
            job.PdfFile = parsedFile.Filename;
            job.NumberOfPages = parsedFile.NumberOfPages;
            job.SplitDocument = parsedFile.SplitDocument;
            // The tokens are merged rather than replaced: tokens the job already has stay, unless
            // the document carries one of the same name, whose value then wins.
            job.UserToken.Merge(parsedFile.UserToken);
        }
    }
}
