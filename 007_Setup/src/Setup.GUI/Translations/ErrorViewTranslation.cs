/*
 * Holds the texts of the setup error view. FormatErrorDuringSetup inserts the MSI error code into
 * a private template; the other texts are used directly.
 */
using System;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class ErrorViewTranslation : ITranslatable
    {
        /// <summary>
        /// For msiErrorCode 42, the default text ends with "(MSI error 42)".
        /// </summary>
        public string FormatErrorDuringSetup(int msiErrorCode)
        {
            return String.Format(ErrorDuringSetup, msiErrorCode);
        }

        public string SomeThingWentWrong { get; private set; } = "We are sorry, something went wrong during the setup.";

        private string ErrorDuringSetup { get; set; } =
            "The setup ran into an unexpected error. Please check the log for details. (MSI error {0})";

        public string FailedToUninstallCurrentVersion { get; set; } =
            "Failed to uninstall the installed PDFCreator. Please try a manual uninstallation.";

        /// <summary>
        /// The underscore before K sets this button's accelerator key.
        /// </summary>
        [Context("ButtonText")]
        [TranslatorComment("Text for the button that opens the knowledge base. Please use _k as accelerator key.")]
        public string OpenKnowledgeBase { get; private set; } = "Open _Knowledge Base";

        /// <summary>
        /// The underscore before L makes L the accelerator of the Show Setup Log button.
        /// </summary>
        [Context("ButtonText")]
        [TranslatorComment("Text for the button that opens the log file. Please use _l as accelerator key.")]
        public string ShowLog { get; private set; } = "Show Setup _Log";

        public string Close { get; private set; } = "Close";
    }
}
