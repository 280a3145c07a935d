/*
 * Empty type, declared only as an IBaseSettingsBuilder implementation.
 */
namespace taldario.PDFCreator.Core.SettingsManagement.DefaultSettings
{
    public class BaseSettingsBuilderWithSharedSettings : IBaseSettingsBuilder
    {
    }
}
