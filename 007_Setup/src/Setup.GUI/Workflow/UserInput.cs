/*
 * Holds the choices made during setup in one mutable object: strings start as null and flags as
 * false, except ProxySettings, which starts as a new instance. SetupRunner.BuildProperties reads
 * the directory, language, feature, shortcut, menu, service start and service credential entries.
 */
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI.Workflow
{
    public class UserInput
    {
        public string LicenseKey { get; set; }
        public string LanguageIso2LetterCode { get; set; }
        public string InstallDirectory { get; set; }
        public string ServiceUsername { get; set; }
        public string ServicePassword { get; set; }
        public string InternalLicenseServerUrl { get; set; }
        public string LogFile { get; set; }
        public ProxySettings ProxySettings { get; set; } = new ProxySettings();
        public SetupMode SetupMode { get; set; }
        public PdfArchitectSecondChance PdfArchitectSecondChanceSelection { get; set; }
        public bool DesktopShortcutIsSelected { get; set; }
        public bool DisableContextMenu { get; set; }
        public bool DisableStartMenu { get; set; }
        public bool DeferLicenseCheck { get; set; }
        public bool DeferLicensingServiceStart { get; set; }
        public bool PdfArchitectIsSelected { get; set; }
        public bool Images2PdfIsSelected { get; set; }
        public bool UserOpenedAdvancedSettings { get; set; }
        public bool RequestedQuote { get; set; }
        public bool RequestedMoreInfo { get; set; }
        public bool RequestedPurchase { get; set; }
        public bool RequestedTrial { get; set; }
        public bool DownloadRequiredEdition { get; set; }
        public bool InstallRequiredEdition { get; set; }
        public bool OfflineActivationIsEnabled { get; set; }
        public bool UsesOfflineActivation { get; set; }
        public bool BackToStart { get; set; }
    }

    /// <summary>
    /// Pairs one UserInput with a SetupStatus; both references are set in the constructor and
    /// cannot be replaced afterwards.
    /// </summary>
    public class SetupWorkflowContext
    {
        public SetupWorkflowContext(UserInput userInput, SetupStatus setupStatus)
        {
            UserInput = userInput;
            SetupStatus = setupStatus;
        }

        public UserInput UserInput { get; }
        public SetupStatus SetupStatus { get; }
    }
}
