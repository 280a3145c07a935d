/*
 * Marker interface for shared-settings loaders; it declares no members.
 */
namespace taldario.PDFCreator.Core.SettingsManagement.SettingsLoading
{
    public interface ISharedSettingsLoader
    {
    }
}
