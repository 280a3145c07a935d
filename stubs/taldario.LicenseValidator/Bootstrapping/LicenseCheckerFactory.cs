// Stand-in for taldario.LicenseValidator: builds the licence checkers of a configuration; all of them refuse.
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.ContinuousValidation;

namespace taldario.LicenseValidator.Bootstrapping
{
    public static class LicenseCheckerFactory
    {
        public static ILicenseChecker BuildLicenseChecker(Configuration configuration) => new LicenseChecker();

        public static IOfflineActivator BuildOfflineActivator(Configuration configuration) => new OfflineActivator();

        public static IActivationValidator BuildOnlineValidator(Configuration configuration) => new ActivationValidator();
    }
}
