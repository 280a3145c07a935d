/*
 * Finds an installed PDF Architect by scanning the machine-wide uninstall entries, first in the
 * 64-bit registry view and then in the 32-bit one, and returns the version of the first match. If
 * nothing matches or the registry can't be read, it returns 0.0. IsLatestVersionInstalled treats
 * major version 10 or higher as current.
 */
using System;
using Microsoft.Win32;
using NLog;

namespace taldario.PDFCreator.Setup.Shared.Interfaces
{
    public interface IPdfArchitectHelper
    {
        Version GetInstalledPdfArchitectVersion();

        bool IsLatestVersionInstalled();
    }

    public class PdfArchitectHelper : IPdfArchitectHelper
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public Version GetInstalledPdfArchitectVersion()
        {
            try
            {
                foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    // The explicit view lets the 64-bit hive be read even from a 32-bit process;
                    // if the key is missing, the scan goes over an empty list.
                    using var uninstall = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(UninstallKey);
                    foreach (var name in uninstall?.GetSubKeyNames() ?? new string[0])
                    {
                        using var product = uninstall.OpenSubKey(name);
                        // An entry whose DisplayVersion does not parse is skipped, and the search
                        // goes on.
                        if ((product?.GetValue("DisplayName") as string)?.StartsWith("PDF Architect") == true
                            && Version.TryParse(product.GetValue("DisplayVersion") as string, out var version))
                            return version;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Could not read the installed PDF Architect version");
            }

            return new Version(0, 0);
        }

        public bool IsLatestVersionInstalled()
        {
            // For example, 9.5 gives false and 10.0.1 gives true; when nothing is installed, the
            // 0.0 fallback gives false.
            return GetInstalledPdfArchitectVersion().Major >= 10;
        }
    }
}
