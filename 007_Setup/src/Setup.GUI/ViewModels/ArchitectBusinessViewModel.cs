/*
 * Shows the business-edition screen where the user confirms or declines installing PDF Architect.
 * The workflow asks IsStepRequired first, then calls ExecuteWorkflowStep, which keeps the shared
 * context and returns a task. That task stays pending until one of the two continue commands
 * writes the choice into context.UserInput and completes it. The completion source is created once
 * per instance, so the step can finish only once; a second SetResult throws
 * InvalidOperationException.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NLog;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Interfaces;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.ViewModels;

public class ArchitectBusinessViewModel
    : TranslatableViewModelBase<ArchitectBusinessTranslation>, IWorkflowViewModel
{
    private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

    private readonly IPdfArchitectHelper _pdfArchitectHelper;
    private readonly IEditionProperties _editionProperties;
    /// <summary>
    /// Its Task is what ExecuteWorkflowStep returns, so the workflow waits here until a continue
    /// command calls SetResult.
    /// </summary>
    private readonly TaskCompletionSource<object> _taskCompletionSource = new();

    /// <summary>
    /// Assigned in ExecuteWorkflowStep; the continue commands dereference it, so they must not run
    /// before that call.
    /// </summary>
    private SetupWorkflowContext _context;
    private readonly Lock _commandLock = new Lock();

    /// <summary>
    /// Each read of the property builds a new DelegateCommand instance.
    /// </summary>
    public ICommand ContinueWithArchitectCommand => new DelegateCommand(ContinueWithArchitect);
    public ICommand ContinueWithoutArchitectCommand => new DelegateCommand(ContinueWithoutArchitect);

    public ICommand ShowLicenseCommand { get; set; }

    public ArchitectBusinessViewModel(ITranslationUpdater translationUpdater, IPdfArchitectHelper pdfArchitectHelper,
        IEditionProperties editionProperties, ShowLicenseCommand showLicenseCommand)
        : base(translationUpdater)
    {
        _pdfArchitectHelper = pdfArchitectHelper;
        _editionProperties = editionProperties;

        // Passes this instance's _commandLock to ToExclusive and keeps only the wrapped command.
        ShowLicenseCommand = showLicenseCommand.ToExclusive(_commandLock);
    }

    private void ContinueWithoutArchitect(object obj)
    {
        Logger.Info("User declined PDF Architect install on business screen");
        _context.UserInput.PdfArchitectIsSelected = false;
        _taskCompletionSource.SetResult(null);
    }

    private void ContinueWithArchitect(object obj)
    {
        Logger.Info("User accepted PDF Architect install on business screen");
        _context.UserInput.PdfArchitectIsSelected = true;
        _taskCompletionSource.SetResult(null);
    }

    public bool IsStepRequired(SetupWorkflowContext context)
    {
        // Editions whose offer option is Override or No never show this screen.
        if (_editionProperties.OfferPdfArchitect is PdfArchitectOfferOptions.Override or PdfArchitectOfferOptions.No)
            return false;

        // An up-to-date Architect install, or a visit to the advanced settings, also skips the
        // screen.
        if (_pdfArchitectHelper.IsLatestVersionInstalled())
            return false;

        if (context.UserInput.UserOpenedAdvancedSettings)
            return false;

        // Reached only when none of the skips apply, so the screen appears just when Architect is
        // currently preselected; the second-chance screen handles the false case.
        return context.UserInput.PdfArchitectIsSelected;
    }

    public event EventHandler ClosingRequest;

    public Task ExecuteWorkflowStep(SetupWorkflowContext context)
    {
        _context = context;
        return _taskCompletionSource.Task;
    }

    public CloseButtonBehavior GetCloseButtonBehavior()
    {
        return CloseButtonBehavior.CloseWithWarning;
    }
}
