// Stand-in for taldario.Obsidian (MVVM library): base of the awaitable commands.
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace taldario.Obsidian
{
    public abstract class AsyncCommandBase : IAsyncCommand, INotifyPropertyChanged
    {
        public event EventHandler CanExecuteChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract bool CanExecute(object parameter);

        public abstract Task ExecuteAsync(object parameter);

        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
