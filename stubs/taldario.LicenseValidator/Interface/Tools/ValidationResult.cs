// Stand-in for taldario.LicenseValidator: the result of a licence key syntax check.
namespace taldario.LicenseValidator.Interface.Tools
{
    public enum ValidationResult
    {
        Valid,
        InvalidSyntax
    }
}
