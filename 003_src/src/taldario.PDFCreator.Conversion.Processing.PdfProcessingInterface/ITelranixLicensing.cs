namespace taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface
{
    public interface ITelranixLicensing
    {
        /// <summary>
        ///     The error code of the last failed Apply, 0 after a successful one.
        /// </summary>
        int ExitCode { get; }

        bool Apply();
    }
}
