/*
 * User control with two bindable dependency properties, both defaulting to null. One is a cancel
 * command typed as DelegateCommand; the other is a FrameworkElement supplied as content. XAML can
 * bind a close action and place arbitrary content inside the control.
 */
using System.Windows;
using System.Windows.Controls;
using taldario.Obsidian;

namespace taldario.PDFCreator.Setup.GUI.Views.UserControls;

public partial class OverlayCloseButtonControl : UserControl
{
    public OverlayCloseButtonControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Registered with type DelegateCommand rather than ICommand, so only DelegateCommand values
    /// can be assigned or bound.
    /// </summary>
    public static readonly DependencyProperty CancelCommandProperty =
        DependencyProperty.Register(nameof(CancelCommand), typeof(DelegateCommand), typeof(OverlayCloseButtonControl), new PropertyMetadata(null));

    public DelegateCommand CancelCommand
    {
        get { return (DelegateCommand)GetValue(CancelCommandProperty); }
        set { SetValue(CancelCommandProperty, value); }
    }

    /// <summary>
    /// Holds any FrameworkElement so that a caller can inject its own visual tree.
    /// </summary>
    public static readonly DependencyProperty ControlContentProperty =
        DependencyProperty.Register(nameof(ControlContent), typeof(FrameworkElement), typeof(OverlayCloseButtonControl),
            new PropertyMetadata(null));

    public FrameworkElement ControlContent
    {
        get { return (FrameworkElement)GetValue(ControlContentProperty); }
        set { SetValue(ControlContentProperty, value); }
    }
}
