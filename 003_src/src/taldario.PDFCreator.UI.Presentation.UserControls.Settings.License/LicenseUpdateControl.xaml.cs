/*
 * Code-behind whose constructor only builds the control's XAML-defined content.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls.Settings.License
{
    public partial class LicenseUpdateControl
    {
        public LicenseUpdateControl()
        {
            InitializeComponent();
        }
    }
}
