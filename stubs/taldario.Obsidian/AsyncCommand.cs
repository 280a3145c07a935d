// Stand-in for taldario.Obsidian (MVVM library): an awaitable command that runs a function.
using System;
using System.Threading.Tasks;

namespace taldario.Obsidian
{
    public class AsyncCommand : AsyncCommandBase
    {
        private readonly Func<object, Task> _execute;

        public AsyncCommand(Func<object, Task> execute)
        {
            _execute = execute;
        }

        public override bool CanExecute(object parameter) => true;

        public override Task ExecuteAsync(object parameter) => _execute(parameter);
    }
}
