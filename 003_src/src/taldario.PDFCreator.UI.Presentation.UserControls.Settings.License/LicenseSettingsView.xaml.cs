/*
 * Code-behind that assigns the given view model as DataContext before the XAML content is built.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls.Settings.License
{
    public partial class LicenseSettingsView
    {
        public LicenseSettingsView(LicenseSettingsViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
