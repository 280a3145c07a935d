/*
 * Backs the overlay for a ShowMarkdownInteraction. Each new interaction object raises
 * InteractionChanged, and the close command finishes the interaction.
 */
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Windows.Input;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class MarkdownViewModel : OverlayViewModelBase<ShowMarkdownInteraction, MarkdownViewTranslation>
    {
        public MarkdownViewModel(ITranslationUpdater translationUpdater) : base(translationUpdater)
        {
        }

        protected override void HandleInteractionObjectChanged()
        {
            InteractionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This is a public delegate field, not an event, so any holder can assign or invoke it. It
        /// stays null until something subscribes, hence the ?. call above.
        /// </summary>
        public EventHandler InteractionChanged;

        /// <summary>
        /// Each read of this property builds a new DelegateCommand; running it ends the interaction
        /// through FinishInteraction.
        /// </summary>
        public ICommand CloseCommand => new DelegateCommand(_ =>
        {
            FinishInteraction();
        });

        public override string Title => "";
    }
}
