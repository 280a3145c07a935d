/*
 * Wraps async commands so that all commands sharing one Lock instance are disabled while any of
 * them runs. CanExecute combines the lock with the wrapped predicate. Execution sets the lock and
 * IsExecuting for the whole awaited task and clears both in a finally block. ToExclusive adapts an
 * existing IAsyncCommand.
 */
using System;
using System.Threading.Tasks;
using taldario.Obsidian;

namespace taldario.PDFCreator.Setup.GUI
{
    /// <summary>
    /// Shared by reference, so one instance groups the commands that exclude each other.
    /// </summary>
    public class Lock
    {
        public bool Locked { get; set; }
    }

    public class ExclusiveAsyncCommand : AsyncCommandBase
    {
        private readonly Func<object, Task> _asyncFunc;
        private readonly Predicate<object> _canExecute;

        public bool IsExecuting { get; set; }

        public ExclusiveAsyncCommand(Func<object, Task> executeMethod, Lock commandLock)
            : this(executeMethod, (obj) => true, commandLock)
        { }

        public ExclusiveAsyncCommand(Func<object, Task> executeMethod, Predicate<object> canExecuteMethod, Lock commandLock)
        {
            _canExecute = CombineLockAndPredicate(commandLock, canExecuteMethod);
            _asyncFunc = CombineLockAndTask(commandLock, executeMethod);
        }

        private static Predicate<object> CombineLockAndPredicate(Lock commandLock, Predicate<object> predicate)
        {
            // The lock is tested first, so the wrapped predicate is not evaluated while locked.
            return obj => { return !commandLock.Locked && predicate.Invoke(obj); };
        }

        private Func<object, Task> CombineLockAndTask(Lock commandLock, Func<object, Task> action)
        {
            return async (obj) =>
            {
                try
                {
                    // ExecuteAsync does not consult CanExecute itself, so exclusivity depends on
                    // callers checking CanExecute before executing.
                    IsExecuting = true;
                    RaisePropertyChanged(nameof(IsExecuting));
                    commandLock.Locked = true;
                    await action(obj);
                }
                finally
                {
                    // Releasing in finally keeps a throwing action from leaving every command on
                    // this lock disabled.
                    commandLock.Locked = false;
                    IsExecuting = false;
                    RaisePropertyChanged(nameof(IsExecuting));
                }
            };
        }

        public override bool CanExecute(object parameter)
        {
            return _canExecute(parameter);
        }

        public override Task ExecuteAsync(object parameter)
        {
            return _asyncFunc(parameter);
        }
    }

    public static class AsyncToExclusiveExtension
    {
        public static ExclusiveAsyncCommand ToExclusive(this IAsyncCommand command, Lock commandLock)
        {
            // Passing the original command's methods as delegates keeps its own CanExecute in
            // force, combined with the lock.
            return new ExclusiveAsyncCommand(command.ExecuteAsync, command.CanExecute, commandLock);
        }
    }
}
