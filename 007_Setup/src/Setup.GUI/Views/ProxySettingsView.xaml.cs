/*
 * Proxy settings dialog; PasswordBox.Password cannot be bound, so the password is copied in code
 * between the box and the view model.
 */
using System.Windows;
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class ProxySettingsView : UserControl
    {
        private readonly ProxySettingsViewModel _viewModel;

        public ProxySettingsView(ProxySettingsViewModel viewModel)
        {
            _viewModel = viewModel;
            DataContext = viewModel;
            InitializeComponent();
            // A null password in the view model shows as an empty box.
            Loaded += (sender, args) => PasswordBox.Password = _viewModel.Password ?? "";
        }

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            _viewModel.Password = PasswordBox.Password;
        }
    }
}
