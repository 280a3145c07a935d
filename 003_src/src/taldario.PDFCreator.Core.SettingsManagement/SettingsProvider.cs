/*
 * Empty base class for settings providers, which editions create and the bootstrapper registers.
 */
namespace taldario.PDFCreator.Core.SettingsManagement
{
    public class SettingsProvider
    {
    }
}
