// Stand-in for taldario.Obsidian (MVVM library): shows the view registered for an interaction and waits until it is finished.
namespace taldario.Obsidian
{
    public interface IInteractionInvoker
    {
        void Invoke<T>(T interaction);
    }
}
