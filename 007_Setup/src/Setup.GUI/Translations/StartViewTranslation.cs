/*
 * Holds the texts of the setup start view, on top of those inherited from ActivationTranslation.
 * These are product descriptions, install and update info, labels for advanced settings such as
 * install directory, shortcut, proxy and COM registration, language notes, links and error
 * messages. Templates with placeholders are filled by the Format and Get methods, each passing its
 * arguments to String.Format. IsRequired and LanguageNotInSetup have a placeholder but no method
 * here, so callers fill them. Every setter is protected except OrText's, which is private.
 */
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Linq;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class StartViewTranslation : ActivationTranslation
    {
        /// <summary>
        /// For "PDFCreator" this returns "This will install PDFCreator on your computer.".
        /// </summary>
        public string FormatInstallInfo(string productName)
        {
            return String.Format(InstallInfo, productName);
        }

        /// <summary>
        /// productName fills {0} and pdfArchitectName fills {1}. "PDFCreator" and "PDF Architect"
        /// give "This will install PDFCreator and PDF Architect on your computer.".
        /// </summary>
        public string FormatInstallInfoWithPdfArchitect(string productName, string pdfArchitectName)
        {
            return String.Format(InstallInfoWithPdfArchitect, productName, pdfArchitectName);
        }

        /// <summary>
        /// Only {0} is filled, with the product name that starts the tooltip; the rest of the text
        /// is fixed.
        /// </summary>
        public string FormatLanguageNotInSetupToolTip(string productName)
        {
            return string.Format(LanguageNotInSetupToolTip, productName);
        }

        /// <summary>
        /// "PDFCreator" gives "Welcome to the PDFCreator setup".
        /// </summary>
        public string FormatWelcomeTo(string productName)
        {
            return String.Format(WelcomeTo, productName);
        }

        /// <summary>
        /// "PDFCreator" gives "This will update PDFCreator. The currently installed version will be
        /// removed.".
        /// </summary>
        public string FormatUpdateInfo(string productName)
        {
            return String.Format(UpdateInfo, productName);
        }

        public string AdvancedSettings { get; protected set; } = "Advanced Settings";

        public string InstallDirectory { get; protected set; } = "Install Directory:";

        public string InstallImages2PDF { get; protected set; } = "Install Images2PDF";

        public string WindowsExplorerIntegration { get; protected set; } = "Windows Explorer integration";

        public string CreateDesktopIcon { get; protected set; } = "Create a desktop shortcut";

        public string ConfigureProxy { get; protected set; } = "Configure Proxy";

        public string RegisterComInterface { get; protected set; } = "Register COM Interface";

        /// <summary>
        /// The {0} placeholder takes the name of the required component; no method in this class
        /// fills it.
        /// </summary>
        public string IsRequired { get; protected set; } = "This requires '{0}' to be installed.";

        public string Language { get; protected set; } = "Language";

        public string InstallPdfCreatorInfo { get; protected set; } = "This will install PDFCreator on your computer. Do you want to continue?";

        public string OfflineLicenseCheck { get; protected set; } = "Offline license check";

        public string OfflineActivation { get; protected set; } = "Offline Activation";

        public string Shop { get; protected set; } = "Shop";

        public string PDFCreatorDescription2 { get; protected set; } = "Use it like a printer in Word, Excel, or any other Windows application.";

        public string PDFCreatorByTaldario { get; protected set; } = "PDFCreator is a product of the Telranix taldario GmbH.";

        public string NoAccessToPath { get; protected set; } =

            "The setup cannot write into the selected install directory. Please select another install directory.";

        public string LicenseActivationFailed { get; protected set; } = "The license check failed. Please check your license key.";

        /// <summary>
        /// The {0} placeholder takes a language name. For a language X the result reads "X is only
        /// available in the application, not in the setup.".
        /// </summary>
        public string LanguageNotInSetup { get; protected set; } =
            "{0} is only available in the application, not in the setup.";

        public string LicenseAgreement { get; protected set; } = "License Agreement";

        public string PrivacyPolicy { get; protected set; } = "Privacy Policy";

        [Context("ButtonText")]
        [TranslatorComment("Text for the button that starts the installation. Please use _i as accelerator key.")]
        public string Install { get; protected set; } = "_Install";

        public string Update { get; protected set; } = "Update";

        public string PDFCreatorDescription1 { get; protected set; } = "PDFCreator easily creates PDFs from any Windows program.";

        public string PDFCreatorDescription1Server { get; protected set; } =
            "PDFCreator Server runs as Windows Service and is a centralized high performance solution for creating PDFs from any Windows program.";

        public string NotSupportedOperatingSystem { get; protected set; } =
            "Unfortunately PDFCreator no longer supports this operating system. You may experience problems installing or using it.";

        public string InstallInfo { get; protected set; } = "This will install {0} on your computer.";

        public string InstallInfoWithPdfArchitect { get; protected set; } = "This will install {0} and {1} on your computer.";

        public string LanguageNotInSetupToolTip { get; protected set; } = "{0} is translated by volunteers of our translator community. If you would like "
                                                                          + "to help translating to your mother tongue, please visit https://translate.vendor.example";

        public string WelcomeTo { get; protected set; } = "Welcome to the {0} setup";

        public string UpdateInfo { get; protected set; } = "This will update {0}. The currently installed version will be removed.";

        public string OrText { get; private set; } = "or";

        public string InternalLicenseServerUrlInfo { get; protected set; } = "Internal License Server: {0}";

        /// <summary>
        /// For a URL u the result is "Internal License Server: u". A translation that uses a
        /// placeholder index above 0 makes String.Format throw a FormatException.
        /// </summary>
        public string GetInternalLicenseServerUrlInfo(string url) => string.Format(InternalLicenseServerUrlInfo, url);
    }
}
