// Stand-in for taldario.LicenseValidator: the licence server is not reachable from the stand-in, so it validates nothing.
using taldario.LicenseValidator.Interface.ContinuousValidation;

namespace taldario.LicenseValidator
{
    public class ActivationValidator : IActivationValidator
    {
    }
}
