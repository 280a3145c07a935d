/*
 * An empty class that GpoReaderSettings wraps; it has no properties.
 */
namespace taldario.PDFCreator.Core.SettingsManagement.GPO.Settings
{
    public class GpoSettings
    {
    }
}
