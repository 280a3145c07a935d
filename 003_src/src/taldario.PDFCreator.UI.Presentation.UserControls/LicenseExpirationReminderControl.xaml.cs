/*
 * Code-behind that takes the reminder view model, sets it as DataContext, then builds the XAML
 * content.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls
{
    public partial class LicenseExpirationReminderControl
    {
        public LicenseExpirationReminderControl(ILicenseExpirationReminderViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
