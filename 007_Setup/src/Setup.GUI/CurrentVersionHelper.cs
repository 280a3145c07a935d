/*
 * Parses the setup runner's version string into a Version and renders it as two, three or four
 * parts. Each format call parses the string again.
 */
using System;
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.GUI
{
    public class CurrentVersionHelper : ICurrentVersionHelper
    {
        private readonly ISetupRunner _setupRunner;

        public CurrentVersionHelper(ISetupRunner setupRunner)
        {
            _setupRunner = setupRunner;
        }

        public Version GetApplicationVersion()
        {
            // Any parse failure yields new Version(), which is 0.0 with Build and Revision at -1.
            // Parts missing from the string also read as -1, so "5.1" formats with three digits as
            // "5.1.-1".
            try
            {
                return new Version(_setupRunner.VersionString);
            }
            catch
            {
                return new Version();
            }
        }

        public string FormatWithTwoDigits()
        {
            var version = GetApplicationVersion();
            return $"{version.Major}.{version.Minor}";
        }

        public string FormatWithThreeDigits()
        {
            var version = GetApplicationVersion();
            return $"{version.Major}.{version.Minor}.{version.Build}";
        }

        public string FormatWithBuildNumber()
        {
            var version = GetApplicationVersion();
            return $"v{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }
    }
}
