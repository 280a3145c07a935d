// Stand-in for taldario.LicenseValidator: why a licence key was not activated.
namespace taldario.LicenseValidator.Interface.Data
{
    public enum LicenseError
    {
        InvalidLicenseKey,
        ActivationRefused
    }
}
