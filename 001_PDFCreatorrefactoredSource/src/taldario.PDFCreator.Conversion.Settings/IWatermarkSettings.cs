/*
 * Read-only view of overlay settings; WatermarkPageMapper reads its Repetition.
 */
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    public interface IWatermarkSettings
    {
        bool Enabled { get; }
        string File { get; }
        int Opacity { get; }
        bool FitToPage { get; }
        WatermarkRepetition Repetition { get; }
    }
}
