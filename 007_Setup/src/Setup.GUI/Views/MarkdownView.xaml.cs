/*
 * Interaction view that Program maps to ShowMarkdownInteraction, bound to a MarkdownViewModel set
 * before InitializeComponent.
 */
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class MarkdownView : UserControl
    {
        public MarkdownView(MarkdownViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
