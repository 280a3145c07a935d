/*
 * Code-behind that only builds the view's XAML-defined content when constructed.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls.Misc
{
    public partial class MessageView
    {
        public MessageView()
        {
            InitializeComponent();
        }
    }
}
