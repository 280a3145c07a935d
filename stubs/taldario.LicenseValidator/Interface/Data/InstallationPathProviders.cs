// Stand-in for taldario.LicenseValidator: the registry paths of the products' installations.
namespace taldario.LicenseValidator.Interface.Data
{
    public static class InstallationPathProviders
    {
        public const string PDFCreatorProvider = @"Software\taldario\PDFCreator";
    }
}
