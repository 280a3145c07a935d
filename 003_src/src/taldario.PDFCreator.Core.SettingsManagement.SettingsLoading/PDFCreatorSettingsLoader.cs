/*
 * Declares no members; it implements the empty ISettingsLoader interface.
 */
namespace taldario.PDFCreator.Core.SettingsManagement.SettingsLoading
{
    public class PDFCreatorSettingsLoader : ISettingsLoader
    {
    }
}
