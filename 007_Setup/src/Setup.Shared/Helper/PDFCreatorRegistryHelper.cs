/*
 * Reads and writes the edition's settings under HKEY_LOCAL_MACHINE and looks up an installed
 * version in the Windows uninstall list. Read failures are logged as warnings and become null or
 * version 0.0, so callers see missing values instead of exceptions. GetRelativeEditionKey builds
 * the key path from InstallFolderName, and ProxyConfigHelper uses the same path.
 */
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
        Version GetInstalledVersion();
    }

    public class PDFCreatorRegistryHelper : IPDFCreatorRegistryHelper
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IEditionProperties _editionProperties;

        public PDFCreatorRegistryHelper(IEditionProperties editionProperties)
        {
            _editionProperties = editionProperties;
        }

        /// <summary>
        /// Relative to HKEY_LOCAL_MACHINE. ProxyConfigHelper appends \Proxy to it, so campaign,
        /// license-server URL and proxy values all live under this one key.
        /// </summary>
        public string GetRelativeEditionKey() => $@"SOFTWARE\taldario\{_editionProperties.InstallFolderName}";

        public string GetInternalLicenseServerUrl() => ReadValue("InternalLicenseServerUrl");

        public string GetCampaign() => ReadValue("Campaign");

        public void WriteCampaignIfNotEmpty(string campaign)
        {
            // A null or empty campaign never overwrites a stored one, so a run without a campaign
            // keeps an earlier value.
            if (string.IsNullOrEmpty(campaign))
                return;

            try
            {
                // CreateSubKey creates the key when it is missing and needs write access to
                // HKEY_LOCAL_MACHINE. Without that access the exception is logged and nothing is
                // stored.
                using var key = Registry.LocalMachine.CreateSubKey(GetRelativeEditionKey());
                key.SetValue("Campaign", campaign);
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Could not write the campaign to the registry");
            }
        }

        /// <summary>The version of the PDFCreator (any edition) that Windows lists as installed, 0.0 if there is none.</summary>
        public Version GetInstalledVersion()
        {
            try
            {
                // The 64-bit view is searched first, then the 32-bit one, since an uninstall entry
                // can be registered in either. The first match ends the whole search.
                foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    using var uninstall = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(UninstallKey);
                    foreach (var name in uninstall?.GetSubKeyNames() ?? new string[0])
                    {
                        using var product = uninstall.OpenSubKey(name);
                        // The prefix match on DisplayName accepts any edition. An entry whose
                        // DisplayVersion is missing or not parseable is skipped: "5.2.1" parses,
                        // "5.2 beta" does not, and the loop then continues.
                        if ((product?.GetValue("DisplayName") as string)?.StartsWith("PDFCreator") == true
                            && Version.TryParse(product.GetValue("DisplayVersion") as string, out var version))
                            return version;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Could not read the installed PDFCreator version");
            }

            // Version 0.0 stands both for no installation found and for a failed read.
            return new Version(0, 0);
        }

        private string ReadValue(string name)
        {
            try
            {
                // Opened read-only. A missing key gives null through key?, and a value that is not
                // a string, such as a DWORD, also gives null through the as cast.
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
