// Stand-in for taldario.Obsidian (MVVM library): a command whose execution can be awaited.
using System.Threading.Tasks;
using System.Windows.Input;

namespace taldario.Obsidian
{
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object parameter);
    }
}
