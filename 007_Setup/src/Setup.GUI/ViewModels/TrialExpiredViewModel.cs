/*
 * Runs as a setup workflow step that halts the setup once the edition's trial has expired.
 * IsStepRequired asks ITrialExpirationHelper whether TrialExpireDate has passed.
 * ExecuteWorkflowStep then fills TrialExpiredOn and returns the task of _taskCompletionSource,
 * which nothing in this class completes. Leaving the step goes through ClosingRequest instead,
 * which CloseCommand raises, and which ContactUsCommand raises after it sends its email.
 */
using NLog;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class TrialExpiredViewModel : TranslatableViewModelBase<TrialExpiredViewTranslation>, IWorkflowViewModel
    {
        private readonly IEditionProperties _editionProperties;
        private readonly ITrialExpirationHelper _trialExpirationHelper;
        private readonly IEmailHelper _mailHelper;
        private Logger Logger => LogManager.GetCurrentClassLogger();
        private readonly TaskCompletionSource<object> _taskCompletionSource = new TaskCompletionSource<object>();

        public TrialExpiredViewModel(ITranslationUpdater translationUpdater, IEditionProperties editionProperties,
            ITrialExpirationHelper trialExpirationHelper, IEmailHelper mailHelper)
            : base(translationUpdater)
        {
            _editionProperties = editionProperties;
            _trialExpirationHelper = trialExpirationHelper;
            _mailHelper = mailHelper;

            CloseCommand = new DelegateCommand(o =>
            {
                ClosingRequest?.Invoke(this, EventArgs.Empty);
            });

            ContactUsCommand = new DelegateCommand(ContactUsExecute);
        }

        private void ContactUsExecute(object obj)
        {
            // With the default texts the subject reads "[Trial Expired] Custom setup trial
            // expired".
            var subject = "[Trial Expired] " + Translation.CustomerSetupTrialExpired;
            // The first AppendLine ends the greeting line and the next four add blank lines. Then
            // come the product, edition and custom text on one line, the product ID, the expiry
            // date and a final line break.
            var message =
                new StringBuilder(Translation.HelloTaldario)
                    .AppendLine()
                    .AppendLine()
                    .AppendLine()
                    .AppendLine()
                    .AppendLine()
                    .AppendLine(_editionProperties.ProductName + " " + _editionProperties.EditionName + " " + _editionProperties.CustomText)
                    .AppendLine($"{Translation.ProductIdLabel} {_editionProperties.InstallCheckProductID}")
                    .AppendLine(Translation.ExpirationDateLabel + " " + _editionProperties.TrialExpireDate)
                    .AppendLine()
                    .ToString();

            //send mail
            _mailHelper.SendMail("licensing@vendor.example", subject, message);

            // Closing is requested as soon as SendMail returns; no result of the mail call is
            // checked.
            ClosingRequest?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ClosingRequest;

        public ICommand CloseCommand { get; private set; }
        public ICommand ContactUsCommand { get; private set; }

        public bool IsStepRequired(SetupWorkflowContext context)
        {
            return _trialExpirationHelper.HasTrialExpired(_editionProperties.TrialExpireDate);
        }

        public string TrialExpiredOn { get; private set; }

        public Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            // The text is built here, when the step runs, and RaisePropertyChanged tells bindings
            // to read it again.
            TrialExpiredOn = Translation.YourTrialExpiredOn + " " + _editionProperties.TrialExpireDate;
            RaisePropertyChanged(nameof(TrialExpiredOn));

            return _taskCompletionSource.Task;
        }

        public CloseButtonBehavior GetCloseButtonBehavior()
        {
            // At this step the window closes with no warning question.
            return CloseButtonBehavior.CloseWithoutWarning;
        }
    }
}
