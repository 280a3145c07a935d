// Stand-in for taldario.LicenseValidator: activates a licence key online and keeps the saved activation.
using Optional;
using taldario.LicenseValidator.Interface.Data;

namespace taldario.LicenseValidator.Interface
{
    public interface ILicenseChecker
    {
        Option<Activation, LicenseError> ActivateWithKey(string licenseKey);

        void SaveActivation(Activation activation);

        Option<string> GetSavedLicenseKey();
    }
}
