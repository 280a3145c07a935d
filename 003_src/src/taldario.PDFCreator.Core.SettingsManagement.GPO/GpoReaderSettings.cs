/*
 * Wraps a GpoSettings instance as IGpoSettings and exposes it unchanged through the read-only
 * Settings property.
 */
using taldario.PDFCreator.Conversion.Settings.GroupPolicies;
using taldario.PDFCreator.Core.SettingsManagement.GPO.Settings;

namespace taldario.PDFCreator.Core.SettingsManagement.GPO
{
    public class GpoReaderSettings : IGpoSettings
    {
        public GpoReaderSettings(GpoSettings settings)
        {
            Settings = settings;
        }

        public GpoSettings Settings { get; }
    }
}
