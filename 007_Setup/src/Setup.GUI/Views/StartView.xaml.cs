/*
 * Start page view; its loaded logic runs only after the view model reports that initialization is
 * complete.
 */
using System.Windows;
using System.Windows.Controls;
using taldario.PDFCreator.Setup.GUI.ViewModels;

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public partial class StartView : UserControl
    {
        private readonly StartViewModel _viewModel;

        public StartView(StartViewModel viewModel)
        {
            _viewModel = viewModel;
            DataContext = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// As an async void event handler, an exception here reaches no caller and is raised on the
        /// dispatcher instead.
        /// </summary>
        private async void StartView_OnLoaded(object sender, RoutedEventArgs e)
        {
            await _viewModel.InitCompleted;
            await _viewModel.StartView_OnLoaded();
        }
    }
}
