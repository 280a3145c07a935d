/*
 * View of the Progress step, bound to the ProgressViewModel that the container injects.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class ProgressView : UserControl
    {
        public ProgressView(ProgressViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
