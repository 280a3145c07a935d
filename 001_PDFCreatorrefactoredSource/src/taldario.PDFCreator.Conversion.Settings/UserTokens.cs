namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>The sequences around a user token in the document's text, as in [[[name:value]]].</summary>
    public class UserTokens
    {
        public string OpenSequence { get; set; } = "[[[";
        public string CloseSequence { get; set; } = "]]]";
    }
}
