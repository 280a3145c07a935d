// Stand-in for taldario.LicenseValidator: the registry hive the activation is saved in.
namespace taldario.LicenseValidator.Interface.Data
{
    public enum RegistryHive
    {
        CurrentUser
    }
}
