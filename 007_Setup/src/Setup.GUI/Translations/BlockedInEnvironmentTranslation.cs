/*
 * Holds the texts for the screen shown when a paid edition is required, adding to those
 * RequestHelperTranslation provides. Four Format methods put the name of the needed edition into
 * templates that each have one {0} placeholder; the remaining properties are used as they stand.
 * ExplanationText ends with "or", and the clickable RequestAQuoteText continues the sentence, as
 * their Context attributes describe.
 */
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class BlockedInEnvironmentTranslation : RequestHelperTranslation, ITranslatable
    {
        public string FormatExplanationText(string neededProduct)
        {
            // For neededProduct "Business" this gives "Switch to PDFCreator Business for access to
            // more features...". Only one argument is passed, so a translation containing {1} or
            // an unbalanced brace makes String.Format throw a FormatException.
            return String.Format(ExplanationText, neededProduct);
        }

        public string FormatDownloadButtonText(string neededProduct)
        {
            // The default "Download" has no placeholder, so String.Format returns it unchanged and
            // ignores neededProduct unless a translation adds {0}.
            return String.Format(DownloadButtonText, neededProduct);
        }

        public string FormatAlreadyPurchasedText(string neededProduct)
        {
            // With "Business" the default gives "Already purchased PDFCreator Business?".
            return String.Format(AlreadyPurchasedLabelText, neededProduct);
        }

        public string FormatDownloadExplanationText(string neededProduct)
        {
            return String.Format(DownloadExplanationText, neededProduct);
        }

        public string PaidEditionRequiredText { get; private set; } = "Upgrade your plan to start using PDFCreator for your business!";

        [Context(" ...request a quote.")]
        [TranslatorComment("Text before clickable 'request a quote.'")]
        public string ExplanationText { get; protected set; } =
            "Switch to PDFCreator {0} for access to more features, broader security capabilities and priority support - required for businesses and teams! Upgrade effortlessly and keep your workflow running smoothly or";

        [Context("Keep your workflow running smoothly or...")]
        [TranslatorComment("Clickable action after 'Keep your workflow running smoothly or'")]
        public string RequestAQuoteText { get; private set; } = "request a quote.";

        public string AdditionalQuestionsText { get; private set; } = "Wondering what this means for your current workflows and business?";
        public string LandingPageReadMoreText { get; private set; } = "Read more.";

        public string TrialEmailLabel { get; private set; } = "Start your free 30-day trial!";

        public string EmailPlaceholder { get; private set; } = "Email address";

        public string BuyLicenseButtonText { get; private set; } = "Buy a License";

        public string AlreadyPurchasedLabelText { get; protected set; } = "Already purchased PDFCreator {0}?";

        public string RequestTrialButtonText { get; private set; } = "Request Trial";

        public string InvalidEmailErrorMessage { get; private set; } = "*Please provide a valid email address.";

        public string DownloadButtonText { get; protected set; } = "Download";

        public string InstallButtonText { get; protected set; } = "Install";

        public string DownloadingButtonText { get; protected set; } = "Downloading...";

        public string FailedSetupLaunchMessage { get; private set; } = "The new setup failed to launch, please try again.";

        public string SetupDownloadErrorMessage { get; private set; } =
            "Setup download failed (most likely due to a network issue), please try again.";

        public string SetupDownloadCancelled { get; private set; } = "Setup download was cancelled.";

        public string DownloadExplanationText { get; protected set; } =
            "Once you have a license or trial key, download and install PDFCreator {0} here.";

        public string LicenseAgreement { get; protected set; } = "License Agreement";

        public string PrivacyPolicy { get; protected set; } = "Privacy Policy";
    }
}
