// Stand-in for taldario.LicenseValidator: how an activation was made.
namespace taldario.LicenseValidator.Interface.Data
{
    public enum ActivationMethod
    {
        Online,
        Offline
    }
}
