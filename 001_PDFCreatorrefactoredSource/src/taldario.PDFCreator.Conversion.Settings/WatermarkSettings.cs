using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>A PDF whose pages go under (background) or over (watermark) the document's pages.</summary>
    public class WatermarkSettings : IWatermarkSettings
    {
        public bool Enabled { get; set; }
        public string File { get; set; } = "";

        /// <summary>0 (invisible) to 100 (opaque).</summary>
        public int Opacity { get; set; } = 100;

        public bool FitToPage { get; set; }
        public WatermarkRepetition Repetition { get; set; } = WatermarkRepetition.RepeatLastPage;
    }
}
