/*
 * English default texts of the proxy settings dialog, kept as ITranslatable properties; the OK and
 * Cancel texts carry the "ButtonText" context.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class ProxySettingsTranslation : ITranslatable
    {
        public string Title { get; private set; } = "Proxy Settings";

        public string Address { get; private set; } = "Proxy address (e.g. http://proxy:8080):";

        public string Username { get; private set; } = "User name:";

        public string Password { get; private set; } = "Password:";

        [Context("ButtonText")]
        public string Ok { get; private set; } = "_OK";

        [Context("ButtonText")]
        public string Cancel { get; private set; } = "_Cancel";
    }
}
