// Stand-in for taldario.LicenseValidator: activates a licence key without a connection to the licence server.
using Optional;
using taldario.LicenseValidator.Interface.Data;

namespace taldario.LicenseValidator.Interface
{
    public interface IOfflineActivator
    {
        string BuildOfflineActivationString(string licenseKey);

        Option<Activation, LicenseError> ValidateOfflineActivationString(string offlineActivationString);

        void SaveActivation(Activation activation);
    }
}
