/*
 * View of the CheckForRunningApps step; the injected view model is assigned before the XAML is
 * initialized.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class CheckForRunningAppsView : UserControl
    {
        public CheckForRunningAppsView(CheckForRunningAppsViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
