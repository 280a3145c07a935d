// Stand-in for taldario.LicenseValidator: the products the licence server knows.
namespace taldario.LicenseValidator.Interface.Data
{
    public enum Products
    {
        PdfCreatorProfessional
    }
}
