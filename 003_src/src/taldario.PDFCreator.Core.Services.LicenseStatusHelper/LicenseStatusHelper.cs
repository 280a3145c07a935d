/*
 * Declares no members; it only names a type implementing ILicenseStatusHelper.
 */
namespace taldario.PDFCreator.Core.Services.LicenseStatusHelper
{
    public class LicenseStatusHelper : ILicenseStatusHelper
    {
    }
}
