/*
 * Declares an empty interface with no members for implementers to provide.
 */
namespace taldario.PDFCreator.Core.Services.Licensing
{
    public interface ILicenseActivationService
    {
    }
}
