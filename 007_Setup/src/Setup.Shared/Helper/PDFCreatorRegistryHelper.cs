using System;
using Microsoft.Win32;
using NLog;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface IPDFCreatorRegistryHelper
    {
        string GetRelativeEditionKey();
        string GetInternalLicenseServerUrl();
        string GetCampaign();
        void WriteCampaignIfNotEmpty(string campaign);
    }

    public class PDFCreatorRegistryHelper : IPDFCreatorRegistryHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IEditionProperties _editionProperties;

        public PDFCreatorRegistryHelper(IEditionProperties editionProperties)
        {
            _editionProperties = editionProperties;
        }

        public string GetRelativeEditionKey() => $@"SOFTWARE\taldario\{_editionProperties.InstallFolderName}";

        public string GetInternalLicenseServerUrl() => ReadValue("InternalLicenseServerUrl");

        public string GetCampaign() => ReadValue("Campaign");

        public void WriteCampaignIfNotEmpty(string campaign)
        {
            if (string.IsNullOrEmpty(campaign))
                return;

            try
            {
                using var key = Registry.LocalMachine.CreateSubKey(GetRelativeEditionKey());
                key.SetValue("Campaign", campaign);
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Could not write the campaign to the registry");
            }
        }

        private string ReadValue(string name)
        {
            try
            {
                using var key = Registry.LocalMachine.OpenSubKey(GetRelativeEditionKey());
                return key?.GetValue(name) as string;
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Could not read " + name + " from the registry");
                return null;
            }
        }
    }
}
