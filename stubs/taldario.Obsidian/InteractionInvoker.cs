// Stand-in for taldario.Obsidian (MVVM library): shows interactions as modal windows (the view registered in the
// ViewRegistry, a handler registered there, or the folder browser).
using System;
using System.Windows;
using Microsoft.Win32;
using taldario.Obsidian.Interaction;
using taldario.Obsidian.Interaction.DialogInteractions;

namespace taldario.Obsidian
{
    public class InteractionInvoker : IInteractionInvoker
    {
        private readonly Func<Type, object> _createView;

        public InteractionInvoker(Func<Type, object> createView)
        {
            _createView = createView;
        }

        public void Invoke<T>(T interaction)
        {
            if (interaction is FolderBrowserInteraction folderBrowser)
            {
                var dialog = new OpenFolderDialog { Title = folderBrowser.Description, InitialDirectory = folderBrowser.SelectedPath };
                folderBrowser.Success = dialog.ShowDialog() == true;
                if (folderBrowser.Success)
                    folderBrowser.SelectedPath = dialog.FolderName;
                return;
            }

            if (ViewRegistry.TryGetHandler(interaction.GetType(), out var handler))
            {
                handler(interaction);
                return;
            }

            var view = (FrameworkElement)_createView(ViewRegistry.GetViewType(interaction.GetType()));
            var viewModel = (IInteractionAware)view.DataContext;
            var window = new Window { Content = view, Title = viewModel.Title, SizeToContent = SizeToContent.WidthAndHeight, ResizeMode = ViewRegistry.GetWindowOptions(interaction.GetType()).ResizeMode, WindowStartupLocation = WindowStartupLocation.CenterScreen };
            EventHandler close = (sender, args) => window.Close();
            viewModel.InteractionFinished += close;
            viewModel.SetInteraction(interaction);
            window.ShowDialog();
            window.Content = null; // the view is shown again in the next window
            viewModel.InteractionFinished -= close;
        }
    }
}
