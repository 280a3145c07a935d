// Stand-in for taldario.LicenseValidator: builds the offline activation string for the licence website; the
// activation codes it answers with are signed by the licence server, so none validates here.
using System;
using System.Text;
using Optional;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;

namespace taldario.LicenseValidator
{
    public class OfflineActivator : IOfflineActivator
    {
        public string BuildOfflineActivationString(string licenseKey)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(licenseKey + "|" + Environment.MachineName));
        }

        public Option<Activation, LicenseError> ValidateOfflineActivationString(string offlineActivationString)
        {
            return Option.None<Activation, LicenseError>(LicenseError.ActivationRefused);
        }

        public void SaveActivation(Activation activation)
        {
            throw new InvalidOperationException("The activation was not granted by the licence server.");
        }
    }
}
