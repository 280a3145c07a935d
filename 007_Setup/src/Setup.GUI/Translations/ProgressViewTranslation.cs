/*
 * Holds the progress view's texts: a wait prompt, the installing line and the success message.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class ProgressViewTranslation : ITranslatable
    {
        public string PleaseWait { get; private set; } = "Please wait a moment";

        public string SetupSuccessful { get; private set; } = "Setup completed successfully";

        public string Installing { get; private set; } = "... the software is being installed.";
    }
}
