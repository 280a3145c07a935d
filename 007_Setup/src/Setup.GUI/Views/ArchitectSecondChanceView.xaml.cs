/*
 * View of the ArchitectSecondChance step; WorkflowStepAdapter reads its DataContext, so the view
 * model must implement IWorkflowViewModel.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class ArchitectSecondChanceView : UserControl
    {
        public ArchitectSecondChanceView(ArchitectSecondChanceViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
