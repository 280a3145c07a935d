/*
 * Creates TelranixPdfParser instances with the given parameter open and close sequences for
 * callers that use IPdfParserFactory.
 */
using taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class TelranixPdfParserFactory : IPdfParserFactory
    {
        public IPdfParser BuildPdfParser(string parameterOpenSequence, string parameterCloseSequence)
        {
            return new TelranixPdfParser(parameterOpenSequence, parameterCloseSequence);
        }
    }
}
