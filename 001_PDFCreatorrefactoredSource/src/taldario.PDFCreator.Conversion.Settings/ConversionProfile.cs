/*
 * Groups all settings of one conversion. Each part is created at construction, so a fresh profile
 * has no null parts and defaults to plain PDF output.
 */
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    public class ConversionProfile
    {
        public OutputFormat OutputFormat { get; set; } = OutputFormat.Pdf;
        public PageFiles CoverPage { get; set; } = new PageFiles();
        public PageFiles AttachmentPage { get; set; } = new PageFiles();
        public Stamping Stamping { get; set; } = new Stamping();
        public WatermarkSettings BackgroundPage { get; set; } = new WatermarkSettings();
        public PageNumbers PageNumbers { get; set; } = new PageNumbers();
        public WatermarkSettings Watermark { get; set; } = new WatermarkSettings();
        public PdfSettings PdfSettings { get; set; } = new PdfSettings();
        /// <summary>
        /// The delimiters that UserTokenExtractor passes to the parser factory.
        /// </summary>
        public UserTokens UserTokens { get; set; } = new UserTokens();
    }
}
