/*
 * Declares an empty interface; it requires no members of implementing classes.
 */
namespace taldario.PDFCreator.Core.SettingsManagement.DefaultSettings
{
    public interface IBaseSettingsBuilder
    {
    }
}
