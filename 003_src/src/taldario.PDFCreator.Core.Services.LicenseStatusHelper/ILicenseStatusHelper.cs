/*
 * Declares an empty interface; implementers need to provide no members.
 */
namespace taldario.PDFCreator.Core.Services.LicenseStatusHelper
{
    public interface ILicenseStatusHelper
    {
    }
}
