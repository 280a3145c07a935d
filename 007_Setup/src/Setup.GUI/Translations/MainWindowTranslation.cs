/*
 * Holds the main window's texts for the cancel confirmation question and the trial expiry label.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class MainWindowTranslation : ITranslatable
    {
        public string CloseAndCancel { get; private set; } = "Close the setup and cancel the installation?";

        public string TrialExpiresOn { get; private set; } = "Trial expires on:";
    }
}
