/*
 * View of the OfflineActivation step; the injected view model becomes its DataContext before the
 * XAML components are created.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class OfflineActivationView : UserControl
    {
        public OfflineActivationView(OfflineActivationViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
