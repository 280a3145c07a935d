/*
 * View of the last step; Program passes either FinalViewModel or FreeFinalViewModel, depending on
 * the edition.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class FinalView : UserControl
    {
        public FinalView(FinalViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
