/*
 * Holds setup while other programs identified by named mutexes are running. IsStepRequired runs
 * the step only if any known program mutex is held elsewhere. ExecuteWorkflowStep then loops on a
 * background thread. Each pass stops the standby instance if its mutex exists, then waits up to
 * one second on the first mutex still held while showing a warning that names it, until none are
 * held. Afterwards it asks each program in the list without the MSI entry to shut down, with a
 * five-second timeout apiece.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NLog;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Translations;
using ProjectConstants;

namespace taldario.PDFCreator.Setup.GUI.ViewModels;

public class CheckForRunningAppsViewModel
    : TranslatableViewModelBase<CheckForRunningAppsTranslations>, IWorkflowViewModel
{
    private readonly NLog.Logger _logger = LogManager.GetCurrentClassLogger();
    private readonly IMutexHelper _mutexHelper;
    private readonly IPDFCreatorShutdownHelper _pdfCreatorShutdownHelper;
    private string _warningMessage;

    /// <summary>
    /// A copy of KnownProgramMutex, taken once at construction and used for both the required check
    /// and the waiting loop.
    /// </summary>
    private readonly List<MutexName> _mutexList;

    public CheckForRunningAppsViewModel(ITranslationUpdater translationUpdater, IMutexHelper mutexHelper,
        IPDFCreatorShutdownHelper pdfCreatorShutdownHelper)
        : base(translationUpdater)
    {
        _mutexHelper = mutexHelper;
        _mutexList = MutexNames.KnownProgramMutex.ToList();
        _pdfCreatorShutdownHelper = pdfCreatorShutdownHelper;
    }

    public event EventHandler ClosingRequest;

    public bool IsStepRequired(SetupWorkflowContext context)
    {
        return IsOtherAppRunning();
    }

    private bool IsOtherAppRunning()
    {
        _logger.Debug("Checking if any setup blocking applications are running");
        // Any stops at the first mutex found held by another thread.
        return _mutexList.Any(m => _mutexHelper.ExistsInOtherThread(m.Mutex));
    }

    public string WarningMessage
    {
        get => _warningMessage;
        set
        {
            _warningMessage = value;
            // Raises its change notification from the background thread started in
            // CheckForRunningApps.
            RaisePropertyChanged(nameof(WarningMessage));
        }
    }

    private async Task CheckForRunningApps()
    {
        // Task.Run keeps the blocking waits off the caller's thread.
        await Task.Run(() =>
        {
            // As a do-while, the standby check runs at least once, even before the first wait.
            do
            {
                if (_mutexHelper.ExistsInOtherThread(MutexNames.PdfCreatorStandby.Mutex))
                    _pdfCreatorShutdownHelper.StopHotStandby(TimeSpan.FromSeconds(1));
            } while (WaitForRunningApps(_mutexList));

            // Runs only after a full pass finds no listed mutex held.
            foreach (var mutexName in MutexNames.KnownProgramMutexWithoutMsi)
                _pdfCreatorShutdownHelper.Shutdown(mutexName.Mutex, TimeSpan.FromSeconds(5));
        });
    }

    private bool WaitForRunningApps(List<MutexName> mutexList)
    {
        foreach (var mutexName in mutexList)
        {
            if (_mutexHelper.ExistsInOtherThread(mutexName.Mutex))
            {
                // The installer mutex gets its own message; every other program is named through
                // its DisplayName.
                if (mutexName.Mutex == MutexNames.Msi.Mutex)
                    WarningMessage = Translation.MsiIsRunning;
                else
                {
                    WarningMessage = Translation.FormatAppIsRunning(mutexName.DisplayName);
                }

                _logger.Info("Waiting for application with mutex to close: " + mutexName.Mutex);
                // Returns true after one wait, whether or not the mutex was released, so the next
                // pass starts again from the top of the list. If A and B are both held, A is
                // checked first on every pass until it clears.
                _mutexHelper.WaitForMutex(mutexName.Mutex, TimeSpan.FromSeconds(1));
                return true;
            }
        }

        // False only when no listed mutex is held, which ends the loop.
        return false;
    }

    public async Task ExecuteWorkflowStep(SetupWorkflowContext context)
    {
        await CheckForRunningApps();
    }

    public CloseButtonBehavior GetCloseButtonBehavior()
    {
        return CloseButtonBehavior.CloseWithWarning;
    }
}
