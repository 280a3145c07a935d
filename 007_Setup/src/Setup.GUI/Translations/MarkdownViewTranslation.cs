/*
 * Holds the Close button text of the markdown view; the underscore before C sets its accelerator
 * key.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class MarkdownViewTranslation : ITranslatable
    {
        [Context("ButtonText")]
        [TranslatorComment("Text for the close button. Please use _c as accelerator key.")]
        public string Close { get; private set; } = "_Close";
    }
}
