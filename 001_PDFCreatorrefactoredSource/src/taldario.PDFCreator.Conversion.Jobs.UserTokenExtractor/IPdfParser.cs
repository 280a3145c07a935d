/*
 * Contract for parsing one PDF file into a ParsedFile result.
 */
namespace taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor
{
    public interface IPdfParser
    {
        ParsedFile ParseDocument(string pdfFile);
    }
}
