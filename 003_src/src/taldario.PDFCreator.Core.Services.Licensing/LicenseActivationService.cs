/*
 * An empty class whose only declared trait is implementing ILicenseActivationService.
 */
namespace taldario.PDFCreator.Core.Services.Licensing
{
    public class LicenseActivationService : ILicenseActivationService
    {
    }
}
