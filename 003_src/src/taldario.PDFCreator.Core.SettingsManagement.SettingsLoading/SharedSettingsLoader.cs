/*
 * An empty class that implements ISharedSettingsLoader and adds nothing.
 */
namespace taldario.PDFCreator.Core.SettingsManagement.SettingsLoading
{
    public class SharedSettingsLoader : ISharedSettingsLoader
    {
    }
}
