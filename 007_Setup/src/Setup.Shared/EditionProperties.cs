/*
 * Declares, behind an interface, the constants that differ per edition: install folder, product
 * identifiers, web addresses, offer options and feature switches. It also gives one fixed
 * implementation in which every member returns a constant. Other setup classes take
 * IEditionProperties, so they read these values through the interface.
 */
namespace taldario.PDFCreator.Setup.Shared
{
    public interface IEditionProperties
    {
        string InstallFolderName { get; }
        string Campaign { get; }
        string InstallCheckProductID { get; }
        string EditionName { get; }
        string ProductName { get; }
        string GetLicenseUrl { get; }
        string LicenseAgreementUrl { get; }
        string UpdateInfoUrl { get; }
        string SetupDownloadUrl { get; }
        string CustomText { get; }
        string TrialExpireDate { get; }
        Edition PDFCreatorEdition { get; }
        PdfArchitectOfferOptions OfferPdfArchitect { get; }
        bool OfferImages2Pdf { get; }
        bool WindowsExplorerIntegration { get; }
        bool ShowProxyConfig { get; }
    }

    public class EditionProperties : IEditionProperties
    {
        /// <summary>
        /// InstallDirectoryHelper uses this as the last folder segment, and
        /// PDFCreatorRegistryHelper uses it as the registry subkey name. Changing it moves both the
        /// install folder and the stored settings.
        /// </summary>
        public string InstallFolderName => "PDFCreator";
        /// <summary>
        /// Empty, so DoRunInstallCheck falls back to it only when the registry holds no campaign,
        /// and the metric then carries an empty campaign string.
        /// </summary>
        public string Campaign => "";
        public string InstallCheckProductID => "PDFCreator_Professional";
        public string EditionName => "Professional";
        public string ProductName => "PDFCreator Professional";
        public string GetLicenseUrl => "https://shop.vendor.example/pdfcreator-professional";
        public string LicenseAgreementUrl => "https://www.vendor.example/pdfcreator/license.md";
        public string UpdateInfoUrl => "https://update.vendor.example/pdfcreator-professional/releases.json";
        public string SetupDownloadUrl => "https://download.vendor.example/pdfcreator-professional/PDFCreator-Professional-Setup.exe";
        public string CustomText => "";
        /// <summary>
        /// Empty means no expiry, because HasTrialExpired returns false for an empty date before it
        /// attempts to parse one.
        /// </summary>
        public string TrialExpireDate => "";
        /// <summary>
        /// This is not Edition.Free, so BlockedInEnvironmentHelper never blocks this edition in a
        /// domain or on a terminal server.
        /// </summary>
        public Edition PDFCreatorEdition => Edition.Professional;
        public PdfArchitectOfferOptions OfferPdfArchitect => PdfArchitectOfferOptions.IfPDFCreatorIsInstalled;
        public bool OfferImages2Pdf => true;
        public bool WindowsExplorerIntegration => true;
        public bool ShowProxyConfig => true;
    }
}
