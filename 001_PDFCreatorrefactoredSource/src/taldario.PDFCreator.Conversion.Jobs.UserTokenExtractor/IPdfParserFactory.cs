/*
 * Builds a PDF parser set up for one pair of token delimiters.
 */
namespace taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor
{
    public interface IPdfParserFactory
    {
        IPdfParser BuildPdfParser(string parameterOpenSequence, string parameterCloseSequence);
    }
}
