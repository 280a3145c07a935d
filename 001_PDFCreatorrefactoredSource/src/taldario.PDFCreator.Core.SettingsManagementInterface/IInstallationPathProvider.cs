/*
 * Declares an empty interface; implementing it requires no members at all.
 */
namespace taldario.PDFCreator.Core.SettingsManagementInterface
{
    public interface IInstallationPathProvider
    {
    }
}
