/*
 * Drives the installation progress page. On its workflow step, it subscribes to the setup runner's
 * action and percentage events and starts the install. The step finishes only when both the
 * install and MinimumDisplayTimeTask are done. The install result is copied into the shared
 * SetupStatus, and the bar is then set to 100 percent.
 */
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Threading.Tasks;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class ProgressViewModel : TranslatableViewModelBase<ProgressViewTranslation>, IWorkflowViewModel
    {
        private readonly ISetupRunner _setupRunner;
        private int _progress;
        private SetupWorkflowContext _context;
        public virtual bool ShowAdPanel { get; set; }

        private readonly TaskCompletionSource<object> _taskCompletionSource = new TaskCompletionSource<object>();

        /// <summary>
        /// Completed by default, so the page waits only for the install. Derived classes can
        /// override it to keep the page visible longer.
        /// </summary>
        public virtual Task MinimumDisplayTimeTask { get; } = Task.CompletedTask;

        public bool IsRunning { get; private set; } = true;

        public ProgressViewModel(ITranslationUpdater translationUpdater,
            ISetupRunner setupRunner) : base(translationUpdater)
        {
            _setupRunner = setupRunner;
        }

        private string _currentActionName = "";

        public string CurrentActionName
        {
            get
            {
                return _currentActionName;
            }
            set
            {
                SetProperty(ref _currentActionName, value);
            }
        }

        public int Progress
        {
            get { return _progress; }
            private set { SetProperty(ref _progress, value); }
        }

        public event EventHandler ClosingRequest;

        public bool IsStepRequired(SetupWorkflowContext context)
        {
            return true;
        }

        public virtual async Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            _context = context;

            _setupRunner.CurrentActionChanged += (sender, action) =>
            {
                CurrentActionName = action;
            };

            _setupRunner.ProgressPercentageChanged += (sender, progress) =>
            {
                // A total of zero would make the division below divide by zero, so such reports
                // are skipped.
                if (progress.Total == 0)
                    return;

                // Integer percentage: for example, 3 of 8 gives 300 / 8 = 37. The check below
                // keeps the bar from moving backwards when a later report gives a lower value.
                var currentProgress = progress.Current * 100 / progress.Total;
                if(currentProgress > Progress)
                    Progress = currentProgress;
            };

            // Started before the await, so the install runs while the minimum display time counts
            // down.
            var installTask = RunInstall();

            await Task.WhenAll(installTask, MinimumDisplayTimeTask);
        }

        public CloseButtonBehavior GetCloseButtonBehavior()
        {
            return CloseButtonBehavior.Hidden;
        }

        private async Task RunInstall()
        {
            var status = _context.SetupStatus;
            status.ExitReason = ExitReason.InternalError; // Used if there is an uncaught exception during the installation
            var installResult = await _setupRunner.RunInstall(_context.UserInput);

            status.MsiExitCode = installResult.ExitCode;
            status.ExitReason = installResult.ExitReason;
            status.ExitStatus = installResult.ExitStatus;
            status.IsCompleted = true;

            // Once the result is stored, the bar is set to 100 whatever the last reported value
            // was, and the action text switches to a wait message.
            Progress = 100;
            CurrentActionName = Translation.PleaseWait;

            _taskCompletionSource.SetResult(null);
        }
    }
}
