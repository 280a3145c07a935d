/*
 * Finds the default install folder in three steps. It first uses a previous installation's
 * ApplicationPath from HKLM under the edition's folder name, then the edition folder under
 * %PROGRAMFILES%, and finally a fixed C:\Program Files path if either lookup throws.
 */
using Microsoft.Win32;
using System;
using taldario.PDFCreator.Setup.Shared;
using SystemInterface.IO;

namespace taldario.PDFCreator.Setup.GUI
{
    public class DefaultInstallPathProvider : IDefaultInstallPathProvider
    {
        private readonly IEditionProperties _editionProperties;

        public DefaultInstallPathProvider(IEditionProperties editionProperties)
        {
            _editionProperties = editionProperties;
        }

        public string GetPath()
        {
            try
            {
                using var key = Registry.LocalMachine.OpenSubKey($@"SOFTWARE\taldario\{_editionProperties.InstallFolderName}\Program");
                // The null-conditional chain turns a missing key or value into null, and null
                // falls back to Program Files the same way an empty string does.
                var appPath = key?.GetValue("ApplicationPath")?.ToString();

                return !string.IsNullOrEmpty(appPath) ? appPath : PathSafe.Combine(Environment.GetEnvironmentVariable("PROGRAMFILES"), _editionProperties.InstallFolderName);
            }
            catch (Exception)
            {
                // Reached only when the registry read or the path combination throws.
                return @"C:\Program Files\" + _editionProperties.InstallFolderName;
            }
        }
    }
}
