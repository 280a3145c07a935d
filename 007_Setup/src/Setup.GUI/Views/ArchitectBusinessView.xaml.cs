/*
 * View of the ArchitectBusiness step; its DataContext is set before InitializeComponent, so
 * bindings resolve against the view model from the start.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class ArchitectBusinessView : UserControl
    {
        public ArchitectBusinessView(ArchitectBusinessViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
