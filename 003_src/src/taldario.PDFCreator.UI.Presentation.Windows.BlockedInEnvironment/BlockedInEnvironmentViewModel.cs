/*
 * View model for the blocked-in-environment dialog: a fixed title, and an OK command that ignores
 * its parameter and raises InteractionFinished when someone is subscribed; SetInteraction ignores
 * its argument.
 */
using System;
using System.Windows.Input;
using taldario.Obsidian;

namespace taldario.PDFCreator.UI.Presentation.Windows.BlockedInEnvironment
{
    public class BlockedInEnvironmentViewModel : IInteractionAware
    {
        public BlockedInEnvironmentViewModel()
        {
            OkCommand = new DelegateCommand(o => InteractionFinished?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler InteractionFinished;

        public string Title => "PDFCreator Professional";

        public ICommand OkCommand { get; }

        public void SetInteraction(object interaction)
        {
        }
    }
}
