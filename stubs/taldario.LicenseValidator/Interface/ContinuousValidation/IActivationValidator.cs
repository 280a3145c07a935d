// Stand-in for taldario.LicenseValidator: validates the saved activation with the licence server while the program runs.
namespace taldario.LicenseValidator.Interface.ContinuousValidation
{
    public interface IActivationValidator
    {
    }
}
