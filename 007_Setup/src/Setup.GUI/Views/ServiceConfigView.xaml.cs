/*
 * Hosts the service configuration view model of either server edition and copies the PasswordBox
 * contents into it by reflection.
 */
using System.Windows;
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.Workflow;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    /// <summary>Shows either service configuration view model (PDFCreator Server or Terminal Server).</summary>
    public partial class ServiceConfigView : UserControl
    {
        public ServiceConfigView(IWorkflowViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // Both view models need a public settable Password property; without one GetProperty
            // returns null and this line throws.
            DataContext.GetType().GetProperty("Password").SetValue(DataContext, ((PasswordBox)sender).Password);
        }
    }
}
