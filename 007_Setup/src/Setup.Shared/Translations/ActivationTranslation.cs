/*
 * Default English texts for the trial request and license activation screens, as Translatable
 * classes. Each property starts with its English text, and the protected setters leave it open to
 * replacement from a translation source. ActivationTranslation inherits the request texts, so one
 * object serves both screens.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.Shared.Translations
{
    public class RequestHelperTranslation : ITranslatable
    {
        public string TrialRequestSent { get; protected set; } = "Thank you! Your trial license key is on its way to your inbox.";

        public string TrialRequestFailed { get; protected set; } = "The trial request could not be sent. Please try again later.";

        public string RequestTrial { get; protected set; } = "Request a free trial";

        public string Email { get; protected set; } = "Email address:";

        public string InvalidEmail { get; protected set; } = "Please enter a valid email address.";

        public string Send { get; protected set; } = "Send";
    }

    public class ActivationTranslation : RequestHelperTranslation
    {
        public string PleaseEnterLicenseKey { get; protected set; } = "Please enter your license key.";

        public string GeneralLicenseKeyHyperLinkText { get; protected set; } = "Get a license key";

        /// <summary>
        /// LicenseStatusHelper shows this only for LicenseError.InvalidLicenseKey; every other
        /// error gets LicenseKeyNotActivated.
        /// </summary>
        public string InvalidLicenseKeySyntax { get; protected set; } = "The license key has an invalid format.";

        public string CheckingLicenseKey { get; protected set; } = "Checking the license key...";

        public string RetrySavingActivation { get; protected set; } = "The activation could not be saved. Please try again.";

        public string LicenseIsValid { get; protected set; } = "The license is valid.";

        public string LicenseKeyNotActivated { get; protected set; } = "The license key could not be activated.";
    }
}
