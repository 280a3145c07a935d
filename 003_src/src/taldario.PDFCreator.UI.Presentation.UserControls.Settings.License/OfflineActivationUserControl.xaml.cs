/*
 * Code-behind that does nothing beyond building its XAML content on construction.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls.Settings.License
{
    public partial class OfflineActivationUserControl
    {
        public OfflineActivationUserControl()
        {
            InitializeComponent();
        }
    }
}
