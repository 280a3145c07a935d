/*
 * Base view model for the setup page that picks the account a service runs under, either the
 * system account or a named user with password. ExecuteWorkflowStep stores the shared context and
 * hands back a task that completes only when ApplyCommand accepts the input, so the workflow waits
 * on the user's choice. Username and Password read and write the context's UserInput directly and
 * depend on that context being stored first. A named user is accepted only after a logon check;
 * otherwise an error message is shown and the page stays open.
 */
using NLog;
using taldario.Obsidian;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public abstract class ServiceConfigViewModelBase<T> : TranslatableViewModelBase<T>, IWorkflowViewModel
        where T: ServiceConfigViewTranslation, new()
    {
        private readonly IDirectoryObjectPicker _directoryObjectPicker;
        private readonly IInteractionRequest _interactionRequest;
        private readonly IServiceLogonCheckHelper _serviceLogonCheckHelper;

        private bool _useSystemAccount;
        private SetupWorkflowContext _context;

        public ServiceConfigViewModelBase(ITranslationUpdater translationUpdater, IDirectoryObjectPicker directoryObjectPicker, IInteractionRequest interactionRequest, IServiceLogonCheckHelper serviceLogonCheckHelper)
            : base(translationUpdater)
        {
            _directoryObjectPicker = directoryObjectPicker;
            _interactionRequest = interactionRequest;
            SetUserCommand = new DelegateCommand(SelectUser);
            // _commandLock is declared further down but, as a field initializer, is already set
            // before this constructor body runs.
            ApplyCommand = new ExclusiveAsyncCommand(StartInstallOrUpdate, _commandLock);
            _serviceLogonCheckHelper = serviceLogonCheckHelper;
        }

        public ICommand SetUserCommand { get; }
        public ExclusiveAsyncCommand ApplyCommand { get; }

        /// <summary>
        /// Completed by StartInstallOrUpdate; its task is what ExecuteWorkflowStep returns to the
        /// workflow.
        /// </summary>
        private readonly TaskCompletionSource<object> _taskCompletionSource = new TaskCompletionSource<object>();


        public bool UseSystemAccount
        {
            get => _useSystemAccount;
            set
            {
                _useSystemAccount = value;
                RaisePropertyChanged(nameof(UseSystemAccount));
            }
        }

        public bool ShowPDFCreatorServerUserRequirements { get; protected set; }

        public string Username
        {
            get { return _context.UserInput.ServiceUsername; }
            set
            {
                _context.UserInput.ServiceUsername = value;
                RaisePropertyChanged(nameof(Username));
            }
        }

        public string Password
        {
            get { return _context.UserInput.ServicePassword; }
            set
            {
                _context.UserInput.ServicePassword = value;
                RaisePropertyChanged(nameof(Password));
            }
        }

        private readonly Lock _commandLock = new Lock();

        /// <summary>
        /// With the system account the stored credentials are cleared to empty strings; for a named
        /// user a failed check returns early without completing the task, so the page keeps waiting
        /// and the user can correct the input and apply again.
        /// </summary>
        private async Task StartInstallOrUpdate(object obj)
        {
            if (UseSystemAccount)
            {
                _context.UserInput.ServiceUsername = "";
                _context.UserInput.ServicePassword = "";
            }
            else
            {
                var userHasRequiredRights = await UserCanRunServices();
                if (userHasRequiredRights == false)
                    return;
            }

            _taskCompletionSource.SetResult(null);
        }

        /// <summary>
        /// Returns true as soon as the logon check passes. On failure, a blank or whitespace name
        /// yields the select-user message without reading an error code; otherwise the last Win32
        /// error picks the message, e.g. ERROR_LOGON_TYPE_NOT_GRANTED gives the not-a-service-user
        /// text and an unlisted code goes into the unknown-error message. The message is shown in
        /// an OK dialog and false is returned.
        /// </summary>
        private async Task<bool> UserCanRunServices()
        {
            if (_serviceLogonCheckHelper.CanLogon(Username, Password))
                return true;

            string message;

            if (string.IsNullOrWhiteSpace(Username))
            {
                message = Translation.PleaseSelectUser;
            }
            else
            {
                var error = _serviceLogonCheckHelper.GetLastWin32Error();

                switch (error)
                {
                    case ErrorCodes.ERROR_LOGON_FAILURE:
                        message = Translation.LogonFailedMessage;
                        break;
                    case ErrorCodes.ERROR_LOGON_TYPE_NOT_GRANTED:
                        message = Translation.NoServiceUserErrorMessage;
                        break;
                    default:
                        message = Translation.UnknownError(error);
                        break;
                }
            }

            var interaction = new MessageInteraction(message, MessageOptions.OK, MessageIcon.Error);

            await _interactionRequest.RaiseAsync(interaction);
            return false;
        }

        private void SelectUser(object obj)
        {
            var pickUserResult = _directoryObjectPicker.InvokePickUser();

            // A cancelled or failed pick leaves the current name unchanged.
            if (!pickUserResult.Success)
                return;

            Username = pickUserResult.Name;
        }

        public event EventHandler ClosingRequest;

        public bool IsStepRequired(SetupWorkflowContext context)
        {
            // Shown only for a fresh install; updates skip this page.
            return context.SetupStatus.IsUpdate == false;
        }

        public Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            _context = context;

            return _taskCompletionSource.Task;
        }

        public CloseButtonBehavior GetCloseButtonBehavior()
        {
            return CloseButtonBehavior.CloseWithWarning;
        }

        internal static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    }
}
