/*
 * Code-behind that sets the given view model as DataContext before InitializeComponent builds the
 * window's content.
 */
namespace taldario.PDFCreator.UI.Presentation.Windows.BlockedInEnvironment
{
    public partial class BlockedInEnvironmentView
    {
        public BlockedInEnvironmentView(BlockedInEnvironmentViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
