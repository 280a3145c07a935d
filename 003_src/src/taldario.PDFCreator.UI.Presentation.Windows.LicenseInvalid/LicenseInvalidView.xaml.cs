/*
 * Code-behind that makes the given view model the DataContext, then builds the XAML content.
 */
namespace taldario.PDFCreator.UI.Presentation.Windows.LicenseInvalid
{
    public partial class LicenseInvalidView
    {
        public LicenseInvalidView(LicenseInvalidViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
