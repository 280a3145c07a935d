/*
 * Shows the main setup window modally for an interactive run and reports how it ended. Each call
 * creates a new MainWindow around the one injected view model. ShowDialog blocks until the window
 * closes, and the view model's ExitReason at that point is returned.
 */
using taldario.Banners.Helper;
using taldario.PDFCreator.Setup.GUI.ViewModels;
using taldario.PDFCreator.Setup.GUI.Views;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI
{
    public class MainWindowLauncher : IMainWindowLauncher
    {
        private readonly MainWindowViewModel _viewModel;
        private readonly IWindowHandleProvider _windowHandleProvider;

        public MainWindowLauncher(MainWindowViewModel viewModel, IWindowHandleProvider windowHandleProvider)
        {
            _viewModel = viewModel;
            _windowHandleProvider = windowHandleProvider;
        }

        public ExitReason LaunchMainWindow(SetupWorkflowContext context)
        {
            var mainWindow = new MainWindow(_viewModel, _windowHandleProvider);
            mainWindow.ShowDialog(context);
            return _viewModel.ExitReason;
        }
    }
}
