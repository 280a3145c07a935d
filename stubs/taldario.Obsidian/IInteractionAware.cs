// Stand-in for taldario.Obsidian (MVVM library): a view model that works on an interaction and tells when it is finished.
using System;

namespace taldario.Obsidian
{
    public interface IInteractionAware
    {
        event EventHandler InteractionFinished;

        string Title { get; }

        void SetInteraction(object interaction);
    }
}
