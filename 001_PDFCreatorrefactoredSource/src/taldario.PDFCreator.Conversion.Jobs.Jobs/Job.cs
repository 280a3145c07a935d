using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Utilities.Tokens;

namespace taldario.PDFCreator.Conversion.Jobs.Jobs
{
    public class Job
    {
        public ConversionProfile Profile { get; set; } = new ConversionProfile();
        public JobPasswords Passwords { get; set; } = new JobPasswords();
        public Accounts Accounts { get; set; } = new Accounts();
        public Metadata Metadata { get; set; } = new Metadata();

        /// <summary>The PDF the processing steps work on; after the final write it is the output file.</summary>
        public string PdfFile { get; set; }

        /// <summary>Where the final write puts the processed PDF.</summary>
        public string OutputFile { get; set; }

        public UserToken UserToken { get; set; } = new UserToken();
        public int NumberOfPages { get; set; }
        public string SplitDocument { get; set; }
    }
}
