/*
 * Shows the failure screen when setup did not install successfully. ExecuteWorkflowStep, or
 * ShowError for an exception, fills in the message and the log file path from the setup runner.
 * Both return the same task, which nothing in this class completes. The screen ends through
 * CloseCommand, which raises ClosingRequest.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.ViewModels;

public class ErrorViewModel
    : TranslatableViewModelBase<ErrorViewTranslation>, IWorkflowViewModel
{
    private readonly ISetupRunner _setupRunner;
    private string _errorMessage;
    private string _logFile;
    public string ErrorMessage { get { return _errorMessage; } set { SetProperty(ref _errorMessage, value); } }

    public ICommand UrlOpenCommand { get; }
    /// <summary>
    /// The private setter sends no change notification, so code that assigns it must raise
    /// PropertyChanged itself.
    /// </summary>
    public Visibility ShowSetupLogVisibility { get; private set; }

    public string LogFile { get { return _logFile; } set { SetProperty(ref _logFile, value); } }

    private readonly TaskCompletionSource<object> _taskCompletionSource = new();

    public ErrorViewModel(ITranslationUpdater translationUpdater, ISetupRunner setupRunner,
        IUrlOpenCommand urlOpenCommand) : base(translationUpdater)
    {
        _setupRunner = setupRunner;
        UrlOpenCommand = urlOpenCommand;

        // The null-conditional invoke skips raising when there are no subscribers.
        CloseCommand = new DelegateCommand(o =>
        {
            ClosingRequest?.Invoke(this, EventArgs.Empty);
        });
    }

    public event EventHandler ClosingRequest;

    public ICommand CloseCommand { get; private set; }

    public bool IsStepRequired(SetupWorkflowContext context)
    {
        return !context.SetupStatus.InstalledSuccessfully();
    }

    public Task ExecuteWorkflowStep(SetupWorkflowContext context)
    {
        LogFile = _setupRunner.LogFile;
        // A failed uninstall of the old version gets its own message and hides the log link. Any
        // other failure reports the MSI exit code.
        if (context.SetupStatus.ExitReason == ExitReason.UninstallingOldVersionError)
        {
            ErrorMessage = Translation.FailedToUninstallCurrentVersion;
            ShowSetupLogVisibility = Visibility.Collapsed;
            RaisePropertyChanged(nameof(ShowSetupLogVisibility));
        }
        else
        {
            ErrorMessage = Translation.FormatErrorDuringSetup(context.SetupStatus.MsiExitCode);
        }
        return _taskCompletionSource.Task;
    }

    /// <summary>
    /// Uses exception.ToString(), so the message includes the type and stack trace, not just
    /// Message.
    /// </summary>
    public Task ShowError(Exception exception)
    {
        LogFile = _setupRunner.LogFile;
        ErrorMessage = exception.ToString();
        return _taskCompletionSource.Task;
    }

    public CloseButtonBehavior GetCloseButtonBehavior()
    {
        // The error screen closes without a warning prompt, unlike the workflow steps that use
        // CloseWithWarning.
        return CloseButtonBehavior.CloseWithoutWarning;
    }
}
