/*
 * Code-behind for the update download view. It sets the view model as DataContext before
 * InitializeComponent, and moves focus to the button when it loads.
 */
using System.Windows;
using taldario.PDFCreator.Setup.GUI.ViewModels;
using System.Windows.Input;

namespace taldario.PDFCreator.Setup.GUI.Views;

public partial class UpdateDownloadView
{
    public UpdateDownloadView(UpdateDownloadViewModel viewModel)
    {
        DataContext = viewModel;
        InitializeComponent();
    }

    private void DownloadButton_OnLoaded(object sender, RoutedEventArgs e)
    {
        // Sets both the logical focus within this scope and the keyboard focus, so key presses
        // reach the button.
        FocusManager.SetFocusedElement(this, ButtonControl);
        Keyboard.Focus(ButtonControl);
    }
}
