/*
 * Holds the texts of the offline activation view, on top of those inherited from
 * ActivationTranslation. These are labels for the license key, offline activation string and
 * activation code, instructions for getting the code from the website, a prompt for a missing
 * code, and the Back and Continue buttons.
 */
using taldario.PDFCreator.Setup.Shared.Translations;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class OfflineActivationViewTranslation : ActivationTranslation, ITranslatable
    {
        public string OfflineActivation { get; private set; } = "Offline Activation";

        public string LicenseKeyLabel { get; private set; } = "License Key:";

        public string OfflineActivationStringLabel { get; private set; } = "Offline Activation String:";

        public string ActivationCodeLabel { get; private set; } = "Activation Code:";

        /// <summary>
        /// The text asks the user to enter the activation code, which fits the case where that
        /// field was left empty.
        /// </summary>
        public string LicenseServerAnswerIsEmpty { get; private set; } = "Please enter the activation code.";

        public string OfflineActivationStringInstructions { get; private set; } =
            "Please copy the offline activation string and generate your activation code on our website:";

        public string LicenseServerAnswerInstructions { get; private set; } =
            "After you have received the activation code, you can enter it here and continue with the installation.";

        public string BackText { get; private set; } = "Back";

        /// <summary>
        /// The underscore before C makes C the accelerator key of the Continue button.
        /// </summary>
        [Context("ButtonText")]
        [TranslatorComment("Text for the button that continues the installation. Please use _c as accelerator key.")]
        public string Continue { get; private set; } = "_Continue";
    }
}
