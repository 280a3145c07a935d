using taldario.PDFCreator.Utilities.Tokens;

namespace taldario.PDFCreator.Conversion.Jobs.UserTokenExtractor
{
    public class ParsedFile
    {
        public ParsedFile(string filename)
        {
            Filename = filename;
        }

        /// <summary>The parsed document, saved without the token texts and the deleted or split off pages.</summary>
        public string Filename { get; }

        public int NumberOfPages { get; set; }

        /// <summary>The pages after a split token, saved as a document of their own; null without split.</summary>
        public string SplitDocument { get; set; }

        public UserToken UserToken { get; } = new UserToken();
    }
}
