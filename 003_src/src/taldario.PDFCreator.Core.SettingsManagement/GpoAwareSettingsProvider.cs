/*
 * Extends the base settings provider with the group-policy settings given to its constructor,
 * which it keeps and exposes through a read-only property.
 */
using taldario.PDFCreator.Conversion.Settings.GroupPolicies;

namespace taldario.PDFCreator.Core.SettingsManagement
{
    public class GpoAwareSettingsProvider : SettingsProvider
    {
        public GpoAwareSettingsProvider(IGpoSettings gpoSettings)
        {
            GpoSettings = gpoSettings;
        }

        public IGpoSettings GpoSettings { get; }
    }
}
