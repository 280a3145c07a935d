/*
 * Runs the first setup screen. It gathers the language, install directory, shortcut and add-on
 * choices, license key, proxy settings and trial requests into a SetupWorkflowContext's UserInput,
 * then lets the workflow continue once the user confirms. ExecuteWorkflowStep takes over the
 * workflow's context and runs Init to restore earlier choices and activate a given or saved
 * license key. It then signals InitCompleted and waits on TaskCompletionSource, which StartInstall
 * or GoToOfflineActivationExecute complete. Key edits and proxy changes go through
 * SetAndActivateLicenseKey or straight to CheckLicenseKey, which activate on a worker thread and
 * derive LicenseStatus; FinalLicenseCheck later saves that activation before installation.
 */
using Microsoft.Win32;
using NLog;
using Optional;
using Optional.Unsafe;
using taldario.LicenseValidator.Data;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;
using taldario.LicenseValidator.Interface.Tools;
using taldario.Obsidian;
using taldario.Obsidian.Interaction.DialogInteractions;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Banners;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Controls;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Interfaces;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Interfaces;
using taldario.PDFCreator.Setup.Shared.Translations;
using taldario.PDFCreator.Setup.Shared.Utilities.WindowsApi;
using SystemInterface;
using SystemInterface.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using TranslatableViewModelBase = taldario.Obsidian.TranslatableViewModelBase<taldario.PDFCreator.Setup.GUI.Translations.StartViewTranslation>;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    /// <summary>
    /// Serves as both the workflow step and the bound view model; most bound properties read and
    /// write _context.UserInput directly, so values set before ExecuteWorkflowStep land in the
    /// placeholder context built by the constructor.
    /// </summary>
    public class StartViewModel : TranslatableViewModelBase, IWorkflowViewModel, IStartViewModel
    {
        private readonly IEditionProperties _editionProperties;
        private readonly ITranslationUpdater _translationUpdater;
        private readonly ILicenseCheckerBuilder _licenseCheckerBuilder;
        /// <summary>
        /// Stays null until UpdateLicenseChecker runs with license checks enabled; CheckLicenseKey
        /// returns early while it is null, so key edits made before Init trigger no activation.
        /// </summary>
        private ILicenseChecker _licenseChecker;
        /// <summary>
        /// Outcome of the last online activation, either an Activation or a LicenseError;
        /// FinalLicenseCheck saves it only when it holds an Activation.
        /// </summary>
        private Option<Activation, LicenseError> _activation;
        private readonly ITranslationHelper _translationHelper;
        private readonly IInteractionInvoker _interactionInvoker;
        private readonly ILicenseStatusHelper _licenseStatusHelper;
        private readonly IInstallDirectoryHelper _installDirectoryHelper;
        private readonly IUpdateManager _updateManager;
        private readonly IEnvironment _environment;
        private readonly IInteractionRequest _interactionRequest;
        private readonly IBannerManagerFactory _bannerManagerFactory;

        /// <summary>
        /// Completing this ends the step: ExecuteWorkflowStep awaits it and StartView_OnLoaded
        /// cancels the update check on it; it is recreated per step, and a second SetResult on the
        /// same instance throws InvalidOperationException.
        /// </summary>
        private TaskCompletionSource<object> TaskCompletionSource;
        private readonly IKernel32Wrapper _kernel32Wrapper;
        private readonly IPDFCreatorRegistryHelper _pdfCreatorRegistryHelper;
        public IAsyncCommand StartInstallCommand { get; }
        public IAsyncCommand ProxySettingsCommand { get; }
        public ICommand SelectInstallDirectoryCommand { get; }
        public ICommand ToggleAdvancedOptionsCommand { get; }
        public AsyncCommand CheckLicenseKeyCommand { get; }
        public ICommand BuyLicenseCommand { get; }
        public ICommand UrlOpenCommand { get; }
        public ICommand ShowLicenseCommand { get; }
        public ICommand StartTrialRequestCommand { get; }
        public DelegateCommand RequestTrialCommand { get; }
        public ICommand CancelTrialRequestCommand { get; }
        public DelegateCommand GoToOfflineActivationCommand { get; }
        private readonly IRequestHelper _requestHelper;

        /// <summary>
        /// Normalizes and validates key syntax locally so malformed keys never reach the web
        /// activation.
        /// </summary>
        private readonly LicenseKeySyntaxChecker _licenseKeySyntaxChecker = new LicenseKeySyntaxChecker();

        /// <summary>
        /// Set after the first update check so later loads of the view skip
        /// CheckAndMaybeInstallUpdate.
        /// </summary>
        private bool _updateWasChecked;

        private bool _isRequestingTrial;

        public bool ExpandAdvancedOptions { get; set; }

        /// <summary>
        /// True only when the edition offers the add-on conditionally and its latest version is not
        /// already installed.
        /// </summary>
        public bool ShowPdfArchitect => (_editionProperties.OfferPdfArchitect == PdfArchitectOfferOptions.IfPDFCreatorIsInstalled) && !_architectHelper.IsLatestVersionInstalled();

        public bool ShowImages2Pdf => _editionProperties.OfferImages2Pdf;

        public bool WindowsExplorerIntegration => _editionProperties.WindowsExplorerIntegration;

        public bool ShowProxyConfig => _editionProperties.ShowProxyConfig;

        public bool InstallPDFCreator { get; set; } = true;

        public bool LicenseCheckIsEnabled { get; }

        public bool IsUpdate => _context.SetupStatus.IsUpdate;

        /// <summary>
        /// Any edition name other than "Professional" maps to the terminal server value;
        /// RequestTrialCommandExecute sends this with the trial request.
        /// </summary>
        public string EditionDownloadRequestProp => _editionProperties.EditionName == "Professional" ? "pdfcreator_professional" : "pdfcreator_terminal_server";

        private bool _isEmailInvalid;
        private bool _isSendingTrialRequest;

        private Language _currentLanguage;

        public bool HideCTABackground { get; set; }

        /// <summary>
        /// Replaced at the start of each ExecuteWorkflowStep, so InitCompleted refers to the
        /// current run; reading InitCompleted requires a step to have started.
        /// </summary>
        private TaskCompletionSource<bool> InitCompletedSource { get; set; }

        public Task InitCompleted => InitCompletedSource.Task;

        public string InstallPdfArchitectText => "PDF Architect";

        /// <summary>
        /// Queries the OS version through the kernel wrapper on every read rather than caching it.
        /// </summary>
        public bool IsNotSupportedOperatingSystem => IsLowerOrEqualsWindows7OrWindows2008R2();

        public string InstallInfoText
        {
            get
            {
                // Falls back to the plain install text when the add-on is never offered, already
                // current, or deselected; only otherwise is its name added.
                if (_editionProperties.OfferPdfArchitect == PdfArchitectOfferOptions.Never
                    || _architectHelper.IsLatestVersionInstalled()
                    || (PdfArchitectIsSelected == false))
                    return Translation.FormatInstallInfo(_editionProperties.ProductName);
                else
                    return Translation.FormatInstallInfoWithPdfArchitect(_editionProperties.ProductName, InstallPdfArchitectText);
            }
        }

        public string UpdateInfoText => Translation.FormatUpdateInfo(_editionProperties.ProductName);

        public string PDFCreatorDescription1Text => _editionProperties.PDFCreatorEdition == Edition.Server ? Translation.PDFCreatorDescription1Server : Translation.PDFCreatorDescription1;

        public string LanguageOnlyInApplicationText { get; set; } = "";

        public string LanguageNotInSetupToolTipText => Translation.FormatLanguageNotInSetupToolTip(_editionProperties.ProductName);

        public string WelcomeToText => Translation.FormatWelcomeTo(_editionProperties.ProductName);

        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly Lock _commandLock = new Lock();

        public Language CurrentLanguage
        {
            get { return _currentLanguage; }
            // The order matters: the ISO code goes into the context before the translation source
            // is rebuilt, and banners are preloaded for that new code; every assignment repeats
            // all of this, even with the same language.
            set
            {
                _currentLanguage = value;
                _context.UserInput.LanguageIso2LetterCode = _currentLanguage.Iso2;
                var translationSource = _translationHelper.BuildTranslationSource(value);
                _translationUpdater.UpdateTranslationSource(translationSource);
                RaisePropertyChanged(nameof(CurrentLanguage));
                PreLoadBanners(_context.UserInput.LanguageIso2LetterCode);
            }
        }

        public IEnumerable<Language> Languages { get; private set; }

        public bool DesktopShortcutIsSelected
        {
            get { return _context.UserInput.DesktopShortcutIsSelected; }
            set
            {
                _context.UserInput.DesktopShortcutIsSelected = value;
                RaisePropertyChanged(nameof(DesktopShortcutIsSelected));
            }
        }

        public string InstallDirectory
        {
            get { return _context.UserInput.InstallDirectory; }
            set
            {
                // The stored directory is whatever EnsurePDFCreatorFolder returns, so it can
                // differ from the value assigned, including the path picked in the folder browser.
                _context.UserInput.InstallDirectory = _installDirectoryHelper.EnsurePDFCreatorFolder(value);
                RaisePropertyChanged(nameof(InstallDirectory));
            }
        }

        public string IlsUrlInfoText => Translation.GetInternalLicenseServerUrlInfo(_context.UserInput.InternalLicenseServerUrl);

        private bool _hideOfflineLicenseButton;

        public bool HideOfflineLicenseButton
        {
            get { return _hideOfflineLicenseButton; }
            set
            {
                // The equality guard keeps repeated UpdateIlsInfo calls from raising redundant
                // notifications.
                if (value == _hideOfflineLicenseButton)
                    return;
                _hideOfflineLicenseButton = value;
                RaisePropertyChanged(nameof(HideOfflineLicenseButton));
                // IlsUrlInfoText and ShowInternalLicenseServerUrl depend on this flag, so bindings
                // to them must refresh too.
                RaisePropertyChanged(nameof(IlsUrlInfoText));
                RaisePropertyChanged(nameof(ShowInternalLicenseServerUrl));
            }
        }

        public bool ShowInternalLicenseServerUrl => HideOfflineLicenseButton && !string.IsNullOrEmpty(_context.UserInput.InternalLicenseServerUrl);

        /// <summary>
        /// A configured internal license server URL always hides the offline button, whatever isIls
        /// says; otherwise the flag decides, e.g. empty URL with an ILS activation hides it, and
        /// empty URL after an error shows it.
        /// </summary>
        private void UpdateIlsInfo(bool isIls = false)
        {
            if (!string.IsNullOrEmpty(_context.UserInput.InternalLicenseServerUrl))
            {
                HideOfflineLicenseButton = true;
                return;
            }

            HideOfflineLicenseButton = isIls;
        }

        public string InstallButtonText
        {
            get
            {
                if (IsUpdate)
                    return Translation.Update;
                else
                    return Translation.Install;
            }
        }

        public string LicenseKey
        {
            get { return _context.UserInput.LicenseKey; }
            set
            {
                // The raw input is stored first; SetAndActivateLicenseKey then stores the
                // normalized form.
                _context.UserInput.LicenseKey = value;
                //Always recheck the key when changing the license key via user input
                SetAndActivateLicenseKey(_context.UserInput.LicenseKey, skipCache: false);
                RaisePropertyChanged(nameof(HideOfflineLicenseButton));
            }
        }

        public bool IsRequestingTrial
        {
            get => _isRequestingTrial; private set
            {
                _isRequestingTrial = value;
                RaisePropertyChanged(nameof(IsRequestingTrial));
            }
        }

        public bool IsSendingTrialRequest
        {
            get => _isSendingTrialRequest;
            private set
            {
                _isSendingTrialRequest = value;
                RaisePropertyChanged(nameof(IsSendingTrialRequest));
                UpdateHideCTABackground();
            }
        }

        public bool IsEmailInvalid
        {
            get => _isEmailInvalid;
            set
            {
                _isEmailInvalid = value;
                RaisePropertyChanged(nameof(IsEmailInvalid));
            }
        }

        private string _email = "";

        public string EmailAddress
        {
            get => _email;
            set
            {
                if (value == _email)
                    return;

                _email = value;

                IsEmailInvalid = false;

                RaisePropertyChanged("EmailAddress");
                RequestTrialCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// LicenseStatus.LicenseKey is the key the current status was derived for; a matching
        /// normalized key returns early unless skipCache forces a new check, as Init does.
        /// </summary>
        private Task SetAndActivateLicenseKey(string licenseKey, bool skipCache)
        {
            licenseKey = _licenseKeySyntaxChecker.NormalizeLicenseKey(licenseKey);

            if (LicenseStatus.LicenseKey == licenseKey && !skipCache)
                return Task.CompletedTask; //nothing changed; skip an expensive web check

            _context.UserInput.LicenseKey = licenseKey;
            RaisePropertyChanged(nameof(LicenseKey));
            return CheckLicenseKeyCommand.ExecuteAsync(null);
        }

        public bool PdfArchitectIsSelected
        {
            // A stored true reads as false when the edition never offers the add-on; the setter
            // still stores the raw value.
            get => _context.UserInput.PdfArchitectIsSelected && (_editionProperties.OfferPdfArchitect != PdfArchitectOfferOptions.Never);
            set
            {
                _context.UserInput.PdfArchitectIsSelected = value;
                RaisePropertyChanged(nameof(PdfArchitectIsSelected));
                RaisePropertyChanged(nameof(InstallInfoText));
            }
        }

        public bool Images2PdfIsSelected
        {
            get => _context.UserInput.Images2PdfIsSelected;
            set
            {
                _context.UserInput.Images2PdfIsSelected = value;
                RaisePropertyChanged(nameof(Images2PdfIsSelected));
            }
        }

        public bool WindowsExplorerIntegrationIsSelected
        {
            // Inverted mapping: selecting explorer integration clears DisableContextMenu and
            // deselecting sets it.
            get => !_context.UserInput.DisableContextMenu;
            set
            {
                _context.UserInput.DisableContextMenu = !value;
                RaisePropertyChanged(nameof(WindowsExplorerIntegrationIsSelected));
            }
        }

        /// <summary>
        /// No license checker is built here; it waits for Init or a proxy change, so license
        /// checking cannot start before the step runs.
        /// </summary>
        public StartViewModel(IEditionProperties editionProperties, ITranslationUpdater translationUpdater,
            ITranslationHelper translationHelper, ILicenseCheckerBuilder licenseCheckerBuilder,
            IInteractionRequest interactionRequest, IInteractionInvoker interactionInvoker,
            IPdfArchitectHelper architectHelper, ILicenseStatusHelper licenseStatusHelper,
            IUrlOpenCommand urlOpenCommand, IUpdateManager updateManager, IEnvironment environment,
            IInstallDirectoryHelper installDirectoryHelper, IBannerManagerFactory bannerManagerFactory,
            ShowLicenseCommand showLicenseCommand, IKernel32Wrapper kernel32Wrapper,
            IPDFCreatorRegistryHelper pdfCreatorRegistryHelper, IRequestHelper requestHelper
            ) : base(translationUpdater)
        {
            _architectHelper = architectHelper;
            _editionProperties = editionProperties;
            _translationUpdater = translationUpdater;
            _translationHelper = translationHelper;
            _licenseCheckerBuilder = licenseCheckerBuilder;
            _interactionRequest = interactionRequest;
            _interactionInvoker = interactionInvoker;
            _licenseStatusHelper = licenseStatusHelper;
            _installDirectoryHelper = installDirectoryHelper;
            _bannerManagerFactory = bannerManagerFactory;
            _updateManager = updateManager;
            _environment = environment;
            _kernel32Wrapper = kernel32Wrapper;
            _pdfCreatorRegistryHelper = pdfCreatorRegistryHelper;

            // Placeholder context so bindings have a UserInput to use before ExecuteWorkflowStep
            // replaces it with the workflow's context.
            _context = new SetupWorkflowContext(new UserInput(),new SetupStatus());

            UrlOpenCommand = urlOpenCommand;
            // ShowLicenseCommand, ProxySettingsCommand and StartInstallCommand are built over the
            // same _commandLock, while CheckLicenseKeyCommand is a plain AsyncCommand outside it.
            ShowLicenseCommand = showLicenseCommand.ToExclusive(_commandLock);
            ToggleAdvancedOptionsCommand = new DelegateCommand(ToggleAdvancedOptionsExecute);
            SelectInstallDirectoryCommand = new DelegateCommand(SelectInstallDirectoryCommandExecute);
            ProxySettingsCommand = new ExclusiveAsyncCommand(ProxySettingsExecute, _commandLock);
            CheckLicenseKeyCommand = new AsyncCommand(CheckLicenseKey);
            BuyLicenseCommand = new DelegateCommand(BuyLicenseExecute);
            StartInstallCommand = new ExclusiveAsyncCommand(StartInstall, _commandLock);

            StartTrialRequestCommand = new DelegateCommand(StartTrialRequestCommandExecute);
            RequestTrialCommand = new DelegateCommand(RequestTrialCommandExecute, RequestTrialCommandCanExecute);
            CancelTrialRequestCommand = new DelegateCommand(CancelTrialRequestCommandExecute);

            GoToOfflineActivationCommand = new DelegateCommand(GoToOfflineActivationExecute);

            Languages = _translationHelper.GetAvailableLanguages();

            // A builder of type EmptyLicenseCheckerBuilder turns off every license path: checker
            // creation, final check, re-checks on translation change, and the call-to-action
            // background.
            LicenseCheckIsEnabled = !(_licenseCheckerBuilder is EmptyLicenseCheckerBuilder);

            // Starts with an invalid status so LicenseStatus is set before any check runs.
            LicenseStatus = new LicenseStatus(false, Translation.PleaseEnterLicenseKey);

            UpdateHideCTABackground();

            _requestHelper = requestHelper;
        }

        private bool IsLowerOrEqualsWindows7OrWindows2008R2()
        {
            // Version 6.1 (Windows 7 / Server 2008 R2) returns true and 6.2 returns false; any
            // major version below 6 returns true.
            var versionInfo = _kernel32Wrapper.GetVersionEx();
            if (versionInfo.dwMajorVersion < 6)
                return true;
            if (versionInfo.dwMajorVersion == 6 && versionInfo.dwMinorVersion <= 1)
                return true;

            return false;
        }

        /// <summary>
        /// Rebuilt from the current proxy settings and internal server URL; Init and
        /// ProxySettingsExecute call it before checking a key, so the checker uses the latest
        /// connection settings.
        /// </summary>
        private void UpdateLicenseChecker(UserInput userInput)
        {
            if (!LicenseCheckIsEnabled)
                return;

            _licenseChecker = _licenseCheckerBuilder.GetLicenseChecker(userInput.ProxySettings, userInput.InternalLicenseServerUrl);
        }

        private void SelectInstallDirectoryCommandExecute(object obj)
        {
            var folderBrowserInteraction = new FolderBrowserInteraction
            {
                Description = Translation.InstallDirectory,
                SelectedPath = InstallDirectory
            };

            // The dialog opens at the current directory; if it is cancelled, InstallDirectory
            // stays unchanged.
            _interactionInvoker.Invoke(folderBrowserInteraction);

            if (folderBrowserInteraction.Success)
                InstallDirectory = folderBrowserInteraction.SelectedPath;
        }


        /// <summary>
        /// Stored proxy config forms the base, and each non-empty field already in the context
        /// overrides its own value, e.g. stored address A with user u plus context address B gives
        /// B, u and the stored password.
        /// </summary>
        private (string proxyAddress, ProxyCredentials proxyCredentials) TryGetProxySettingsFromRegistry()
        {
            var currentContextProxyAddress = _context.UserInput.ProxySettings.ProxyAddress;
            var currentContextProxyUsername = _context.UserInput.ProxySettings.ProxyUsername;
            var currentContextProxyPassword = _context.UserInput.ProxySettings.ProxyPassword;

            string proxyAddress = string.Empty;
            string proxyUsername = string.Empty;
            string proxyPassword = string.Empty;
            var proxySettings = ProxyConfigHelper.GetProxyConfig(_pdfCreatorRegistryHelper.GetRelativeEditionKey());

            // Nothing is taken from storage when no config exists, or no credentials for the
            // credential fields, leaving empty strings.
            proxySettings.MatchSome(config =>
            {
                proxyAddress = config.Url;

                config.Credentials.MatchSome(credentials =>
                {
                    proxyUsername = credentials.Username;
                    proxyPassword = credentials.Password;
                });
            });

            if (!string.IsNullOrEmpty(currentContextProxyAddress))
                proxyAddress = currentContextProxyAddress;
            if (!string.IsNullOrEmpty(currentContextProxyUsername))
                proxyUsername = currentContextProxyUsername;
            if (!string.IsNullOrEmpty(currentContextProxyPassword))
                proxyPassword = currentContextProxyPassword;

            return (proxyAddress, new ProxyCredentials(proxyUsername, proxyPassword));
        }

        private async Task ProxySettingsExecute(object obj)
        {
            // Attempt to load proxy config settings from registry (based on ConfigFilename from Registry).
            var (proxyAddress, proxyCredentials) = TryGetProxySettingsFromRegistry();

            var proxySettingsInteraction = new ProxySettingsInteraction(proxyAddress, proxyCredentials.Username, proxyCredentials.Password);

            await _interactionRequest.RaiseAsync(proxySettingsInteraction);

            // A cancelled dialog changes nothing; on success all three fields are written, even
            // empty ones, then the checker is rebuilt and the key rechecked through the new proxy.
            if (proxySettingsInteraction.Success)
            {
                _context.UserInput.ProxySettings.ProxyAddress = proxySettingsInteraction.Address;
                Logger.Debug("User entered proxy address: " + _context.UserInput.ProxySettings.ProxyAddress);
                _context.UserInput.ProxySettings.ProxyUsername = proxySettingsInteraction.Username;
                _context.UserInput.ProxySettings.ProxyPassword = proxySettingsInteraction.Password;
                UpdateLicenseChecker(_context.UserInput);
                await CheckLicenseKeyCommand.ExecuteAsync(null);
            }
        }

        /// <summary>
        /// Checks run in order: license, then directory access, then confirmation if the main
        /// product is unchecked; any failure returns without completing the step, so the user stays
        /// on this screen to correct it.
        /// </summary>
        private async Task StartInstall(object o)
        {
            if (await FinalLicenseCheck() == false)
            {
                return;
            }

            if (await CheckInstallPathAccess() == false)
            {
                return;
            }

            if (!InstallPDFCreator)
            {
                if (await QueryInstallPdfCreator() == false)
                {
                    return;
                }
            }

            TaskCompletionSource.SetResult(null);
        }

        private async Task<bool> QueryInstallPdfCreator()
        {
            var queryInstallPdfCreator = new MessageInteraction(Translation.InstallPdfCreatorInfo, MessageOptions.YesNo, MessageIcon.Info);
            await _interactionRequest.RaiseAsync(queryInstallPdfCreator);

            // Only an explicit Yes continues installation.
            return queryInstallPdfCreator.Response == MessageResponse.Yes;
        }

        private async Task<bool> FinalLicenseCheck()
        {
            // Offline activation or disabled checking bypasses both validation and saving of the
            // activation.
            if (OfflineActivationIsEnabled || !LicenseCheckIsEnabled)
            {
                return true;
            }

            // An invalid status shows a warning and keeps the user on this step.
            if (LicenseStatus.LicenseIsValid == false)
            {
                Logger.Error("License is invalid: " + LicenseStatus.StatusString);
                var licenseActivationFailedQuery = new MessageInteraction(Translation.LicenseActivationFailed, MessageOptions.OK, MessageIcon.Warning);
                await _interactionRequest.RaiseAsync(licenseActivationFailedQuery);
                return false;
            }

            try
            {
#pragma warning disable S3655
                // Saves only when the last attempt produced an Activation; an error result is
                // silently skipped.
                _activation.MatchSome((a) => _licenseChecker.SaveActivation(a));
#pragma warning restore S3655
            }
            catch (Exception e)
            {
                Logger.Error("Error saving activation: " + e.Message);

                // The exception message is appended below the retry text so the user sees the
                // cause; returning false keeps the step open for another try.
                var errorQuery = new MessageInteraction(Translation.RetrySavingActivation + Environment.NewLine + Environment.NewLine + e.Message, MessageOptions.OK, MessageIcon.Error);
                _interactionRequest.Raise(errorQuery);

                return false;
            }
            return true;
        }

        private async Task<bool> CheckInstallPathAccess()
        {
            // On failure the advanced options section is expanded and the step stays open.
            if (_installDirectoryHelper.CheckAccess(InstallDirectory) == false)
            {
                var noAccessToPathQuery = new MessageInteraction(Translation.NoAccessToPath, MessageOptions.OK, MessageIcon.Error);
                await _interactionRequest.RaiseAsync(noAccessToPathQuery);

                ExpandAdvancedOptions = true;
                RaisePropertyChanged(nameof(ExpandAdvancedOptions));

                return false;
            }

            return true;
        }

        public bool OfflineActivationIsEnabled
        {
            get => _context.UserInput.OfflineActivationIsEnabled;
            set
            {
                _context.UserInput.OfflineActivationIsEnabled = value;
                RaisePropertyChanged(nameof(OfflineActivationIsEnabled));
            }
        }

        /// <summary>
        /// Stages: no checker does nothing; an empty key shows the prompt with a purchase link and
        /// the offline button; bad syntax shows a syntax message; a valid-looking key is activated
        /// online.
        /// </summary>
        private async Task CheckLicenseKey(object o)
        {
            if (_licenseChecker == null)
                return;

            if (string.IsNullOrEmpty(LicenseKey))
            {
                // The hyperlink here is what BuyLicenseExecute prefers over the edition's default
                // URL.
                LicenseStatus = new LicenseStatus(false, Translation.PleaseEnterLicenseKey, default(ActivationMethod), new HyperLink(_editionProperties.GetLicenseUrl, Translation.GeneralLicenseKeyHyperLinkText));
                HideOfflineLicenseButton = false;
                return;
            }

            if (_licenseKeySyntaxChecker.ValidateLicenseKey(LicenseKey) != ValidationResult.Valid)
            {
                LicenseStatus = new LicenseStatus(false, Translation.InvalidLicenseKeySyntax);
                // With an internal server URL configured the offline button keeps its current
                // state instead of being shown.
                if (string.IsNullOrEmpty(_context.UserInput.InternalLicenseServerUrl))
                    HideOfflineLicenseButton = false;
                return;
            }

            // An interim "checking" status is shown while activation runs.
            LicenseStatus = new LicenseStatus(false, Translation.CheckingLicenseKey);

            // Activation runs on a thread-pool task so the network call does not block the view.
            _activation = await Task.Run(() => _licenseChecker.ActivateWithKey(LicenseKey));

            _activation.Match(a => UpdateIlsInfo(a.IsILS), _ => UpdateIlsInfo(false));

            // The current Translation is passed in, so status texts match the chosen language;
            // OnTranslationChanged reruns this check to refresh them.
            LicenseStatus = _licenseStatusHelper.DetermineLicenseStatus(_activation, Translation);

            if(LicenseStatus.LicenseIsValid)
            {
                // A campaign value is recorded only for a valid license.
                _pdfCreatorRegistryHelper.WriteCampaignIfNotEmpty(LicenseStatus.Campaign);
            }
        }

        private LicenseStatus _licenseStatus;

        public LicenseStatus LicenseStatus
        {
            get => _licenseStatus;
            private set
            {
                _licenseStatus = value;
                RaisePropertyChanged(nameof(LicenseStatus));

                // Every status change recomputes HideCTABackground.
                UpdateHideCTABackground();
            }
        }

        private IPdfArchitectHelper _architectHelper;
        private SetupWorkflowContext _context;

        private void ToggleAdvancedOptionsExecute(object obj)
        {
            ExpandAdvancedOptions = !ExpandAdvancedOptions;//toggle expansion state
            RaisePropertyChanged(nameof(ExpandAdvancedOptions));

            // Only opening sets the flag; closing the section again leaves
            // UserOpenedAdvancedSettings true.
            if (ExpandAdvancedOptions)
                _context.UserInput.UserOpenedAdvancedSettings = true;

        }

        public event EventHandler ClosingRequest;

        public bool IsStepRequired(SetupWorkflowContext context)
        {
            // The step is shown for every context, with no condition.
            return true;
        }

        public async Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            // The context is swapped in before Init so Init's property setters write into the
            // workflow's UserInput rather than the placeholder.
            _context = context;
            InitCompletedSource = new TaskCompletionSource<bool>();
            TaskCompletionSource = new TaskCompletionSource<object>();

            // InitCompleted resolves only after Init finishes, including the first license
            // activation.
            await Init();
            InitCompletedSource.SetResult(true);

            // The step returns only when StartInstall or GoToOfflineActivationExecute completes
            // this source.
            await TaskCompletionSource.Task;
        }

        private async Task Init()
        {
            // Assigning through the property setters rather than the fields applies their side
            // effects: translation, banners, directory normalization and change notifications.
            CurrentLanguage = _translationHelper.FindBestLanguage(_context.UserInput.LanguageIso2LetterCode);
            InstallDirectory = _context.UserInput.InstallDirectory;
            DesktopShortcutIsSelected = _context.UserInput.DesktopShortcutIsSelected;
            PdfArchitectIsSelected = _context.UserInput.PdfArchitectIsSelected;
            Images2PdfIsSelected = _context.UserInput.Images2PdfIsSelected;
            // Offline activation is reset on every run, so a previous choice does not carry into
            // the next pass.
            OfflineActivationIsEnabled = false;

            if (LicenseCheckIsEnabled)
            {
                // With no activation yet, only the configured internal server URL decides the
                // offline button.
                UpdateIlsInfo();
                UpdateLicenseChecker(_context.UserInput);

                var licenseKey = _context.UserInput.LicenseKey;
                if (string.IsNullOrWhiteSpace(licenseKey))
                    licenseKey = _licenseChecker.GetSavedLicenseKey().ValueOr("");

                // skipCache forces a real check even when the key matches the initial status.
                await SetAndActivateLicenseKey(licenseKey, skipCache: true);
            }
        }

        private void PreLoadBanners(string language)
        {
            // The banner load is not awaited, so switching language is not delayed by it.
            Task.Run(() =>
            {
                var bannerManager = _bannerManagerFactory.BuildBannerManager(language);
                bannerManager.LoadBanners();
            });
        }

        public CloseButtonBehavior GetCloseButtonBehavior()
        {
            // Closing from this screen always uses the warning behavior.
            return CloseButtonBehavior.CloseWithWarning;
        }

        public async Task StartView_OnLoaded()
        {
            var cts = new CancellationTokenSource();

            //Cancel an update check if the user moves on to the next step (e.g. because the internet access is very slow)
            // or when when the window closes for anyother reason (e.g. the user cancels setup)
            Task.Run(async () =>
            {
                await TaskCompletionSource.Task;
                cts.Cancel();
            });

            if (_updateWasChecked)
                return;

            // The token stops the check once the step completes; if an update was started, the
            // process exits with code 0.
            var wasUpdated = await _updateManager.CheckAndMaybeInstallUpdate(cts.Token);

            _updateWasChecked = true;
            if (wasUpdated)
            {
                Logger.Debug("Update was launched");
                _environment.Exit(0);
            }
        }

        protected override void OnTranslationChanged()
        {
            // Re-checking is skipped when license checks are disabled, since there is no checker
            // to run.
            if (LicenseCheckIsEnabled)
                CheckLicenseKeyCommand.Execute(null); // update LicenseStatus

            RaisePropertyChanged(nameof(WelcomeToText));
            RaisePropertyChanged(nameof(UpdateInfoText));
            RaisePropertyChanged(nameof(PDFCreatorDescription1Text));
            RaisePropertyChanged(nameof(InstallInfoText));

            // The language notice is rebuilt only once a language is chosen, since it needs its
            // common name.
            if (_currentLanguage != null)
            {
                LanguageOnlyInApplicationText = string.Format(Translation.LanguageNotInSetup, _currentLanguage.CommonName);
                RaisePropertyChanged(nameof(LanguageOnlyInApplicationText));
            }

            RaisePropertyChanged(nameof(LanguageNotInSetupToolTipText));
            RaisePropertyChanged(nameof(IsUpdate));
            RaisePropertyChanged(nameof(InstallButtonText));
            RaisePropertyChanged(nameof(InstallPdfArchitectText));
        }

        private async void RequestTrialCommandExecute(object obj)
        {
            // The trial request is recorded in UserInput even when the email then fails
            // validation.
            _context.UserInput.RequestedTrial = true;

            IsSendingTrialRequest = true;

            // Real validation happens here; CanExecute only rejects blank input.
            if (EmailValidator.IsValidEmail(_email))
            {
                var (success, message) = await _requestHelper.RequestTrial(
                    Translation, _email, EditionDownloadRequestProp,
                    _context.SetupStatus.IsUpdate, "https://trial.example/PDFCreator/Setup/StartView/TrialRequest", false, true);

                var icon = success ? MessageIcon.Info : MessageIcon.Warning;
                var messageInteraction = new MessageInteraction(message, MessageOptions.OK, icon);
                _interactionRequest.Raise(messageInteraction);

                // The field is cleared directly, so the EmailAddress notification is raised by
                // hand afterwards.
                _email = string.Empty;
                IsRequestingTrial = false;
                IsSendingTrialRequest = false;
                RaisePropertyChanged(nameof(EmailAddress));
                UpdateHideCTABackground();
            }
            else
            {
                IsSendingTrialRequest = false;
                // An invalid address keeps the trial form open with the error flag set; the
                // EmailAddress setter clears the flag on the next edit.
                IsEmailInvalid = true;
            }
        }

        private bool RequestTrialCommandCanExecute(object obj)
        {
            // EmailAddress's setter calls RaiseCanExecuteChanged, so this is re-evaluated on each
            // edit.
            return !string.IsNullOrWhiteSpace(EmailAddress);
        }

        private void BuyLicenseExecute(object o)
        {
            _context.UserInput.RequestedPurchase = true;

            var url = _editionProperties.GetLicenseUrl;

            // Get the requested url if there is a special one.
            if (LicenseStatus?.HyperLink?.Url != null)
            {
                url = LicenseStatus?.HyperLink?.Url;
            }

            UrlOpenCommand.Execute(url);
        }

        private void StartTrialRequestCommandExecute(object obj)
        {
            // Opening the trial form also hides the call-to-action background.
            IsRequestingTrial = true;
            UpdateHideCTABackground();
            RaisePropertyChanged(nameof(IsRequestingTrial));
        }

        private void CancelTrialRequestCommandExecute(object obj)
        {
            // Cancelling resets the form: closes it, clears the email and any invalid-email flag.
            IsRequestingTrial = false;
            IsEmailInvalid = false;
            _email = string.Empty;
            RaisePropertyChanged(nameof(IsRequestingTrial));
            RaisePropertyChanged(nameof(EmailAddress));
            RaisePropertyChanged(nameof(IsEmailInvalid));
            UpdateHideCTABackground();
        }

        private void GoToOfflineActivationExecute(object obj)
        {
            // The flag is set before the step ends, so FinalLicenseCheck never runs on this path
            // and no activation is saved.
            OfflineActivationIsEnabled = true;
            TaskCompletionSource.SetResult(null);
        }

        private void UpdateHideCTABackground()
        {
            // The background is hidden when license checks are disabled or the trial form is open,
            // e.g. checks enabled and form closed shows it.
            HideCTABackground = !LicenseCheckIsEnabled || IsRequestingTrial;
            RaisePropertyChanged(nameof(HideCTABackground));
        }
    }
}
