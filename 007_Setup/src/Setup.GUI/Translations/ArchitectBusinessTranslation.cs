/*
 * Holds the default English texts for the setup page that offers to install PDF Architect as well:
 * a title, the license link, the Install and Skip buttons and three feature hints.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class ArchitectBusinessTranslation : ITranslatable
    {
        public string ArchitectTitle { get; set; } = "Would you also like to install PDF Architect?";

        /// <summary>
        /// Only this text has a protected setter. The other texts in this class can be set from
        /// outside.
        /// </summary>
        public string LicenseAgreement { get; protected set; } = "License Agreement";

        public string Install { get; set; } = "Install";

        public string Skip { get; set; } = "Skip";

        public string Hint1 { get; set; } = "Include the freedom of editing PDFs";

        public string Hint2 { get; set; } = "Edit text and images";

        public string Hint3 { get; set; } = "Text recognition with OCR";
    }
}
