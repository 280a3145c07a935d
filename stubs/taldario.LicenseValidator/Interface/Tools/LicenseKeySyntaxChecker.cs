// Stand-in for taldario.LicenseValidator: checks that a licence key has the form XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX.
using System.Linq;
using System.Text.RegularExpressions;

namespace taldario.LicenseValidator.Interface.Tools
{
    public interface ILicenseKeySyntaxChecker
    {
        string NormalizeLicenseKey(string licenseKey);

        ValidationResult ValidateLicenseKey(string licenseKey);
    }

    public class LicenseKeySyntaxChecker : ILicenseKeySyntaxChecker
    {
        public string NormalizeLicenseKey(string licenseKey)
        {
            var key = (licenseKey ?? "").Trim().ToUpperInvariant();
            var characters = new string(key.Where(char.IsLetterOrDigit).ToArray());
            if (characters.Length != 30)
                return key;

            return string.Join("-", Enumerable.Range(0, 6).Select(i => characters.Substring(i * 5, 5)));
        }

        public ValidationResult ValidateLicenseKey(string licenseKey)
        {
            return Regex.IsMatch(licenseKey ?? "", "^[A-Z0-9]{5}(-[A-Z0-9]{5}){5}$") ? ValidationResult.Valid : ValidationResult.InvalidSyntax;
        }
    }
}
