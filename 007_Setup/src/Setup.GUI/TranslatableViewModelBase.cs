/*
 * Bases for view models whose texts come from a translation class. The first only forwards the
 * translation updater to the Obsidian base. The overlay base adds the interaction that an overlay
 * view shows: SetInteraction stores it, announces the change and then lets the subclass react, and
 * FinishInteraction raises InteractionFinished.
 */
using System;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.Shared.Translations;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI
{
    public abstract class TranslatableViewModelBase<T> : taldario.Obsidian.TranslatableViewModelBase<T> where T : class, ITranslatable, new()
    {
        protected TranslatableViewModelBase(ITranslationUpdater translationUpdater) : base(translationUpdater)
        {
        }
    }

    /// <summary>A view model shown for an interaction; FinishInteraction closes its window.</summary>
    public abstract class OverlayViewModelBase<TInteraction, TTranslation> : TranslatableViewModelBase<TTranslation>, IInteractionAware
        where TTranslation : class, ITranslatable, new()
    {
        protected OverlayViewModelBase(ITranslationUpdater translationUpdater) : base(translationUpdater)
        {
        }

        public event EventHandler InteractionFinished;

        public TInteraction Interaction { get; private set; }

        public abstract string Title { get; }

        public void SetInteraction(object interaction)
        {
            // The cast throws InvalidCastException if the interaction is of another type; the hook
            // runs only after Interaction has been set and announced.
            Interaction = (TInteraction)interaction;
            RaisePropertyChanged(nameof(Interaction));
            HandleInteractionObjectChanged();
        }

        protected abstract void HandleInteractionObjectChanged();

        protected void FinishInteraction()
        {
            InteractionFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
