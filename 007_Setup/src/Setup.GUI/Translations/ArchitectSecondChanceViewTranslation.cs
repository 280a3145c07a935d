/*
 * Holds the default English texts for the second PDF Architect offer: a header, a short list of
 * free features, a license link, and Skip and Install buttons.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class ArchitectSecondChanceViewTranslation : ITranslatable
    {
        public string SecondChanceHeader { get; private set; } = "Complement your PDF tools with PDF Architect";
        public string FreeFeaturesLabel { get; private set; } = "Free Features:";
        public string ViewPDFs { get; private set; } = "View PDFs";
        public string RotateMoveAndDeletePages { get; private set; } = "Rotate, move and delete pages";
        public string MergePDFs { get; private set; } = "Merge PDFs";
        public string AndManyMore { get; private set; } = "and many more";
        public string LicenseAgreement { get; protected set; } = "License Agreement";

        /// <summary>
        /// The underscore marks the accelerator key. The ButtonText context and the translator note
        /// ask translators to keep it, here before the s.
        /// </summary>
        [Context("ButtonText")]
        [TranslatorComment("Text for the button that skips installing PDFArchitect. Please use _s as accelerator key.")]
        public string Skip { get; private set; } = "_Skip";

        /// <summary>
        /// Here the underscore sits before the n, so this button's accelerator differs from the
        /// Skip button's.
        /// </summary>
        [Context("ButtonText")]
        [TranslatorComment("Text for the button that installs PDFArchitect. Please use _n as accelerator key.")]
        public string Install { get; private set; } = "I_nstall";
    }
}
