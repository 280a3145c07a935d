/*
 * View of the TrialExpired step, the first entry in Program's step list, bound to its view model.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class TrialExpiredView : UserControl
    {
        public TrialExpiredView(TrialExpiredViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
