/*
 * A time server: its URL and, when IsSecured, its Basic authentication credentials.
 */
namespace taldario.PDFCreator.Conversion.Settings
{
    public class TimeServerAccount
    {
        /// <summary>
        /// Matched against Signature.TimeServerAccountId.
        /// </summary>
        public string AccountId { get; set; } = "";
        public string Url { get; set; } = "";
        public bool IsSecured { get; set; }
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
    }
}
