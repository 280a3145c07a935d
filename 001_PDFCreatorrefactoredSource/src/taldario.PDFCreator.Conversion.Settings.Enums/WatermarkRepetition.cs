namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    /// <summary>Which page of the watermark or background file goes on the document pages past its last one.</summary>
    public enum WatermarkRepetition
    {
        RepeatAllPages,
        RepeatLastPage,
        NoRepetition
    }
}
