/*
 * View of the error step; its view model must be an ErrorViewModel because
 * WorkflowStepAdapter.ShowError casts to it.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class ErrorView : UserControl
    {
        public ErrorView(ErrorViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
