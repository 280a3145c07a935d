/*
 * Turns a view whose DataContext is an IWorkflowViewModel into a workflow step. It keeps the step
 * id and the view, and forwards the close event, the close button behavior, the required check and
 * execution to the view model. The same adapter type also serves as the error step, whose view
 * model must then be an ErrorViewModel.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI.Workflow
{
    public enum CloseButtonBehavior
    {
        Hidden,
        CloseWithWarning,
        CloseWithoutWarning
    }

    public interface IWorkflowViewModel
    {
        event EventHandler ClosingRequest;
        bool IsStepRequired(SetupWorkflowContext context);
        Task ExecuteWorkflowStep(SetupWorkflowContext context);
        CloseButtonBehavior GetCloseButtonBehavior();
    }

    public interface IWorkflowStep
    {
        event EventHandler ClosingRequest;
        WorkflowStep StepId { get; }
        UserControl WindowContent { get; }
        CloseButtonBehavior CloseButtonBehavior { get; }
        bool IsStepRequired(SetupWorkflowContext context);
        Task ExecuteStep(SetupWorkflowContext context);
    }

    public interface IErrorStep
    {
        UserControl WindowContent { get; }
        CloseButtonBehavior CloseButtonBehavior { get; }
        Task ShowError(Exception exception);
    }

    /// <summary>A step of the main window: a view and the workflow view model it shows.</summary>
    public class WorkflowStepAdapter : IWorkflowStep, IErrorStep
    {
        private readonly IWorkflowViewModel _viewModel;

        public WorkflowStepAdapter(WorkflowStep stepId, UserControl view)
        {
            StepId = stepId;
            WindowContent = view;
            // The view model is read once; a DataContext that is not an IWorkflowViewModel makes
            // this cast throw, and later DataContext changes are not followed.
            _viewModel = (IWorkflowViewModel)view.DataContext;
        }

        public event EventHandler ClosingRequest
        {
            // Handlers attach straight to the view model's event, so the sender they receive is
            // the view model, not the adapter.
            add => _viewModel.ClosingRequest += value;
            remove => _viewModel.ClosingRequest -= value;
        }

        public WorkflowStep StepId { get; }
        public UserControl WindowContent { get; }
        /// <summary>
        /// Read from the view model on every access, so it can differ between calls.
        /// </summary>
        public CloseButtonBehavior CloseButtonBehavior => _viewModel.GetCloseButtonBehavior();
        public bool IsStepRequired(SetupWorkflowContext context) => _viewModel.IsStepRequired(context);
        public Task ExecuteStep(SetupWorkflowContext context) => _viewModel.ExecuteWorkflowStep(context);
        /// <summary>
        /// Valid only for the adapter around ErrorView; on any other step the cast throws.
        /// </summary>
        public Task ShowError(Exception exception) => ((ErrorViewModel)_viewModel).ShowError(exception);
    }
}
