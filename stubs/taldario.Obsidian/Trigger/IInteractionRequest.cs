// Stand-in for taldario.Obsidian (MVVM library): raises interactions from view models.
using System.Threading.Tasks;

namespace taldario.Obsidian.Trigger
{
    public interface IInteractionRequest
    {
        void Raise<T>(T interaction);

        Task<T> RaiseAsync<T>(T interaction);
    }

    public class InteractionRequest : IInteractionRequest
    {
        private readonly IInteractionInvoker _interactionInvoker;

        public InteractionRequest(IInteractionInvoker interactionInvoker)
        {
            _interactionInvoker = interactionInvoker;
        }

        public void Raise<T>(T interaction)
        {
            _interactionInvoker.Invoke(interaction);
        }

        public Task<T> RaiseAsync<T>(T interaction)
        {
            _interactionInvoker.Invoke(interaction);
            return Task.FromResult(interaction);
        }
    }
}
