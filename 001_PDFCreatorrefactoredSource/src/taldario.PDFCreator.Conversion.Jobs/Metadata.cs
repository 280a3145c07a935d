/*
 * Document information strings for a job. Every field starts empty except Producer, which defaults
 * to PDFCreator.
 */
namespace taldario.PDFCreator.Conversion.Jobs
{
    public class Metadata
    {
        public string Title { get; set; } = "";
        public string Author { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Keywords { get; set; } = "";
        public string Creator { get; set; } = "";
        public string Producer { get; set; } = "PDFCreator";
    }
}
