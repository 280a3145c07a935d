/*
 * Drives the setup window: Run walks the injected workflow steps in order, showing each required
 * step's content and awaiting it before moving on, and switches to the error step if any step
 * throws. The SetupWorkflowContext passed to Run is stored and later read by ExitReason and the
 * close command. The active step's close-button behaviour decides whether closing asks for
 * confirmation, and closing is signalled to the view through ClosingRequest.
 */
using NLog;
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
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class MainWindowViewModel : TranslatableViewModelBase<MainWindowTranslation>
    {
        private readonly ICurrentVersionHelper _versionHelper;
        private readonly IErrorStep _errorStep;
        private readonly IList<IWorkflowStep> _steps;
        private UserControl _windowContent;
        private CloseButtonBehavior _closeButtonBehavior;
        private SetupWorkflowContext _context;

        public MainWindowViewModel(ITranslationUpdater translationUpdater, ICurrentVersionHelper versionHelper,
            IEnumerable<IWorkflowStep> workflowSteps, IInteractionRequest interactionRequest, IErrorStep errorStep,
            IEditionProperties editionProperties, IUrlOpenCommand urlOpenCommand) : base(translationUpdater)
        {
            _versionHelper = versionHelper;
            _errorStep = errorStep;
            _steps = workflowSteps.ToList();
            InteractionRequest = interactionRequest;
            EditionProperties = editionProperties;
            UrlOpenCommand = urlOpenCommand;
            CloseWindowCommand = new AsyncCommand(CloseWindowExecute);
        }

        public IInteractionRequest InteractionRequest { get; }
        public IEditionProperties EditionProperties { get; }
        /// <summary>
        /// Valid only after Run has stored the context.
        /// </summary>
        public ExitReason ExitReason => _context.SetupStatus.ExitReason;

        public string SetupVersion
        {
            get { return "PDFCreator " + EditionProperties.EditionName + " " + _versionHelper.FormatWithThreeDigits(); }
        }

        public ICommand UrlOpenCommand { get; }

        public UserControl WindowContent
        {
            get => _windowContent;
            set
            {
                _windowContent = value;
                RaisePropertyChanged(nameof(WindowContent));
            }
        }

        public event EventHandler ClosingRequest;

        public AsyncCommand CloseWindowCommand { get; }

        /// <summary>
        /// True for every behaviour except Hidden, including CloseWithWarning.
        /// </summary>
        public bool ShowCloseButton => CloseButtonBehavior != CloseButtonBehavior.Hidden;

        /// <summary>
        /// Set per step by Run; the setter refreshes ShowCloseButton and the close command's
        /// can-execute state so the view follows the active step.
        /// </summary>
        private CloseButtonBehavior CloseButtonBehavior
        {
            get => _closeButtonBehavior;
            set
            {
                _closeButtonBehavior = value;
                RaisePropertyChanged(nameof(ShowCloseButton));
                CloseWindowCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// With CloseWithWarning the user is asked first, and only a Yes marks the setup as
        /// cancelled and raises ClosingRequest; No leaves the window open. Any other behaviour
        /// closes at once without changing the exit status.
        /// </summary>
        private async Task CloseWindowExecute(object o)
        {
            if (CloseButtonBehavior == CloseButtonBehavior.CloseWithWarning)
            {
                var interaction = new MessageInteraction(Translation.CloseAndCancel, MessageOptions.YesNo, MessageIcon.Question);
                interaction = await InteractionRequest.RaiseAsync(interaction);
                if (interaction.Response == MessageResponse.Yes)
                {
                    Logger.Info("Setup window was closed after user query");
                    _context.SetupStatus.ExitStatus = ExitStatus.Cancel;
                    ClosingRequest.Invoke(o, EventArgs.Empty);
                }
            }
            else
            {
                Logger.Info("Setup window was closed");
                ClosingRequest.Invoke(o, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Example: with steps A, B, C where B reports it is not required, A runs, B is skipped,
        /// then C runs and the loop ends. A step may set UserInput.BackToStart; at the top of the
        /// next pass the flag is cleared and the index reset to 0, so required steps run again from
        /// the start.
        /// </summary>
        public async Task Run(SetupWorkflowContext context)
        {
            _context = context;

            try
            {
                Logger.Info("Starting PDFCreator " + _versionHelper.FormatWithThreeDigits() + " setup");
                var stepIndex = 0;

                while (stepIndex < _steps.Count)
                {
                    if (_context.UserInput.BackToStart)
                    {
                        _context.UserInput.BackToStart = false;
                        stepIndex = 0;
                        Logger.Info("Restarting setup from beginning");
                        continue;
                    }

                    var currentStep = _steps[stepIndex];
                    if (!currentStep.IsStepRequired(_context))
                    {
                        stepIndex++;
                        continue;
                    }

                    try
                    {
                        _context.SetupStatus.CurrentStep = currentStep.StepId;
                        // Adds the handlers attached to this view model at this moment to the
                        // step's event so the step can close the window; the finally removes them
                        // even when the step throws.
                        currentStep.ClosingRequest += ClosingRequest;
                        WindowContent = currentStep.WindowContent;
                        CloseButtonBehavior = currentStep.CloseButtonBehavior;

                        Logger.Info("Executing step: " + currentStep.StepId);
                        await currentStep.ExecuteStep(_context);
                        // Advanced only after the step's task completes, so the window stays on
                        // this step until it finishes.
                        stepIndex++;
                    }
                    finally
                    {
                        currentStep.ClosingRequest -= ClosingRequest;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a step ends the loop; the error step replaces the window
                // content, and only the exception message is logged before the error is shown.
                WindowContent = _errorStep.WindowContent;
                CloseButtonBehavior = _errorStep.CloseButtonBehavior;
                Logger.Error("There was an exception while trying to execute the setup:" + Environment.NewLine + ex.Message);

                await _errorStep.ShowError(ex);
            }
        }

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    }
}
