// Stand-in for taldario.LicenseValidator: builds the configuration of a product's licence checkers.
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;

namespace taldario.LicenseValidator.Bootstrapping
{
    public class LicenseConfigurationBuilder
    {
        public Configuration BuildLicenseCheckerConfiguration(Products product, RegistryHive registryHive, string installationPath, bool saveActivation)
        {
            return new Configuration(product, registryHive, installationPath, saveActivation);
        }
    }
}
