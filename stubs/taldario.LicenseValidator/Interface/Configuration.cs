// Stand-in for taldario.LicenseValidator: what the licence checkers of a product are built for.
using taldario.LicenseValidator.Interface.Data;

namespace taldario.LicenseValidator.Interface
{
    public class Configuration
    {
        public Configuration(Products product, RegistryHive registryHive, string installationPath, bool saveActivation)
        {
            Product = product;
            RegistryHive = registryHive;
            InstallationPath = installationPath;
            SaveActivation = saveActivation;
        }

        public Products Product { get; }

        public RegistryHive RegistryHive { get; }

        public string InstallationPath { get; }

        public bool SaveActivation { get; }
    }
}
