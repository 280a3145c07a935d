/*
 * Holds the texts of the trial expired view and of the email that its Contact us button sends.
 * TrialExpiredViewModel builds the mail subject from CustomerSetupTrialExpired, and the body from
 * HelloTaldario, ProductIdLabel and ExpirationDateLabel.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class TrialExpiredViewTranslation : ITranslatable
    {
        public string TrialExpired { get; private set; } = "Trial expired";

        /// <summary>
        /// TrialExpiredViewModel appends the expiry date to this label after a space.
        /// </summary>
        public string YourTrialExpiredOn { get; private set; } = "Your trial expired on:";

        public string SetupWillBeTerminated { get; private set; } = "The setup will be terminated.";

        public string Close { get; private set; } = "Close";

        public string ContactUs { get; private set; } = "Contact us";

        public string PleaseContactUs { get; private set; } = "Please contact our license team if you need further information.";

        public string CustomerSetupTrialExpired { get; private set; } = "Custom setup trial expired";

        public string HelloTaldario { get; private set; } = "Hello taldario,";

        public string ProductIdLabel { get; private set; } = "Product ID:";

        public string ExpirationDateLabel { get; private set; } = "Expiration date:";
    }
}
