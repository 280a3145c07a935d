/*
 * Main setup window: once loaded it runs the workflow of MainWindowViewModel, and it closes itself
 * when that run ends or the view model asks. Every other close attempt is cancelled. When the
 * close button is shown, such an attempt is handed to the view model's close command instead.
 */
using System.Windows;
using System.Windows.Interop;
using taldario.Banners.Helper;
using taldario.PDFCreator.Setup.GUI.ViewModels;
using taldario.PDFCreator.Setup.GUI.Workflow;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class MainWindow : Window
    {
        private readonly MainWindowViewModel _viewModel;
        /// <summary>
        /// Set only by CloseWindow, so that only that close gets past the Closing handler.
        /// </summary>
        private bool _closingRequested;

        public MainWindow(MainWindowViewModel viewModel, IWindowHandleProvider windowHandleProvider)
        {
            _viewModel = viewModel;
            DataContext = viewModel;
            InitializeComponent();
            viewModel.ClosingRequest += (sender, args) => CloseWindow();
            Closing += (sender, args) =>
            {
                // The frame's close box follows the view model's close button: hidden, asking first, or closing
                if (_closingRequested)
                    return;
                args.Cancel = true;
                if (_viewModel.ShowCloseButton)
                    Dispatcher.InvokeAsync(() => _viewModel.CloseWindowCommand.Execute(null));
            };
            // The window handle exists only once the source has been initialized.
            SourceInitialized += (sender, args) => windowHandleProvider.WindowHandle = new WindowInteropHelper(this).Handle;
        }

        /// <summary>Shows the window while the view model runs the workflow steps.</summary>
        public void ShowDialog(SetupWorkflowContext context)
        {
            // Subscribed before ShowDialog, which blocks until the window closes.
            Loaded += async (sender, args) =>
            {
                await _viewModel.Run(context);
                CloseWindow();
            };
            ShowDialog();
        }

        private void CloseWindow()
        {
            _closingRequested = true;
            Close();
        }
    }
}
