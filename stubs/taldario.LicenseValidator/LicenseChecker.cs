// Stand-in for taldario.LicenseValidator: the licence server is not reachable from the stand-in, so no key activates
// and there is no saved activation.
using System;
using Optional;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;
using taldario.LicenseValidator.Interface.Tools;

namespace taldario.LicenseValidator
{
    public class LicenseChecker : ILicenseChecker
    {
        public Option<Activation, LicenseError> ActivateWithKey(string licenseKey)
        {
            var valid = new LicenseKeySyntaxChecker().ValidateLicenseKey(licenseKey) == ValidationResult.Valid;
            return Option.None<Activation, LicenseError>(valid ? LicenseError.ActivationRefused : LicenseError.InvalidLicenseKey);
        }

        public void SaveActivation(Activation activation)
        {
            throw new InvalidOperationException("The activation was not granted by the licence server.");
        }

        public Option<string> GetSavedLicenseKey()
        {
            return Option.None<string>();
        }
    }
}
