/*
 * Handles offline license activation. When the step runs, it builds an offline activator and loads
 * the license key from the user input, and turns that key into an activation string for the user
 * to take to the license server. The user pastes the server's answer, which is validated into an
 * activation and a LicenseStatus. Continue saves the activation and completes the step's task, and
 * Back to start sets a flag and completes it as well. Until one of these commands completes it,
 * the returned task stays pending.
 */
using NLog;
using Optional;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;
using taldario.LicenseValidator.Interface.Tools;
using taldario.Obsidian;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class OfflineActivationViewModel : TranslatableViewModelBase<OfflineActivationViewTranslation>, IWorkflowViewModel
    {
        private readonly IInteractionRequest _interactionRequest;
        private readonly IPDFCreatorRegistryHelper _pdfCreatorRegistryHelper;
        private readonly ILicenseCheckerBuilder _licenseCheckerBuilder;
        private readonly ILicenseStatusHelper _licenseStatusHelper;

        private readonly Lock _commandLock = new Lock();
        private IOfflineActivator _offlineActivator;
        private Option<Activation, LicenseError> _activation;
        private LicenseStatus _licenseStatus;
        private TaskCompletionSource<object> _taskCompletionSource;
        private SetupWorkflowContext _context;

        public OfflineActivationViewModel(ITranslationUpdater translationUpdater, ILicenseCheckerBuilder licenseCheckerBuilder,
            ILicenseStatusHelper licenseStatusHelper, IInteractionRequest interactionRequest, IUrlOpenCommand urlOpenCommand,
            ILicenseKeySyntaxChecker licenseKeySyntaxChecker, IPDFCreatorRegistryHelper pdfCreatorRegistryHelper) : base(translationUpdater)
        {
            UrlOpenCommand = urlOpenCommand;
            _licenseCheckerBuilder = licenseCheckerBuilder;
            _licenseStatusHelper = licenseStatusHelper;
            _interactionRequest = interactionRequest;
            _pdfCreatorRegistryHelper = pdfCreatorRegistryHelper;
            LicenseKeySyntaxChecker = licenseKeySyntaxChecker;

            // Starts as not valid, so Continue refuses to go on until a server answer has been
            // validated.
            _licenseStatus = new LicenseStatus(false, "", ActivationMethod.Online);

            ContinueButtonCommand = new ExclusiveAsyncCommand(ContinueExecute, _commandLock);
            BackToStartCommand = new DelegateCommand(BackToStartCommandExecute);
        }

        public ExclusiveAsyncCommand ContinueButtonCommand { get; }

        public event EventHandler ClosingRequest;

        public IUrlOpenCommand UrlOpenCommand { get; }

        public DelegateCommand BackToStartCommand { get; } 

        public ILicenseKeySyntaxChecker LicenseKeySyntaxChecker { get; }

        public string LicenseKey
        {
            get => _context.UserInput.LicenseKey;
            set
            {
                // The key is stored normalized in the shared user input. OfflineActivationString
                // is derived from it, so its change is announced too.
                _context.UserInput.LicenseKey = LicenseKeySyntaxChecker.NormalizeLicenseKey(value);
                RaisePropertyChanged(nameof(LicenseKey));
                RaisePropertyChanged(nameof(OfflineActivationString));
            }
        }

        public string OfflineActivationString
        {
            get
            {
                // Calls _offlineActivator, so it only works after ExecuteWorkflowStep has created
                // it. A key with invalid syntax shows the translated syntax error instead of an
                // activation string.
                var result = LicenseKeySyntaxChecker.ValidateLicenseKey(LicenseKey);
                if (result == ValidationResult.Valid)
                    return _offlineActivator.BuildOfflineActivationString(LicenseKey.Trim());

                return Translation.InvalidLicenseKeySyntax;
            }
        }

        public LicenseStatus LicenseStatus
        {
            get => _licenseStatus;
            private set
            {
                _licenseStatus = value;
                RaisePropertyChanged(nameof(LicenseStatus));
            }
        }

        public string LicenseServerAnswer
        {
            set
            {
                // Blank input gets an invalid status with its own message, without asking the
                // activator to validate it.
                if (string.IsNullOrWhiteSpace(value))
                {
                    LicenseStatus = new LicenseStatus(false, Translation.LicenseServerAnswerIsEmpty, ActivationMethod.Online);
                    return;
                }

                // The result is kept in _activation so Continue can save it later. The campaign is
                // written to the registry only when the license is valid.
                _activation = _offlineActivator.ValidateOfflineActivationString(value);

                LicenseStatus = _licenseStatusHelper.DetermineLicenseStatus(_activation, Translation);

                if(LicenseStatus.LicenseIsValid)
                    _pdfCreatorRegistryHelper.WriteCampaignIfNotEmpty(LicenseStatus.Campaign);
            }
        }

        public bool IsStepRequired(SetupWorkflowContext context)
        {
            return context.UserInput.OfflineActivationIsEnabled;
        }

        public Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            _taskCompletionSource = new TaskCompletionSource<object>();
            // The activator must exist before LicenseKey is assigned, because that setter raises a
            // change for OfflineActivationString, which calls the activator.
            _offlineActivator = _licenseCheckerBuilder.GetOfflineActivator();
            _context = context;
            LicenseKey = _context.UserInput.LicenseKey;

            return _taskCompletionSource.Task;
        }

        public CloseButtonBehavior GetCloseButtonBehavior()
        {
            return CloseButtonBehavior.CloseWithWarning;
        }

        private async Task ContinueExecute(object o)
        {
            // Offline use is recorded even when the status is invalid and the step stays open.
            _context.UserInput.UsesOfflineActivation = true;

            if (!LicenseStatus.LicenseIsValid)
            {
                var interaction = new MessageInteraction(LicenseStatus.StatusString, MessageOptions.OK, MessageIcon.Warning);
                await _interactionRequest.RaiseAsync(interaction);
                return;
            }

            // If saving fails, the task is not completed, so the user stays on this page and can
            // press Continue again.
            var successfullySavedActivation = await SaveActivationElseNotifyUser();
            if (successfullySavedActivation == false)
                return;

            _taskCompletionSource.SetResult(null);
        }

        private async Task<bool> SaveActivationElseNotifyUser()
        {
            try
            {
                // Saves only when _activation holds an activation. With an error value, nothing is
                // saved and true is still returned.
                _activation.MatchSome(a =>
                {
                    _offlineActivator.SaveActivation(a);
                });
            }
            catch (Exception e)
            {
                // The exception message goes after a blank line so the user sees the cause under
                // the retry hint.
                var interaction = new MessageInteraction(Translation.RetrySavingActivation + Environment.NewLine
                                                         + Environment.NewLine + e.Message, MessageOptions.OK, MessageIcon.Error);
                await _interactionRequest.RaiseAsync(interaction);
                return false;
            }

            return true;
        }

        private void BackToStartCommandExecute(object o)
        {
            // The flag is set before the task completes, so it is already in place when the
            // awaiting code resumes.
            _context.UserInput.BackToStart = true;
            _taskCompletionSource.SetResult(null);
        }
    }
}
